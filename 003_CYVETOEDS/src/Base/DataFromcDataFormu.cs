/*
 * Supplies code-list rows by asking caMain.DataFormu for the table named by the stored SQL object
 * name; the overload taking a guid returns null.
 */
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;

namespace CYVETO.EDS.Base
{
  public class DataFromcDataFormu : DataProSeznam
  {
    public DataFromcDataFormu(string jmenoProcedury, DBGuid sId)
      : base(jmenoProcedury, sId)
    {
    }

    public override DataTable LoadTable()
    {
      return caMain.DataFormu.VratTabulkuCiselniku(sqlObjectName);
    }

    public override DataTable LoadTable(string guid)
    {
      return null;
    }
  }
}
