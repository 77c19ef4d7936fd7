/*
 * Edits the MF approval date held on a cRidiciDokumentaceSouhlasMF record linked to the selected
 * row, not on BusObject. Nacti loads that record and remembers the project id. Each date change
 * compares the entered date with the MF approval date linked to the project's document marked
 * platnyProVyhodnoceni = 1 and keeps the outcome in _platnySouhlasMD. CheckControl reports that
 * flag, and the save writes the box text into the record, saves it and refreshes the current grid
 * row.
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
    public partial class frmRidiciDokumentaceDatumMF : CYVETOFormUlozAPridej<cRidiciDokumentace>, IDetailForm
    {
        /// <summary>
        /// Result of the last date check; it starts true, so a form whose date never changes passes
        /// CheckControl.
        /// </summary>
        bool _platnySouhlasMD = true;
        /// <summary>
        /// Project id from the agenda; an empty or null value skips the date check entirely.
        /// </summary>
        string _cProjekt_id;
        cRidiciDokumentaceSouhlasMF busObj;

        protected override void AdjustControls()
        {
            base.AdjustControls();
            this.txtDateSchvaleniMF.DateChanged += new EventHandler(txtDateSchvaleniMF_DateChanged);
        }

        /// <summary>
        /// A one-argument method, not an override of the base Nacti(string, DataRow); it must run
        /// before a date change or save, since those read _cProjekt_id and busObj.
        /// </summary>
        public void Nacti(DataRow dr)
        {
            _cProjekt_id = ((AgendaRidiciDokumentace)this.Agenda).IdObjektu.ToString();
            string uid_souhlas = dr["eRidiciDokumentaceSouhlasMF_id"].ToString();
            busObj = new cRidiciDokumentaceSouhlasMF(Session.Current.ID);
            busObj = (cRidiciDokumentaceSouhlasMF)busObj.ClientLoad(uid_souhlas);
            this.txtDateSchvaleniMF.Datum = busObj.DatumSchvaleni;
        }

        private void txtDateSchvaleniMF_DateChanged(object sender, EventArgs e)
        {
            // Reset on every change so an earlier rejection does not outlive a corrected date;
            // clearing the date also leaves it true.
            _platnySouhlasMD = true;
            if (!this.txtDateSchvaleniMF.Datum.IsNull && !string.IsNullOrEmpty(_cProjekt_id))
            {
                // Single quotes in the id are doubled so it stays one string literal inside the
                // filter.
                string filtr = string.Format(" eProjekt_id = '{0}' and platnyProVyhodnoceni = 1 ", _cProjekt_id.Replace("'", "''"));
                DataTable dtRidiciDokumentace = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentacePuvodni", Session.Current.ID, filtr);
                // Only the first returned valid document and its first MF record are compared; a
                // missing document, record or stored date leaves the flag true.
                if (dtRidiciDokumentace.Rows.Count > 0)
                {
                    filtr = string.Format(" eRidiciDokumentace_id = '{0}' ", dtRidiciDokumentace.Rows[0]["id"].ToString().Replace("'", "''"));
                    DataTable dtSouhlasMD = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceSouhlasMF", Session.Current.ID, filtr);
                    if (dtSouhlasMD.Rows.Count > 0)
                    {
                        if (dtSouhlasMD.Rows[0]["datumSchvaleni"] != DBNull.Value)
                        {
                            DateTime dateZadane = this.txtDateSchvaleniMF.Datum.ToDateTime();
                            DateTime datePoslednihoSchvalenehoMD = DateTime.MinValue;
                            // If the stored value fails to parse, the date stays
                            // DateTime.MinValue, no entered date is earlier, and the check passes.
                            DateTime.TryParse(dtSouhlasMD.Rows[0]["datumSchvaleni"].ToString(), out datePoslednihoSchvalenehoMD);
                            // Only a strictly earlier date fails: an equal date is accepted, while
                            // the day before it sets the flag false and shows the message.
                            if (dateZadane < datePoslednihoSchvalenehoMD)
                            {
                                _platnySouhlasMD = false;
                                kontrolaPlatnostiProVyhodnoceni();
                            }
                        }
                    }
                }
            }
        }

        private bool kontrolaPlatnostiProVyhodnoceni()
        {
            if (!_platnySouhlasMD)
            {
                AvMessageBox.Show("Nelze vyplnit datum schválení MF starší, než je na posledním platném dokumentu.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            return _platnySouhlasMD;
        }

        public override bool CheckControl()
        {
            base.CheckControl();

            // Shows the same message as kontrolaPlatnostiProVyhodnoceni and returns the flag from
            // the last date change.
            if (!_platnySouhlasMD)
            {
                AvMessageBox.Show("Nelze vyplnit datum schválení MF starší, než je na posledním platném dokumentu.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            return _platnySouhlasMD;
        }

        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool bRet = true;
            try
            {
                // Stores the box's Text rather than its Datum value, then saves the record and
                // refreshes the grid row with the current row's id; an exception is reported and
                // returns false.
                busObj.DatumSchvaleni = this.txtDateSchvaleniMF.Text;
                busObj.ClientSave();

                ((AgendaRidiciDokumentace)this.Agenda).GridProZobrazeniDat.RefreshRow(((AgendaRidiciDokumentace)this.Agenda).GridProZobrazeniDat.CurrentDataRow["id"].ToString(), false);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                bRet = false;
            }

            return bRet;
        }
        
        public frmRidiciDokumentaceDatumMF(PraAgenda agenda) : base(agenda) 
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
