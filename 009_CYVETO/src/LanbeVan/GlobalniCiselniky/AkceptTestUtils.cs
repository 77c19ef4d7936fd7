using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Pomucky akceptacniho testu na strane klienta.
    /// </summary>
    public class AkceptTestUtils
    {
        private AkceptTestUtils()
        {
        }

        /// <summary>
        /// Z vyberovych kriterii kroku testu udela podminku where pro nacteni seznamu. Kriteria jsou podminka,
        /// kterou pri zaznamu testu sestavil filtr (VratWhereProAkceptTest), s hodnotami primo v textu, takze
        /// k parametrum procedury se nic nepridava.
        /// </summary>
        public static void GetParametrsForFilter(string vyberovaKriteria, ref CYVETODataCommunication.CYVETODataProviderParameters parametry, ref string where)
        {
            where = vyberovaKriteria == null ? "" : vyberovaKriteria.Trim();
        }
    }
}
