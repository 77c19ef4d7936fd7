/*
 * Edits one entry of the report-designer catalogue, either a grouping or a report entry with a
 * chosen definition. The caller sets Typ, and for a new entry also CSestavySeznam_id and IdParent,
 * then calls one of the NactiSestavu overloads. Those overloads create or load the
 * cRDSestavySeznam record into the sestava field and show or hide the definition picker through
 * nastavTyp. On OK, btnOK_Click validates with CheckControl, copies the field values into that
 * record, saves it and keeps the returned id. Typ has to be set before NactiSestavu, because
 * nastavTyp reads it at that moment and the loaded record's Typ is never read back.
 */
using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Dialog polozky katalogu sestav navrhare sestav (cRDSestavySeznam): nazev seskupeni (Typ "S")
    /// nebo nazev a vybrana definice sestavy (Typ "R"). Po OK je polozka ulozena a jeji id je
    /// v CRDSestavySeznam_id.
    /// </summary>
    public class frmRDVyberSestavu : frmOkZrus
    {
        private AvLabel lblNazev;
        private AvTextBox txtNazev;
        private AvLabel lblDefinice;
        private CYVETO.SpolCiselniky.RD.CiselnikRDReportDefinition cisDefinice;
        /// <summary>
        /// The record being edited; it stays null until a NactiSestavu overload runs, and
        /// btnOK_Click writes into it, so one of them must be called before OK.
        /// </summary>
        private cRDSestavySeznam sestava;

        public frmRDVyberSestavu()
        {
            InitializeComponent();
            // OK zavre okno az po ulozeni (DialogResult nastavi btnOK_Click), zamitnuty nazev ho necha otevrene
            btnOK.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Polozka seznamu sestav, pod kterou se nova polozka zaradi.
        /// </summary>
        public string CSestavySeznam_id { get; set; }

        /// <summary>
        /// Nadrizena polozka katalogu nove polozky (null = primo pod seznamem sestav).
        /// </summary>
        public string IdParent { get; set; }

        /// <summary>
        /// "S" seskupeni, "R" definice sestavy.
        /// </summary>
        public string Typ { get; set; }

        /// <summary>
        /// Id ulozene polozky (po OK).
        /// </summary>
        public string CRDSestavySeznam_id { get; private set; }

        public AvTextBox TxtNazev
        {
            get { return txtNazev; }
        }

        /// <summary>
        /// Nova polozka katalogu.
        /// </summary>
        public void NactiSestavu()
        {
            // A new record tied to the current session; CSestavySeznam_id and IdParent stay as the
            // caller set them and are written into the record only on OK.
            sestava = new cRDSestavySeznam(Session.Current.ID);
            nastavTyp();
        }

        /// <summary>
        /// Oprava polozky katalogu id.
        /// </summary>
        public void NactiSestavu(string id)
        {
            sestava = (cRDSestavySeznam)new cRDSestavySeznam(Session.Current.ID).ClientLoad(id);
            // Overwrites what the caller set with the stored placement, so saving an edit leaves
            // the entry where it is; SQL-null values become null strings.
            CSestavySeznam_id = sestava.CSestavySeznam_id.IsNull ? null : sestava.CSestavySeznam_id.ToString();
            IdParent = sestava.IdParent.IsNull ? null : sestava.IdParent.ToString();
            txtNazev.Text = sestava.Nazev.IsNull ? "" : sestava.Nazev.ToString();
            // Typ here is still the caller's value, not the loaded record's, so editing a grouping
            // with Typ set to "R" would show and require the picker.
            nastavTyp();
            if (!sestava.CRDReportDefinition_id.IsNull)
                cisDefinice.Key = sestava.CRDReportDefinition_id.ToString();
            // Only the edit overload sets a title; a new entry keeps whatever title the form
            // already has.
            NadpisNadForm = Typ == cRDSestavySeznam.TypSestava ? "Definice sestavy" : "Seskupení";
        }

        private void nastavTyp()
        {
            bool sestavaR = Typ == cRDSestavySeznam.TypSestava;
            lblDefinice.Visible = sestavaR;
            cisDefinice.Visible = sestavaR;
            // Povinne is set only for report entries, matching CheckControl, which demands a
            // definition key only for that type.
            cisDefinice.Povinne = sestavaR;
        }

        public override bool CheckControl()
        {
            if (txtNazev.Text.Trim().Length == 0)
            {
                AvMessageBox.Show("Zadejte název.", "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // A grouping passes with any picker state; only a report entry needs a non-empty key.
            if (Typ == cRDSestavySeznam.TypSestava && string.IsNullOrEmpty(cisDefinice.Key))
            {
                AvMessageBox.Show("Vyberte definici sestavy.", "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
            {
                // Resetting DialogResult keeps the form open, so the user can correct the input.
                this.Thisform.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                sestava.Nazev = txtNazev.Text.Trim();
                sestava.Typ = Typ;
                sestava.CSestavySeznam_id = CSestavySeznam_id;
                sestava.IdParent = IdParent;
                // A grouping is always saved with no definition id, even if the picker still holds
                // a key.
                sestava.CRDReportDefinition_id = Typ == cRDSestavySeznam.TypSestava ? cisDefinice.Key : null;
                // The id returned by ClientSave becomes CRDSestavySeznam_id; if saving throws,
                // this property keeps its earlier value.
                CRDSestavySeznam_id = sestava.ClientSave();
                this.Thisform.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failed save also keeps the dialog open; the exception goes to UserErrors
                // together with the session id and login name.
                this.Thisform.DialogResult = DialogResult.None;
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        private void InitializeComponent()
        {
            this.lblNazev = new AvLabel();
            this.txtNazev = new AvTextBox();
            this.lblDefinice = new AvLabel();
            this.cisDefinice = new CYVETO.SpolCiselniky.RD.CiselnikRDReportDefinition();
            this.HorniPanel.SuspendLayout();
            // 
            // lblNazev
            // 
            this.lblNazev.Location = new System.Drawing.Point(16, 19);
            this.lblNazev.Name = "lblNazev";
            this.lblNazev.Size = new System.Drawing.Size(100, 16);
            this.lblNazev.Text = "Název:";
            // 
            // txtNazev
            // 
            this.txtNazev.Location = new System.Drawing.Point(120, 16);
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.Povinne = true;
            this.txtNazev.Size = new System.Drawing.Size(300, 20);
            this.txtNazev.TabIndex = 0;
            // 
            // lblDefinice
            // 
            this.lblDefinice.Location = new System.Drawing.Point(16, 51);
            this.lblDefinice.Name = "lblDefinice";
            this.lblDefinice.Size = new System.Drawing.Size(100, 16);
            this.lblDefinice.Text = "Definice sestavy:";
            // 
            // cisDefinice
            // 
            this.cisDefinice.Location = new System.Drawing.Point(120, 48);
            this.cisDefinice.Name = "cisDefinice";
            this.cisDefinice.Size = new System.Drawing.Size(300, 24);
            this.cisDefinice.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.lblNazev);
            this.HorniPanel.Controls.Add(this.txtNazev);
            this.HorniPanel.Controls.Add(this.lblDefinice);
            this.HorniPanel.Controls.Add(this.cisDefinice);
            this.HorniPanel.Size = new System.Drawing.Size(440, 88);
            this.Name = "frmRDVyberSestavu";
            this.Size = new System.Drawing.Size(440, 136);
            this.HorniPanel.ResumeLayout(false);
        }
    }
}
