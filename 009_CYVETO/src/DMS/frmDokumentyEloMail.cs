/*
 * Form variant that lists the mailbox messages returned by cMailLoader_Proxy for the current
 * session and stores the selected one as the document content. StartNewAcquiring fills zpravy and
 * lstZpravy in the same order, so a list index is also an index into zpravy. Validate insists on a
 * selection, and PopulateDocument turns that message text into bytes under the fixed name
 * zprava.eml with source Mail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Mail;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;

namespace CYVETO.DMS
{
    /// <summary>
    /// Okno pro ulozeni dokumentu DMS ze zpravy postovni schranky (parametry ELO, POP3): vybrana
    /// zprava se ulozi jako soubor .eml.
    /// </summary>
    public class frmDokumentyEloMail : frmDokumentyElo
    {
        /// <summary>
        /// Raw message texts, index-aligned with the items of lstZpravy.
        /// </summary>
        private List<string> zpravy = new List<string>();

        public frmDokumentyEloMail()
            : base()
        {
            InitializeComponent();
        }

        public frmDokumentyEloMail(EloDocFrmParametr edfp)
            : base(edfp)
        {
            InitializeComponent();
            // Messages are loaded as soon as the form is built with parameters; the parameterless
            // constructor does not load them.
            StartNewAcquiring();
        }

        public override bool Validate()
        {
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
            // SelectedIndex is -1 when nothing is chosen, which PopulateDocument could not use as
            // an index into zpravy.
            if (lstZpravy.SelectedIndex < 0)
            {
                CYVETOAplication.MessageBox.Show("Musíte vybrat zprávu!", "Chyba");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nacte zpravy schranky do seznamu (odesilatel a predmet).
        /// </summary>
        protected override void StartNewAcquiring()
        {
            zpravy = cMailLoader_Proxy.NactiZpravy(Session.Current.ID);
            lstZpravy.Items.Clear();
            foreach (string zprava in zpravy)
                lstZpravy.Items.Add(hlavicka(zprava, "From") + " - " + hlavicka(zprava, "Subject"));
        }

        protected override EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            // Code page 28591 is ISO-8859-1, which maps characters up to U+00FF one to one onto
            // bytes of the same value.
            doc.Data = Encoding.GetEncoding(28591).GetBytes(zpravy[lstZpravy.SelectedIndex]);
            doc.Container.Filename = "zprava.eml";
            doc.Container.DocSource = EloDocSource.Mail;
            return doc.Container;
        }

        private static string hlavicka(string zprava, string nazev)
        {
            using (StringReader cteni = new StringReader(zprava))
            {
                string radek;
                // Reading stops at the first empty line or at the end, so only the header block is
                // searched; the first header whose name matches case-insensitively wins, e.g. the
                // line 'subject:  Hello ' gives 'Hello'.
                while (!string.IsNullOrEmpty(radek = cteni.ReadLine()))
                    if (radek.StartsWith(nazev + ":", StringComparison.OrdinalIgnoreCase))
                        return radek.Substring(nazev.Length + 1).Trim();
            }
            // A missing header gives an empty part, so the list item may read ' - '.
            return "";
        }

        private void InitializeComponent()
        {
            this.lstZpravy = new CYVETO.WinControls.Basic.AvListBox();
            this.panelPotomek.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPotomek
            // 
            this.panelPotomek.Controls.Add(this.lstZpravy);
            this.panelPotomek.Size = new System.Drawing.Size(500, 120);
            // 
            // lstZpravy
            // 
            this.lstZpravy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstZpravy.Name = "lstZpravy";
            this.lstZpravy.TabIndex = 10;
            // 
            // frmDokumentyEloMail
            // 
            this.Name = "frmDokumentyEloMail";
            this.panelPotomek.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AvListBox lstZpravy;
    }
}
