using CYVETO.CYVETOFramework.Security;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Prvek rizeny pravy: GUID prava, podminky a vysledny pristup (zapis, cteni, zakazano).
    /// </summary>
    public interface ISecurityWinControl
    {
        string GuidProPravo { get; set; }

        ConditionList CondList { get; set; }

        Pristupnosti Pristup { get; set; }

        /// <summary>
        /// Znovu zjisti pristup z prav prihlaseneho uzivatele.
        /// </summary>
        void RefreshSecurityStatus();
    }
}
