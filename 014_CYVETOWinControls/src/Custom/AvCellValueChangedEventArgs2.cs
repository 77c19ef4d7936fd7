using System;
using System.Data;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Zmena hodnoty bunky editovatelneho gridu: radek tabulky, pole a nova hodnota, spolu s radkem
    /// ciselniku, ktery byl v bunce vybran (muze byt null).
    /// </summary>
    public class AvCellValueChangedEventArgs2 : EventArgs
    {
        public AvCellValueChangedEventArgs2(DataRow rowInTable, DataRow ciselnikRow, string fieldName, object value)
        {
            RowInTable = rowInTable;
            CiselnikRow = ciselnikRow;
            FieldName = fieldName;
            Value = value;
        }

        public DataRow RowInTable { get; private set; }

        public DataRow CiselnikRow { get; private set; }

        public string FieldName { get; private set; }

        public object Value { get; private set; }
    }
}
