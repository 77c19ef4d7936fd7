// Stand-in for AxSHDocVw.AxWebBrowser (the Internet Explorer ActiveX control wrapper): a browser control that hands the work on to System.Windows.Forms.WebBrowser.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SHDocVw;

namespace AxSHDocVw
{
    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

    public class DWebBrowserEvents2_NavigateComplete2Event : EventArgs
    {
    }

    public class AxWebBrowser : Control, ISupportInitialize
    {
        private WebBrowser browser = new WebBrowser();

        public AxWebBrowser()
        {
            browser.Dock = DockStyle.Fill;
            browser.Navigated += delegate
            {
                if (NavigateComplete2 != null)
                    NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event());
            };
            Controls.Add(browser);
        }

        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

        /// <summary>The loaded page, or null when none is loaded.</summary>
        public object Document { get { return browser.Document; } }
        public bool Busy { get { return browser.IsBusy; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Goes to the address; the other arguments (flags, frame, post data, headers) are taken as left out.</summary>
        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            browser.Navigate(Convert.ToString(URL));
        }

        public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
        {
            if (cmdID == OLECMDID.OLECMDID_PRINT)
                browser.Print();
        }

        public void Stop()
        {
            browser.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                browser.Dispose();
            base.Dispose(disposing);
        }
    }
}
