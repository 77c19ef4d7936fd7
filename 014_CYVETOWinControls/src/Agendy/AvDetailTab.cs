using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Detail agendy v zalozkach: prvni zalozka (tabPage1) nese detail zaznamu, dalsi pridavaji potomci.
    /// Synchronizace se seznamem (Synchronize) se predava udalosti SynchronizeEvent; skryty detail si
    /// posledni radek jen zapamatuje a preda ho, az se zase ukaze.
    /// </summary>
    public class AvDetailTab : AvUserControl, AvISynchronize
    {
        protected AvTabControl AvTabControl1;
        protected TabPage tabPage1;
        /// <summary>
        /// Nastavi se pri uvolnovani (OdstranSiObjekty); synchronizace se pak ignoruje.
        /// </summary>
        protected bool odstranujeSiObjekty = false;

        private bool isHidden = false;
        private bool cekaSynchronizace = false;
        private string cekajiciUID;
        private DataRow cekajiciRadek;

        public event SynchronizeDelegate SynchronizeEvent;

        public AvDetailTab()
        {
            AvTabControl1 = new AvTabControl();
            tabPage1 = new TabPage("Detail");
            tabPage1.Name = "tabPage1";
            AvTabControl1.Name = "AvTabControl1";
            AvTabControl1.TabPages.Add(tabPage1);
        }

        public bool PrvniSynchronizaceProbehla { get; set; }

        /// <summary>
        /// Detail neni videt: synchronizace se odlozi do jeho zobrazeni.
        /// </summary>
        public bool IsHidden
        {
            get { return isHidden; }
            set
            {
                isHidden = value;
                if (!isHidden && cekaSynchronizace)
                {
                    cekaSynchronizace = false;
                    vyvolejSynchronizaci(cekajiciUID, cekajiciRadek);
                }
            }
        }

        public void Synchronize(string UID, DataRow dr)
        {
            PrvniSynchronizaceProbehla = true;
            if (odstranujeSiObjekty)
                return;
            if (isHidden)
            {
                cekaSynchronizace = true;
                cekajiciUID = UID;
                cekajiciRadek = dr;
                return;
            }
            vyvolejSynchronizaci(UID, dr);
        }

        private void vyvolejSynchronizaci(string UID, DataRow dr)
        {
            SynchronizeDelegate d = SynchronizeEvent;
            if (d != null)
                d(UID, dr);
        }

        /// <summary>
        /// Aktualni zalozka je videt jen u zobrazeneho detailu.
        /// </summary>
        public void HideOrShowCurrentTabPage()
        {
            if (AvTabControl1.SelectedTab != null)
                AvTabControl1.SelectedTab.Visible = !isHidden;
        }
    }
}
