using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using SHDocVw;
using CYVETO.WinControls.Utils;
using System.Reflection;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Okno webového prohlížeče.
    /// </summary>
    public class AvWebBrowser : Control
    {
        /// <summary>
        /// Hosted ActiveX browser; every public member of this control forwards to it, so it must
        /// exist before any call.
        /// </summary>
        private AxSHDocVw.AxWebBrowser mainBrowser;

        public AvWebBrowser()
        {
            this.mainBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.mainBrowser)).BeginInit();
            this.mainBrowser.Location = new System.Drawing.Point(0, 0);
            
            // Size is copied once here; Dock.Fill below keeps it matched to the host afterwards.
            this.mainBrowser.Size = this.Size;

            this.mainBrowser.Dock = DockStyle.Fill;
            this.Controls.Add(this.mainBrowser);

            ((System.ComponentModel.ISupportInitialize)(this.mainBrowser)).EndInit();
            // Handler is attached after EndInit, so no completion event is raised during
            // initialisation.
            this.mainBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(mainBrowser_NavigateComplete2);
        }

        public object Document
        {
            get { return this.mainBrowser.Document; }
        }

        /// <summary>
        /// Nastane v okamžiku dokončení načítání webové stránky.
        /// </summary>
        public event EventHandler NavigateComplete;

        /// <summary>
        /// Přesměruje okno na zadanou adresu
        /// </summary>
        /// <param name="url">Adresa</param>
        public void Navigate(string url)
        {
            // Missing.Value fills the optional COM arguments (flags, frame, post data, headers) so
            // the browser uses its defaults.
            object O = System.Reflection.Missing.Value;
            object URL = url;
            this.mainBrowser.Navigate2(ref URL, ref O, ref O, ref O, ref O);
        }

        public void PrintToPrinter()
        {
            object O = System.Reflection.Missing.Value;
            // Prints without the print dialog; the page must already be loaded, as this call does
            // not wait for navigation.
            this.mainBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref O, ref O);
            


        }

        private void mainBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            // Raised once per NavigateComplete2, which can fire for each frame as well as for the
            // top page.
            if (NavigateComplete != null) NavigateComplete(this, new EventArgs());
        }

        /// <summary>
        /// Uvolní paměť ze stránky a resetuje objekt.
        /// Je užitečné používat ho před zavíráním okna.
        /// </summary>
        public void DisposeWebDocument()
        {
            try
            {
                // A busy browser is left alone; the page is then not released and the call returns
                // quietly.
                if (this.mainBrowser.Busy) return;

                object O = System.Reflection.Missing.Value;
                object URL = "about:blank";
                // Navigating to about:blank makes the browser drop the current page.
                this.mainBrowser.Navigate2(ref URL, ref O, ref O, ref O, ref O);
                // Pumps messages so the blank navigation is processed before the window closes.
                Utils.Utils.AvApplicationDoEvents();
   
            }
            catch (Exception)
            {
                //Metoda se zavolá vždy při zavření okna s AvWebBrowserem, takže zalogování
                //by se provádělo se stejnou chybou, protože na už dispozovaném AvWebBrowseru
                //se provádí další akce
                CYVETOError.ZalogujExceptionANikdyNespadni(new Exception("Exception při DisposeDocument"),"CYVETOError","ZalogujExceptionANikdyNespadni");            
            }
        }

        public bool Busy
        {
            get { return this.mainBrowser.Busy; }
        }

        public void Stop()
        { 
            this.mainBrowser.Stop();
        }
    }
}
