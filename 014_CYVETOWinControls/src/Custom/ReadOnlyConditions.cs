namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Pravidlo gridu: kdyz hodnota sloupce ColumnName splni Podminka (s Hodnota1, Hodnota2), je sloupec
    /// ReadOnlyColumnName v tomto radku jen pro cteni.
    /// </summary>
    public class ReadOnlyConditions
    {
        public ReadOnlyConditions(ColumnsConditionsEnum podminka, object hodnota1, object hodnota2, string columnName, string readOnlyColumnName)
        {
            Podminka = podminka;
            Hodnota1 = hodnota1;
            Hodnota2 = hodnota2;
            ColumnName = columnName;
            ReadOnlyColumnName = readOnlyColumnName;
        }

        public ColumnsConditionsEnum Podminka { get; private set; }

        public object Hodnota1 { get; private set; }

        public object Hodnota2 { get; private set; }

        public string ColumnName { get; private set; }

        public string ReadOnlyColumnName { get; private set; }
    }
}
