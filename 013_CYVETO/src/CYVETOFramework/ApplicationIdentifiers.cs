using CYVETO.Prizpusobeni;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Dotazy na identifikator bezici aplikace (CYVETOAplication.Instance.ApplicationIdentifier).
    /// </summary>
    public static class ApplicationIdentifiers
    {
        /// <summary>
        /// Bezi aplikace PeltaVan.
        /// </summary>
        public static bool IsPeltaVan()
        {
            return CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.PeltaVan;
        }
    }
}
