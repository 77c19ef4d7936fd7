using System;
using System.Threading;

using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Zachyceni neosetrenych vyjimek klienta WPF: vyjimky mimo vlakno okna (AppDomain) a vyjimky
    /// z hostovanych WinForms prvku se predaji obsluze chyb aplikace (CYVETOAplication.CYVETOErrors).
    /// Vyjimky dispatcheru WPF si osetruje MainFrame sam.
    /// </summary>
    public static class CYVETOUnhandledException
    {
        private static bool zapojeno = false;

        /// <summary>
        /// Zapoji obsluhu neosetrenych vyjimek; opakovane volani nic dalsiho nezapoji.
        /// </summary>
        public static void HandleUnhandledExceptions()
        {
            if (zapojeno)
                return;
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(onNeosetrenaNeThreadVyjimka);
            System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler(onNeosetrenaThreadVyjimka);
            zapojeno = true;
        }

        private static void onNeosetrenaThreadVyjimka(object sender, ThreadExceptionEventArgs e)
        {
            onNeosetrenaVyjimka(e.Exception);
        }

        private static void onNeosetrenaNeThreadVyjimka(object sender, UnhandledExceptionEventArgs e)
        {
            onNeosetrenaVyjimka(e.ExceptionObject as Exception);
        }

        private static void onNeosetrenaVyjimka(Exception e)
        {
            if (e == null)
                return;
            try
            {
                CYVETOAplication.CYVETOErrors.UserErrors(e);
            }
            catch (Exception eA)
            {
                // Kdyz selze i obsluha chyb, ukaze se aspon tato chyba.
                System.Windows.Forms.MessageBox.Show(string.Format("Nepodařilo se zachytit vyjímku a to vyvolalo další vyjímku: {0}.", eA.ToString()), "Chyba",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
    }
}
