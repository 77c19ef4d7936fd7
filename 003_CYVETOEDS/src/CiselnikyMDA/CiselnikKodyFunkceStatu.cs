/*
 * Sets up the state-function code list during InitializeFromMDA rather than in the constructor.
 * The control caches under "_eKodyFunkceStatu" but loads from "_eKodyFunkceStatuCiselnik", with
 * kod, popis, charakter and druh shown in the popup. The derived class only adds the MDA name
 * under which it is registered.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.EDS.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.CiselnikyMDA
{
  public class CiselnikKodyFunkceStatuGen : ciselnikPredek
  {
    public CiselnikKodyFunkceStatuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
      : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
    {
    }

    /// <summary>
    /// Calls the parameterless base constructor implicitly, so InitializeComponent, Aktual and
    /// AutoWidth are applied before InitializeFromMDA configures the columns.
    /// </summary>
    public CiselnikKodyFunkceStatuGen()
    {
    }

    protected override void InitializeFromMDA()
    {		
      this.KeyField = "id";
      this.DisplayField = "kod";
      this.AddPopupColumn("kod", "Kod", 80);
      this.DetailField = "popis";
      this.AddPopupColumn("popis", "Popis", 300);
      this.AddPopupColumn("charakter", "Charakter", 30);
      this.AddPopupColumn("druh", "Druh", 80);
      // The cache id and the object passed to Init differ here, unlike the RSP code lists.
      this.IDProCache = "_eKodyFunkceStatu";
      Init("_eKodyFunkceStatuCiselnik");
    }
  }

  [MDANameAttribute("EDSCiselniky:CiselnikKodyFunkceStatu")]
  public class CiselnikKodyFunkceStatu : CiselnikKodyFunkceStatuGen
  {
    public CiselnikKodyFunkceStatu():base()
		{
		}
  }
}
