/*
 * Creates or edits a user-defined entry in an agenda's report catalogue. NactiSestavu reads
 * Agenda.Operace to choose between adding an entry and editing the given row, fills the fields,
 * shows the dialog and refreshes the agenda's tree only after OK. On OK, the chosen .rpt file is
 * uploaded only when its path differs from the stored name. The entry is then written through the
 * dsp_cSestavySeznam_insert or _update procedure, keyed by id. The field pathRpt holds the stored
 * file name and is what tells an unchanged file from a newly picked one.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;

namespace WinControls.Report
{
    /// <summary>
    /// Uzivatelska sestava v katalogu sestav (cSestavySeznam, userDefined): nazev, kod sestavy a soubor
    /// sestavy (.rpt), ktery se ulozi na disk serveru do adresare, ktery se nemaze (pathRpt je cesta
    /// v nem). Agenda.Operace "ADD" zaklada sestavu pod vybranou polozkou, "EDIT" opravuje vybranou.
    /// Po ulozeni se strom agendy obnovi.
    /// </summary>
    public class frmUserPrint : frmOkZrus
    {
        private const string SqlObjectName = "cSestavySeznam";

        private AvLabel lblNazev;
        private AvTextBox txtNazev;
        private AvLabel lblKod;
        private AvTextBox txtKod;
        private AvLabel lblSoubor;
        private AvTextBox txtSoubor;
        private Button btnSoubor;
        /// <summary>
        /// For a new entry this is a GUID made on the client, otherwise the edited entry's id; it
        /// is passed as the record id to the procedure.
        /// </summary>
        private string id;
        private bool novy;
        /// <summary>
        /// The file name stored for the entry, or null for a new one; comparing it with
        /// txtSoubor.Text decides both the existence check and the upload.
        /// </summary>
        private string pathRpt;
        private string idParent;

        public frmUserPrint(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            // OK zavre okno az po ulozeni (btnOK_Click), zamitnuta sestava ho necha otevrene
            btnOK.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Pri "ADD" je id polozka, pod kterou se nova sestava zaradi, jinak opravovana sestava s radkem dr.
        /// Otevre dialog; po OK sestavu ulozi.
        /// </summary>
        public void NactiSestavu(string id, DataRow dr)
        {
            // Any Operace other than "ADD" is treated as an edit and needs a non-null dr.
            novy = Agenda.Operace == "ADD";
            if (novy)
            {
                this.id = Guid.NewGuid().ToString();
                pathRpt = null;
                NadpisNadForm = "Vytvoření sestavy";
            }
            else
            {
                this.id = id;
                txtNazev.Text = dr["text"].ToString();
                txtKod.Text = dr["kodSestava"].ToString();
                pathRpt = dr["pathRpt"].ToString();
                txtSoubor.Text = pathRpt;
                NadpisNadForm = "Editace sestavy";
            }
            // For ADD the id argument is the parent, so adding under entry X gives idParent X and
            // a fresh GUID as id; for an edit the parent is read from the row.
            idParent = novy ? id : dr["idParent"].ToString();
            if (ShowAsDialog() == DialogResult.OK)
                ((AvTreeViewSCudly)Agenda.Seznam).RefreshDataset();
        }


        private void btnSoubor_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Sestavy (*.rpt)|*.rpt";
                // txtSoubor is read-only, so this dialog is the only way to change the file.
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtSoubor.Text = dialog.FileName;
            }
        }

        public override bool CheckControl()
        {
            string chyba = null;
            if (txtNazev.Text.Trim().Length == 0)
                chyba = "Zadejte název sestavy.";
            else if (txtKod.Text.Trim().Length == 0)
                chyba = "Zadejte kód sestavy.";
            else if (txtSoubor.Text.Trim().Length == 0)
                chyba = "Vyberte soubor sestavy.";
            else if (txtSoubor.Text != pathRpt && !File.Exists(txtSoubor.Text))
                chyba = "Soubor sestavy " + txtSoubor.Text + " neexistuje.";
            if (chyba == null)
                return true;
            AvMessageBox.Show(chyba, "Upozornění", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
            {
                this.Thisform.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                // Novy soubor sestavy se ulozi na server; pathRpt je jeho jmeno v adresari, ktery se nemaze.
                if (txtSoubor.Text != pathRpt)
                {
                    new CYVETO.WinControls.Utils.ReadServerFiles().SaveToServerDiskToNemazat(txtSoubor.Text, null, null, true);
                    pathRpt = Path.GetFileName(txtSoubor.Text);
                }
                CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
                // An empty parent, such as a row whose idParent is DBNull, is sent as null.
                parms["idParent"] = string.IsNullOrEmpty(idParent) ? null : idParent;
                parms["text"] = txtNazev.Text.Trim();
                parms["kodSestava"] = txtKod.Text.Trim();
                parms["pathRpt"] = pathRpt;
                // Entries saved here are always marked as user-defined.
                parms["userDefined"] = true;
                // With SqlObjectName this gives "dsp_cSestavySeznam_insert" for a new entry and
                // "dsp_cSestavySeznam_update" for an edit.
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + SqlObjectName + (novy ? "_insert" : "_update"),
                    Session.Current.ID, id, null, parms);
                this.Thisform.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On error the dialog stays open, but pathRpt already holds the new name if the
                // upload succeeded.
                this.Thisform.DialogResult = DialogResult.None;
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        private void InitializeComponent()
        {
            this.lblNazev = new AvLabel();
            this.txtNazev = new AvTextBox();
            this.lblKod = new AvLabel();
            this.txtKod = new AvTextBox();
            this.lblSoubor = new AvLabel();
            this.txtSoubor = new AvTextBox();
            this.btnSoubor = new Button();
            this.HorniPanel.SuspendLayout();
            // 
            // lblNazev, txtNazev
            // 
            this.lblNazev.Location = new System.Drawing.Point(16, 19);
            this.lblNazev.Size = new System.Drawing.Size(100, 16);
            this.lblNazev.Text = "Název:";
            this.txtNazev.Location = new System.Drawing.Point(120, 16);
            this.txtNazev.Name = "txtNazev";
            this.txtNazev.Povinne = true;
            this.txtNazev.Size = new System.Drawing.Size(300, 20);
            this.txtNazev.TabIndex = 0;
            // 
            // lblKod, txtKod
            // 
            this.lblKod.Location = new System.Drawing.Point(16, 47);
            this.lblKod.Size = new System.Drawing.Size(100, 16);
            this.lblKod.Text = "Kód sestavy:";
            this.txtKod.Location = new System.Drawing.Point(120, 44);
            this.txtKod.Name = "txtKod";
            this.txtKod.Povinne = true;
            this.txtKod.Size = new System.Drawing.Size(100, 20);
            this.txtKod.TabIndex = 1;
            // 
            // lblSoubor, txtSoubor, btnSoubor
            // 
            this.lblSoubor.Location = new System.Drawing.Point(16, 75);
            this.lblSoubor.Size = new System.Drawing.Size(100, 16);
            this.lblSoubor.Text = "Soubor sestavy:";
            this.txtSoubor.Location = new System.Drawing.Point(120, 72);
            this.txtSoubor.Name = "txtSoubor";
            this.txtSoubor.Povinne = true;
            this.txtSoubor.ReadOnly = true;
            this.txtSoubor.Size = new System.Drawing.Size(272, 20);
            this.txtSoubor.TabIndex = 2;
            this.btnSoubor.Location = new System.Drawing.Point(396, 71);
            this.btnSoubor.Name = "btnSoubor";
            this.btnSoubor.Size = new System.Drawing.Size(24, 22);
            this.btnSoubor.TabIndex = 3;
            this.btnSoubor.Text = "...";
            this.btnSoubor.Click += new EventHandler(this.btnSoubor_Click);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.lblNazev);
            this.HorniPanel.Controls.Add(this.txtNazev);
            this.HorniPanel.Controls.Add(this.lblKod);
            this.HorniPanel.Controls.Add(this.txtKod);
            this.HorniPanel.Controls.Add(this.lblSoubor);
            this.HorniPanel.Controls.Add(this.txtSoubor);
            this.HorniPanel.Controls.Add(this.btnSoubor);
            this.HorniPanel.Size = new System.Drawing.Size(440, 108);
            this.Name = "frmUserPrint";
            this.Size = new System.Drawing.Size(440, 156);
            this.HorniPanel.ResumeLayout(false);
        }
    }
}
