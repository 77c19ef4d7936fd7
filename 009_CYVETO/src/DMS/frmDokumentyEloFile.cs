/*
 * Form variant that takes the document content from a file on disk, whose path is typed into
 * txtSoubor or picked with the browse button. Validate requires the names and an existing file,
 * and the e-invoice check accepts only a .pdf that PdfWorker reports as signed. PopulateDocument
 * then reads the file's bytes into the document, attaches any signed copy the base class returns,
 * and marks the source as File. StartNewAcquiring empties the path for the next document.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.Pdf;
using CYVETO.WinControls.Basic;

namespace CYVETO.DMS
{
    /// <summary>
    /// Okno pro ulozeni dokumentu DMS ze souboru na disku (i elektronicke faktury).
    /// </summary>
    public class frmDokumentyEloFile : frmDokumentyElo
    {
        public frmDokumentyEloFile()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to an ordinary document, not an e-invoice.
        /// </summary>
        public frmDokumentyEloFile(EloDocFrmParametr edfp)
            : this(edfp, false)
        {
        }

        public frmDokumentyEloFile(EloDocFrmParametr edfp, bool jeToElektronickaFaktura)
            : base(edfp, jeToElektronickaFaktura)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Musi byt vyplnen nazev dokumentu (hlavniho, pripadne doplnujiciho) a vybran existujici soubor.
        /// </summary>
        public override bool Validate()
        {
            // Checks run in this order and stop at the first failure, showing one message; the
            // attachment name is required only while its text box is enabled.
            if (string.IsNullOrEmpty(txtPrimaryDocName.Text))
            {
                CYVETOAplication.MessageBox.Show("Musíte vyplnit název hlavního dokumentu!", "Chyba");
                return false;
            }
            if (txtAttachmentName.Enabled && string.IsNullOrEmpty(txtAttachmentName.Text))
            {
                CYVETOAplication.MessageBox.Show("Musíte vyplnit název přílohy!", "Chyba");
                return false;
            }
            // File.Exists also returns false for an empty path, so an empty txtSoubor fails here.
            if (!File.Exists(txtSoubor.Text))
            {
                CYVETOAplication.MessageBox.Show("Musíte vybrat existující soubor!", "Chyba");
                return false;
            }
            return true;
        }

        protected override void StartNewAcquiring()
        {
            txtSoubor.Text = "";
        }

        /// <summary>
        /// Elektronicka faktura musi byt elektronicky podepsane PDF.
        /// </summary>
        protected override bool kontrolaElektronickehoPodpis()
        {
            // The && short-circuits, so a file without the .pdf extension is never read; the
            // extension test ignores case, so FAKTURA.PDF passes it.
            bool podepsano = Path.GetExtension(txtSoubor.Text).ToLower() == ".pdf" && PdfWorker.Diagnostic(File.ReadAllBytes(txtSoubor.Text)).signed;
            if (!podepsano)
                CYVETOAplication.MessageBox.Show("Soubor není elektronicky podepsané PDF.", "Chyba");
            return podepsano;
        }

        /// <summary>
        /// Dokument dostane vybrany soubor; neni-li zvoleno ulozeni originalu, i jeho podepsanou podobu.
        /// </summary>
        protected override EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            string soubor = txtSoubor.Text;
            string podepsany = podepsatAOrazitkovatDokument(ref soubor, cdoc);
            // The bytes come from the path in txtSoubor as it stands when this runs.
            doc.Data = File.ReadAllBytes(txtSoubor.Text);
            if (!string.IsNullOrEmpty(podepsany))
                doc.SetSignedFile(podepsany);
            // Only the name part of the path is kept, without the directory.
            doc.Container.Filename = Path.GetFileName(txtSoubor.Text);
            doc.Container.DocSource = EloDocSource.File;
            return doc.Container;
        }

        private void btnVyber_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            // RestoreDirectory puts the process's current directory back after the dialog closes;
            // cancelling leaves the path unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
                txtSoubor.Text = dlg.FileName;
        }

        private void InitializeComponent()
        {
            this.lblSoubor = new CYVETO.WinControls.Basic.AvLabel();
            this.txtSoubor = new CYVETO.WinControls.Basic.AvTextBox();
            this.btnVyber = new CYVETO.WinControls.Basic.AvButton();
            this.panelPotomek.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPotomek
            // 
            this.panelPotomek.Controls.Add(this.lblSoubor);
            this.panelPotomek.Controls.Add(this.txtSoubor);
            this.panelPotomek.Controls.Add(this.btnVyber);
            // 
            // lblSoubor
            // 
            this.lblSoubor.Location = new System.Drawing.Point(8, 6);
            this.lblSoubor.Name = "lblSoubor";
            this.lblSoubor.Size = new System.Drawing.Size(48, 13);
            this.lblSoubor.Text = "Soubor:";
            // 
            // txtSoubor
            // 
            this.txtSoubor.Location = new System.Drawing.Point(120, 3);
            this.txtSoubor.Name = "txtSoubor";
            this.txtSoubor.Size = new System.Drawing.Size(330, 20);
            this.txtSoubor.TabIndex = 10;
            // 
            // btnVyber
            // 
            this.btnVyber.Location = new System.Drawing.Point(455, 2);
            this.btnVyber.Name = "btnVyber";
            this.btnVyber.Size = new System.Drawing.Size(30, 22);
            this.btnVyber.TabIndex = 11;
            this.btnVyber.Text = "...";
            this.btnVyber.Click += new System.EventHandler(this.btnVyber_Click);
            // 
            // frmDokumentyEloFile
            // 
            this.Name = "frmDokumentyEloFile";
            this.panelPotomek.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AvLabel lblSoubor;
        private AvTextBox txtSoubor;
        private AvButton btnVyber;
    }
}
