namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Zmena operatoru prvku filtru: prvniHodnota / druhaHodnota rika, zda operator pouziva prvni
    /// a druhou hodnotu (napr. interval obe, rovnost jen prvni, "je prazdne" zadnou).
    /// </summary>
    public delegate void AfterOperatorChangedDelegate(object sender, bool prvniHodnota, bool druhaHodnota);
}
