using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Vysledek sestavy pripravene na serveru: sestava (napr. MemoryStream s PDF), velikost papiru
    /// a zda se data filtruji primo na sestave.
    /// </summary>
    [Serializable]
    public class NH_Object_String_Bool
    {
        public NH_Object_String_Bool(object sestava, string paperSize, bool isFilterOnReport)
        {
            this.Sestava = sestava;
            this.PaperSize = paperSize;
            this.IsFilterOnReport = isFilterOnReport;
        }

        public object Sestava { get; private set; }
        public string PaperSize { get; private set; }
        public bool IsFilterOnReport { get; private set; }
    }
}
