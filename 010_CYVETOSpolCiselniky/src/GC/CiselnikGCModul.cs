/*
 * Sets up a module picker keyed by id that shows kodModulu with popis as detail, and adds a method
 * that narrows the already loaded rows to the modules linked to a given project. The narrowing
 * works only through CurrentDataView.RowFilter, so it needs Init to have produced a view first,
 * and each call replaces the previous filter rather than adding to it.
 */
using System;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.SpolCiselniky.GC
{
    /// <summary>
    /// Gen číselníku Číselník existujících systémových modulů
    /// </summary>
    public class CiselnikGCModulGen : CYVETOCiselnik
    {
        /// <summary>
        /// T
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory.</param>
        /// <param name="_prednastavitOperator">filtr.</param>
        /// <param name="_hodnotaKPredvyplnen">Hodnota k předvyplnění</param>
        public CiselnikGCModulGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        public CiselnikGCModulGen()
        {
        }

        /// <summary>
        /// Voláno Frameworkem v okamžiku inicializace controlu. Uživatel tak může říct

        /// </summary>
        protected override void InitializeFromMDA()
        {
            // Ciselnik
            this.KeyField = "id";
            // Hodnotove pole
            this.DisplayWidth = 75;
            this.DisplayField = "kodModulu";
            // pridat sloupec
            this.AddPopupColumn("kodModulu", "Kód modulu", 80);
            // pridat hodnotu
            this.DetailField = "popis";
            // pridat sloupec
            this.AddPopupColumn("popis", "Popis modulu", 80);

            // inicializace
            this.Init("cModul");


        }

    }
    /// <summary>
    /// Číselník <see cref="CiselnikGCModul "/>
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikGCModul")]
    public class CiselnikGCModul : CiselnikGCModulGen 
    {
        public void OdfiltrujPodleProjektu(DBGuid cProjekt_id, bool zrusitFiltrovani = false)
        {
            // Without a loaded view there is nothing to filter, so the user is told and the call
            // ends.
            if (this.CurrentDataView == null)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Číselník ještě nebyl inicializován, není možné nastavit filtr", "Chyba při nastavení modulů dle projektu");
                return;
            }
            // Clearing is checked before the project id, so it works even when the id is null.
            if (zrusitFiltrovani)
            {
                this.CurrentDataView.RowFilter = string.Empty;
                return;
            }
            // A missing or null project gets the same fixed-id filter as a project with no linked
            // modules below.
            if ((cProjekt_id == null) || cProjekt_id.IsNull)
            {
                this.CurrentDataView.RowFilter = "id = Convert('00000000-0000-0000-0000-000000000000', 'System.Guid')";
                return;
            }
            // Reads this session's project-to-module link rows, filtered on cProjekt_id.
            System.Data.DataTable cProjektModul = JalleLia.ss_GC.cProjektModul.GetDataTable(Session.Current.ID, string.Format(" cProjekt_id = '{0}' ", cProjekt_id));
            if (cProjektModul != null && cProjektModul.Rows.Count > 0)
            {
                string filter = string.Empty;
                // Builds one OR chain of id matches, where Convert turns each text id into a Guid
                // so it compares with the Guid key column. For links to modules A and B the filter
                // becomes id = Convert('A', 'System.Guid') OR id = Convert('B', 'System.Guid').
                foreach (System.Data.DataRow row in cProjektModul.Rows)
                {
                    if (filter != string.Empty)
                    {
                        filter += " OR ";
                    }
                    filter += string.Format(" id = Convert('{0}', 'System.Guid') ", row["cModul_id"].ToString());
                }
                this.CurrentDataView.RowFilter = filter;
            }
            else
            {
                this.CurrentDataView.RowFilter = "id = Convert('00000000-0000-0000-0000-000000000000', 'System.Guid')";
            }
        }
    }
    }
