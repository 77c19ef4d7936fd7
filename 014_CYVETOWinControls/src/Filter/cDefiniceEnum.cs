using System.Collections;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Summary description for cDefiniceEnum.
    /// </summary>
    public class cDefiniceEnum
    {
        /// <summary>
        /// Holds column and lookup details for a filter; Hash starts as an empty table, and the
        /// mapping arrays and Where start as null.
        /// </summary>
        public string SqlColumnSyntax = "";
        public string ColumnAlias = "";
        public string PopisColumn = "";
        public string ProcName = "";
        public Hashtable Hash = new Hashtable();
        public string[] MoreColumnMappingDataSetNames = null;
        public string[] MoreColumnMappingPublicNames = null;
        public object AnyObject = null;
        public string Where = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="cDefiniceEnum"/> class.
        /// </summary>
        public cDefiniceEnum()
        {
        }
    }
}
