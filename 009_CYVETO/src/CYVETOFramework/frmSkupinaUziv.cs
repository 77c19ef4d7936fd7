/*
 * Detail form for a user group. DataDoFormu copies the code, name, description and validity range
 * from BusObject into the controls, and DataZFormu writes them back. initRights ties each control
 * to a rights key.
 */
using System.Windows;
using System.Xaml;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.CYVETOFramework
{
  public partial class frmSkupinaUziv : CYVETOFormUlozAPridej<cSkupinaUziv>, IDetailForm
	{
    public frmSkupinaUziv(PraAgenda agenda)
      : base(agenda)
    {
      InitializeComponent();
      this.ReadLookups();
    }
    protected override void setVisibleButtons()
    {
    }
    protected override void DataDoFormu()
    {
      // Text values go through ToString, while the validity bounds are passed to the range
      // control's Od and Do as they are.
      this.txtKod.Text = BusObject.Kod.ToString();
      this.txtNazev.Text = BusObject.Nazev.ToString();
      this.txtPopis.Text = BusObject.Popis.ToString();
      this.txtPlatnost.Od = BusObject.PlatnostOd;
      this.txtPlatnost.Do = BusObject.PlatnostDo;
    }
    protected override void DataZFormu()
    {
      BusObject.Kod = this.txtKod.Text;
      BusObject.Nazev = this.txtNazev.Text;
      BusObject.Popis = this.txtPopis.Text;
      BusObject.PlatnostOd = this.txtPlatnost.Od;
      BusObject.PlatnostDo = this.txtPlatnost.Do;

    }
    /// <summary>
    /// Each key guards one field, and the start and the end of validity have separate keys.
    /// </summary>
    protected override void initRights()
    {
      txtKod.GuidProPravo = "cSkupinaUziv_kod";
      txtNazev.GuidProPravo = "cSkupinaUziv_nazev";
      txtPopis.GuidProPravo = "cSkupinaUziv_popis";
      txtPlatnost.GuidProPravoOD = "cSkupinaUziv_platnostOd";
      txtPlatnost.GuidProPravoDO = "cSkupinaUziv_platnostDo";
    }

    protected override void adjustControlsMDA()
    {

    }
  }
}
