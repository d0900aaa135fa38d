/*
 * Replaces a DataTable column with one of a new type, keeping its name, position and values: a
 * "_new" column is inserted at the old ordinal, filled by Convert.ChangeType, then takes the old
 * name.
 */
using System.Data;

namespace BL.CPQ
{
    public static class DataTableExt
    {
        public static void ConvertColumnType(this DataTable dt, string columnName, System.Type newType)
        {
            using (DataColumn column = new DataColumn(columnName + "_new", newType))
            {
                int index = dt.Columns[columnName].Ordinal;

                dt.Columns.Add(column);

                column.SetOrdinal(index);

                foreach (DataRow row in dt.Rows)
                {
                    // DBNull cannot be converted by ChangeType, so a null cell is copied
                    // across as DBNull.
                    row[column.ColumnName] = row[columnName] is System.DBNull ? (object)System.DBNull.Value : System.Convert.ChangeType(row[columnName], newType);
                }
                // The old column must be removed before the rename, or the two names would clash.
                dt.Columns.Remove(columnName);
                column.ColumnName = columnName;
            }
        }
    }
}
