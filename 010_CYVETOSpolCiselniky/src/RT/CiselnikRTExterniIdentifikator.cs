/*
 * Adds two optional filters, druh and cIAEKodyUzel_id, that VratRowFilter turns into equality
 * conditions. Only setting CIAEKodyUzel_id pushes the combined filter to the popup, so Druh has to
 * be assigned before it to take effect there.
 */
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
  [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTExterniIdentifikator")]
  public class CiselnikRTExterniIdentifikator : CiselnikRTExterniIdentifikatorGen
  {
    /// <summary>
    /// Both fields start as null, which leaves their condition out of the filter.
    /// </summary>
    private DBInt druh = (DBInt)null;
    private DBGuid cIAEKodyUzel_id = (DBGuid)null;

    [Browsable(false)]
    //Oculateni dat. typy Atribudu v designeru
    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    public DBInt Druh
    {
      get { return druh; }
      // Only stores the value; the popup filter is not refreshed here.
      set { druh = value; }
    }

    [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DBGuid CIAEKodyUzel_id
    {
      set
      {
        this.cIAEKodyUzel_id = value;
        // The popup filter is built from the full VratRowFilter, so it includes druh if it was set
        // earlier.
        this.SetPopupFilter("cIAEKodyUzel_id", VratRowFilter());
      }
    }

    /// <summary>
    /// Appends the conditions after the base filter. Example: base empty, druh 5 and node g give "
    /// druh = '5' AND cIAEKodyUzel_id = 'g'".
    /// </summary>
    public override string VratRowFilter()
    {
      string sFilter = base.VratRowFilter();

      if (!this.druh.IsNull)
      {
        if (sFilter != "")
          sFilter += string.Format(" AND druh = '{0}'", this.druh.ToString());
        else
          sFilter += string.Format(" druh = '{0}'", this.druh.ToString());
      }

      if (!this.cIAEKodyUzel_id.IsNull)
      {
        if (sFilter != "")
          sFilter += string.Format(" AND cIAEKodyUzel_id = '{0}'", this.cIAEKodyUzel_id);
        else
          sFilter += string.Format(" cIAEKodyUzel_id = '{0}'", this.cIAEKodyUzel_id);
      }

      return sFilter;
    }
  }
}
