// Stand-in for DevExpress.Xpf.Grid.GridControlStringId (DevExpress WPF): the ids of the grid texts the project's GridLocalizerCZ translates.
namespace DevExpress.Xpf.Grid
{
    public enum GridControlStringId
    {
        AscSortMenuItem,
        DescSortMenuItem,
        ClearSortMenuItem,
        ColumnCustomizationFormMessage,
        MenuColumnBestFit,
        MenuColumnBestFitAllColumns,
        CloseHistoryWindowLabel,
        FilterEditorDialogCaption
    }
}
