/*
 * Configures a code-list control that caches under "_eKodySkp" and loads its rows from
 * "_eKodySkpDD", showing code and description columns in the popup. The tree variant adds a button
 * that shows the same rows as a hierarchy, registered under its own MDA name.
 */
using System.ComponentModel;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
  public class CiselnikKoduKSD : ciselnikPredek
  {
    private System.ComponentModel.Container components = null;

    public CiselnikKoduKSD()
      : base()
    {
      InitializeComponent();
      this.KeyField = "id";
      this.DisplayField = "kod";
      this.DetailField = "nazev";
      // The prefix is inherited from ciselnikPredek as "_", so the cache id is "_eKodySkp" and
      // Init below receives "_eKodySkpDD".
      this.IDProCache = is_SQLSpPrefix + "eKodySkp";
      this.AddPopupColumn("kod", "Kód", 50);
      this.AddPopupColumn("nazev", "Popis", 350);
      Init(IDProCache + is_SQLPostfix);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
  }

  [MDANameAttribute("EDSBase:CiselnikKoduKSDTree")]
  public class CiselnikKoduKSDTree : CiselnikKoduKSD
  {
    public CiselnikKoduKSDTree()
      : base()
    {
      // The list holds seven relative icon paths, which are handed to the tree parameters together
      // with the "ikona" column names.
      string[] ikony = new string[]
      {
        "\\Images\\EDS\\EDS_nelzeVybrat.ico",
        "\\Images\\EDS\\EDS_Kolecko.ico",
        "\\Images\\EDS\\EDS_Vydaje_Bloky.ico",
        "\\Images\\EDS\\EDS_Vydaje_Okruhy.ico",
        "\\Images\\EDS\\EDS_Vydaje_Mnozina.ico",
        "\\Images\\EDS\\EDS_Vydaje_Mnozina.ico",
        "\\Images\\EDS\\EDS_Vydaje_Mnozina.ico"
      };
      // Tree nodes link to their parents through the "eKodySKP_id" column against KeyField, so
      // KeyField must be set before this call, and the base constructor does that.
      AvCiselnik.AddTreeViewButtonParams parametry = new AvCiselnik.AddTreeViewButtonParams("Struktura", this.KeyField, "eKodySKP_id", "proStrom", "ikona", "ikona", ikony);
      parametry.UseRowFilter = true;
      // The "vybratelny" column tells the tree which nodes may be picked.
      parametry.Column_isSelectAllowed = "vybratelny";
      parametry.Width = 600;
      this.AddTreeViewButton(parametry);
    }
  }
}
