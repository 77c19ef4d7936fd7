/*
 * Lookup control over cSeznamExtFaktur, keyed and displayed by cislo, with cisloFaDodavatele as
 * the detail and a popup that also shows datumPrijeti. Every read of DataProCiselnik first calls
 * NactiData, and so LoadSeznam, before the base view is returned. The Multi subclass fixes
 * Multiselect to true and UseTempTable to false.
 */
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>Выбор счетов к карточкам имущества
    /// </summary>
    public class CiselnikFakturyKeKartamEM : Custom.AvCiselnik
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Unlike the other lookups here, this constructor has no try/catch, so any exception
        /// during setup reaches the caller.
        /// </summary>
        public CiselnikFakturyKeKartamEM()
        {
            InitializeComponent();
            this.KeyField = "cislo";
            this.DisplayField = "cislo";
            this.DetailField = "cisloFaDodavatele";
            AddPopupColumn("cislo", "Č. faktury", 80);
            AddPopupColumn("cisloFaDodavatele", "Dodavatel", 100);
            AddPopupColumn("datumPrijeti", "Ze dne", 100);
            this.Init("cSeznamExtFaktur");
            // The cache ID is assigned after Init rather than before it.
            IDProCache = "cKartaMajetku";
        }
        public void NactiData()
        {
            LoadSeznam("cSeznamExtFaktur");
        }
        public override System.Data.DataView DataProCiselnik
        {
            get
            {
                // Each access reloads through LoadSeznam, so reading DataProCiselnik twice loads
                // twice.
                NactiData();
                return base.DataProCiselnik;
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
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
    /// <summary>Выбор нескольких счетов к карточкам имущества
    /// </summary>
    public class CiselnikFakturyKeKartamEMMulti : CiselnikFakturyKeKartamEM
    {

        public CiselnikFakturyKeKartamEMMulti()
        {

        }
        /// <summary>
        /// Both overrides are read-only constants: Multiselect is always true and UseTempTable is
        /// always false.
        /// </summary>
        public override bool Multiselect
        {
            get
            {
                return true;
            }
        }
        public override bool UseTempTable
        {
            get
            {
                return false;
            }

        }
    }
}
