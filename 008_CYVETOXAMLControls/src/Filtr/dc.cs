using System.Collections.Generic;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Hodnota jednoho sloupce radku pro vyber ruznych hodnot (Distinct): dve instance jsou shodne,
    /// maji-li shodnou hodnotu sloupce.
    /// </summary>
    public class dc<T>
    {
        public dc(T columnValue)
        {
            ColumnValue = columnValue;
        }

        public T ColumnValue { get; private set; }

        public override bool Equals(object obj)
        {
            dc<T> jiny = obj as dc<T>;
            return jiny != null && EqualityComparer<T>.Default.Equals(ColumnValue, jiny.ColumnValue);
        }

        public override int GetHashCode()
        {
            return ColumnValue == null ? 0 : ColumnValue.GetHashCode();
        }
    }
}
