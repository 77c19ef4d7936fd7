/*
 * Organisational unit picker for reports whose list source depends on proCo. For VS63 it lists
 * units of the logged-in store from cVSCiselnikUtvarSklad, passing the store ID in
 * AdditionalParms, and loads nothing when no store is logged in. Any other value lists
 * cRZUtvarCiselnik. DataProCiselnik reloads through NactiData on each read, and the first
 * HandleCreated for VS63 loads with log-in allowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.SpolCiselniky.RZ;


namespace CYVETO.WinControls.Ciselniky
{
    // -----------------------------------------------------------------------------
    /// <summary>
    /// Ciselnik pro tabulku cRZUtvarCiselnik
    /// </summary>
    // -----------------------------------------------------------------------------
    public class CiselnikUtvarDoSestav : CiselnikUtvar
    {
        private string proCo = null;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// True until the first HandleCreated for VS63 has loaded the list.
        /// </summary>
        private bool panna = true;

        /// <summary>
        /// The default constructor passes aktual as false and no proCo, which selects the
        /// cRZUtvarCiselnik list.
        /// </summary>
        public CiselnikUtvarDoSestav() : this(null, "false", null, null, null) { }
        public CiselnikUtvarDoSestav(string proCo, string aktual) : this(proCo, aktual, null, null, null) { }

        public CiselnikUtvarDoSestav(string proCo, string aktual, string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
            this.proCo = proCo;
            
            // Construction errors are shown in a message box and not rethrown, so the control is
            // still created; a null aktual ends up here because ToLower is called on it.
            try
            {
                this.HandleCreated += new EventHandler(CiselnikUtvarDoSestav_HandleCreated);
                InitializeComponent();

                this.KeyField = "id";
                this.DisplayField = "kodUtvaru";
                this.DetailField = "nazevUtvaru";
                this.IDProCache = "cUtvar";
                // Only the text true, in any letter case, sets Aktual.
                if (aktual.ToLower() == "true")
                    this.Aktual = true;
                else
                    this.Aktual = false;

                this.AddPopupColumn("kodUtvaru", "Kód", 30);
                this.AddPopupColumn("nazevUtvaru", "Název", 80);

                // Init always uses cRZUtvarCiselnik, even for VS63; the store-specific list is
                // loaded later by NactiData.
                Init("cRZUtvarCiselnik");
            }
            catch (Exception e)
            {
                AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Reloads for the proCo given at construction, without log-in.
        /// </summary>
        public bool NactiData()
        {
            return NactiData(proCo, false);
        }

        public bool NactiData(string proCo)
        {
            return NactiData(proCo, false);
        }

        public bool NactiData(string proCo, bool prihlasit)
        {
            bool ret = true;

            switch (proCo)
            {
                case "VS63":

                    // With prihlasit set and no store selected, a log-in is attempted; without it,
                    // a missing store just ends the load.
                    if (prihlasit && CYVETO.LanbeVan.VystrojniSklad.VsAktualniPristup.Sklad == null)
                        CYVETO.LanbeVan.VystrojniSklad.VsAktualniPristup.JePrihlasen(true);

                    if (CYVETO.LanbeVan.VystrojniSklad.VsAktualniPristup.Sklad == null)
                    {
                        // Returns false without calling LoadSeznam.
                        ret = false;
                        break;
                    }

                    if(AdditionalParms == null)
                            AdditionalParms = new Hashtable();

                        // The old entry is removed first because Hashtable.Add throws on a
                        // duplicate key; each load thus passes the current store ID.
                        if(AdditionalParms.ContainsKey("cVsSklad_id_prihl_od"))
                            AdditionalParms.Remove("cVsSklad_id_prihl_od");

                        AdditionalParms.Add("cVsSklad_id_prihl_od", CYVETO.LanbeVan.VystrojniSklad.VsAktualniPristup.Sklad.ID);

                    LoadSeznam("cVSCiselnikUtvarSklad");
                    break;
                default:
                    LoadSeznam("cRZUtvarCiselnik");
                    break;
            }


            return ret;
        }

		public override DataView DataProCiselnik
        {
            get
            {
                // Each read reloads the list; null is returned when NactiData fails, which happens
                // only for VS63 with no store.
                if (NactiData())
                    return base.DataProCiselnik;
                else
                    return null;
            }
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion

        private void CiselnikUtvarDoSestav_HandleCreated(object sender, EventArgs e)
        {
            // Only VS63 loads here, once, with log-in allowed, after a window handle exists.
            if (proCo == "VS63" && panna)
            {
                NactiData(proCo, true);
                panna = false;
            }
        }
    }
}
