namespace CYVETO.WinControls.Prizpusobeni
{
    using System.Windows.Forms;
    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Agendy;
    using CYVETO.WinControls.Filter;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Seznam s cudly se všemi vlastnostmi pro Windows Forms.
    /// </summary>
    public interface ISeznamSCudlySeVsemaVlastnostmaWin : ISeznamSCudlySeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu, IDataGridProAgendu, IOptionToXML, IControl
    {

        /// <summary>
        /// Definice filtru.
        /// </summary>
        cDefiniceFiltru Definice { get; set; }

        /// <summary>
        /// Hlavní frame.
        /// </summary>
        AvFramesSeznamDetail MainFrame { get; set; }

        /// <summary>
        /// GetSeznamyObjectProVyber
        /// </summary>
        /// <returns>Vyber</returns>
        AvSeznamSCudlyProFilterObject[] GetSeznamyObjectProVyber();

        /// <summary>
        /// GetSeznamyDefOnlyProVyber
        /// </summary>
        /// <returns>Vyber</returns>
        AvSeznamSCudlyProFilterDefOnly[] GetSeznamyDefOnlyProVyber();

        /// <summary>
        /// Guid pro texty (popisky sloupcu) seznamu.
        /// </summary>
        string GuidProText { get; set; }

        /// <summary>
        /// Nazev parametru s id hlavicky, ktery se pro vyber z podseznamu odebira.
        /// </summary>
        string HlavickaIdParamertName { get; set; }

        /// <summary>
        /// Zda se pri nacitani zobrazuje cekaci okno.
        /// </summary>
        bool NahoditWorkingOkno { get; set; }

        /// <summary>
        /// Dodatecne podminky filtru (sloupce a typ prvku filtru).
        /// </summary>
        System.Collections.Generic.Dictionary<string[], System.Type> GetAdditionalFilterConditions();

        /// <summary>
        /// Typy prvku filtru podle sloupcu.
        /// </summary>
        System.Collections.Generic.Dictionary<string, System.Type> TypesForFilterTypeMapping { get; }

        /// <summary>
        /// Objekty pro prvky filtru podle sloupcu.
        /// </summary>
        System.Collections.Generic.Dictionary<string, object> ObjectsForFilterTypeMapping { get; }

    }
}
