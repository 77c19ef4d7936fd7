/*
 * Lookup of asset movements limited to druhCiselniku Z or V, with multiple selection on and the
 * temp-table option off, both fixed by overrides.
 */
namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Číselník pro výběr pohybu DHM pro výkazy 
    /// </summary>
    public class CiselnikPohybyMajetkuMulti : CiselnikPohybyMajetku
    {

        public CiselnikPohybyMajetkuMulti()
        {
            WHEre = "  (druhCiselniku='Z' or druhCiselniku='V') ";
        }

        public override bool Multiselect
        {
            get { return true; }
        }

        public override bool UseTempTable
        {
            get { return false; }
        }
    }
}
