using System;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.GlobalniCiselniky;

namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Editacni formular s tlacitkem Ulozit, ktery umi akceptacni test: ulozit se, pustit vlastni ulozeni
    /// a cist/nastavit hodnoty svych polozek podle jmena prvku.
    /// </summary>
    public interface IfrmUlozAPridej
    {
        string UlozZmeny();
        bool UlozFormularAkceptTest();
        void ShowAsFormDefiniceProTest(ClickSaveFormValuesDelegate getFormValuesDelegate);
        void SetOwnEventToBtnSave(ClickSaveFormValuesDelegate getFormValuesDelegate);
        void RemoveOwnEventToBtnSave(ClickSaveFormValuesDelegate getFormValuesDelegate);
        object GetFormPolozkaHodnota(cSVAkceFormularPolozka akceFormPolozka, Type formType, object editForm, cFormularPolozka itemControl);
        void SetFormPolozkaHodnota(Type formType, object editForm, cSVAkceFormularPolozka formControl);
    }
}
