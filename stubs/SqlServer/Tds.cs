// Stand-in for SQL Server: the TDS protocol layer (pre-login, login, SQL batch, RPC sp_executesql, transaction requests, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    /// <summary>
    /// One client connection: reads TDS messages, hands the SQL to its <see cref="Session"/> and writes the token stream back.
    /// </summary>
    internal sealed class TdsConnection : IResultSink
    {
        #region fields
        private readonly Stream _stream;
        private readonly TcpClient _client;
        private readonly object _attentionLock = new object();
        private bool _executing;
        private bool _attention;
        private readonly Server _server;
        private readonly Session _session;
        private int _packetSize = 4096;
        private MemoryStream _out = new MemoryStream();
        private long _lastDoneStatusPos = -1;
        private bool _inProc;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        #endregion

        public TdsConnection(TcpClient client, Server server)
        {
            client.NoDelay = true;
            _client = client;
            _stream = client.GetStream();
            _server = server;
            _session = new Session(server);
        }

        #region message loop
        /// <summary>
        /// Serves the connection until the client closes it.
        /// </summary>
        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type; byte status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null)
                    {
                        break;
                    }
                    lock (_session.Gate)
                    {
                        if ((status & 0x08) != 0 || (status & 0x10) != 0)
                        {
                            _session.ResetConnection(this);
                        }
                        if (_session.Ended && (type == 0x01 || type == 0x03 || type == 0x0E))
                        {
                            // Another session ended this one (ROLLBACK IMMEDIATE): the client's connection is broken.
                            Error(596, "Cannot continue the execution because the session is in the kill state.", 20);
                            WriteDone(0xFD, 0x0002, 0, 0);
                            Flush();
                            break;
                        }
                        switch (type)
                        {
                            case 0x12: PreLogin(); break;
                            case 0x10: Login(msg); break;
                            case 0x01: Execute(() => Batch(msg)); break;
                            case 0x03: Execute(() => Rpc(msg)); break;
                            case 0x0E: TransactionRequest(msg); break;
                            case 0x06: WriteDone(0xFD, 0x0020, 0, 0); Flush(); break;
                            default:
                                Error(0, "Unsupported TDS message type " + type + ".", 20);
                                WriteDone(0xFD, 0x0002, 0, 0);
                                Flush();
                                break;
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                // A fault in one connection ends that connection, not the server.
                Console.Error.WriteLine("Connection ended: " + e);
            }
            finally
            {
                _session.Dispose();
                _stream.Dispose();
            }
        }

        /// <summary>
        /// Runs a request while watching for an attention (cancel / timeout) from the client, which interrupts SQLite.
        /// </summary>
        private void Execute(Action request)
        {
            lock (_attentionLock)
            {
                _executing = true;
                _attention = false;
            }
            using (new Timer(_ => CheckAttention(), null, 100, 100))
            {
                request();
            }
        }

        private void CheckAttention()
        {
            lock (_attentionLock)
            {
                if (!_executing || _attention)
                {
                    return;
                }
                if (_client.Available == 0 && _client.Client.Poll(0, SelectMode.SelectRead))
                {
                    // The client has gone: nobody waits for the result.
                    _attention = true;
                    _session.Interrupt();
                    return;
                }
                if (_client.Available < 8)
                {
                    return;
                }
                if (ReadMessage(out byte type, out _) != null && type == 0x06)
                {
                    _attention = true;
                    _session.Interrupt();
                }
            }
        }

        private byte[] ReadMessage(out byte type, out byte firstStatus)
        {
            var body = new MemoryStream();
            type = 0;
            firstStatus = 0;
            bool first = true;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadExact(header, 8))
                {
                    return null;
                }
                int len = (header[2] << 8) | header[3];
                byte[] payload = new byte[len - 8];
                if (!ReadExact(payload, payload.Length))
                {
                    return null;
                }
                if (first)
                {
                    type = header[0];
                    firstStatus = header[1];
                    first = false;
                }
                body.Write(payload, 0, payload.Length);
                if ((header[1] & 0x01) != 0)
                {
                    return body.ToArray();
                }
            }
        }

        private bool ReadExact(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = _stream.Read(buf, got, count - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }

        /// <summary>
        /// Sends the buffered token stream as one or more packets of type 4 (tabular result).
        /// </summary>
        private void Flush()
        {
            byte[] data = _out.ToArray();
            _out = new MemoryStream();
            _lastDoneStatusPos = -1;
            int max = _packetSize - 8;
            int pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - pos);
                bool last = pos + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = 0;
                // Every packet carries the fixed SPID 51 in header bytes 4 and 5, whereas SQL
                // Server writes the id of the session itself.
                packet[5] = 51;
                packet[6] = id++;
                Buffer.BlockCopy(data, pos, packet, 8, n);
                _stream.Write(packet, 0, packet.Length);
                pos += n;
            }
            while (pos < data.Length);
            _stream.Flush();
        }
        #endregion

        #region login
        private void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
            var opts = new List<(byte, byte[])>
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            int offset = opts.Count * 5 + 1;
            var head = new MemoryStream();
            var data = new MemoryStream();
            foreach (var (token, value) in opts)
            {
                head.WriteByte(token);
                head.WriteByte((byte)(offset >> 8));
                head.WriteByte((byte)offset);
                head.WriteByte((byte)(value.Length >> 8));
                head.WriteByte((byte)value.Length);
                data.Write(value, 0, value.Length);
                offset += value.Length;
            }
            head.WriteByte(0xFF);
            data.WriteTo(head);
            head.WriteTo(_out);
            Flush();
        }

        private void Login(byte[] m)
        {
            uint tdsVersion = BitConverter.ToUInt32(m, 4);
            int packetSize = BitConverter.ToInt32(m, 8);
            string Str(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string user = Str(40);
            string app = Str(48);
            string database = Str(68);
            if (packetSize >= 512 && packetSize <= 32767)
            {
                _packetSize = packetSize;
            }
            // Only the user name and the database reach the session; the password and the rest of
            // the login record are never read here, whereas SQL Server checks the credentials
            // before it accepts a login.
            string err = _session.Login(user, database);
            if (err != null)
            {
                Error(4060, err, 11);
                Error(18456, "Login failed for user '" + user + "'.", 14);
                WriteDone(0xFD, 0x0002, 0, 0);
                Flush();
                return;
            }
            EnvChange(1, _session.Database, "master");
            // The language is always reported as us_english, whatever the login record asked for,
            // whereas SQL Server sets the language the client requested.
            EnvChange(2, "us_english", "");
            var col = new MemoryStream();
            col.WriteByte(7);
            col.WriteByte(5);
            col.Write(Collation, 0, 5);
            col.WriteByte(0);
            WriteToken(0xE3, col.ToArray());
            var ack = new MemoryStream();
            ack.WriteByte(1);
            ack.WriteByte((byte)(tdsVersion >> 24));
            ack.WriteByte((byte)(tdsVersion >> 16));
            ack.WriteByte((byte)(tdsVersion >> 8));
            ack.WriteByte((byte)tdsVersion);
            WriteBVarChar(ack, "Microsoft SQL Server");
            ack.Write(new byte[] { 15, 0, 0x07, 0xD0 }, 0, 4);
            WriteToken(0xAD, ack.ToArray());
            EnvChange(4, _packetSize.ToString(), "4096");
            WriteDone(0xFD, 0, 0, 0);
            Flush();
        }
        #endregion

        #region requests
        private static int SkipAllHeaders(byte[] m)
        {
            return BitConverter.ToInt32(m, 0);
        }

        private void Batch(byte[] m)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            _inProc = false;
            _session.ExecuteBatch(sql, null, this);
            EndResponse(0xFD);
        }

        private void Rpc(byte[] m)
        {
            int p = SkipAllHeaders(m);
            string proc;
            int nameLen = BitConverter.ToUInt16(m, p);
            p += 2;
            if (nameLen == 0xFFFF)
            {
                int id = BitConverter.ToUInt16(m, p);
                p += 2;
                proc = id == 10 ? "sp_executesql" : "proc#" + id;
            }
            else
            {
                proc = Encoding.Unicode.GetString(m, p, nameLen * 2);
                p += nameLen * 2;
            }
            p += 2; // option flags
            var args = new List<KeyValuePair<string, object>>();
            try
            {
                while (p < m.Length)
                {
                    int nl = m[p++];
                    string name = Encoding.Unicode.GetString(m, p, nl * 2);
                    p += nl * 2;
                    p++; // status flags
                    object value = TdsValues.ReadParam(m, ref p);
                    args.Add(new KeyValuePair<string, object>(name, value));
                }
            }
            catch (Exception ex)
            {
                _inProc = true;
                Error(8016, "The incoming RPC request has an incorrectly formatted parameter: " + ex.Message, 16);
                EndResponse(0xFE);
                return;
            }
            _inProc = true;
            // Only sp_executesql is served: any other procedure, given by name or by id, gets
            // error 2812 even where SQL Server would run it.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
            {
                Error(2812, "Could not find stored procedure '" + proc + "'.", 16);
                EndResponse(0xFE);
                return;
            }
            var parms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // The parameter declaration string at index 1 is skipped, so values keep the types
            // they arrived with and their names are never checked against it, unlike SQL Server,
            // which validates the parameters against that declaration.
            for (int i = 2; i < args.Count; i++)
            {
                string n = args[i].Key.StartsWith("@") ? args[i].Key : "@" + args[i].Key;
                parms[n] = args[i].Value;
            }
            _session.ExecuteBatch(Convert.ToString(args[0].Value), parms, this);
            var rs = new MemoryStream();
            rs.WriteByte(0x79);
            rs.Write(BitConverter.GetBytes(0), 0, 4);
            rs.WriteTo(_out);
            EndResponse(0xFE);
        }

        private void TransactionRequest(byte[] m)
        {
            int p = SkipAllHeaders(m);
            int request = BitConverter.ToUInt16(m, p);
            _inProc = false;
            // Only begin, commit and rollback are handled; save points and other requests get an
            // error, and the isolation level and transaction name carried by a begin request are
            // not read, unlike SQL Server.
            switch (request)
            {
                case 5: _session.Transaction("BEGIN", this); break;
                case 7: _session.Transaction("COMMIT", this); break;
                case 8: _session.Transaction("ROLLBACK", this); break;
                default: Error(0, "Unsupported transaction manager request " + request + ".", 16); break;
            }
            EndResponse(0xFD);
        }

        /// <summary>
        /// Ends the response: the last DONE loses its MORE flag, or a final DONE / DONEPROC is written.
        /// </summary>
        private void EndResponse(byte doneToken)
        {
            lock (_attentionLock)
            {
                _executing = false;
                if (_attention)
                {
                    _attention = false;
                    _errorInRequest = false;
                    _out = new MemoryStream();
                    WriteDone(0xFD, 0x0020, 0, 0);
                    Flush();
                    return;
                }
            }
            if (doneToken == 0xFE)
            {
                WriteDone(0xFE, _errorInRequest ? 0x0002 : 0, 0, 0);
            }
            else if (_lastDoneStatusPos >= 0 && !_errorInRequest)
            {
                byte[] buf = _out.GetBuffer();
                buf[_lastDoneStatusPos] &= 0xFE;
            }
            else
            {
                WriteDone(0xFD, _errorInRequest ? 0x0002 : 0, 0, 0);
            }
            _errorInRequest = false;
            Flush();
        }

        private bool _errorInRequest;
        #endregion

        #region IResultSink
        public void Rows(Column[] cols, List<object[]> rows, int curCmd)
        {
            var ms = new MemoryStream();
            ms.WriteByte(0x81);
            ms.Write(BitConverter.GetBytes((ushort)cols.Length), 0, 2);
            foreach (var c in cols)
            {
                ms.Write(BitConverter.GetBytes(0), 0, 4);
                // These flags always mark the column nullable, whatever its schema says, whereas
                // SQL Server reports each column's real nullability.
                ms.Write(BitConverter.GetBytes((ushort)0x0009), 0, 2);
                TdsValues.WriteTypeInfo(ms, c, Collation);
                WriteBVarChar(ms, c.Name);
            }
            foreach (var r in rows)
            {
                ms.WriteByte(0xD1);
                for (int i = 0; i < cols.Length; i++)
                {
                    TdsValues.WriteValue(ms, cols[i], r[i]);
                }
            }
            ms.WriteTo(_out);
            WriteDone(_inProc ? (byte)0xFF : (byte)0xFD, 0x0011, curCmd, rows.Count);
        }

        public void Done(long count, int curCmd, bool hasCount)
        {
            WriteDone(_inProc ? (byte)0xFF : (byte)0xFD, hasCount ? 0x0011 : 0x0001, curCmd, count);
        }

        public void Error(int number, string message, int severity = 16)
        {
            _errorInRequest = true;
            var ms = new MemoryStream();
            ms.Write(BitConverter.GetBytes(number), 0, 4);
            ms.WriteByte(1);
            ms.WriteByte((byte)severity);
            ms.Write(BitConverter.GetBytes((ushort)message.Length), 0, 2);
            byte[] t = Encoding.Unicode.GetBytes(message);
            ms.Write(t, 0, t.Length);
            WriteBVarChar(ms, "SqlServer");
            WriteBVarChar(ms, "");
            // The state (written above) and the line number are always 1, and the server name is
            // fixed, whereas SQL Server reports the real state and the line within the batch that
            // failed.
            ms.Write(BitConverter.GetBytes(1), 0, 4);
            WriteToken(0xAA, ms.ToArray());
        }

        public void DatabaseChanged(string oldDb, string newDb)
        {
            EnvChange(1, newDb, oldDb);
        }

        public void TransactionChanged(int type, long descriptor)
        {
            var ms = new MemoryStream();
            ms.WriteByte((byte)type);
            if (type == 8)
            {
                ms.WriteByte(8);
                ms.Write(BitConverter.GetBytes(descriptor), 0, 8);
                ms.WriteByte(0);
            }
            else
            {
                ms.WriteByte(0);
                ms.WriteByte(8);
                ms.Write(BitConverter.GetBytes(descriptor), 0, 8);
            }
            WriteToken(0xE3, ms.ToArray());
        }
        #endregion

        #region token writers
        private void WriteDone(byte token, int status, int curCmd, long count)
        {
            _out.WriteByte(token);
            if (token != 0xFE)
            {
                _lastDoneStatusPos = _out.Position;
            }
            _out.Write(BitConverter.GetBytes((ushort)status), 0, 2);
            _out.Write(BitConverter.GetBytes((ushort)curCmd), 0, 2);
            _out.Write(BitConverter.GetBytes(count), 0, 8);
        }

        private void EnvChange(byte type, string newValue, string oldValue)
        {
            var ms = new MemoryStream();
            ms.WriteByte(type);
            WriteBVarChar(ms, newValue);
            WriteBVarChar(ms, oldValue);
            WriteToken(0xE3, ms.ToArray());
        }

        private void WriteToken(byte token, byte[] body)
        {
            _out.WriteByte(token);
            _out.Write(BitConverter.GetBytes((ushort)body.Length), 0, 2);
            _out.Write(body, 0, body.Length);
        }

        private static void WriteBVarChar(Stream s, string v)
        {
            s.WriteByte((byte)v.Length);
            byte[] b = Encoding.Unicode.GetBytes(v);
            s.Write(b, 0, b.Length);
        }
        #endregion
    }
}
