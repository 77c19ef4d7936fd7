using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;

namespace CYVETO.EDS.Base
{
  /// <summary>
  /// Data source for pickers running without a database. The procedure name is used as the
  /// code-list table name within the form data.
  /// </summary>
  public class DataFromcDataFormu : DataProSeznam
  {
    public DataFromcDataFormu(string jmenoProcedury, DBGuid sId)
      : base(jmenoProcedury, sId)
    {
    }

    public override DataTable LoadTable()
    {
      // Before a project file (.EDS) is opened the form has no code lists; the list stays empty.
      if (caMain.DataFormu.DsCiselniky == null)
        return new DataTable(sqlObjectName);
      return caMain.DataFormu.VratTabulkuCiselniku(sqlObjectName);
    }

    public override DataTable LoadTable(string guid)
    {
      // A lookup by a single GUID always returns null.
      return null;
    }
  }
}
