using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.XAMLControls.Interfaces
{
    /// <summary>
    /// Hlavicka dokladu: formular dokladu ji ridi plneni dat do formulare a z nej.
    /// </summary>
    public interface IusrHlavickaDokladu
    {
        IfrmDoklad DokladForm { get; set; }
        SmallBaseObject GetSmallBase();
        void CreateNewBusObjectPublic(DataDoFormuPoAkciEnum poAkci);
        void DataDoFormuPublic();
        void AfterDataDoFormuPublic(DataDoFormuPoAkciEnum poAkci);
        void DataZFormuPublic();
        void AfterDataZFormuPublic();
    }
}
