/*
 * Edits the approval date and evaluation-validity flag of a cRidiciDokumentace record and pushes
 * the change through a proxy together with its project. Nacti stores the project id from the
 * agenda, which both the date handler and the save use. Each non-empty date change counts matching
 * rows in the _eRidiciDokumentacePuvodni data store for that project and date, and the flag is
 * checked only when there are none. CheckControl turns an unchecked flag into a refusal, so the
 * save stops before loading the project.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Basic;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Akce
{
    public partial class frmRidiciDokumentaceDatumHodnoceni : CYVETOFormUlozAPridej<cRidiciDokumentace>, IDetailForm
    {
        /// <summary>
        /// Id of the project owning the document; null until Nacti runs.
        /// </summary>
        string projekt_id;

        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.txtDatumSchvaleni.DateChanged += new EventHandler(txtDate_DateChanged);
        }

        public override void Nacti(string uid, DataRow dr)
        {
            base.Nacti(uid, dr);
            // Base Nacti runs first; the project id comes from the agenda, not from the row.
            projekt_id = ((AgendaRidiciDokumentace)this.Agenda).IdObjektu.ToString();
        }

        private void txtDate_DateChanged(object sender, EventArgs e)
        {
            // A cleared date skips the query and leaves the checkbox as it was.
            if (!this.txtDatumSchvaleni.Datum.IsNull)
            {
                CYVETODataCommunication.CYVETODataProviderParameters sqlParams = new CYVETODataCommunication.CYVETODataProviderParameters();
                sqlParams.Add("eProjekt_id", projekt_id);
                sqlParams.Add("datumSchvaleniPom", this.txtDatumSchvaleni.Datum.ToDateTime());
                // Any matching row blocks this date: a count of 0 checks the box, while a count of
                // 2 clears it and the message below appears.
                this.txtPlatnyProVyhodnoceni.Checked = (CYVETODataCommunication.GetResultRowCountFromDataStore("_eRidiciDokumentacePuvodni", Session.Current.ID, null, sqlParams) == 0);
                kontrolaPlatnostiProVyhodnoceni();
            }
        }

        private bool kontrolaPlatnostiProVyhodnoceni()
        {
            // Shows the message only when the flag is unchecked and returns the flag itself, so
            // callers use it as a pass or fail result.
            if (!this.txtPlatnyProVyhodnoceni.Checked)
            {
                AvMessageBox.Show("Nelze vyplnit datum schválení starší, než je poslední již platný dokument.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return this.txtPlatnyProVyhodnoceni.Checked;
        }

        public override bool CheckControl()
        {
            bool bRet = base.CheckControl();

            // A failing base check is not followed by the validity message.
            if (bRet)
            {
                bRet = kontrolaPlatnostiProVyhodnoceni();
            }

            return bRet;
        }

        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool bRet = false;
            // Returns false without saving when validation fails.
            if (this.CheckControl())
            {
                try
                {
                    cProjekt busProjekt = null;
                    busProjekt = new cProjekt(Session.Current.ID);
                    busProjekt = (cProjekt)busProjekt.ClientLoad(projekt_id);
                    // Only a valid document copies its project type code to the project;
                    // FormaDotace is then taken from the first _eKodyTypuProjektu row and kept as
                    // loaded when the lookup returns no rows.
                    if (this.txtPlatnyProVyhodnoceni.Checked)
                    {
                        busProjekt.EKodyTypuProjektu_id = this.BusObject.EKodyTypuProjektu_id;
                        DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(this.BusObject.EKodyTypuProjektu_id.ToString(), "_eKodyTypuProjektu", Session.Current.ID);
                        if (dt.Rows.Count > 0)
                        {
                            busProjekt.FormaDotace = dt.Rows[0]["dotace"].ToString();
                        }
                    }
                    // Akce is set to S before the document is handed to the proxy with the loaded
                    // project.
                    this.BusObject.Akce = "S";
                    // The list dataset is reloaded afterwards; bRet becomes true only after both
                    // calls succeed, and any exception is reported and leaves it false.
                    cRidiciDokumentaceSingl_Proxy.OpravDatumSchvaleni(this.BusObject, busProjekt, true, true, false);
                    
                    ((ISeznamProMenu)this.Agenda.Seznam).RefreshDataset();
                    bRet = true;
                }
                catch (Exception ex)
                {
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }

            return bRet;
        }

        public frmRidiciDokumentaceDatumHodnoceni(PraAgenda agenda) : base(agenda) 
        {
            this.InitializeComponent();
            this.ReadLookups();
        }

        protected override void setVisibleButtons()
        {
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }

        protected override void DataDoFormu()
        {
            this.txtDatumSchvaleni.Datum = this.BusObject.DatumSchvaleni.ToString();
            this.txtPlatnyProVyhodnoceni.Checked = this.BusObject.PlatnyProVyhodnoceni.ToBoolean();
        }

        protected override void DataZFormu()
        {
            this.BusObject.DatumSchvaleni = this.txtDatumSchvaleni.Datum;
            this.BusObject.PlatnyProVyhodnoceni = this.txtPlatnyProVyhodnoceni.Checked;
        }

        protected override void initRights()
        {
            this.txtDatumSchvaleni.GuidProPravo = "isp_eRidiciDokumentace_datumSchvaleni";
            this.txtPlatnyProVyhodnoceni.GuidProPravo = "isp_eRidiciDokumentace_platnyProVyhodnoceni";
        }

        protected override void adjustControlsMDA()
        {
        }
    }
}
