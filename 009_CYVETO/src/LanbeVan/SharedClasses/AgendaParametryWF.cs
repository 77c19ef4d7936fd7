/*
 * Sets up the workflow module parameters agenda, where the base class supplies the parameter menu
 * and this constructor sets the captions and the parameter form.
 */
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// Agenda parametru workflow
    /// </summary>
    public class AgendaParametryWF : AgParametryModulu
    {
        public AgendaParametryWF(IDefiniceAgendy agenda)
            : base(agenda)
        {
            Label = "Parametry modulu Workflow";
            NadpisNadAgendou = "Parametry modulu Workflow";
            // The base setter makes this form the agenda's Seznam and sets it read-only, so edits
            // go through the OPRAV menu action.
            OknoSParametry = new frmParametryWF();
        }
    }
}
