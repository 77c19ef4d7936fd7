/*
 * Gives keywords fixed integer codes in spaced blocks (0–3, 10–15, 20–21, 31–32, 64–67, 128). A
 * member's value is its number, not its position.
 */
namespace CYVETO.EDS.Base
{
    public enum KlicovaSlovaEDS
    {
        DatumExportu = 0,
        Verze = 1,
        DatumExpirace = 2,
        Obsah = 3,
        DotacniTitul = 10,
        Projekt = 11,
        ProjektExport = 12,
        ProjektCerpaniExport = 14,
        ProjektCerpani = 15,
        DefaultMena_ID = 20,
        DefaultStat_ID = 21,
        minRok = 31,
        maxRok = 32,
        PovinnostBilance = 64,
        PovinnostHarmonogram = 65,
        PovinnostParametry = 66,
        PovinnostIndikatory = 67,
        projektEDS = 128,
    }
}
