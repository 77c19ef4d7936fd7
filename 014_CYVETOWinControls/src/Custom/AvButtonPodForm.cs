using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Tlacitko ve spodnim panelu formulare (AvPanelButtonPodForm); panel tlacitka radi podle Poradi.
    /// </summary>
    public class AvButtonPodForm : AvButton, IButtonPodForm
    {
        private byte poradi;
        private bool jsemVidet;

        /// <summary>
        /// Pozice tlacitka v panelu (od 1); zmena panel znovu rozlozi.
        /// </summary>
        public byte Poradi
        {
            get { return poradi; }
            set
            {
                poradi = value;
                if (Parent != null)
                    Parent.PerformLayout();
            }
        }

        public bool JsemVidet
        {
            get { return jsemVidet; }
            set { jsemVidet = value; }
        }
    }
}
