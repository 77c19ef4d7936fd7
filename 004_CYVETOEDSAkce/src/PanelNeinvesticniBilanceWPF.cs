/*
 * Grid panel for non-investment balances, bound to NeinvesticniBilance. Its Nacti overload that
 * takes a uid and a row clears the grid's table. AdjustControls assigns the object name, help text
 * and header first and only then calls the base setup.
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
    /// <summary>
    /// Panelový form
    /// </summary>
    [MDAName("EDSForm:PanelNeinvesticniBilanceWPF")]
    public class PanelNeinvesticniBilanceWPF : PanelPredekGridWPF
    {
        #region Metody
        #region Protected metody

        /// <summary>
        /// Both arguments are ignored; the grid is given a null table.
        /// </summary>
        public override void Nacti(string uid, DataRow dr)
        {
            rwDataGrid.SetDataTable(null);
        }

        protected override void AdjustControls()
        {
            // Unlike the investment panel, Popis and the header are set before
            // base.AdjustControls, so any value the base setup assigns to them takes precedence.
            SqlObjekt = "NeinvesticniBilance";
            Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké finanční potřeby a zdroje plánuje žadatel pro realizaci cíle, " +
                "na který je požadována dotace ze státního rozpočtu.\r\n" +
            "Žadatel doplní jednotlivé finanční etapy (kódy řádků) realizace cíle z číselníku a k nim jednotlivé plánované " +
            "částky v korunách na dvě desetinná místa s rozpisem na jednotlivé roky realizace.";
            groupBoxGroupBoxHlavni.Header = "Jak vyplnit bilance";
            base.AdjustControls();
        }
        #endregion
        #endregion
    }
}
