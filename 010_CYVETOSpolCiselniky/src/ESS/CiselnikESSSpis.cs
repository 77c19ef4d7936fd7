/*
 * Lets callers narrow the cESSSpis lookup to Nevyrizeny rows, optionally for one
 * cESSPodaciDenik_id, by rewriting CurrentDataView.RowFilter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
namespace CYVETO.SpolCiselniky.ESS
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikESSSpis")]
    public class CiselnikESSSpis : CiselnikESSSpisGen
    {
        /// <summary>
        /// Ze seznamu vyfiltruje pouze nevyrízené spisy se zvoleným pdaním....
        /// </summary>
        /// <param name="cESSPodaciDenik_id"></param>
        public void NabidniJenNevyrizeneSpisySkonkretnimPodacimDenikem(string cESSPodaciDenik_id = null)
        {
            string aktString = this.VratRowFilter();

            // " 6=6 " is always true, so the " and " clauses below still have a left side when no
            // filter exists.
            if (string.IsNullOrWhiteSpace(aktString))
                aktString = " 6=6 ";

            aktString += string.Format(" and stav='{0}' ", CYVETOFramework.PrevodniTabulka.cESSSpis.Stav.Nevyrizeny);

            if (!string.IsNullOrWhiteSpace(cESSPodaciDenik_id))
            {
                // Quotes are doubled inside the filter literal: id ab'c gives
                // cESSPodaciDenik_id='ab''c'. A null or blank id adds no clause.
                aktString += string.Format(" and cESSPodaciDenik_id='{0}' ", cESSPodaciDenik_id.Replace("'", "''"));
            }

            this.CurrentDataView.RowFilter = aktString;
        }
    }
}
