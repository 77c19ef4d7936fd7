// Stand-in for the enumerations of C1.WPF.FlexGrid (ComponentOne FlexGrid for WPF) that part 008 uses.
namespace C1.WPF.FlexGrid
{
    public enum SelectionMode
    {
        Cell,
        CellRange,
        RowRange
    }

    public enum HeadersVisibility
    {
        All,
        Column
    }

    public enum GroupRowPosition
    {
        AboveData
    }

    public enum KeyAction
    {
        MoveDown,
        None
    }

    public enum Aggregate
    {
        None,
        Sum,
        Count,
        Average,
        Maximum,
        Minimum
    }
}
