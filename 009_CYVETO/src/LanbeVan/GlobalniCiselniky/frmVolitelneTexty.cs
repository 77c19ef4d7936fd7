/*
 * Edits one cGcText in a detail form. Nacti loads an existing record into the controls, uloz
 * copies the controls back and saves, and ClearForm empties everything for a new entry. Both save
 * buttons go through uloz: one closes the form on success, the other clears it for the next text.
 * After each successful save, the matching row is refreshed in ObjektProRefresh when a list has
 * been attached.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Zadani a oprava volitelneho textu (cGcText): popis, text, modul a agenda a platnost. Novy text
    /// z agendy jednoho modulu dostane predvyplneny ten modul.
    /// </summary>
    public class frmVolitelneTexty : frmUlozAPridej, IDetailForm
    {
        /// <summary>
        /// The record being edited; Nacti replaces it with the loaded object and ClearForm resets
        /// it in place.
        /// </summary>
        private cGcText gcText;
        private AvLabel lblPopis;
        private AvTextBox txtPopis;
        private AvLabel lblText;
        private AvTextBox txtText;
        private AvLabel lblModul;
        private CiselnikModul cisModul;
        private AvLabel lblAgenda;
        private CiselnikAgenda cisAgenda;
        private AvLabel lblPlatnostOd;
        private AvTextBoxDatum datPlatnostOd;
        private AvLabel lblPlatnostDo;
        private AvTextBoxDatum datPlatnostDo;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent runs first so that the controls exist before the handlers are
        /// attached and ReadLookups runs. gcText starts as an empty record built with the session
        /// id.
        /// </summary>
        public frmVolitelneTexty(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            gcText = new cGcText(Session.Current.ID);
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);
            this.ReadLookups();
        }

        /// <summary>
        /// Seznam agendy, jehoz radek se po ulozeni obnovi.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma ObjektProRefresh { get; set; }

        public void Nacti(string uid, DataRow dr)
        {
            // A null uid loads nothing, so the form stays a new entry.
            if (uid != null)
            {
                gcText = (cGcText)gcText.ClientLoad(uid);
                txtPopis.Text = gcText.Popis.ToString();
                txtText.Text = gcText.VolitelnyText.ToString();
                cisModul.Key = gcText.CModul_id.ToString();
                cisAgenda.Key = gcText.CAgenda_id.ToString();
                datPlatnostOd.Datum = gcText.PlatnostOd;
                datPlatnostDo.Datum = gcText.PlatnostDo;
            }
        }

        /// <summary>
        /// Vyprazdni formular pro novy text; modul agendy (krome globalnich GC) se predvyplni.
        /// </summary>
        public void ClearForm()
        {
            gcText.Reset();
            txtPopis.Text = "";
            txtText.Text = "";
            cisModul.Key = null;
            cisAgenda.Key = null;
            datPlatnostOd.Datum = null;
            datPlatnostDo.Datum = null;
            // The as cast gives null for any other agenda type, and the GC module is skipped. The
            // module is therefore prefilled, with agenda.Modul as text, only for a non-GC
            // AgendaVolitelneTexty.
            AgendaVolitelneTexty agenda = this.Agenda as AgendaVolitelneTexty;
            if (agenda != null && !agenda.Modul.Equals(AgVolitelneTexty.Modul.GC))
                cisModul.Display = agenda.Modul.ToString();
        }

        private bool uloz()
        {
            // ok becomes true only after validation passes and ClientSave returns. An exception is
            // reported through CYVETOErrors.UserErrors and swallowed, so the caller just sees
            // false and the form stays open.
            bool ok = false;
            try
            {
                if (CheckControl())
                {
                    gcText.Popis = txtPopis.Text;
                    gcText.VolitelnyText = txtText.Text;
                    gcText.CModul_id = cisModul.Key;
                    gcText.CAgenda_id = cisAgenda.Key;
                    gcText.PlatnostOd = datPlatnostOd.Datum;
                    gcText.PlatnostDo = datPlatnostDo.Datum;
                    // The returned ID is kept so the refresh below targets the saved row.
                    gcText.ID = gcText.ClientSave();
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            if (ok && ObjektProRefresh != null)
                ObjektProRefresh.RefreshRow(gcText.ID, false);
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
                // Clears the form for the next text, then calls ZvyrazniPovinne on the whole form
                // again.
                ClearForm();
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

        /// <summary>
        /// Lays out six label and input pairs in HorniPanel with tab order 0 to 5; Popis allows 200
        /// characters, and Popis and Text are set Povinne.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPopis = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPopis = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblText = new CYVETO.WinControls.Basic.AvLabel();
            this.txtText = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblModul = new CYVETO.WinControls.Basic.AvLabel();
            this.cisModul = new CYVETO.WinControls.Ciselniky.CiselnikModul();
            this.lblAgenda = new CYVETO.WinControls.Basic.AvLabel();
            this.cisAgenda = new CYVETO.WinControls.Ciselniky.CiselnikAgenda();
            this.lblPlatnostOd = new CYVETO.WinControls.Basic.AvLabel();
            this.datPlatnostOd = new CYVETO.WinControls.Basic.AvTextBoxDatum();
            this.lblPlatnostDo = new CYVETO.WinControls.Basic.AvLabel();
            this.datPlatnostDo = new CYVETO.WinControls.Basic.AvTextBoxDatum();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            this.btnUloz.Location = new System.Drawing.Point(114, 9);
            this.btnZrus.Location = new System.Drawing.Point(239, 9);
            this.DolniPanel.Location = new System.Drawing.Point(0, 262);
            this.DolniPanel.Size = new System.Drawing.Size(429, 40);
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblPopis, this.txtPopis, this.lblText, this.txtText, this.lblModul, this.cisModul,
                this.lblAgenda, this.cisAgenda, this.lblPlatnostOd, this.datPlatnostOd, this.lblPlatnostDo, this.datPlatnostDo });
            this.HorniPanel.Size = new System.Drawing.Size(429, 262);
            this.lblPopis.Location = new System.Drawing.Point(8, 12);
            this.lblPopis.Size = new System.Drawing.Size(90, 16);
            this.lblPopis.Text = "Popis";
            this.txtPopis.Location = new System.Drawing.Point(104, 10);
            this.txtPopis.Size = new System.Drawing.Size(312, 20);
            this.txtPopis.MaxLength = 200;
            this.txtPopis.Povinne = true;
            this.txtPopis.TabIndex = 0;
            this.lblText.Location = new System.Drawing.Point(8, 40);
            this.lblText.Size = new System.Drawing.Size(90, 16);
            this.lblText.Text = "Text";
            this.txtText.Location = new System.Drawing.Point(104, 38);
            this.txtText.Size = new System.Drawing.Size(312, 100);
            this.txtText.Multiline = true;
            this.txtText.Povinne = true;
            this.txtText.TabIndex = 1;
            this.lblModul.Location = new System.Drawing.Point(8, 148);
            this.lblModul.Size = new System.Drawing.Size(90, 16);
            this.lblModul.Text = "Modul";
            this.cisModul.Location = new System.Drawing.Point(104, 146);
            this.cisModul.Size = new System.Drawing.Size(312, 20);
            this.cisModul.TabIndex = 2;
            this.lblAgenda.Location = new System.Drawing.Point(8, 174);
            this.lblAgenda.Size = new System.Drawing.Size(90, 16);
            this.lblAgenda.Text = "Agenda";
            this.cisAgenda.Location = new System.Drawing.Point(104, 172);
            this.cisAgenda.Size = new System.Drawing.Size(312, 20);
            this.cisAgenda.TabIndex = 3;
            this.lblPlatnostOd.Location = new System.Drawing.Point(8, 202);
            this.lblPlatnostOd.Size = new System.Drawing.Size(90, 16);
            this.lblPlatnostOd.Text = "Platnost od";
            this.datPlatnostOd.Location = new System.Drawing.Point(104, 200);
            this.datPlatnostOd.Size = new System.Drawing.Size(100, 20);
            this.datPlatnostOd.TabIndex = 4;
            this.lblPlatnostDo.Location = new System.Drawing.Point(8, 228);
            this.lblPlatnostDo.Size = new System.Drawing.Size(90, 16);
            this.lblPlatnostDo.Text = "Platnost do";
            this.datPlatnostDo.Location = new System.Drawing.Point(104, 226);
            this.datPlatnostDo.Size = new System.Drawing.Size(100, 20);
            this.datPlatnostDo.TabIndex = 5;
            this.NadpisNadForm = "Volitelné texty";
            this.Name = "frmVolitelneTexty";
            this.Size = new System.Drawing.Size(429, 302);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
