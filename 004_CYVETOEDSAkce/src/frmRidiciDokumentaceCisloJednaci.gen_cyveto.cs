/*
 * A reduced detail form over cRidiciDokumentace that edits only the reference number: DataDoFormu
 * and DataZFormu copy CisloJednaci between BusObject and a single text box, and initRights gives
 * that box the same right key the full form uses.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Akce
{
    public partial class frmRidiciDokumentaceCisloJednaci : CYVETOFormUlozAPridej<cRidiciDokumentace>, IDetailForm
    {
        public frmRidiciDokumentaceCisloJednaci(PraAgenda agenda) : base(agenda) 
        {
            this.InitializeComponent();
            this.ReadLookups();
        }

        /// <summary>
        /// An empty override, so the base button hook does not run for this form.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        protected override void DataDoFormu()
        {
            this.txtCisloJednaci.Text = this.BusObject.CisloJednaci.ToString();
        }

        protected override void DataZFormu()
        {
            this.BusObject.CisloJednaci = this.txtCisloJednaci.Text;
        }

        protected override void initRights()
        {
            this.txtCisloJednaci.GuidProPravo = "isp_eRidiciDokumentace_cisloJednaci";
        }

        protected override void adjustControlsMDA()
        {
        }
    }
}
