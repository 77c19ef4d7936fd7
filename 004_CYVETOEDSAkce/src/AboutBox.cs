using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Okno O aplikaci formuláře EDS/SMVS (položka menu OAPP): údaje okna O aplikaci s modulem
    /// podle identifikátoru běžící aplikace.
    /// </summary>
    public class AboutBox : CYVETO.Client.frmAbout
    {
        public AboutBox()
            : base(CYVETOAplication.Instance.ApplicationIdentifier.ToString())
        {
        }
    }
}
