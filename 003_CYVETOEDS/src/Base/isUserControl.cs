/*
 * A base user control that adds only a designer component container, created in the constructor
 * and released in Dispose.
 */
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;


namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Základní UserControl.
    /// </summary>
    public class isUserControl : AvUserControl
    {
        /// <summary> 
        /// vyžadovaná návrhářská proměnná.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public isUserControl()
        {
            // Inicializační součást návrháře
            InitializeComponent();
        }




        #region Kód vygenerovaný pomocí Návrháře Komponent

        /// <summary> 
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, that is on an explicit
            // Dispose rather than from a finalizer. The base class is disposed afterwards in every
            // case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
