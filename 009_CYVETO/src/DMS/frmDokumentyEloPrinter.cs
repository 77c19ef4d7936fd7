using System;

using System.Drawing.Printing;
using System.Windows.Forms;



using CYVETO.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;


namespace CYVETO.DMS
{
    public partial class frmDokumentyEloPrinter : frmDokumentyElo
    {
        #region CTOR_DTOR

        public frmDokumentyEloPrinter()
            : base()
        {
            InitializeComponent();
        }

        public frmDokumentyEloPrinter(EloDocFrmParametr edfp)
            :base(edfp)
        {
            InitializeComponent();
        }
        #endregion CTOR_DTOR

        #region VALIDATION
        /// <summary>
        /// kontrola vyplnení pouze hlavního dokumentu nebo i přílohy
        /// </summary>
        /// <returns>true - pokud vše vyplneno, false - pokud je nutné doplnit název</returns>
        public override bool Validate()
        {
            bool blValid = true;

            // musí být vyplněn hlavní dokument
            if (blValid)
            {
                if (string.IsNullOrEmpty(txtPrimaryDocName.Text))
                {
                    // hlášku o tom že není vyplněn hlavní dokument
                    CYVETOAplication.MessageBox.Show("Musíte vyplnit název hlavního dokumentu!", "Chyba");

                    blValid = false;
                }
            }

            // a musí být vyplněna i podoklumetní příloha pokud je požadována
            if (blValid)
            {
                // The attachment name is required only while its field is enabled; a disabled
                // field is never checked.
                if (this.txtAttachmentName.Enabled)
                {
                    if (string.IsNullOrEmpty(txtAttachmentName.Text))
                    {
                        // hlášku o tom že není vyplněn název přílohy
                        CYVETOAplication.MessageBox.Show("Musíte vyplnit název přílohy!", "Chyba");

                        blValid = false;
                    }
                }
            }

            return blValid;
        }

        #endregion VALIDATION

        #region POZOR!!! KONEC VSTUPNIHO BODU !!!

        protected override EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            EloDocumentContainer cont = doc.Container;

            // The document is detached from its container before the label prints, so the returned
            // container no longer holds it; only the barcode label stands in for the stored
            // document.
            cont.RemoveDocument(doc);
            try
            {
                settingsDialog.Print(cont.IdForBarCode, cont.Name);
            }
            catch (Exception ex)
            {
                CYVETOAplication.MessageBox.Show(string.Format("Při tisku štítku došlo k chybě: {0}", ex.Message), "Chyba při tisku");
            }
            return cont;
        }

        private void btnPageLayout_Click(object sender, EventArgs e)
        {
            // The same settings dialog instance is used for printing, so changes made here apply
            // to the next label.
            settingsDialog.ShowAsDialog();
        }

        #endregion POZOR!!! KONEC VSTUPNIHO BODU !!!
    } // class
} // namespace
