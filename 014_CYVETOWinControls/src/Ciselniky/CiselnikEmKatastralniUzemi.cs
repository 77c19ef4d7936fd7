/*
 * Lookup control over the cEmKatastralniUzemi source, keyed by id and showing kod with nazev as
 * detail. It can be narrowed to one cOkres_id through IdOkres. The constructor starts with the
 * unrestricted " 1=1 " condition. Setting IdOkres replaces the condition, clears the selected Key
 * and reloads through RefreshDataSet. Construction errors are shown in a message box rather than
 * thrown.
 */
namespace CYVETO.WinControls.Ciselniky
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Summary description for CiselnikEmKatastralniUzemi.
    /// </summary>
    public class CiselnikEmKatastralniUzemi : AvCiselnik, AvICiselnik
    {
        private IContainer components = null;
        private string idOkres = string.Empty;

        public CiselnikEmKatastralniUzemi()
        {
            try
            {
                this.InitializeComponent();
                this.KeyField = "id";
                this.DisplayField = "kod";
                this.DetailField = "nazev";
                this.IDProCache = "cEmKatastralniUzemi";
                this.Init("cEmKatastralniUzemi");
                this.AddPopupColumn("kod", "Kód", 2);
                this.AddPopupColumn("nazev", "Název", 150);
                this.WHEre = " 1=1 ";
            }
            catch (Exception ex)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        [DefaultValue("")]
        public string IdOkres
        {
            get { return this.idOkres; }
            set
            {
                // Only a changed value has any effect, so assigning the same id again neither
                // clears the selection nor reloads. Key is cleared before the reload, so a row
                // chosen under the old condition is not kept.
                if (value != this.idOkres)
                {
                    this.idOkres = value;
                    this.Key = string.Empty;

                    // Null or empty gives " 1 = 2 ", which no row satisfies, so the list stays
                    // empty until an id is set. For example, setting "" after "15" empties it.
                    if (string.IsNullOrEmpty(this.idOkres))
                    {
                        this.Where = " 1 = 2 ";
                    }
                    else
                    {
                        // Single quotes are doubled, so an id such as O'1 becomes 'O''1' and stays
                        // one literal inside the condition.
                        this.Where = " cOkres_id = '" + this.idOkres.Replace("'", "''") + "' ";
                    }

                    this.RefreshDataSet();
                }
            }
        }
    }
}
