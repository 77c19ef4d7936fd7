using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Uzivatel vybral spustenou agendu (UID a jeji definice).
    /// </summary>
    public delegate void AgendaClickDelegate(string uid, IDefiniceAgendy agenda);
}
