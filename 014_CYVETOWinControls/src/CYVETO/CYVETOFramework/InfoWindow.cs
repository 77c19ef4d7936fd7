using System;
using System.Collections;
using System.Data;
using System.Resources;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using System.Windows.Forms;
using CYVETO.Sys;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Static wrappers around InfoWindows. Each one hides all working windows while the information
    /// is shown, then restores the ones that were hidden.
    /// </summary>
    public class InfoWindow
    {
        /// <summary>
        /// No instances; every member is static.
        /// </summary>
        private InfoWindow()
        { }

        /// <summary>
        /// Zobrazeni informace uzivateli
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId)
        {
            // Modal by default.
            UserInfo(shortInfoMessage, detailInfoMessage, sessionId, true);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        /// <param name="modalni">Zda se ma zobrazit modalne</param>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, DBGuid sessionId, bool modalni)
        {
            // The table from HideAllWorkingWindow must reach ShowAllWorkingWindow unchanged, so
            // the same windows come back.
            System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
            InfoWindows.UserInfo(shortInfoMessage, detailInfoMessage, sessionId, modalni);
            CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli s mozsnotsi odeslani zpravy do databaze na sudo info
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="textProOdeslani">Text pro odeslani</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, DBGuid sessionId)
        {
            // Modal, with -1 as the text height and no column width argument. Overloads that take
            // vyskaTextu go through the nine-argument version instead, which does pass a width.
            System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
            InfoWindows.UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, -1, sessionId, true);
            CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli s mozsnotsi odeslani zpravy do databaze na sudo info
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="textProOdeslani">Text pro odeslani</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, DBGuid sessionId)
        {
            // Modal by default.
            UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, vyskaTextu, sessionId, true);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli s mozsnotsi odeslani zpravy do databaze na sudo info
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="textProOdeslani">Text pro odeslani</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, DBGuid sessionId, bool modalni)
        {
            // Column width defaults to 200.
            UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, vyskaTextu, 200, sessionId, modalni);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli s mozsnotsi odeslani zpravy do databaze na sudo info
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="textProOdeslani">Text pro odeslani</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string detailInfoMessage, string textProOdeslani, DataTable table, Hashtable htColumnNames, int vyskaTextu, int sirkaSloupcu, DBGuid sessionId, bool modalni)
        {
            // Every table overload except the six-argument one ends here.
            System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
            InfoWindows.UserInfo(shortInfoMessage, detailInfoMessage, textProOdeslani, table, htColumnNames, vyskaTextu, sirkaSloupcu, sessionId, modalni);
            CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli s mozsnotsi odeslani zpravy do databaze na sudo info
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="textProOdeslani">Text pro odeslani</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string textProOdeslani, Control controlDoDetailu, DBGuid sessionId)
        {
            // Takes a control instead of a detail message; modal by default.
            UserInfo(shortInfoMessage, textProOdeslani, controlDoDetailu, sessionId, true);
        }

        /// <summary>
        /// Zobrazeni informace uzivateli s mozsnotsi odeslani zpravy do databaze na sudo info
        /// </summary>
        /// <param name="shortInfoMessage">Kratka informace</param>
        /// <param name="detailInfoMessage">Podrobny popis</param>
        /// <param name="textProOdeslani">Text pro odeslani</param>
        /// <param name="sessionId">Guid session uzivatele</param>
        public static void UserInfo(string shortInfoMessage, string textProOdeslani, Control controlDoDetailu, DBGuid sessionId, bool modalni)
        {
            // The same hide, show and restore sequence, for the control variant.
            System.Collections.Hashtable htOknaNaSchovani = CekaciOkno.HideAllWorkingWindow();
            InfoWindows.UserInfo(shortInfoMessage, textProOdeslani, controlDoDetailu, sessionId, modalni);
            CekaciOkno.ShowAllWorkingWindow(htOknaNaSchovani);
        }
    }
}
