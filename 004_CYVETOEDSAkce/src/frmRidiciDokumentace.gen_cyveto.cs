/*
 * A detail form for a cRidiciDokumentace record that shows two descriptive values from the
 * selected grid row and edits year, order, reference number, author and the evaluation-validity
 * flag. Nacti loads the record, DataDoFormu and DataZFormu copy the five fields between BusObject
 * and the controls, and initRights binds each control to its right key.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Akce
{
    public partial class frmRidiciDokumentace : CYVETOFormUlozAPridej<cRidiciDokumentace>, IDetailForm
    {
        public override void Nacti(string uid, DataRow dr)
        {
            base.Nacti(uid, dr);
            // These two boxes are filled from the row's popis and dotaceLong columns, not from
            // BusObject, and DataZFormu never writes them back.
            this.txtTypDokumentu.Text = dr["popis"].ToString();
            this.txtTypFinancovani.Text = dr["dotaceLong"].ToString();
        }

        public frmRidiciDokumentace(PraAgenda agenda) : base(agenda) 
        {
            // InitializeComponent creates the controls declared in markup, so it comes before
            // ReadLookups.
            this.InitializeComponent();
            this.ReadLookups();
        }

        /// <summary>
        /// An empty override, so the base version of this hook does not run for this form.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        protected override void DataDoFormu()
        {
            this.txtRok.Hodnota = this.BusObject.Rok.ToString();
            this.txtPoradi.Hodnota = this.BusObject.Poradi.ToString();
            this.txtCisloJednaci.Text = this.BusObject.CisloJednaci.ToString();
            this.txtVypracoval.Text = this.BusObject.Vypracoval.ToString();
            this.txtPlatnyProVyhodnoceni.Checked = this.BusObject.PlatnyProVyhodnoceni.ToBoolean();
        }

        protected override void DataZFormu()
        {
            this.BusObject.Rok = this.txtRok.Hodnota;
            this.BusObject.Poradi = this.txtPoradi.Hodnota;
            this.BusObject.CisloJednaci = this.txtCisloJednaci.Text;
            this.BusObject.Vypracoval = this.txtVypracoval.Text;
            this.BusObject.PlatnyProVyhodnoceni = this.txtPlatnyProVyhodnoceni.Checked;
        }

        protected override void initRights()
        {
            this.txtRok.GuidProPravo = "isp_eRidiciDokumentace_rok";
            this.txtPoradi.GuidProPravo = "isp_eRidiciDokumentace_poradi";
            this.txtCisloJednaci.GuidProPravo = "isp_eRidiciDokumentace_cisloJednaci";
            this.txtVypracoval.GuidProPravo = "isp_eRidiciDokumentace_vypracoval";
            this.txtPlatnyProVyhodnoceni.GuidProPravo = "isp_eRidiciDokumentace_platnyProVyhodnoceni";
        }

        protected override void adjustControlsMDA()
        {
        }
    }
}
