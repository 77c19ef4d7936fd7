using System;
using System.Data;
using CYVETO.Sys.XamlPrizpusobeni;
using System.ComponentModel;

namespace CYVETO.SpolCiselniky.EF
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikEFSmlouvaCisloSmlouvy")]
    public partial class CiselnikEFSmlouvaCisloSmlouvy : CiselnikEFSmlouvaCisloSmlouvyGen
    {
        string dodavatel = "";
        string kodProjektu = "";

        [DefaultValue("")]
        public string FiltrDodavatel
        {
            set
            {
                if (value != dodavatel)
                {
                    dodavatel = value;
                    base.Key = "";
                    // A null filter value is stored but the view is not refiltered until the next
                    // change.
                    if (dodavatel != null && this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        [DefaultValue("")]
        public string FiltrKodProjektu
        {
            set
            {
                if (value != kodProjektu)
                {
                    kodProjektu = value;
                    // Clears the selection so it cannot point to a row outside the new filter.
                    base.Key = "";
                    if (kodProjektu != null && this.CurrentDataView != null)
                        this.CurrentDataView.RowFilter = this.VratRowFilter();
                }
            }
        }

        /// <summary>
        /// Builds the filter from the base filter plus the project code and supplier conditions,
        /// joined with "and". An empty or null value adds no condition.
        /// </summary>
        public override string VratRowFilter()
        {
            string rowFilter = base.VratRowFilter();

            if (!string.IsNullOrEmpty(kodProjektu))
            {
                if (rowFilter != null && rowFilter.Length > 0)
                    rowFilter += " and ";

                // Single quotes are doubled for the DataView expression, e.g. O'Neil becomes
                // 'O''Neil'.
                rowFilter += string.Format(" kodProjektu='{0}' ", kodProjektu.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(dodavatel))
            {
                if (rowFilter != null && rowFilter.Length > 0)
                    rowFilter += " and ";

                // Matches the supplier exactly, with quotes escaped the same way.
                rowFilter += string.Format(" dodavatel='{0}' ", dodavatel.Replace("'", "''"));
            }

            return rowFilter;
        }

        /// <summary>
        /// Metoda, jejímž prostřednictvím lze definovat podmínku, za jaké se budou nebo nebudou data z databáze při
        /// naplňování dat ciselníku načítat. Metoda je volána poté, kdy již byla data načtena, tzn. v parametru rowCount
        /// lze již testovat i počet načtených dat - rowCount = AdditionalParms.GetValue("SelectedDataCount");
        /// </summary>
        /// <param name="rowCount">Počet hodnot - řádků, které vrátila databáze.</param>
        /// <returns>True - požadavek na zobrazení ciselnikuvěteny do mříže ciselníku. False - poadavek na zrušení dat
        /// ciselníku a propadnutí do kouzelné formy.</returns>
        public override bool LzeNacistData(int rowCount)
        {
            // Always keeps the loaded data, whatever the row count, so an empty result still shows
            // the list.
            return true;
        }
    }
}
