using C1.WPF.FlexGrid;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Utils;
using System;
using System.Linq;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Třída vizuálního elementu pro záhlaví skupiny v odstupu sloupečku, kam se píší agregační hodnoty
    /// </summary>
    public class AbsDataGridC1GroupCell : CYVETOGrid
    {
        private TextBlock tokenCell;
        private TextBlock valueCell;

        private object aggregationValue;
        private SummaryType aggregation;
        private string token;

        /// <summary>
        /// Defaultní inicializační konstruktor
        /// </summary>
        /// <param name="aggregationValue">Hodnota agregační funkce</param>
        /// <param name="aggregation">Typ agregační funkce</param>
        /// <param name="grid">Grid pro který se provádí výpočet</param>
        /// <param name="columnName">Název sloupce, nad kterým se provádí agregační funkce</param>
        public AbsDataGridC1GroupCell(object aggregationValue, SummaryType aggregation, AbsDataGridC1Base grid, string columnName)
        {
            this.aggregationValue = aggregationValue;
            this.aggregation = aggregation;

            // Column 0 sizes to the token; column 1 takes the remaining width for the value.
            this.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition() { Width = System.Windows.GridLength.Auto });
            this.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition() { Width = new System.Windows.GridLength(1,System.Windows.GridUnitType.Star) });

            tokenCell = new TextBlock();
            token = GetAggregationToken(this.aggregation);
            tokenCell.Text = token;
            tokenCell.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
            System.Windows.Controls.Grid.SetColumn(tokenCell, 0);
            this.Children.Add(tokenCell);

            valueCell = new TextBlock();
            valueCell.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
            System.Windows.Controls.Grid.SetColumn(valueCell, 1);
            this.Children.Add(valueCell);
            valueCell.Text = GetConvertedValue(this.aggregationValue, grid, columnName);
        }

        /// <summary>
        /// Metoda vrací zkonvertovanou hodnotu podle aktuálního converter-u pro konkrétní použitý typ
        /// </summary>
        /// <param name="aggregationValue">Hodnota k zkonvertovaní</param>
        /// <param name="grid">Grid, který se naformátovává</param>
        /// <param name="columnName">Název sloupce pod kterým se provádí agregační funkce</param>
        /// <returns>Zkonvertovanou hodnotu podle aktuálního converter-u pro konkrétní použitý typ</returns>
        public static string GetConvertedValue(object aggregationValue, AbsDataGridC1Base grid, string columnName)
        {
            CYVETOValueConverter svc = null;
            // A null aggregationValue throws here; the aggregations return DBNull.Value, not null,
            // for empty input.
            Type tp = aggregationValue.GetType();
            // Types with no case, such as int counts or DBNull, fall back to ToString().
            if (tp == typeof(string))
            {
                svc = CYVETOValueConverter.VratInstanci<CYVETOStringValueConverter>();
            }
            if (tp == typeof(decimal))
            {
                // A per-column decimal-place count takes precedence over the shared default
                // converter.
                if (grid.SloupceSeZmenenymPoctemDesetinnychMist != null && grid.SloupceSeZmenenymPoctemDesetinnychMist.ContainsKey(columnName))
                {
                    svc = CYVETOValueConverter.VratInstanci<CYVETODecimalValueConverter>(grid.SloupceSeZmenenymPoctemDesetinnychMist[columnName]);
                }
                else
                {
                    svc = CYVETOValueConverter.VratInstanci<CYVETODecimalValueConverter>();
                }
            }
            if (tp == typeof(DateTime))
            {
                // Only columns listed as long show the time; other dates show the short date only.
                if (grid.LongDateTimeColumns != null && grid.LongDateTimeColumns.Contains(columnName))
                {
                    svc = CYVETOValueConverter.VratInstanci<CYVETODateTimeValueConverter>();
                }
                else
                {
                    svc = CYVETOValueConverter.VratInstanci<CYVETODateValueConverter>();
                }
            }
            if (tp == typeof(bool))
            {
                svc = CYVETOValueConverter.VratInstanci<CYVETOBoolValueConverter>();
            }
            return svc != null ? svc.Convert(aggregationValue, null, null, null).ToString() : aggregationValue.ToString();
        }

        /// <summary>
        /// Vrací token pro agregační funkci
        /// </summary>
        /// <param name="aggregation">Agregační funkce</param>
        /// <returns>Token pro agregační funkci</returns>
        public static string GetAggregationToken(SummaryType aggregation)
        {
            // An empty token is returned for Sum_NoDecimals and unknown types, so the value is
            // shown without a symbol.
            string ret = String.Empty;

            switch (aggregation)
            {
                case SummaryType.Sum:
                    ret = "Ʃ ";
                    break;
                case SummaryType.Min:
                    ret = "▼ ";
                    break;
                case SummaryType.Max:
                    ret = "▲ ";
                    break;
                case SummaryType.Count:
                    ret = "≡ ";
                    break;
                case SummaryType.Avg:
                    ret = "Ø ";
                    break;
                case SummaryType.Sum_NoDecimals:
                    break;
                case SummaryType.SumAbs:
                    ret = "|Ʃ| ";
                    break;
                default:
                    break;
            }
            return ret;
        }
    }
}
