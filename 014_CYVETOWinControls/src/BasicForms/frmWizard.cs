using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Okno pruvodce; jeho kroky jsou ovladaci prvky s IWizardControl, ktere si drzi odkaz na sve okno (ParentWizard).
    /// </summary>
    public class frmWizard : AvForm
    {
    }
}
