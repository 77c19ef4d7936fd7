using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Okno s textem protokolu nebo chyby (napr. protokol importu) k precteni a zkopirovani.
    /// </summary>
    public class frmShowError : Form
    {
        private readonly TextBox txtText = new TextBox();
        private readonly Button btnZavrit = new Button();

        /// <summary>
        /// text: zobrazeny text; nadpis: titulek okna (prazdny = "Protokol"); sessionId: relace, ke ktere text patri.
        /// </summary>
        public frmShowError(string text, string nadpis, DBGuid sessionId)
        {
            Text = string.IsNullOrEmpty(nadpis) ? "Protokol" : nadpis;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(600, 400);
            SessionId = sessionId;

            txtText.Multiline = true;
            txtText.ReadOnly = true;
            txtText.ScrollBars = ScrollBars.Both;
            txtText.WordWrap = false;
            txtText.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            txtText.SetBounds(12, 12, 576, 340);
            txtText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnZavrit.Text = "Zavřít";
            btnZavrit.SetBounds(498, 362, 90, 26);
            btnZavrit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnZavrit.DialogResult = DialogResult.OK;

            Controls.Add(txtText);
            Controls.Add(btnZavrit);
            AcceptButton = btnZavrit;
            CancelButton = btnZavrit;
        }

        public DBGuid SessionId { get; private set; }

        /// <summary>
        /// Navrh nazvu souboru s chybou nebo protokolem: cas serveru (yyyy-MM-dd_HHmmss) a prihlaseny uzivatel.
        /// </summary>
        public static string ExceptionFileName()
        {
            string nazev = Enviroment.ServerInfo.Now.ToString("yyyy-MM-dd_HHmmss");
            if (!Session.Current.LoginName.IsNull)
                nazev += "_" + Session.Current.LoginName.ToString().Replace("\\", "-").Replace(".", "_");
            return nazev;
        }
    }
}
