/*
 * Sets up a grid panel for the schedule (harmonogram) agenda. AdjustControls binds it to the
 * _eHarmonogram SQL object, fills the description and header, runs the base setup and then
 * suppresses the rows holding tlPridatRok and tlRozdelitEU. CreateMapping registers lookup editors
 * for the code column and both závaznost columns. It then attaches read-only conditions to five
 * columns, each keyed on the editKod_ra field.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Controls;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls;
using System.Windows;
using CYVETO.Sys.XamlPrizpusobeni;

using CYVETO.SpolCiselniky.EDS;
using CYVETO.EDS.Base.DDDW;


namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// WPF ovládací panel PanelTerminyWPF.
    /// </summary>
    [MDAName("EDSForm:PanelTerminyWPF")]
    public class PanelTerminyWPF : PanelPredekGridWPF
    {
        protected override void AdjustControls()
        {
            SqlObjekt = "_eHarmonogram";
            Popis.Text = "Do této agendy se vkládají záznamy o časovém plnění cíle, na který je požadována dotace ze státního rozpočtu. Žadatel doplní jednotlivé hlavní časové etapy realizace cíle z číselníku a k nim datum zahájení a ukončení.\r\nPro vydání řídící dokumentace musejí být zadány minimálně termíny s kódy řádků 2018 a 2042";
            groupBoxGroupBoxHlavni.Header = "Jak vyplnit harmonogram";
            
            base.AdjustControls();

            // Suppression comes after base.AdjustControls, so it acts on the layout the base setup
            // leaves.
            mainGrid.CYVETOSuppressRow(tlPridatRok);
            mainGrid.CYVETOSuppressRow(tlRozdelitEU);
        }


        public override void CreateMapping()
        {
            // The code column uses the CiselnikKodyHarmonogramWPF lookup with a null parameter
            // table. Both závaznost columns share DDZavaznostHarmonogramGrid with the 50, 50
            // arguments.
            rwDataGrid.AddMetaDataInfo("eKodyHarmonogram_id", "Kód řádku", false, typeof(CiselnikKodyHarmonogramWPF), (Hashtable)null);
            rwDataGrid.AddMetaDataInfo("zavaznostDatumZahajeni", "Závaznost zahájení", false, typeof(DDZavaznostHarmonogramGrid), 50, 50);
            rwDataGrid.AddMetaDataInfo("zavaznostDatumUkonceni", "Závaznost ukončení", false, typeof(DDZavaznostHarmonogramGrid), 50, 50);

            /**
              * metoda nastaví read only vlastnisti pro nektere sloupce pro GridWPF
              */
            setReadOnlyColumns();
        }

        /// <summary>
        /// metoda nastaví read only vlastnisti pro nektere sloupce pro GridWPF
        /// </summary>
        private void setReadOnlyColumns()
        {
            string[] sloupce = new string[] { "eKodyHarmonogram_id", "datumZahajeni", 
                                              "zavaznostDatumZahajeni", "datumUkonceni", 
                                              "zavaznostDatumUkonceni" };

            // The capacity equals the column count, since exactly one condition is added per
            // column.
            List<ReadOnlyConditions> readOnlyConditions = new List<ReadOnlyConditions>(sloupce.Length);
            foreach(string s in sloupce)
                readOnlyConditions.Add(new ReadOnlyConditions(ColumnsConditionsEnum.Not, "N", null, "editKod_ra", s));

            // All five conditions are handed to the grid together as one array.
            rwDataGrid.ColumnsConditions = readOnlyConditions.ToArray();
        }
    }
}
