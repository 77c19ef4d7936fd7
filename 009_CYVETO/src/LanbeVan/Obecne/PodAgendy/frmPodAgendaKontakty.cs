/*
 * Edits one contact record (type, value, note and validity range) that belongs to an owner given
 * by idObjektu and cObjectName. The constructor wires both save buttons and creates a cKontakt for
 * the session. NactiData must run before any save: it loads the type list, stores the owner, and
 * either loads an existing record by uid or resets the record and clears the fields. Uloz
 * validates the input, checks for a change, copies the fields into _cKontakt, saves it and
 * refreshes the parent agenda's list. Changing the contact type picks the input mask for the value
 * box.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Windows.Forms;
using CYVETO.LanbeVan.Framework;
using CYVETO.WinControls.BasicForms;
using CYVETO.LanbeVan.SharedClasses;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class frmPodAgendaKontakty : frmUlozAPridej
    {
        /// <summary>
        /// List whose row for the saved uid is refreshed after each successful save; it is set by
        /// the caller.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh;
        /// <summary>
        /// Owner id and object name from NactiData; both are written into every contact saved from
        /// this form.
        /// </summary>
        DBGuid idObjektu = null;
        private string cObjectName = null;
        /// <summary>
        /// Parent of the agenda passed in, or null; when null, Uloz skips the list refresh.
        /// </summary>
        private PraAgenda m_MainAgenda = null;
        private WinControls.Basic.AvTextBox txtPoznamka;
        private WinControls.Basic.AvLabel avLabel4;
        private WinControls.Custom.AvPlatnost avPlatnost;
        private PraAgenda agenda = null;
        public WinControls.Ciselniky.CiselnikDruhKontaktu ciselnikDruhKontaktu1;
        private WinControls.Basic.AvLabel lblKontakt;
        private WinControls.Basic.AvTextBoxMask txtKontakt;
        private WinControls.Basic.AvLabel lblDruhKont;
        /// <summary>
        /// One record object per form; NactiData replaces it with the loaded record or resets it
        /// for a new one.
        /// </summary>
        cKontakt _cKontakt;

        public frmPodAgendaKontakty(PraAgenda Agenda)
        {
            agenda = Agenda;
            if (agenda.NadAgenda != null) m_MainAgenda = agenda.NadAgenda;
            InitializeComponent();
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);
            // Right after construction the field is still null, so this always creates the record
            // object for the current session.
            if (_cKontakt == null) _cKontakt = new cKontakt(Session.Current.ID);
        }

        private void InitializeComponent()
        {
            this.txtPoznamka = new CYVETO.WinControls.Basic.AvTextBox();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.avPlatnost = new CYVETO.WinControls.Custom.AvPlatnost();
            this.ciselnikDruhKontaktu1 = new CYVETO.WinControls.Ciselniky.CiselnikDruhKontaktu();
            this.lblKontakt = new CYVETO.WinControls.Basic.AvLabel();
            this.txtKontakt = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.lblDruhKont = new CYVETO.WinControls.Basic.AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(56, 9);
            this.btnUloz.Visible = true;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(229, 9);
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 192);
            this.DolniPanel.Size = new System.Drawing.Size(360, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblDruhKont,
            this.lblKontakt,
            this.avLabel4,
            this.txtKontakt,
            this.ciselnikDruhKontaktu1,
            this.avPlatnost,
            this.txtPoznamka});
            this.HorniPanel.Size = new System.Drawing.Size(360, 192);
            this.HorniPanel.TabIndex = 0;
            // 
            // txtPoznamka
            // 
            this.txtPoznamka.Location = new System.Drawing.Point(80, 64);
            this.txtPoznamka.Multiline = true;
            this.txtPoznamka.Name = "txtPoznamka";
            this.txtPoznamka.Size = new System.Drawing.Size(256, 64);
            this.txtPoznamka.TabIndex = 2;
            // 
            // avLabel4
            // 
            this.avLabel4.GuidProText = "frmPodAgendaKontakty.Poznamka";
            this.avLabel4.Location = new System.Drawing.Point(16, 68);
            this.avLabel4.Name = "avLabel4";
            this.avLabel4.Size = new System.Drawing.Size(61, 13);
            this.avLabel4.TabIndex = 5;
            this.avLabel4.Text = "Poznámka:";
            this.avLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avPlatnost
            // 
            this.avPlatnost.GuidProPravoDO = null;
            this.avPlatnost.GuidProPravoOD = null;
            this.avPlatnost.Horizontalne = true;
            this.avPlatnost.Location = new System.Drawing.Point(48, 136);
            this.avPlatnost.Name = "avPlatnost";
            this.avPlatnost.Size = new System.Drawing.Size(288, 48);
            this.avPlatnost.TabIndex = 3;
            // 
            // ciselnikDruhKontaktu1
            // 
            this.ciselnikDruhKontaktu1.Display = null;
            this.ciselnikDruhKontaktu1.DisplayWidth = 60;
            this.ciselnikDruhKontaktu1.FillText = true;
            this.ciselnikDruhKontaktu1.Location = new System.Drawing.Point(80, 16);
            this.ciselnikDruhKontaktu1.Name = "ciselnikDruhKontaktu1";
            this.ciselnikDruhKontaktu1.PolozkaContextMenu = null;
            this.ciselnikDruhKontaktu1.Povinne = true;
            this.ciselnikDruhKontaktu1.Size = new System.Drawing.Size(256, 20);
            this.ciselnikDruhKontaktu1.TabIndex = 0;
            this.ciselnikDruhKontaktu1.WHEre = null;
            this.ciselnikDruhKontaktu1.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikDruhKontaktu1_AfterKeyChangeEvent);
            // 
            // lblKontakt
            // 
            this.lblKontakt.GuidProText = "frmPodAgendaKontakty.lblKontakt";
            this.lblKontakt.Location = new System.Drawing.Point(32, 44);
            this.lblKontakt.Name = "lblKontakt";
            this.lblKontakt.Size = new System.Drawing.Size(46, 13);
            this.lblKontakt.TabIndex = 87;
            this.lblKontakt.Text = "Kontakt:";
            // 
            // txtKontakt
            // 
            this.txtKontakt.Location = new System.Drawing.Point(80, 40);
            this.txtKontakt.Name = "txtKontakt";
            this.txtKontakt.Povinne = true;
            this.txtKontakt.Size = new System.Drawing.Size(256, 20);
            this.txtKontakt.TabIndex = 1;
            // 
            // lblDruhKont
            // 
            this.lblDruhKont.GuidProText = "frmPodAgendaKontakty.lblDruhKont";
            this.lblDruhKont.Location = new System.Drawing.Point(44, 20);
            this.lblDruhKont.Name = "lblDruhKont";
            this.lblDruhKont.Size = new System.Drawing.Size(32, 13);
            this.lblDruhKont.TabIndex = 88;
            this.lblDruhKont.Text = "Druh:";
            // 
            // frmPodAgendaKontakty
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.NadpisNadForm = "Kontakty";
            this.Name = "frmPodAgendaKontakty";
            this.Size = new System.Drawing.Size(360, 232);
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.frmPodAgendaBankovniUcty_ClosingForm);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void ciselnikDruhKontaktu1_AfterKeyChangeEvent(object sender, string newKey)
        {
              // A read-only form keeps its current mask.
              if (!ReadOnly)
            {
                    // With no key or no selected row, the value box takes free text.
                    if (string.IsNullOrEmpty(newKey) || ciselnikDruhKontaktu1.CurrentDataRow == null) txtKontakt.Mask = null;
                    else
                    {
                        // The selected row's kodDruhu picks the mask: codes 1, 2, 7 and 8 give
                        // "@telefon", 3 gives "@email", and any other code clears the mask.
                        switch (ciselnikDruhKontaktu1.CurrentDataRow["kodDruhu"].ToString())
                        {
                            case "1":
                            case "7":
                            case "8":
                            case "2":
                                txtKontakt.Mask = "@telefon";
                                break;
                            case "3":
                                txtKontakt.Mask = "@email";
                                break;
                            default:
                                txtKontakt.Mask =null;
                                break;
                        }
                    }
            }
        }

        public void NactiData(string uid, string idObjektu, string cObjectName)
        {
            if (!ReadOnly)
            {
                // Aktual is switched on only for editable forms, and before the next line loads
                // the list.
                ciselnikDruhKontaktu1.Aktual = true;
            }
            ciselnikDruhKontaktu1.NactiData();

            this.idObjektu = idObjektu;
            this.cObjectName = cObjectName;

            if (uid != null)
            {
                // The loaded record replaces _cKontakt, so a later save updates that record.
                _cKontakt = (cKontakt)_cKontakt.ClientLoad(uid);

                ciselnikDruhKontaktu1.Key = _cKontakt.CDruhKontaktu_id.ToString();
                txtKontakt.Text = _cKontakt.Kontakt.ToString();
                txtPoznamka.Text = _cKontakt.Poznamka.ToString();
                avPlatnost.Od = _cKontakt.PlatnostOd;
                avPlatnost.Do = _cKontakt.PlatnostDo;
            }
            else
            {
                // Reset reuses the same object, so the next save creates a new contact for this
                // owner.
                _cKontakt.Reset();

                ciselnikDruhKontaktu1.Key = null;
                txtKontakt.Text = null;
                txtPoznamka.Text = null;
                avPlatnost.Od = null;
                avPlatnost.Do = null;
            }
        }

        void btnUloz_Click(object sender, EventArgs e)
        {
            // After a failed save, DialogResult None keeps the dialog open so the user can correct
            // the input.
            if (Uloz())

                Thisform.Close();

            else

                Thisform.DialogResult = DialogResult.None;

        }

        void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            // After a successful save the owner is kept, the record and fields are cleared for the
            // next contact, and the required fields are highlighted again.
            if (Uloz())
            {
                _cKontakt.Reset();

                ciselnikDruhKontaktu1.Key = null;
                NadpisNadForm = "Kontakty - zadání nového";
                txtKontakt.Text = null;
                txtPoznamka.Text = null;
                ZvyrazniPovinne(this, true);
                avPlatnost.Od = null;
                avPlatnost.Do = null;
            }
        }

        private bool Uloz()
        {
            // Both checks must pass before anything is copied into the record.
            if (!CheckControl()) return false;
            if (!CheckControlOther()) return false;

            // The change test runs before the fields are copied, because afterwards every field
            // would match. Example: a loaded note "A" edited to "B" gives true.
            bool changed = probehlaZmena();

            _cKontakt.CDruhKontaktu_id = (DBGuid)ciselnikDruhKontaktu1.Key;
            _cKontakt.Kontakt = (DBString)txtKontakt.Text;
            _cKontakt.Poznamka = (DBString)txtPoznamka.Text;
            _cKontakt.IdObjektu = idObjektu;
            _cKontakt.CObjectName = cObjectName;
            _cKontakt.PlatnostOd = avPlatnost.Od;
            _cKontakt.PlatnostDo = avPlatnost.Do;

            // Import is cleared only on a real change; an unchanged save leaves the loaded value
            // as it was.
            if (changed) _cKontakt.Import = false;

            string uid = null;

            try
            {
                uid = _cKontakt.ClientSave();
            }
            catch (Exception ex)
            {
                // Save errors are reported against the parent agenda, and the form stays open.
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, m_MainAgenda);
                return false;
            }

            // For a tree list, the saved row is refreshed and the whole tree dataset is reloaded.
            if (m_MainAgenda != null && m_MainAgenda.Seznam is AvTreeViewSCudly)
            {
                ObjektProRefresh.RefreshRow(uid, false);
                ((AvTreeViewSCudly)m_MainAgenda.Seznam).RefreshDataset();
            }

            // For other lists, the saved row is refreshed, then the parent's current row is
            // refreshed by its "id" column. If the list matches both types, both blocks run.
            if (m_MainAgenda != null && m_MainAgenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
            {
                ObjektProRefresh.RefreshRow(uid, false);
                ((ISeznamSCudlySeVsemaVlastnostma)m_MainAgenda.Seznam).RefreshRow(((ISeznamProMenu)m_MainAgenda.Seznam).CurrentDataRow["id"].ToString(), false);
            }

            return true;
        }

        private bool probehlaZmena()
        {
            // Compares the string forms of each stored value with the form. Any single difference
            // counts as a change.
            if (_cKontakt.CDruhKontaktu_id.ToString() == ciselnikDruhKontaktu1.Key &&
                _cKontakt.Kontakt.ToString() == txtKontakt.Text &&
                _cKontakt.Poznamka.ToString() == txtPoznamka.Text &&
                _cKontakt.IdObjektu.ToString() == idObjektu.ToString() &&
                _cKontakt.CObjectName.ToString() == cObjectName &&
                _cKontakt.PlatnostOd.ToString() == avPlatnost.Od.ToString() &&
                _cKontakt.PlatnostDo.ToString() == avPlatnost.Do.ToString())
                return false;
            else
                return true;
        }

        private void frmPodAgendaBankovniUcty_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Drops the record reference when the form closes.
            _cKontakt = null;
        }

        /// <summary>
        /// Second validation step called by Uloz; it currently accepts every input.
        /// </summary>
        private bool CheckControlOther()
        {
            return true;
        }
    }
}
