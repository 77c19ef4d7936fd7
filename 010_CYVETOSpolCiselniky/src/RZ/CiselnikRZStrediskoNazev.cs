using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.RZ
{
    /// <summary>
    /// CiselnikRZStrediskoNazev
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRZStrediskoNazev")]
    public class CiselnikRZStrediskoNazev : CiselnikRZStredisko
    {
        /// <summary>
        /// Nova inicializace ciselniku - jmeno a cislo se prohodi.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Base setup runs first, so the field assignments below override its display and
            // detail fields.
            base.InitializeFromMDA();

            // The number and the name swap roles: the name becomes the displayed value and the
            // number becomes the detail.
            DetailField = "cislo";
            DisplayField = "nazev";
            this.PopisekVisible = false;
        }
    }
}
