namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Uzivatel chce otevrit seznam agend (z pruhu spustenych agend).
    /// </summary>
    public delegate void OtevriSeznamAgendDelegate();
}
