// Stand-in for Sync Framework's SyncOrchestrator, SyncDirectionOrder and SyncOperationStatistics.
using System;

namespace Microsoft.Synchronization
{
    /// <summary>
    /// Direction of a synchronisation run.
    /// </summary>
    public enum SyncDirectionOrder
    {
        Upload,
        Download,
        UploadAndDownload,
        DownloadAndUpload
    }

    /// <summary>
    /// Counts of one synchronisation run.
    /// </summary>
    public class SyncOperationStatistics
    {
        /// <summary>
        /// Number of changes sent from the local side.
        /// </summary>
        public int UploadChangesTotal { get; set; }

        /// <summary>
        /// Number of changes received from the remote side.
        /// </summary>
        public int DownloadChangesTotal { get; set; }
    }

    /// <summary>
    /// Runs a synchronisation between two providers. The synchronisation engine is not
    /// available here, so Synchronize throws.
    /// </summary>
    public class SyncOrchestrator
    {
        /// <summary>
        /// Provider of the local side.
        /// </summary>
        public object LocalProvider { get; set; }

        /// <summary>
        /// Provider of the remote side.
        /// </summary>
        public object RemoteProvider { get; set; }

        /// <summary>
        /// Direction of the run.
        /// </summary>
        public SyncDirectionOrder Direction { get; set; }

        /// <summary>
        /// Always throws NotSupportedException: there is no synchronisation engine.
        /// </summary>
        public SyncOperationStatistics Synchronize()
        {
            throw new NotSupportedException("Database synchronisation is not available.");
        }
    }
}
