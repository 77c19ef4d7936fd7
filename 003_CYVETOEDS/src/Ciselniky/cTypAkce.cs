/*
 * Fixed code lists, as DropDownSeznam subclasses, and the combos that show them with a preselected
 * code. The project-type list holds the codes E, R and Z. The subsidy-form list holds A, P and K,
 * plus V when built for reports. The program-type list holds N and S.
 */
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.EDS.Ciselniky
{
    public class cTypAkce : CYVETO.WinControls.Custom.DropDownSeznam
    {
        public cTypAkce()
        {
            this.Items = new CYVETO.WinControls.Custom.DropDownSeznam.DDItem[] { new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("E", "Evidovaná"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("R", "Registrovaná"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("Z", "Zásobník") };

        }

    }
    public class cFormaDotace : CYVETO.WinControls.Custom.DropDownSeznam
    {
        /// <summary>
        /// Chains to the three-item list without "V".
        /// </summary>
        public cFormaDotace() : this(false)
        {
        }

        public cFormaDotace(bool proRPT)
        {
            // Only the report variant adds "V" as a fourth, all-forms option.
            if (proRPT)
            {
                this.Items = new CYVETO.WinControls.Custom.DropDownSeznam.DDItem[] { new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("A", "Ex Ante"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("P", "Ex Post"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("K", "Kombinovaná"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("V", "Všechny formy") };
            }
            else
            {
                this.Items = new CYVETO.WinControls.Custom.DropDownSeznam.DDItem[] { new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("A", "Ex Ante"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("P", "Ex Post"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("K", "Kombinovaná") };
            }
        }
    }

    public class DDTypProjektu : CYVETO.WinControls.Custom.DropDownComboBox
    {
        public DDTypProjektu()
        {
            base.DDItems = new cTypAkce();
            // The default code "E" exists in cTypAkce, so the combo starts with an item selected.
            this.Kod = "E";
        }

    }
    public class cTypProgramu : CYVETO.WinControls.Custom.DropDownSeznam
    {
        public cTypProgramu()
        {
            this.Items = new CYVETO.WinControls.Custom.DropDownSeznam.DDItem[] { new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("N", "Návrh"), new CYVETO.WinControls.Custom.DropDownSeznam.DDItem("S", "Schválený") };
        }
    }
    public class DDTypProgramu : CYVETO.WinControls.Custom.DropDownComboBox
    {
        public DDTypProgramu()
        {
            base.DDItems = new cTypProgramu();
            // The default code "N" is the first of the two codes in cTypProgramu.
            this.Kod = "N";
        }
    }
}
