/*
 * Grid panel for investment balances, bound to the InvesticniBilance object through
 * PanelPredekGridWPF. AdjustControls sets SqlObjekt before the base setup, then writes the help
 * text and group header. The Nacti overload that takes a uid and a row ignores both and binds no
 * table.
 */
using System.Data;
using System.Windows;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Basic;
using CYVETO.Prizpusobeni;
using CYVETO.EDS.Base;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.EDS.Akce
{
    [MDAName("EDSForm:PanelInvesticniBilanceWPF")]
    public class PanelInvesticniBilanceWPF : PanelPredekGridWPF
    {
        /// <summary>
        /// Ignores uid and dr and sets the grid's table to null; the parameterless Nacti inherited
        /// from the base is a separate overload.
        /// </summary>
        public override void Nacti(string uid, DataRow dr)
        {
            rwDataGrid.SetDataTable(null);
        }

        protected override void AdjustControls()
        {
            // SqlObjekt is set before base.AdjustControls, so the base setup and the later Nacti
            // use InvesticniBilance.
            SqlObjekt = "InvesticniBilance";
            base.AdjustControls();
            Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké finanční potřeby a zdroje plánuje žadatel pro realizaci cíle, " +
                "na který je požadována dotace ze státního rozpočtu.\r\n" +
            "Žadatel doplní jednotlivé finanční etapy (kódy řádků) realizace cíle z číselníku a k nim jednotlivé plánované " +
            "částky v korunách na dvě desetinná místa s rozpisem na jednotlivé roky realizace.";
            groupBoxGroupBoxHlavni.Header = "Jak vyplnit bilance";

        }
    }
}
