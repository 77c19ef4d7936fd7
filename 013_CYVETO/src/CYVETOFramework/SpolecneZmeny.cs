using CYVETO.CYVETOFramework.IAEDataZpravy;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Společné služby pro moduly.
    /// </summary>
    public static class SpolecneZmeny
    {
        /// <summary>
        /// Služby integrace IAE (zprávy); relaci dostávají jejich metody.
        /// </summary>
        public static IAEUtils GetIAEUtils(DBGuid sessionId)
        {
            return new IAEUtils();
        }
    }
}
