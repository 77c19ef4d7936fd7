namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Ktera strediska ciselnik stredisek nabizi.
    /// </summary>
    public enum TypStrediskaEnum
    {
        None,
        vse,
        KeFiltraci,
        PUaEM,
        GlobalniAUcelovy,
        strediskaObjektu,
        strediskaObjektuSSpravcem
    }
}
