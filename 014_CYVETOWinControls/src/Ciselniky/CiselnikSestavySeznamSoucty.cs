/*
 * Lookup control over the cCiselnikSestavySeznamSoucty source, keyed by id and showing text, with
 * one popup column and no detail field set. Both constructors share the private Init. The second
 * one also passes the operator and prefill strings to the base constructor. An exception during
 * setup is shown in a message box, and the control stays partly configured.
 */
namespace CYVETO.WinControls.Ciselniky
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    public class CiselnikSestavySeznamSoucty : AvCiselnik, AvICiselnik
    {
        private Container components = null;

        #region Construktors

        public CiselnikSestavySeznamSoucty()
        {
            this.Init();
        }

        public CiselnikSestavySeznamSoucty(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            this.Init();
        }

        /// <summary>
        /// Shares its name with the inherited Init(string), which it calls with the source name in
        /// the middle of setup.
        /// </summary>
        private void Init()
        {
            try
            {
                this.InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "text";
                this.Init("cCiselnikSestavySeznamSoucty");
                this.AddPopupColumn("text", "Název sestavy", 100);
                // Assigned only after the base Init(string) call, so that call runs while
                // IDProCache still holds its earlier value.
                this.IDProCache = "CiselnikSestavySeznamSoucty";
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion Construktors

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
