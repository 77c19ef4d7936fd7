using System.Collections;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zdroj dat seznamu agendy: datovy zdroj SQLObjectName (dsp_[SQLObjectName]_select) s podminkou
    /// Where a dodatecnymi parametry procedury.
    /// </summary>
    public interface IDataSource
    {
        string SQLObjectName { get; }
        DBGuid SessionId { get; set; }
        string Where { get; set; }
        Hashtable AdditionalParms { get; set; }
        /// <summary>
        /// Seznam si preje drzet spojeni (vice dotazu za sebou); zdroj ho jen nese.
        /// </summary>
        bool PermanentConnection { get; set; }
        DataTable LoadTable();
        DataTable LoadTable(string id);
    }
}
