using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.RegistrZamestnancu.Seznamy
{
    /// <summary>
    /// Pohlavi zamestnance: hodnoty polozky pohlavi objektu cZamestnanec (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cPohlavi : DropDownSeznam
    {
        public cPohlavi()
            : base("cZamestnanec", "pohlavi")
        {
        }
    }
}
