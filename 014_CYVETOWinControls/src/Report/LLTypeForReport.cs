namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Přiřazení poredi objektu definujícího dokladovou řadu, používáno v DoklCisRad[]
    /// </summary>
    public enum LLTypeForReport
    {
        /// <summary>
        /// Values are explicit and serve as indexes into DoklCisRad[], so numbering must stay
        /// contiguous from 0 to 8.
        /// </summary>
        cBankovniVypis_id = 0,
        cFaPrijatyDoklad_id = 1,
        cFaVydanyDoklad_id = 2,
        cPlatebniKalendar_id = 3,
        cVPSVydaj_id = 4,
        cZadanka_id = 5,
        cObjednavka_id = 6,
        cRTZaznam_id = 7,
        cUTInterniDoklad_id = 8
    }
}
