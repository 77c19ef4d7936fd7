namespace CYVETO.CYVETOFramework.TransparentProxy
{
    /// <summary>
    /// Klientska cache uzivatelskych nastaveni (AvClientUserConfigSingl).
    /// </summary>
    public static class cXmlConfigClientCache
    {
        /// <summary>
        /// Zapise zmenena uzivatelska nastaveni z cache do souboru uzivatele.
        /// </summary>
        public static void UlozNastaveni()
        {
            AvClientUserConfigSingl.uloz();
        }
    }
}
