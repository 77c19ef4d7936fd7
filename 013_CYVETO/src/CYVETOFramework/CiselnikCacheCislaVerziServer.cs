namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Serverova strana cisel verzi ciselniku: kazda zmena ciselniku zvysi jeho verzi
    /// (tabulka cCiselnikCacheCislaVerzi), klienti podle ni poznaji, ze maji ciselnik v cache znovu nacist.
    /// </summary>
    public class CiselnikCacheCislaVerziServer
    {
        /// <summary>
        /// Procedura, ktera zvysi verzi ciselniku (parametr nazev; dosud nevedeny ciselnik zalozi s verzi 1).
        /// </summary>
        public const string ZmenVerziProcedura = "dsp_cCiselnikCacheCislaVerzi_update";

        private static readonly CiselnikCacheCislaVerziServer instance = new CiselnikCacheCislaVerziServer();

        private CiselnikCacheCislaVerziServer()
        {
        }

        public static CiselnikCacheCislaVerziServer Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Zvysi verzi ciselniku nazevCiselniku v databazi relace prihlaseneho uzivatele.
        /// </summary>
        public void ZmenVerzi(string nazevCiselniku)
        {
            CYVETODataCommunication.ExecuteRequestInDataStore(ZmenVerziProcedura, Session.Current.ID, null, null,
                new CYVETODataCommunication.CYVETODataProviderParameters("nazev", nazevCiselniku));
        }
    }
}
