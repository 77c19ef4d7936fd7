/*
 * Sets up a grid panel for the summary balance agenda. AdjustControls binds it to the
 * SouctovaBilance SQL object, fills the description and header, runs the base setup and then hides
 * oknoSCudlikama. Nacti leaves the grid empty whatever it is given.
 */
using System.Data;
using System.Windows;

using System.Windows.Controls;

using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.EDS.Base;
using CYVETO.EDS.Base.DDDW;

using CYVETO.SpolCiselniky.EDS;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// WPF ovládací panel PanelSouctovaBilanceWPF.
    /// </summary>
    [MDAName("EDSForm:PanelSouctovaBilanceWPF")]
    public class PanelSouctovaBilanceWPF : PanelPredekGridWPF
    {
        /// <summary>
        /// Metoda načítající data pro aktuální zobrazení.
        /// </summary>
        public override void Nacti(string uid, DataRow dr)
        {
            // Both uid and dr are ignored; every load sets the grid's table to null.
            rwDataGrid.SetDataTable(null);
        }


        protected override void AdjustControls()
        {
            SqlObjekt = "SouctovaBilance";
            Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké finanční potřeby a zdroje plánuje žadatel pro realizaci cíle, na který je požadována dotace ze státního rozpočtu.\r\nŽadatel doplní jednotlivé finanční etapy (kódy řádků) realizace cíle z číselníku a k nim jednotlivé plánované částky v korunách na dvě desetinná místa s rozpisem na jednotlivé roky realizace.";
            groupBoxGroupBoxHlavni.Header = "Celková bilance";

            base.AdjustControls();

            // Hidden only after base.AdjustControls has run, so this is the last visibility
            // setting applied here.
            oknoSCudlikama.Visible = false;
        }
    }
}
