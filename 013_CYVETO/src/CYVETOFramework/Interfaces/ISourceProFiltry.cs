using System.Data;

namespace CYVETO.CYVETOFramework.Interfaces
{
    /// <summary>
    /// Ciselnik pouzitelny jako zdroj hodnot filtru: jeho data, klicovy a zobrazovany sloupec, vyber
    /// vice hodnot (pres docasnou tabulku) a reakce na hodnoty vyplnene v ostatnich prvcich filtru.
    /// </summary>
    public interface ISourceProFiltry
    {
        string GuidProXML { get; }
        DataView DataProCiselnik { get; }
        bool Multiselect { get; }
        bool UseTempTable { get; }
        string[] DataSetNames { get; }
        string[] PublicNames { get; }
        string DisplayField { get; }
        string KeyField { get; }
        VyplneneHodnoty ObjektVyplneneHodnoty { get; set; }
        void ZpracujZmenuPriZadani();
    }
}
