/*
 * A text box whose "badly or incompletely filled" tooltip can be replaced at run time. The
 * overridden property returns a field that starts with the default text, and
 * SetErrorMessageToolTipNadVykricnikemProNevyplneny changes that field.
 */
using System.ComponentModel;
using CYVETO.EDS.Base.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// IsTextBox používá posunutí defaultní reakce 
    /// na špatně či neúplně vyplněno.
    /// </summary>
    public class IsTextBox : AvTextBox, IErrorMessage
    {
        private string errorMessage = "Špatně či neúplně vyplněno.";

        public IsTextBox()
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
        /// Derived controls such as isEmail call this from their checks so the tooltip names the
        /// specific problem.
        /// </summary>
        public void SetErrorMessageToolTipNadVykricnikemProNevyplneny(string text)
        {
            errorMessage = text;
        }
    }
}
