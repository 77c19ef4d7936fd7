namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Klientske volani cisel verzi ciselniku (CiselnikCacheCislaVerziServer).
    /// </summary>
    public class CiselnikCacheCislaVerzi_Proxy
    {
        private CiselnikCacheCislaVerzi_Proxy()
        {
        }

        /// <summary>
        /// Ohlasi zmenu ciselniku nazevCiselniku: zvysi se jeho verze, klienti jej v cache nactou znovu.
        /// </summary>
        public static void ZmenVerzi(string nazevCiselniku)
        {
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi(nazevCiselniku);
        }
    }
}
