/*
 * Maps sort direction values to the direction switcher's arrow states and back through two fixed
 * lookup tables, one for each direction of conversion. Both methods return null unless the value
 * and the requested target type are exactly the expected enums, so a binding to any other type
 * gets no value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.XAMLControls.Reports.Controls
{
    /// <summary>
    /// Converts between SortDirectionEnum and DirectionSwitcher.DirectionEnum.
    /// </summary>
    internal class DirectionToSortDirectionConverter : IValueConverter
    {
        /// <summary>
        /// Must stay the mirror of sortDirToDir; an enum value missing here makes ConvertBack throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<DirectionSwitcher.DirectionEnum, SortDirectionEnum> dirToSortDir = new Dictionary<DirectionSwitcher.DirectionEnum, SortDirectionEnum>() 
        { 
            {DirectionSwitcher.DirectionEnum.None, SortDirectionEnum.NONE}, 
            {DirectionSwitcher.DirectionEnum.Up, SortDirectionEnum.ASC}, 
            {DirectionSwitcher.DirectionEnum.Down, SortDirectionEnum.DESC} 
        };

        private Dictionary<SortDirectionEnum, DirectionSwitcher.DirectionEnum> sortDirToDir = new Dictionary<SortDirectionEnum, DirectionSwitcher.DirectionEnum>() 
        { 
            {SortDirectionEnum.NONE, DirectionSwitcher.DirectionEnum.None}, 
            {SortDirectionEnum.ASC, DirectionSwitcher.DirectionEnum.Up}, 
            {SortDirectionEnum.DESC, DirectionSwitcher.DirectionEnum.Down} 
        };



        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object targ = null;
            // Example: SortDirectionEnum.ASC with target DirectionEnum yields Up, but ASC with
            // target object yields null because the type must match exactly.
            if ((value is SortDirectionEnum) && (targetType == typeof(DirectionSwitcher.DirectionEnum)))
                targ = sortDirToDir[(SortDirectionEnum)value];
            return targ;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object targ = null;
            if ((value is DirectionSwitcher.DirectionEnum) && (targetType == typeof(SortDirectionEnum)))
                targ = dirToSortDir[(DirectionSwitcher.DirectionEnum)value];
            return targ;
        }
    }
}
