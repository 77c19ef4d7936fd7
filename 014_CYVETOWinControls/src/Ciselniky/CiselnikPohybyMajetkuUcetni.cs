/*
 * Narrows the asset-movement lookup to accounting, non-cancelled movements other than numbers 11
 * and 38, and lets callers add a druhCiselniku condition and refresh.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Číselník pro výběr pohybu DHM pro výkazy 
	/// </summary>
	public class CiselnikPohybyMajetkuUcetni : CiselnikPohybyMajetku
    {
        #region Fields (1)

            /// <summary>
            /// Base condition kept by every filter the class sets; exposed read-only through
            /// SWhereUcetni1.
            /// </summary>
            private string sWhereUcetni1 = " ucetni = 1 and storno = 0 and cisloPohybu not in (11,38) ";

        #endregion Fields

        public CiselnikPohybyMajetkuUcetni()
        {
            this.Where = sWhereUcetni1;
            RefreshDataSet();
        }

        #region Properties (1)

        public string SWhereUcetni1
        {
            get { return sWhereUcetni1; }
        }

        #endregion Properties

        #region Methods (2)

        // Public Methods (1) 

        public void refreshByDruhCiselniku(string druh)
        {
            // Empty text resets to the base condition, "O" asks for a null druhCiselniku, and Z, V
            // or C match that value. Any other value leaves Where unchanged, yet RefreshDataSet
            // still runs.
            switch (druh)
            {
                case "":
                        Where =  sWhereUcetni1;
                        break;
                case "O" :
                        Where = sWhereUcetni1 + " and druhCiselniku is null ";
                        break;
                case "Z":
                case "V":
                case "C":
                        Where =  sWhereUcetni1 + " and druhCiselniku = '" +druh  + "' ";
                        break;
                default: break;
            }
            RefreshDataSet();
        }

        #endregion Methods
    }
}
