namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Prvek, ktery v sobe hostuje ciselnik.
    /// </summary>
    public interface ICiselnikWrapper
    {
        ICiselnik Ciselnik { get; }
    }
}
