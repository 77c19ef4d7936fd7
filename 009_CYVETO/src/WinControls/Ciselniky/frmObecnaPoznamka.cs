/*
 * Edits one general note in a dialog built on frmUlozAPridej. Before showing it, the caller sets
 * ObecnaPoznamka, ParentTable and IDZaznamu, and optionally ObjektProRefresh; NactiData copies an
 * existing note into the controls. Both save menu items go through uloz, which checks required
 * fields, copies the controls into the note, saves it with ClientSave and keeps the returned id.
 * For a new note it also stamps the owner link, author and server time. On success it reloads the
 * note list and refreshes the owning record's row in the agenda grid. Save then closes the form,
 * while Save-and-add clears it for another note.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Zadani a oprava obecne poznamky k zaznamu IDZaznamu tabulky ParentTable. Nova poznamka dostane autora
    /// (uzivatel relace) a datum vytvoreni; po ulozeni se obnovi seznam poznamek a radek zaznamu v agende.
    /// </summary>
    public class frmObecnaPoznamka : frmUlozAPridej
    {
        private ISeznamSCudly gridAgendy;
        private cObecnaPoznamka obecnaPoznamka;
        private AvLabel lblNadpis;
        private AvTextBox txtNadpis;
        private AvLabel lblPoznamka;
        private AvTextBox txtPoznamka;
        private AvCheckBox chkPrivatni;
        private AvCheckBox chkAllDelete;
        private System.ComponentModel.Container components = null;

        public frmObecnaPoznamka(ISeznamSCudly gridAgendy)
        {
            this.gridAgendy = gridAgendy;
            InitializeComponent();
            // The save button's two menu items come from the base form and are wired to separate
            // handlers that share uloz.
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);
        }

        public DBGuid IDZaznamu { get; set; }

        public string ParentTable { get; set; }

        /// <summary>
        /// Seznam poznamek, ktery se po ulozeni znovu nacte.
        /// </summary>
        public PoznamkaGrid ObjektProRefresh { get; set; }

        public cObecnaPoznamka ObecnaPoznamka
        {
            get { return obecnaPoznamka; }
            set { obecnaPoznamka = value; }
        }

        /// <summary>
        /// Vyplni formular z nactene poznamky ObecnaPoznamka.
        /// </summary>
        public void NactiData(DataRow dr)
        {
            // Reads from the note object, not from the row argument, so ObecnaPoznamka must be set
            // before this call.
            txtNadpis.Text = obecnaPoznamka.Nadpis.ToString();
            txtPoznamka.Text = obecnaPoznamka.Poznamka.ToString();
            chkPrivatni.Checked = obecnaPoznamka.Privatni.IsTrue;
            chkAllDelete.Checked = obecnaPoznamka.AllDelete.IsTrue;
        }

        private bool uloz()
        {
            bool ok = false;
            try
            {
                if (CheckControl())
                {
                    // The owner link, author and creation time are set only for a new note, so
                    // editing keeps the original author and date; the time comes from the server
                    // rather than the local clock.
                    if (obecnaPoznamka.JeToNovyObjekt)
                    {
                        obecnaPoznamka.ParentTable = ParentTable;
                        obecnaPoznamka.IdZaznamu = IDZaznamu;
                        obecnaPoznamka.CUzivatel_id = Session.Current.CUzivatel_id;
                        obecnaPoznamka.DatumVytvoreni = (DBDateTime)Enviroment.ServerInfo.Now;
                    }
                    obecnaPoznamka.Nadpis = txtNadpis.Text;
                    obecnaPoznamka.Poznamka = txtPoznamka.Text;
                    obecnaPoznamka.Privatni = (DBBool)chkPrivatni.Checked;
                    obecnaPoznamka.AllDelete = (DBBool)chkAllDelete.Checked;
                    obecnaPoznamka.ID = obecnaPoznamka.ClientSave();
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                // An error is reported to the user and leaves ok false, so the form stays open and
                // no refresh runs.
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            if (ok)
            {
                if (ObjektProRefresh != null)
                    ObjektProRefresh.Load(null);
                // The grid row is refreshed only when the record id is present and not a DB null;
                // RefreshRow receives its text form.
                if (gridAgendy != null && IDZaznamu != null && !IDZaznamu.IsNull)
                    gridAgendy.RefreshRow(IDZaznamu.ToString(), false);
            }
            return ok;
        }

        private void btnUloz_Click(object sender, EventArgs e)
        {
            if (this.uloz())
                this.Thisform.Close();
        }

        private void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            if (this.uloz())
            {
                // After a successful save, the object and controls are cleared for another note on
                // the same record, and ParentTable and IDZaznamu stay as they were.
                obecnaPoznamka.Reset();
                txtNadpis.Text = "";
                txtPoznamka.Text = "";
                chkPrivatni.Checked = false;
                chkAllDelete.Checked = false;
                // Highlights the required fields again, including txtNadpis marked Povinne, now
                // that they are empty.
                this.ZvyrazniPovinne(this, true);
            }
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
            this.lblNadpis = new CYVETO.WinControls.Basic.AvLabel();
            this.txtNadpis = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblPoznamka = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPoznamka = new CYVETO.WinControls.Basic.AvTextBox();
            this.chkPrivatni = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chkAllDelete = new CYVETO.WinControls.Basic.AvCheckBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            this.btnUloz.Location = new System.Drawing.Point(114, 9);
            this.btnZrus.Location = new System.Drawing.Point(239, 9);
            this.DolniPanel.Location = new System.Drawing.Point(0, 262);
            this.DolniPanel.Size = new System.Drawing.Size(429, 40);
            this.HorniPanel.Controls.Add(this.lblNadpis);
            this.HorniPanel.Controls.Add(this.txtNadpis);
            this.HorniPanel.Controls.Add(this.lblPoznamka);
            this.HorniPanel.Controls.Add(this.txtPoznamka);
            this.HorniPanel.Controls.Add(this.chkPrivatni);
            this.HorniPanel.Controls.Add(this.chkAllDelete);
            this.HorniPanel.Size = new System.Drawing.Size(429, 262);
            this.lblNadpis.Location = new System.Drawing.Point(8, 12);
            this.lblNadpis.Size = new System.Drawing.Size(90, 16);
            this.lblNadpis.Text = "Nadpis";
            this.txtNadpis.Location = new System.Drawing.Point(104, 10);
            this.txtNadpis.Size = new System.Drawing.Size(312, 20);
            this.txtNadpis.MaxLength = 200;
            this.txtNadpis.Povinne = true;
            this.txtNadpis.TabIndex = 0;
            this.lblPoznamka.Location = new System.Drawing.Point(8, 40);
            this.lblPoznamka.Size = new System.Drawing.Size(90, 16);
            this.lblPoznamka.Text = "Poznámka";
            this.txtPoznamka.Location = new System.Drawing.Point(104, 38);
            this.txtPoznamka.Size = new System.Drawing.Size(312, 160);
            this.txtPoznamka.Multiline = true;
            this.txtPoznamka.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPoznamka.TabIndex = 1;
            this.chkPrivatni.Location = new System.Drawing.Point(104, 206);
            this.chkPrivatni.Size = new System.Drawing.Size(150, 20);
            this.chkPrivatni.Text = "Privátní";
            this.chkPrivatni.TabIndex = 2;
            this.chkAllDelete.Location = new System.Drawing.Point(104, 230);
            this.chkAllDelete.Size = new System.Drawing.Size(150, 20);
            this.chkAllDelete.Text = "Lze zrušit";
            this.chkAllDelete.TabIndex = 3;
            this.NadpisNadForm = "Poznámka";
            this.Name = "frmObecnaPoznamka";
            this.Size = new System.Drawing.Size(429, 302);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
