namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Zmena hodnoty ve sloupci editovatelneho gridu (ColumnValueChanged).
    /// </summary>
    public delegate void ColumnChangedEventHandler(object sender, AvCellValueChangedEventArgs2 e);
}
