using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Panel s tlacitky polozek menu seznamu (umisteni ButtonGroup1) pod sebou vedle seznamu.
    /// Bez tlacitek je panel i jeho splitter schovany.
    /// </summary>
    public class AvButtonGroup : Panel
    {
        private const int okraj = 4;
        private readonly List<AvButton> cudly = new List<AvButton>();
        private AvSplitter odkazNaSplitter;

        /// <summary>
        /// Splitter, kterym uzivatel meni sirku skupiny; je videt jen spolu s tlacitky.
        /// </summary>
        public AvSplitter OdkazNaSplitter
        {
            get { return odkazNaSplitter; }
            set
            {
                odkazNaSplitter = value;
                nastavViditelnost();
            }
        }

        /// <summary>
        /// Prida tlacitko polozky: UID je ID polozky, ParentUID je UID seznamu (podle nich se klik dohleda).
        /// </summary>
        public void AddButton(string label, string uid, string parentUID, EventHandler handler, bool enabled)
        {
            AvButton cudl = new AvButton();
            cudl.Text = label;
            cudl.UID = uid;
            cudl.ParentUID = parentUID;
            cudl.Enabled = enabled;
            cudl.Click += handler;
            cudly.Add(cudl);
            this.Controls.Add(cudl);
            nastavViditelnost();
        }

        /// <summary>
        /// Odebere tlacitka polozek seznamu s danym UID (ParentUID), napr. pred novym pridanim jeho menu.
        /// </summary>
        public void OdeberCudly(string parentUID)
        {
            foreach (AvButton cudl in cudly.FindAll(c => c.ParentUID == parentUID))
            {
                cudly.Remove(cudl);
                this.Controls.Remove(cudl);
                cudl.Dispose();
            }
            nastavViditelnost();
        }

        /// <summary>
        /// Srovna tlacitka pod sebe v poradi pridani, pres celou sirku skupiny.
        /// </summary>
        public void SrovnejCudly()
        {
            int y = okraj + this.AutoScrollPosition.Y;
            int sirka = Math.Max(0, this.ClientSize.Width - 2 * okraj);
            foreach (AvButton cudl in cudly)
            {
                cudl.Location = new Point(okraj, y);
                cudl.Width = sirka;
                y += cudl.Height + okraj;
            }
        }

        /// <summary>
        /// Nejmensi sirka skupiny je sirka nejsirsiho popisku tlacitka (meri se text: pod Mono vraci
        /// GetPreferredSize tlacitka bez AutoSize jen jeho soucasnou velikost).
        /// </summary>
        public void SetMinWidth()
        {
            int min = 0;
            foreach (AvButton cudl in cudly)
                min = Math.Max(min, TextRenderer.MeasureText(cudl.Text, cudl.Font).Width + 4 * okraj + 2 * okraj + SystemInformation.VerticalScrollBarWidth);
            this.MinimumSize = new Size(min, 0);
            if (this.Width < min)
                this.Width = min;
            nastavViditelnost();
        }

        /// <summary>
        /// Povoli nebo zakaze tlacitka polozky s danym UID.
        /// </summary>
        public void SetEnableOnItem(string uid, bool enable)
        {
            foreach (AvButton cudl in cudly)
                if (cudl.UID == uid)
                    cudl.Enabled = enable;
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            SrovnejCudly();
        }

        private void nastavViditelnost()
        {
            bool maCudly = cudly.Count > 0;
            this.Visible = maCudly;
            if (odkazNaSplitter != null)
                odkazNaSplitter.Visible = maCudly;
        }
    }
}
