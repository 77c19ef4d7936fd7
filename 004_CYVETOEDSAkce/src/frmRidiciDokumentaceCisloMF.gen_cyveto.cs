/*
 * Edits the CisloMF value of a cRidiciDokumentaceSouhlasMF record linked to the selected row
 * rather than any field of BusObject. Nacti loads that record into busObj and shows its value, and
 * the save override writes the box back, saves busObj and refreshes the current grid row, so the
 * data hooks stay empty.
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
    public partial class frmRidiciDokumentaceCisloMF : CYVETOFormUlozAPridej<cRidiciDokumentace>, IDetailForm
    {
        /// <summary>
        /// Set only in Nacti, so Nacti must run before a save.
        /// </summary>
        cRidiciDokumentaceSouhlasMF busObj;

        public override void Nacti(string uid, DataRow dr)
        {
            // Does not call base.Nacti; the linked record's id comes from the row's
            // eRidiciDokumentaceSouhlasMF_id column.
            string uid_souhlas = dr["eRidiciDokumentaceSouhlasMF_id"].ToString();
            busObj = new cRidiciDokumentaceSouhlasMF(Session.Current.ID);
            busObj = (cRidiciDokumentaceSouhlasMF)busObj.ClientLoad(uid_souhlas);
            this.txtCisloMF.Text = busObj.CisloMF.ToString();
        }

        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool bRet = true;
            try
            {
                // The box text goes straight into busObj, which is saved, and then the grid row
                // with the current row's id is refreshed so the new number shows.
                busObj.CisloMF = this.txtCisloMF.Text;
                busObj.ClientSave();

                ((AgendaRidiciDokumentace)this.Agenda).GridProZobrazeniDat.RefreshRow(((AgendaRidiciDokumentace)this.Agenda).GridProZobrazeniDat.CurrentDataRow["id"].ToString(), false);
            }
            catch (System.Exception ex)
            {
                // Failures are reported to the user and turn into a false return.
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                bRet = false;
            }

            return bRet;
        }
        
        public frmRidiciDokumentaceCisloMF(PraAgenda agenda) : base(agenda) 
        {
            this.InitializeComponent();
            this.ReadLookups();
        }

        protected override void setVisibleButtons()
        {
            // Hides the save-and-add menu item; RefreshMenu applies the change.
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }

        protected override void DataDoFormu()
        {
        }

        protected override void DataZFormu()
        {
        }

        protected override void initRights()
        {
        }

        protected override void adjustControlsMDA()
        {
        }
    }
}
