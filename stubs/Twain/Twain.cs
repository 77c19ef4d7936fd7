// Stand-in for the TWAIN scanner driver (twain_32.dll, reached through TwainLib's Twain class): no scanner here, choosing a source fails and a started scan closes at once with no pictures.
using System;
using System.Collections;
using System.Windows.Forms;

namespace CYVETO.WinControls.TwainLib
{
    /// <summary>
    /// Pripojeni ke zdroji TWAIN (skeneru). Zde neni zadny zdroj k dispozici: vyber zdroje se nepovede
    /// a zahajene snimani zdroj hned ukonci (dalsi zprava okna vrati CloseRequest), bez prenesenych obrazku.
    /// </summary>
    public class Twain
    {
        private IntPtr hwnd = IntPtr.Zero;
        private bool snimani = false;

        /// <summary>
        /// Pripoji spravce zdroju k oknu aplikace.
        /// </summary>
        public void Init(IntPtr hwndp)
        {
            hwnd = hwndp;
        }

        /// <summary>
        /// Vyber zdroje uzivatelem; bez dostupneho zdroje false.
        /// </summary>
        public bool Select()
        {
            return false;
        }

        /// <summary>
        /// Zahaji snimani; protoze zadne zarizeni neodpovida, zdroj hned pozada o zavreni.
        /// </summary>
        public void Acquire()
        {
            if (hwnd == IntPtr.Zero)
                throw new InvalidOperationException("TWAIN není inicializován (Init).");
            snimani = true;
        }

        /// <summary>
        /// Zprava okna pro zdroj: po Acquire vrati CloseRequest, jinak Not (zprava nepatri TWAIN).
        /// </summary>
        public TwainCommand PassMessage(ref Message m)
        {
            if (!snimani)
                return TwainCommand.Not;
            snimani = false;
            return TwainCommand.CloseRequest;
        }

        /// <summary>
        /// Prenesene obrazky (handly DIB); bez zarizeni zadne.
        /// </summary>
        public ArrayList TransferPictures()
        {
            snimani = false;
            return new ArrayList();
        }

        public void CloseSrc()
        {
            snimani = false;
        }

        public void Finish()
        {
            CloseSrc();
            hwnd = IntPtr.Zero;
        }
    }
}
