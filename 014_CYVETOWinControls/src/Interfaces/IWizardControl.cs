using CYVETO.WinControls.BasicForms;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Tento interface MUSI implementovat každý uživatelský control, který se bude používat jako krok wiazardu. 
    /// </summary>
    public interface IWizardControl
    {
        /// <summary>
        /// A wizard step exposes an identifier, a title and an explanation, and is linked to its
        /// owning frmWizard.
        /// </summary>
        string WUID { get; }
        string NazevKroku { get; }
        string VysvetleniKroku { get; }
        frmWizard ParentWizard { get; set; }
        bool MusiSePovolitDalsi { get; }
    }
}
