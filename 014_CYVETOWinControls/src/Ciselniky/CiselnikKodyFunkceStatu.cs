/*
 * Builds a picker over the _eKodyFunkceStatu cache whose rows are keyed by id, show kod with popis
 * as detail, and list kod, popis, charakter and druh in the popup. Init binds _eKodyFunkceStatuDD.
 * A tree view button is then added that draws nodes with icons from a fixed list. The shared FS
 * widths are applied last.
 */
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using System.Windows.Forms;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.WinControls.Ciselniky
{
    [MDANameAttribute("CYVETOCiselniky:CiselnikKodyFunkceStatu")]
    public class CiselnikKodyFunkceStatu : AvCiselnik, AvICiselnik
    {
        public CiselnikKodyFunkceStatu()
        {
            AutoWidth = false;
            KeyField = "id";
            DisplayField = "kod";
            DetailField = "popis";
            IDProCache = "_eKodyFunkceStatu";
            AddPopupColumn("kod", "Kód", 80);
            AddPopupColumn("popis", "Popis", 300);
            AddPopupColumn("charakter", "Charakter", 30);
            AddPopupColumn("druh", "Druh", 80);
            Init("_eKodyFunkceStatuDD");
            // Twenty-eight icon paths in four groups of seven: Vydaje, Prijmy, then the _d
            // variants of each; the list goes to the tree view in this order.
            string[] vydajeIkoneX = new string[] {
                "\\Images\\EDS\\EDS_Vydaje.ico",
                "\\Images\\EDS\\EDS_Vydaje_1.ico",
                "\\Images\\EDS\\EDS_Vydaje_2.ico",
                "\\Images\\EDS\\EDS_Vydaje_3.ico",
                "\\Images\\EDS\\EDS_Vydaje_4.ico",
                "\\Images\\EDS\\EDS_Vydaje_5.ico",
                "\\Images\\EDS\\EDS_Vydaje_6.ico",
                "\\Images\\EDS\\EDS_Prijmy.ico",
                "\\Images\\EDS\\EDS_Prijmy_1.ico",
                "\\Images\\EDS\\EDS_Prijmy_2.ico",
                "\\Images\\EDS\\EDS_Prijmy_3.ico",
                "\\Images\\EDS\\EDS_Prijmy_4.ico",
                "\\Images\\EDS\\EDS_Prijmy_5.ico",
                "\\Images\\EDS\\EDS_Prijmy_6.ico",
                "\\Images\\EDS\\EDS_Vydaje_d.ico",
                "\\Images\\EDS\\EDS_Vydaje_1_d.ico",
                "\\Images\\EDS\\EDS_Vydaje_2_d.ico",
                "\\Images\\EDS\\EDS_Vydaje_3_d.ico",
                "\\Images\\EDS\\EDS_Vydaje_4_d.ico",
                "\\Images\\EDS\\EDS_Vydaje_5_d.ico",
                "\\Images\\EDS\\EDS_Vydaje_6_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_1_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_2_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_3_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_4_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_5_d.ico",
                "\\Images\\EDS\\EDS_Prijmy_6_d.ico",
            };
            // Titled Typy výdajů and built from KeyField and the columns eKodyFunkceStatu_ID,
            // doStromu and ikona (twice), which are passed by position to the constructor.
            AvCiselnik.AddTreeViewButtonParams ituf = new AvCiselnik.AddTreeViewButtonParams("Typy výdajů", KeyField, "eKodyFunkceStatu_ID", "doStromu", "ikona", "ikona", vydajeIkoneX);
            // Row filtering is switched on, and whether a node may be picked is read from each
            // row's vybratelny column.
            ituf.UseRowFilter = true;
            ituf.Column_isSelectAllowed = "vybratelny";
            ituf.Width = 500;
            AddTreeViewButton(ituf);
            this.Width = CiselnikFSKodyOdvetvoveTrideni.ciselnikyWidth;
            DisplayWidth = CiselnikFSKodyOdvetvoveTrideni.ciselnikyDisplayWidth;
        }
    }
}
