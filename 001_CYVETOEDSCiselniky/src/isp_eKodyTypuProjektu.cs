namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Tabulka typu projektu (isp_eKodyTypuProjektu).
    /// </summary>
    public static class isp_eKodyTypuProjektu
    {
        /// <summary>
        /// Hodnoty sloupce typ: aplikace, pro kterou typ projektu plati (prvni pismeno jejiho identifikatoru).
        /// </summary>
        public static class Typ
        {
            public const string SMVS = "S";
            public const string EDS = "E";
        }
    }
}
