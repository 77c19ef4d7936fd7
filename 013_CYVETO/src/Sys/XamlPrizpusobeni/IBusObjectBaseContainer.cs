namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Formular, ktery drzi editovany business objekt; vnorene prvky si ho hledaji ve stromu.
    /// </summary>
    public interface IBusObjectBaseContainer
    {
        CYVETO.CYVETOFramework.SmallBaseObject BusObjectBase { get; }
    }
}
