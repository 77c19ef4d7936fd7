/*
 * Reverses a sequence of report columns for a binding, the same way in both directions, returning
 * a new array, e.g. A,B,C becomes C,B,A.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Windows.Data;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public class ReverseItemsSourceConvertor:IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return reverse(value,targetType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return reverse(value,targetType);
        }


        IEnumerable reverse(object value,Type targetType)
        {
            object retValue = value;
            // Reversal happens only when the value is enumerable and the target type is exactly
            // IEnumerable; every element must then be an IColumn. Otherwise the value comes back
            // unchanged, or null if it is not enumerable.
            if (value is IEnumerable && targetType == typeof(IEnumerable))
                retValue = ((value as IEnumerable).AsQueryable().Cast<CYVETOFramework.Interfaces.Reports.IColumn>().Reverse().ToArray());

            return retValue as IEnumerable;
        } 

       

        #endregion
    }
}
