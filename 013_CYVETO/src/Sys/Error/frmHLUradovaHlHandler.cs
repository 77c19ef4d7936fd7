/*
 * Shows a modal hotline report dialog built in code, with a header label, editable report text and
 * Close/Send buttons. On Send it mails the edited text, with the given file attached, to the
 * address from the DefaultMailReceiver parameter. The outcome is reported in a message box.
 */
using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.Error
{
    /// <summary>
    /// Hlaseni chyby pro uradovou hotline: okno s hlavickou a textem hlaseni, ktery uzivatel muze doplnit;
    /// Odeslat posle hlaseni e-mailem (MailClient) na adresu z parametru DefaultMailReceiver s prilozenym
    /// souborem hlaseni.
    /// </summary>
    public static class frmHLUradovaHlHandler
    {
        public static void ZobrazHLUradovaHlForm(IWin32Window vlastnik, string hlavicka, string text, string soubor)
        {
            using (Form okno = new Form())
            {
                okno.Text = "Hlášení úřadové hotline";
                okno.Size = new System.Drawing.Size(640, 480);
                okno.StartPosition = FormStartPosition.CenterScreen;
                TextBox txtHlaseni = new TextBox() { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = text };
                Label lblHlavicka = new Label() { Dock = DockStyle.Top, Height = 48, Text = hlavicka };
                // Right-to-left flow puts the first added button, Zavřít, at the far right and
                // Odeslat to its left.
                FlowLayoutPanel pnlTlacitka = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                Button btnZavrit = new Button() { Text = "Zavřít", DialogResult = DialogResult.Cancel };
                Button btnOdeslat = new Button() { Text = "Odeslat", DialogResult = DialogResult.OK };
                pnlTlacitka.Controls.AddRange(new Control[] { btnZavrit, btnOdeslat });
                // The Fill text box is added first, so it is top of the z-order and docked last.
                // It therefore takes only the space the top label and bottom panel leave.
                okno.Controls.AddRange(new Control[] { txtHlaseni, lblHlavicka, pnlTlacitka });
                // Enter and Esc work through the buttons' DialogResult values: Enter sends and Esc
                // closes.
                okno.AcceptButton = btnOdeslat;
                okno.CancelButton = btnZavrit;
                // Any result other than OK, including closing the window, ends without sending.
                if (okno.ShowDialog(vlastnik) != DialogResult.OK)
                    return;

                try
                {
                    // This is still inside the using block, so the text box is read before the
                    // form is disposed.
                    MailClient mc = new MailClient(Session.Current.ID, Session.Current.LoginName, false);
                    string adresat = cParametry.DejHodnotu("DefaultMailReceiver", Session.Current.ID, "");
                    // A false result is reported as missing mail settings. Exceptions from
                    // creating the client, reading the parameter or sending are caught below and
                    // shown with their message.
                    if (mc.SendMail(adresat, "Hlášení úřadové hotline", txtHlaseni.Text, soubor))
                        MessageBox.Show("Hlášení bylo odesláno.", "Úřadová hotline", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Hlášení nelze odeslat: není nastaven SMTP server (SMTPmailServer), odesílatel (MAILEmail) nebo adresát (DefaultMailReceiver).",
                            "Úřadová hotline", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Hlášení nelze odeslat.\n" + ex.Message, "Úřadová hotline", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
