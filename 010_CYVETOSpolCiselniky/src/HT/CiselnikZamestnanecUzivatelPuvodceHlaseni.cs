/*
 * Sets up a picker over cZamestnanecUzivatelPuvodceHlaseniCiselnik that shows the INFO column,
 * using upper-case field names, three popup columns and no detail field; PopisekVisible is turned
 * off before Init. Errors from Init are not caught here and reach the caller.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.HT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikZamestnanecUzivatelPuvodceHlaseni")]
    public class CiselnikZamestnanecUzivatelPuvodceHlaseni : CYVETOCiselnik
    {
        public CiselnikZamestnanecUzivatelPuvodceHlaseni()
        {
            
            this.KeyField = "ID";
            IDProCache = "cZamestnanecUzivatelPuvodceHlaseniCiselnik";

            this.DisplayField = "INFO";
            AddPopupColumn("CISLO", "Os. číslo/Login", 150);
            AddPopupColumn("PRIJMENI", "Příjmení", 150);
            AddPopupColumn("JMENO", "Jméno", 150);

            this.PopisekVisible = false;
            Init("cZamestnanecUzivatelPuvodceHlaseniCiselnik");
        }
    }
}
