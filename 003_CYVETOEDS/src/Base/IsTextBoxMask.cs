/*
 * The masked-text-box counterpart of IsTextBox and the base of isICO, isEvidCis and isRodneCislo.
 * These controls replace the tooltip text through the setter below when their own check fails.
 */
using System.ComponentModel;
using CYVETO.EDS.Base.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// IsTextBoxMask používá posunutí defaultní reakce 
    /// na špatně či neúplně vyplněno.
    /// </summary>
    public class IsTextBoxMask : AvTextBoxMask, IErrorMessage
    {
        private string errorMessage = "Špatně či neúplně vyplněno.";

        public IsTextBoxMask()
        { }

        [DefaultValue("Špatně či neúplně vyplněno.")]
        public override string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get
            {
                return errorMessage;
            }
        }
        /// <summary>
        /// The text persists after a failed check until it is set again, even if the value is later
        /// corrected.
        /// </summary>
        public void SetErrorMessageToolTipNadVykricnikemProNevyplneny(string text)
        {
            errorMessage = text;
        }
    }
}
