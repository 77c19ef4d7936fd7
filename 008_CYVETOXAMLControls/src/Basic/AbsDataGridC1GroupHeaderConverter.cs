using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using C1.WPF.FlexGrid;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Convertor pro DataGrid, pro záhlaví skupiny v režimu TreeView
    /// </summary>
    public class AbsDataGridC1GroupHeaderConverter : IValueConverter
    {
        /// <summary>
        /// Convertuje Value v podobě datového typu CollectionGroup do podoby reprezentující WPF element.
        /// </summary>
        /// <param name="value">Hodnota pro zkonvertování</param>
        /// <param name="targetType">Typ do kterého se má zkonvertovat</param>
        /// <param name="parameter">Další parametr</param>
        /// <param name="culture">Kultura ve které se provádí zkonvertovaní</param>
        /// <returns>Element reprezentující předané hodnoty</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Relies on the binding passing the GroupRow as ConverterParameter; any other
            // parameter throws NullReferenceException on the next line.
            GroupRow gr = parameter as GroupRow;
            CollectionViewGroup cvg = gr.Group;

            C1FlexGrid grid = gr.Grid;
            // The FlexGrid must sit inside an AbsDataGridC1Base in the visual tree, otherwise
            // c1grid is null.
            AbsDataGridC1Base c1grid = TreeHelper.TryFindParent<AbsDataGridC1Base>(grid);

            // The group level indexes the view's group descriptions, so levels and descriptions
            // must stay in the same order. Only PropertyGroupDescription is supported.
            PropertyGroupDescription pgd = c1grid.sourceView.GroupDescriptions[gr.Level] as PropertyGroupDescription;
            // The grouped property must have an entry in dataSetNazev_ceskyNazev, or the indexer
            // throws.
            string hodnotaSloupce = c1grid.dataSetNazev_ceskyNazev[pgd.PropertyName];
            // The group key goes through the same type converters as aggregate cells, so dates and
            // decimals look the same in headers and cells.
            return string.Format("{0} = '{1}', Počet záznamů : {2}", hodnotaSloupce, AbsDataGridC1GroupCell.GetConvertedValue(cvg.Name, c1grid, pgd.PropertyName), cvg.ItemCount);
        }

        /// <summary>
        /// Metoda pro zpětnou konverzi nemá smysl.
        /// </summary>
        /// <param name="value">Hodnota pro zkonvertování</param>
        /// <param name="targetType">Typ do kterého se má zkonvertovat</param>
        /// <param name="parameter">Další parametr</param>
        /// <param name="culture">Kultura ve které se provádí zkonvertovaní</param>
        /// <returns>Element reprezentující předané hodnoty</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
