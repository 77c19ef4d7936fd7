/*
 * Grid panel for _eIndikator records. It inherits from PanelPredekGridWPF, whose first Nacti calls
 * CreateMapping here before loading the table named by SqlObjekt. AdjustControls sets that object,
 * runs the base setup, hides two toolbar rows of mainGrid and fills in the help text.
 * CreateMapping declares the eight visible columns with their headings.
 */
using System.Windows;

using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Basic;


namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Panelový form
    /// </summary>
    [MDAName("EDSForm:PanelIndikatoryWPF")]
    public class PanelIndikatoryWPF : PanelPredekGridWPF
    {
        protected override void AdjustControls()
        {
            SqlObjekt = "_eIndikator";
            base.AdjustControls();
            // Suppressing these two rows comes after base.AdjustControls, so it acts on whatever
            // the base setup has built.
            mainGrid.CYVETOSuppressRow(tlPridatRok);
            mainGrid.CYVETOSuppressRow(tlRozdelitEU);
            Popis.Text = "Do této agendy se vkládají záznamy popisující, jaké indikátory budou změněny z plánovaných finančních prostředků. " +
                "Žadatel doplní název realizovaného indikátoru (tzv. měřitelného cíle), měrnou jednotku, výchozí a cílovou hodnotu. " +
                "Podle těchto hodnot bude provedena následná kontrola realizace schválených indikátorů tohoto projektu." + 
                "  Příklad indikátoru: " +
                "Měřitelným cílem tohoto projektu je zvýšení průjezdnosti dálnice, " +
                "Měřitelným cílem tohoto projektu je snížení emisí z lokálních topenišť, " +
                "Udržení dostupnosti vodních zdrojů v dané oblasti, atd..";
            groupBoxGroupBoxHlavni.Header = "Jak vyplnit identifikátory";

        }

        public override void CreateMapping()
        {
            // The shared width and height values are 20 for every column except indikator, which
            // is added without size arguments.
            int w = 20;
            int h = 20;
            // Arguments are column name, heading, a flag (true here for poradoveCislo,
            // typIndikatoru and zdroj), a type left null, and sizes.
            rwDataGrid.AddMetaDataInfo("poradoveCislo", "Kód řádku", true, null, w, h);
            rwDataGrid.AddMetaDataInfo("indikator", "Název indikátoru", false, null);
            rwDataGrid.AddMetaDataInfo("typIndikatoru", "Typ indikátoru", true, null, w, h);
            rwDataGrid.AddMetaDataInfo("jednotka", "Měrná jednotka", false, null, w, h);
            rwDataGrid.AddMetaDataInfo("zdroj", "Zdroj", true, null, w, h);
            rwDataGrid.AddMetaDataInfo("vychoziHodnota", "Výchozí hodnota", false, null, w, h);
            rwDataGrid.AddMetaDataInfo("cilovaHodnota", "Cílová hodnota", false, null, w, h);
            // The heading contains a line-break pair, so it shows on two lines.
            rwDataGrid.AddMetaDataInfo("datumCile", "Datum cílové\n\rhodnoty", false, null, w, h);
        }

        /// <summary>
        /// Shows a modal error box with only an OK button, whatever the sender or event data.
        /// </summary>
        private void PanelIndikatoryWPF_GotFocus(object sender, System.EventArgs e)
        {
            CYVETOAplication.MessageBox.Show("Akce je ve stavu Ex8, nelze již editovat", "Chyba při ukládání", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
        }


    }
}
