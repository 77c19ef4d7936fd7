/*
 * Shows a PDF in an embedded viewer beside option groups for version, format, hash algorithm,
 * signing flags and margins, and blocks the caller until the user decides. LoadPDF pumps messages
 * in a loop while the static HoldMe is true; only the continue button or closing the form clears
 * it, and the continue button also sets Conitnue. CheckedChanged handlers keep the options
 * consistent, often by chaining into each other. A message filter, added on Load and removed after
 * the wait or on close, swallows two message codes sent to the viewer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using CYVETO.Sys.Pdf;

namespace CYVETO.WinControls.Crypto.UI
{
    public partial class PreviewWindow : Form, IMessageFilter
    {
        /// <summary>
        /// Static, so it is shared by every PreviewWindow; the wait loop in KeepMeAlivePlease runs
        /// while it is true.
        /// </summary>
        public static bool HoldMe = true;
        /// <summary>
        /// Set to true only by button2_Click; nothing in this class sets it back to false.
        /// </summary>
        public static bool Conitnue = false;

        public void LoadPDF(String path)
        {
            // Leaves the version, format and password options editable.
            LoadPDF(path, false);
        }

        /// <summary>
        /// Removing the handlers first means later programmatic changes to these radio buttons no
        /// longer rewrite labels or force other options.
        /// </summary>
        public void LoadPDF(String path, Boolean disableConvertOptions)
        {
            // Reset here so that a flag cleared by an earlier window does not skip the wait loop.
            HoldMe = true;

            // zakazani moznosti konverze
            if (disableConvertOptions)
            {
                rbVersion14.CheckedChanged -= radioButton1_CheckedChanged;
                rbVersion16.CheckedChanged -= radioButton2_CheckedChanged;
                rbVersion17.CheckedChanged -= radioButton3_CheckedChanged;

                rbPDF.CheckedChanged -= radioButton5_CheckedChanged;
                rbPDFA1b.CheckedChanged -= radioButton6_CheckedChanged;

                rbVersion14.Enabled = false;
                rbVersion16.Enabled = false;
                rbVersion17.Enabled = false;

                rbPDF.Enabled = false;
                rbPDFA1b.Enabled = false;

                chbZabezpecitPdfHeslem.Enabled = false;
            }

            // For a missing path nothing is shown and the method returns at once, without waiting
            // for the user.
            if (File.Exists(path))
            {
                this.FormClosing += new FormClosingEventHandler(PreviewWindow_FormClosing);
                ComponentResourceManager resources = new ComponentResourceManager(typeof(PreviewWindow));
                // The viewer state is reloaded from the form resources before each LoadFile call.
                axAcroPDF1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAcroPDF1.OcxState")));
                axAcroPDF1.LoadFile(path);
                Thread.Sleep(0);
                PdfData pdfData = PdfWorker.Diagnostic(File.ReadAllBytes(path));

                // When the file is already PDF/A, the plain PDF option is hidden.
                rbPDF.Visible = !pdfData.isPdfa;

                axAcroPDF1.Show();
                axAcroPDF1.Focus();
                // Blocks here until the continue button or FormClosing sets HoldMe to false.
                KeepMeAlivePlease();
                axAcroPDF1.Hide();
                // The form is only hidden, not closed, so the caller can still read the public
                // option controls after this returns.
                axAcroPDF1.Dispose();

                axAcroPDF1 = null;

                Application.RemoveMessageFilter(this);
                this.Visible = false;
            }
        }

        private void PreviewWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.RemoveMessageFilter(this);
            HoldMe = false;
        }


        /// <summary>
        /// Thread.Sleep(0) yields the thread, and Application.DoEvents keeps the form responsive
        /// while the caller stays blocked.
        /// </summary>
        private void KeepMeAlivePlease()
        {
            while (HoldMe)
            {
                Thread.Sleep(0);
                Application.DoEvents();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            HoldMe = false;
            Conitnue = true;
        }

        /// <summary>
        /// Version 1.4 allows only SHA1, so SHA1 is selected again.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVersion14.Checked == true)
            {
                label6.Text = "Soubor bude vytvořen ve formátu PDF 1.5, bude možné jej otevřít v Adobe Reader 6.0 a vyšší (PDF/A verze 1.4)";
                label7.Text = "+ Soubor bude možno podepsat pouze certifikátem využívající algoritmus sha1RSA, sha256RSA, hash PDF souboru pouze SHA1!";
                rbSHA1.Checked = true;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVersion16.Checked == true)
            {
                label6.Text = "+ Soubor bude vytvořen ve formátu PDF 1.6, bude možné jej otevřít v Adobe Reader 6.0 a vyšší.";
                label7.Text = "+ Soubor bude možno podepsat pouze certifikátem využívající algoritmus sha1RSA, sha256RSA, hash PDF souboru SHA1 nebo SHA256.";
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbVersion17.Checked == true)
            {
                label6.Text = "+ Soubor bude vytvořen ve formátu PDF 1.7, bude možné jej otevřít v Adobe Reader 7.0 a vyšší.";
                label7.Text = "+ Soubor bude možno podepsat pouze certifikátem využívající algoritmus sha1RSA, sha256RSA, hash PDF souboru SHA1 nebo SHA256.";
            }
        }

        /// <summary>
        /// Checking rbVersion14 here fires radioButton1_CheckedChanged, which also rewrites label6
        /// and label7; all version and hash choices are then locked. The else branch unlocks them
        /// when the format changes away from PDF/A1b.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPDFA1b.Checked == true)
            {
                chbZabezpecitPdfHeslem.Enabled = false;
                rbSHA1.Checked = true;
                chbZabezpecitPdfHeslem.Checked = false;
                label5.Text = "+ Soubor bude vytvořen v archivačním formátu PDF/A dle ISO 19005-1:2005.";
                rbVersion14.Checked = true;
                rbVersion14.Enabled = false;
                rbVersion16.Enabled = false;
                rbVersion17.Enabled = false;
                rbSHA1.Enabled = false;
                rbSHA256.Enabled = false;
            }
            else
            {
                label5.Text = "+ Soubor nebude vytvořen v archivačním formátu PDF/A dle ISO 19005-1:2005.";
                rbVersion14.Enabled = true;
                rbVersion16.Enabled = true;
                rbVersion17.Enabled = true;
                rbSHA1.Enabled = true;
                rbSHA256.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on every change of rbPDF, both checking and unchecking, and each time selects 1.7
        /// and enables the password option.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            chbZabezpecitPdfHeslem.Enabled = true;
            rbVersion17.Checked = true;
        }

        /// <summary>
        /// The button text is chosen from the state before the toggle: with the fields disabled it
        /// becomes "Uložit" and all four margin fields turn editable.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (txtLeft.Enabled == true)
            {
                btnUpravit.Text = "Upravit";
            }
            else
            {
                btnUpravit.Text = "Uložit";
            }

            txtLeft.Enabled = !txtLeft.Enabled;
            txtTop.Enabled = !txtTop.Enabled;
            txtRight.Enabled = !txtRight.Enabled;
            txtBottom.Enabled = !txtBottom.Enabled;
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Picking SHA256 while 1.4 is selected moves the version to 1.7, because
        /// radioButton1_CheckedChanged forces SHA1 for 1.4.
        /// </summary>
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSHA256.Checked == true)
            {
                if (rbVersion14.Checked == true)
                    rbVersion17.Checked = true;                
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A timestamp forces and locks chbElektronickyPodepsat. Unchecking the timestamp also
        /// unchecks signing, not just unlocks it.
        /// </summary>
        private void chbPripojitCasoveRazitko_CheckedChanged(object sender, EventArgs e)
        {
            if (chbPripojitCasoveRazitko.Checked)
            {
                chbElektronickyPodepsat.Checked = true;
                chbElektronickyPodepsat.Enabled = false;
            }
            else
            {
                chbElektronickyPodepsat.Checked = false;
                chbElektronickyPodepsat.Enabled = true;
            }
        }

        private void chbPouzitZnackuOrganizace_CheckedChanged(object sender, EventArgs e)
        {
            if (chbPouzitZnackuOrganizace.Checked)
            {
                chbPripojitCasoveRazitko.Enabled = false;
                // This fires chbPripojitCasoveRazitko_CheckedChanged, which already sets signing;
                // the next two lines set the same state again.
                chbPripojitCasoveRazitko.Checked = true;
                chbElektronickyPodepsat.Enabled = false;
                chbElektronickyPodepsat.Checked = true;
            }
            else
            {
                chbPripojitCasoveRazitko.Enabled = true;
                chbPripojitCasoveRazitko.Checked = false;
                chbElektronickyPodepsat.Enabled = true;
                chbElektronickyPodepsat.Checked = false;
            }
        }

        private void PreviewWindow_Load(object sender, EventArgs e)
        {
            // The filter stays active until FormClosing or the end of LoadPDF removes it.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Zachytava vybrane zpravy urcene ovladaci Adobe, aby se nespustily nevalidni eventy
        /// a nenarusilo se zobrazeni okna s PDF.
        /// </summary>
        /// <param name="m">Zprava z messageQueue</param>
        /// <returns>True, pokud je zprava zachycena a dale se nepredava.</returns>
        public bool PreFilterMessage(ref Message m)
        {
            bool _retVal = true;
            // A message is swallowed only when it targets the viewer's handle and has one of these
            // two codes; every other message passes on.
            if (m.HWnd == axAcroPDF1.Handle && m.Msg == 5200)
            {
                _retVal = true;
            }            
            else if (m.HWnd == axAcroPDF1.Handle && m.Msg == -1073741819)
            {
                _retVal = true;
            }            
            else
            {
                _retVal = false;
            }

            return _retVal;
        }
    }
}
