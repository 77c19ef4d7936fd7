namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Typ projektu podle běžící aplikace; řídí sloupce součtové bilance (GridBilanceSoucetDisp).
    /// Nevyplněná hodnota (0) je projekt EDS/SMVS se stavovými sloupci aktuálního roku; Default je nemá.
    /// </summary>
    public enum ProjektType
    {
        LPSh = 1,
        RR = 2,
        Default = 3
    }
}
