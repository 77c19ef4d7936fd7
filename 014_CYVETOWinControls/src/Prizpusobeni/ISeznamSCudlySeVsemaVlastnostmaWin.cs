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

    }
}
