namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Relace prihlaseneho uzivatele klienta (Current) a priznaky, kde kod bezi.
    /// </summary>
    public class Session
    {
        private static readonly InnerSession current = new InnerSession();
        private static bool isClient = false;
        private static bool isWebSestavy = false;

        private Session()
        {
        }

        /// <summary>
        /// Relace tohoto klienta (ID, uzivatel, prava, ...).
        /// </summary>
        public static InnerSession Current
        {
            get { return current; }
        }

        /// <summary>
        /// Kod bezi v klientske aplikaci (nastavuje start klienta).
        /// </summary>
        public static bool IsClient
        {
            get { return isClient; }
            set { isClient = value; }
        }

        /// <summary>
        /// Kod bezi ve webovych sestavach (bez klientske relace).
        /// </summary>
        public static bool IsWebSestavy
        {
            get { return isWebSestavy; }
            set { isWebSestavy = value; }
        }
    }
}
