/*
 * Two TextBoxDecimalWhere variants that differ only in the mask set by their constructors: zero
 * decimal places and three decimal places.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Třída pro jednotlivé provinové IsTextBoxDecimalWhere s 0 a 3 des. místy
    /// </summary>
    public class IsTextBoxDecimalWhere0DP : TextBoxDecimalWhere
    {
        public IsTextBoxDecimalWhere0DP() {
            NastavMasku("%#15,0kl ");
        }

        /// <summary>
        /// Returns a freshly constructed instance, so only the constructor's mask is shared; no
        /// state of this instance is copied.
        /// </summary>
        public object Clone()
        {
            return new IsTextBoxDecimalWhere0DP();
        }
    }

    public class IsTextBoxDecimalWhere3DP : TextBoxDecimalWhere
    {
       public IsTextBoxDecimalWhere3DP() 
       {
           NastavMasku("%#15,3kl ");
       }

       public object Clone()
       {
           return new IsTextBoxDecimalWhere3DP();
       }
    }
}
