using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// VratSeznamSCudlyProPodseznam(string uid): Když je nastaveno pole isDynamic = true v SSXCudl. SSDesignMenu nastavi Delagata VratSeznamSCudlyProPodseznam = dmDispForm.ZajimaVlDynaPolozek. 
    /// Delegát je pak zavolán při načítání cudlí pro konkrétní agendu
    /// </summary>
    /// <param name="uid">Hodnota tehoto UID z db pole SYS_CUDLIK_MENU</param>
    /// <returns>Vratí ISeznamSCudlySeVsemaVlastnostmaWin</returns>
    public delegate ISeznamSCudlySeVsemaVlastnostmaWin VratSeznamSCudlyProPodseznam(string uid);

    /// <summary>
    /// Same return type as the uid-based delegate, but takes a parameter object instead of a bare
    /// uid string.
    /// </summary>
    public delegate ISeznamSCudlySeVsemaVlastnostmaWin VratSeznamSCudlyProPodseznamParamDelegate(VratSeznamSCudlyProPodseznamParams param);
}
