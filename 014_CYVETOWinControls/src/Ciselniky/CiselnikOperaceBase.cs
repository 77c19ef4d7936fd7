using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Zaklad ciselniku ucetnich operaci: operace se omezuji na modul (parametr cModul_id).
    /// </summary>
    public class CiselnikOperaceBase : AvCiselnik
    {
        private string cModul_id = null;

        /// <summary>
        /// Id modulu, jehoz operace se nabizeji; null = vsech modulu.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public virtual string CModul_id
        {
            get { return cModul_id; }
            set
            {
                cModul_id = value;
                if (value == null)
                    SmazAdditionalParms("cModul_id");
                else
                    PridejAdditionalParms("cModul_id", value);
            }
        }
    }
}
