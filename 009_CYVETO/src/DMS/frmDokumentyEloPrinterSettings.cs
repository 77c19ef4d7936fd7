/*
 * Dialog that picks a printer and prints a label for a document container: a Code 39 bar code of
 * the given id, with the id and a name printed under it. The constructor lists the installed
 * printers and preselects the default one; OK copies the choice into tiskarna, which Print then
 * uses. Print draws the bars directly on the page from the pattern table, starting at the top-left
 * margin.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;

namespace CYVETO.DMS
{
    /// <summary>
    /// Nastaveni tisku stitku s carovym kodem kontejneru dokumentu (tiskarna) a tisk stitku:
    /// carovy kod Code 39 cisla kontejneru a pod nim nazev dokumentu.
    /// </summary>
    public class frmDokumentyEloPrinterSettings : frmOkZrus
    {
        /// <summary>
        /// Sirky 9 prvku (5 car a 4 mezer, od cary) znaku Code 39 potrebnych pro cislo kontejneru: n uzky, w siroky.
        /// </summary>
        private const string ZnakyCode39 = "0123456789ABCDEF*";
        /// <summary>
        /// Pattern i belongs to character ZnakyCode39[i]; the two arrays must keep the same length
        /// and order.
        /// </summary>
        private static readonly string[] VzoryCode39 = {
            "nnnwwnwnn", "wnnwnnnnw", "nnwwnnnnw", "wnwwnnnnn", "nnnwwnnnw", "wnnwwnnnn", "nnwwwnnnn", "nnnwnnwnw", "wnnwnnwnn", "nnwwnnwnn",
            "wnnnnwnnw", "nnwnnwnnw", "wnwnnwnnn", "nnnnwwnnw", "wnnnwwnnn", "nnwnwwnnn", "nwnnwnwnn" };

        private string tiskarna;

        public frmDokumentyEloPrinterSettings()
        {
            InitializeComponent();
            foreach (string nazev in PrinterSettings.InstalledPrinters)
                cbTiskarna.Items.Add(nazev);
            tiskarna = new PrinterSettings().PrinterName;
            cbTiskarna.Text = tiskarna;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            tiskarna = cbTiskarna.Text;
            base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// Vytiskne na zvolene tiskarne stitek s carovym kodem idForBarCode a nazvem name.
        /// </summary>
        public void Print(string idForBarCode, string name)
        {
            // The asterisks are the start and stop characters, so idForBarCode itself may contain
            // only digits and uppercase A to F; any other character makes IndexOf return -1 and
            // the array index throw.
            string kod = "*" + idForBarCode + "*";
            PrintDocument dokument = new PrintDocument();
            // An empty choice leaves the system default printer in place.
            if (!string.IsNullOrEmpty(tiskarna))
                dokument.PrinterSettings.PrinterName = tiskarna;
            dokument.PrintPage += (sender, e) =>
            {
                // jednotky tisku jsou setiny palce: uzka cara 1/100", siroka 2,5/100"
                float x = e.MarginBounds.Left;
                float y = e.MarginBounds.Top;
                foreach (char znak in kod)
                {
                    string vzor = VzoryCode39[ZnakyCode39.IndexOf(znak)];
                    for (int i = 0; i < vzor.Length; i++)
                    {
                        // Each character has five bars at even indices and four spaces at odd
                        // ones; with three wide elements per pattern, one character is 6 × 1 + 3 ×
                        // 2.5 = 13.5 units wide.
                        float sirka = vzor[i] == 'w' ? 2.5f : 1f;
                        if (i % 2 == 0)
                            e.Graphics.FillRectangle(Brushes.Black, x, y, sirka, 60f);
                        x += sirka;
                    }
                    // Gap between characters, making 14.5 units per symbol; a six-character id
                    // gives eight symbols, 116 hundredths or about 1.16 inch of bar code.
                    x += 1f;
                }
                using (Font pismo = new Font("Arial", 9f))
                {
                    // The text rows sit just below the 60-unit bars: the id at +62 and the name at
                    // +78.
                    e.Graphics.DrawString(idForBarCode, pismo, Brushes.Black, e.MarginBounds.Left, y + 62f);
                    e.Graphics.DrawString(name, pismo, Brushes.Black, e.MarginBounds.Left, y + 78f);
                }
            };
            dokument.Print();
        }

        private void InitializeComponent()
        {
            this.lblTiskarna = new CYVETO.WinControls.Basic.AvLabel();
            this.cbTiskarna = new CYVETO.WinControls.Basic.AvComboBox();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.lblTiskarna);
            this.HorniPanel.Controls.Add(this.cbTiskarna);
            // 
            // lblTiskarna
            // 
            this.lblTiskarna.Location = new System.Drawing.Point(8, 12);
            this.lblTiskarna.Name = "lblTiskarna";
            this.lblTiskarna.Size = new System.Drawing.Size(60, 13);
            this.lblTiskarna.Text = "Tiskárna:";
            // 
            // cbTiskarna
            // 
            this.cbTiskarna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTiskarna.Location = new System.Drawing.Point(80, 9);
            this.cbTiskarna.Name = "cbTiskarna";
            this.cbTiskarna.Size = new System.Drawing.Size(250, 21);
            this.cbTiskarna.TabIndex = 0;
            // 
            // frmDokumentyEloPrinterSettings
            // 
            this.Name = "frmDokumentyEloPrinterSettings";
            this.NadpisNadForm = "Nastavení tisku štítku";
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private AvLabel lblTiskarna;
        private AvComboBox cbTiskarna;
    }
}
