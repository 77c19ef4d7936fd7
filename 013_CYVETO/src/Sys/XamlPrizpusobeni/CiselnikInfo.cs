namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Nahradni ciselnik: assembly a plne jmeno tridy, ktera se vytvori misto puvodniho ciselniku
    /// (Activator.CreateInstance(Assembly, Type)).
    /// </summary>
    public class CiselnikInfo
    {
        public CiselnikInfo(string assembly, string type)
        {
            Assembly = assembly;
            Type = type;
        }

        public string Assembly { get; }

        public string Type { get; }
    }
}
