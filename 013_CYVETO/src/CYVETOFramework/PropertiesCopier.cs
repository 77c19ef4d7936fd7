using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Kopirovani hodnot vlastnosti z jednoho objektu do druheho (napr. kopie sloupce sestavy).
    /// </summary>
    public static class PropertiesCopier
    {
        /// <summary>
        /// Zkopiruje vsechny ctene a zapisovatelne vlastnosti rozhrani (typu) T vcetne zdedenych rozhrani.
        /// </summary>
        public static T Copy<T>(T source, T target)
        {
            List<Type> typy = new List<Type>() { typeof(T) };
            typy.AddRange(typeof(T).GetInterfaces());
            foreach (PropertyInfo vlastnost in typy.SelectMany(t => t.GetProperties()).Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
                vlastnost.SetValue(target, vlastnost.GetValue(source, null), null);
            return target;
        }

        /// <summary>
        /// Zkopiruje vlastnosti zdroje do stejne pojmenovanych zapisovatelnych vlastnosti cile s kompatibilnim typem.
        /// </summary>
        public static void Copy(object source, object target)
        {
            foreach (PropertyInfo zdroj in source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                PropertyInfo cil = target.GetType().GetProperty(zdroj.Name);
                if (cil != null && cil.CanWrite && cil.GetIndexParameters().Length == 0 && cil.PropertyType.IsAssignableFrom(zdroj.PropertyType))
                    cil.SetValue(target, zdroj.GetValue(source, null), null);
            }
        }
    }
}
