/*
 * Lookup control over cInterniSKP, keyed by id and displayed by kod, with text as the detail and a
 * popup listing kod and uzivatelskyText. Any exception during setup is swallowed without a
 * message.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор внутреннего кода СКП
    /// </summary>
    public class CiselnikInterniSKP : Custom.AvCiselnik, Interfaces.AvICiselnik
    {
        private System.ComponentModel.Container components = null;
        public CiselnikInterniSKP()
        {
            // The empty catch below ends setup silently at the first failure; no message box is
            // shown.
            try
            {
                InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "text";
                AddPopupColumn("kod", "Kód", 30);
                AddPopupColumn("uzivatelskyText", "Popis", 150);
                this.Init("cInterniSKP");
            }
            catch
            { }

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Here InitializeComponent sets Name and Size but never creates components, so that field
        /// stays null and Dispose skips it.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "CiselnikInterniSKP";
            this.Size = new System.Drawing.Size(279, 23);
        }
    }
}
