namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Drzi prizpusobeni bezici aplikace (ktere prvky vytvaret, jmeno, obrazek, rezim). Dokud aplikace
    /// nenastavi vlastni, je to vychozi ViditelnePrvkyBase; StartUpUtils.InitApplication jej nahradi ViditelnePrvky.
    /// </summary>
    public class HlavniTrida
    {
        private static ViditelnePrvkyBase instance = new ViditelnePrvkyBase();

        private HlavniTrida()
        {
        }

        public static ViditelnePrvkyBase Instance
        {
            get { return instance; }
            set { instance = value; }
        }
    }
}
