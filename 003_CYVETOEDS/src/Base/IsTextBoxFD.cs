/*
 * The AvTextBoxFD counterpart of IsTextBox. The error tooltip text comes from a private field that
 * starts with the default message and can be changed through the setter method.
 */
using System.ComponentModel;
using CYVETO.EDS.Base.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// IsTextBoxFD používá posunutí defaultní reakce 
    /// na špatně či neúplně vyplněno.
    /// </summary>
    public class IsTextBoxFD : AvTextBoxFD, IErrorMessage
    {
        private string errorMessage = "Špatně či neúplně vyplněno.";

        public IsTextBoxFD()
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
        /// The new text stays in effect for later tooltips until this method is called again.
        /// </summary>
        public void SetErrorMessageToolTipNadVykricnikemProNevyplneny(string text)
        {
            errorMessage = text;
        }
    }
}
