namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Misto v gridu pod bodem (LocateObject): zda jde o radek dat a pole sloupce (null mimo sloupec).
    /// </summary>
    public class CYVETOGridHitInfo
    {
        public CYVETOGridHitInfo(bool inRow, string column_FieldName)
        {
            InRow = inRow;
            Column_FieldName = column_FieldName;
        }

        public bool InRow { get; private set; }

        public string Column_FieldName { get; private set; }
    }
}
