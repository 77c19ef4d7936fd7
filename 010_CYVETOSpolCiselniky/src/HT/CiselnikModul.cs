/*
 * Defines a module picker over cModul and a range-filter wrapper around it. OdfiltrujPodleProjektu
 * narrows the already loaded view to the modules assigned to one project. It reads that project's
 * cProjektModul rows from the data store and turns their cModul_id values into an OR-joined
 * RowFilter. CiselnikModulWhere forwards the same call to both of its inner controls so they
 * filter alike.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky.HT;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Filtr;


namespace CYVETO.SpolCiselniky.HT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikModul")]
    public class CiselnikModul : CYVETO.XAMLControls.Custom.CYVETOCiselnik
    {
        private System.ComponentModel.Container components = null;

        public CiselnikModul()
        {
            try
            {
                // KEY FIELD
                this.KeyField = "id";

                this.DisplayField = "kodModulu";
                this.DetailField = "popis";

                AddPopupColumn("kodModulu", "Kód modulu", 4);
                AddPopupColumn("popis", "Popis", 150);

                Init("cModul");
            }

            catch (Exception e2)
            {
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e2.Message,
                    "Error",
                    CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                    CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Metoda overloadujici klasicke nastaveni filtru pres rowFilter pro prirazeni filtru podle nastaveni modulu v projektu
        /// </summary>
        /// <param name="cProjekt_id"></param>
        /// <param name="zrusitFiltrovani">Pokud se vyplni, pak nebudou uvazovany hodnoty, ktere na projektu jsou nastaveny ale bude se pouzivat vychozi filtr</param>
        public void OdfiltrujPodleProjektu(DBGuid cProjekt_id, bool zrusitFiltrovani = false)
        {
            // Works only on loaded data. Before the view exists, it just shows a message and
            // changes nothing.
            if (this.CurrentDataView != null)
            {
                // Checked before the project id, so clearing works even with a null id and leaves
                // every module visible.
                if (zrusitFiltrovani)
                {
                    this.CurrentDataView.RowFilter = string.Empty;
                    return;
                }
                // A missing project gets the same fixed-id filter as a project without modules,
                // not the full list.
                if (cProjekt_id == null || cProjekt_id.IsNull)
                {
                    //nastavim default hodnotu
                    this.CurrentDataView.RowFilter = "id = Convert('00000000-0000-0000-0000-000000000000', 'System.Guid')";
                    return;
                }

                // Vyberu si pouze ty ProjektModuly, ktere jsou nastaveny na danem projektu
                DataTable projekty = CYVETODataCommunication.GetDataTableFromDataStore("cProjektModul", Session.Current.ID, string.Format(" cProjekt_id = '{0}' ", cProjekt_id), new CYVETODataCommunication.CYVETODataProviderParameters());

                if (projekty != null && projekty.Rows.Count > 0)
                {
                    string filter = string.Empty;

                    // Example: rows with cModul_id g1 and g2 give " id = Convert('g1',
                    // 'System.Guid')  OR  id = Convert('g2', 'System.Guid') ".
                    foreach (DataRow dr in projekty.Rows)
                    {
                        if (filter != string.Empty)
                            filter += " OR ";

                        // Convert to System.Guid makes the DataView compare the text as a Guid
                        // against the id column.
                        filter += string.Format(" id = Convert('{0}', 'System.Guid') ", dr["cModul_id"].ToString());
                    }

                    this.CurrentDataView.RowFilter = filter;
                }
                else
                {
                    // Pokud pro dany projekt nejsou prirazeny zadne moduly, nezobrazi se zadny modul
                    this.CurrentDataView.RowFilter = "id = Convert('00000000-0000-0000-0000-000000000000', 'System.Guid')";
                }
            }
            else
                CYVETOAplication.MessageBox.Show("Číselník ještě nebyl inicializován, není možné nastavit filtr", "Chyba při nastavení modulů dle projektu");
        }
    }

    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikModulWhere")]
    public class CiselnikModulWhere : CYVETOCiselnikWhere
    {
        public CiselnikModulWhere()
            : base(new CiselnikModul())
        {
        }

        /// <summary>
        /// Overload overovavajici metody pro CiselnikModul
        /// </summary>
        /// <param name="cProjekt_id"></param>
        /// <param name="zrusitFiltrovani"></param>
        public void OdfiltrujPodleProjektu(DBGuid cProjekt_id, bool zrusitFiltrovani = false)
        {
            // Either inner control may be null and is then skipped. A non-null one that is not a
            // CiselnikModul makes the cast throw.
            if (ctrlOd != null)
                ((CiselnikModul)ctrlOd).OdfiltrujPodleProjektu(cProjekt_id, zrusitFiltrovani);
            if (ctrlDo != null)
                ((CiselnikModul)ctrlDo).OdfiltrujPodleProjektu(cProjekt_id, zrusitFiltrovani);
        }
    }
}
