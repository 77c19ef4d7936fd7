/*
 * Two extension methods prepare data for serialization. The DataSet method sets binary remoting
 * format, then passes each of its tables to the DataTable method, which marks every DateTime
 * column as Unspecified. A null argument makes either method do nothing.
 */
using System;
using System.Data;

namespace System.Data
{
    public static class DataSetDataTableExtensions
    {
        // 17.03.2012
        // Zmena vsetkych DateTime hodnot v DataTable na DateTimeMode = Unsetcified
        public static void CYVETOSetDataTableDateTimeModeUnspecified(this DataTable self)
        {
            if (self != null)
                if (self.Columns.Count > 0)
                {
                    // Only DateTime columns are changed; all other columns keep their mode.
                    foreach (DataColumn dc in self.Columns)
                        if (dc.DataType == typeof(DateTime))
                            dc.DateTimeMode = DataSetDateTime.Unspecified;
                }

        }

        // 17.03.2012
        // Zmena SerializationFormat na Binary
        public static void CYVETOSetDataSetRemotingFormatToBinary(this DataSet ds)
        {
            if (ds != null)
            {
                // The format is set even when the DataSet holds no tables.
                ds.RemotingFormat = SerializationFormat.Binary;
                if (ds.Tables.Count > 0)
                {
                    foreach (DataTable dt in ds.Tables)
                        CYVETOSetDataTableDateTimeModeUnspecified(dt);
                }
            }
        }
    }
}
