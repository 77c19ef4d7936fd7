using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Číselník pro výběr pohybu DHM pro výkazy 
	/// </summary>
	public class CiselnikPohybyMajetkuUcetniVyrazovaci : CiselnikPohybyMajetkuUcetni
    {
        public CiselnikPohybyMajetkuUcetniVyrazovaci()
        {
            // Overrides the base constructor's filter and loads again, this time keeping only kind
            // V.
            Where = SWhereUcetni1 + " and druhCiselniku='V'";
            RefreshDataSet();
        }
    }
}
