/*
 * Provides a lookup of breakdown codes (kodRozpadu) for the session's accounting year. The
 * accounting year and the breakdown id travel as hidden DBGuid parameters. When the user enters a
 * condition on rz.nazev, ZpracujZmenuPriZadani resolves it to a single cRTRozpad row. It then
 * stores that row's id as CRTRozpad_id, changes the cache version and reloads. The value last
 * searched for is remembered, so an unchanged entry skips the query and the reload.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikRTPravomocAllSestavy : AvCiselnik, AvICiselnik
    {
        #region Fieldy

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// This holds the last search text after the column rewrite and suffix removal, and is
        /// compared on the next entry.
        /// </summary>
        private string posledniHledanyRozpad = null;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Defaultní konstruktor
        /// </summary>
        public CiselnikRTPravomocAllSestavy()
        {
            this.Init();
            // Set after Init, this limits filtering to the = and in operators.
            this.povoleneOperatory = new string[] { "=", "in" };
        }

        private void Init()
        {
            // Defaultni inicializace
            KeyField = "kodRozpadu";
            DisplayField = "kodRozpadu";
            DetailField = "cRTRozpad_nazevPopis";

            AddPopupColumn("kodRozpadu", "Kód rozpadu", 80);
            AddPopupColumn("cRTRozpad_nazevPopis", "Název", 150);

            IDProCache = "cRTPravomoc";
            Init("CiselnikRTPravomocAllSestavy");

            // The accounting year is read from the current session once, at construction.
            this.CUcetniRok_id = Session.Current.CUcetniRok_id;
        }

        #endregion

        #region Metody

        /// <summary>
        /// Skryty parametr pro cizí klíč na úč. rok
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public DBGuid CUcetniRok_id
        {
            get
            {
                return GetAdditionalParmsValue_DBGuid("cUcetniRok_id");
            }
            set
            {
                SetAdditionalParmsValue_DBGuid("cUcetniRok_id", value);
            }
        }


        /// <summary>
        /// Skryty parametr pro cizí klíč na rozpad
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public DBGuid CRTRozpad_id
        {
            get
            {
                return GetAdditionalParmsValue_DBGuid("cRTRozpad_id");
            }
            set
            {
                SetAdditionalParmsValue_DBGuid("cRTRozpad_id", value);
            }
        }

        /// <summary>
        /// Virtualni
        /// </summary>
        public override void ZpracujZmenuPriZadani()
        {
            string DotazanaHodnota = " ";

            // This reads the conditions the user has entered; only the one for column rz.nazev is
            // used.
            VyplneneHodnoty hodnoty = this.ObjektVyplneneHodnoty;

            DotazanaHodnota = "rz.nazev";

            // Nothing happens when no condition on rz.nazev was entered.
            if (hodnoty[DotazanaHodnota] != null)
            {
                // The condition is moved from column rz.nazev to hl.nazev, for example rz.nazev =
                // 'X_NNV' becomes hl.nazev = 'X_NNV'.
                string hledanyRozpad = hodnoty[DotazanaHodnota].ToString().Replace(DotazanaHodnota, "hl.nazev").Trim();

                if (posledniHledanyRozpad != hledanyRozpad)
                {
                    // IndexOf starts at index 1, so a suffix at the very start is not matched.
                    // Only one suffix is stripped, and _NNV is tested before _MRZ, so hl.nazev =
                    // 'X_NNV' becomes hl.nazev = 'X'.
                    if (hledanyRozpad.IndexOf("_NNV", 1) >= 0)
                    {
                        hledanyRozpad = hledanyRozpad.Replace("_NNV", "");
                    }
                    else if (hledanyRozpad.IndexOf("_MRZ", 1) >= 0)
                    {
                        hledanyRozpad = hledanyRozpad.Replace("_MRZ", "");
                    }

                    string where = string.Format(" {0} ", hledanyRozpad);

                    // The rewritten condition is passed as the filter for a direct query on
                    // cRTRozpad.
                    DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cRTRozpad", Session.Current.ID, where, null);

                    // Only a single matching row sets CRTRozpad_id; with zero or several rows the
                    // previous id stays.
                    if (dt.Rows.Count == 1)
                        this.CRTRozpad_id = dt.Rows[0]["id"].ToString();

                    // The cache version for this lookup is changed on every new search, whether or
                    // not a row matched, before the refresh.
                    CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("CiselnikRTPravomocAllSestavy");

                    this.RefreshDataSet();
                }

                // The remembered value is the one after suffix removal.
                posledniHledanyRozpad = hledanyRozpad;
            }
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
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // No constructor here calls InitializeComponent, so components stays null and only
            // base cleanup runs.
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
    }
}
