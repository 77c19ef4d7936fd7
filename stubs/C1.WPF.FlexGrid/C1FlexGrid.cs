// Stand-in for C1.WPF.FlexGrid.C1FlexGrid (ComponentOne FlexGrid for WPF): the grid with the members part 008 calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;

namespace C1.WPF.FlexGrid
{
    /// <summary>
    /// Keeps rows, columns, selection and the grid settings; rows come from ItemsSource, one bound row per item,
    /// and columns from its properties when AutoGenerateColumns is on.
    /// </summary>
    public class C1FlexGrid : Control
    {
        private IEnumerable itemsSource;
        private CellRange selection = new CellRange(-1, -1);

        public C1FlexGrid()
        {
            Cells = new GridPanel(this, null);
            ColumnHeaders = new GridPanel(this, Cells.Columns);
            ColumnFooters = new GridPanel(this, Cells.Columns);
            Columns = Cells.Columns;
            Rows = Cells.Rows;
            AutoGenerateColumns = true;
            AllowSorting = true;
            CellFactory = new CellFactory();
        }

        public ColumnCollection Columns { get; private set; }
        public RowCollection Rows { get; private set; }
        public GridPanel Cells { get; private set; }
        public GridPanel ColumnHeaders { get; private set; }
        public GridPanel ColumnFooters { get; private set; }
        public bool AutoGenerateColumns { get; set; }
        public bool AllowSorting { get; set; }
        public bool IsReadOnly { get; set; }
        public SelectionMode SelectionMode { get; set; }
        public HeadersVisibility HeadersVisibility { get; set; }
        public GroupRowPosition GroupRowPosition { get; set; }
        public KeyAction KeyActionEnter { get; set; }
        public CellFactory CellFactory { get; set; }
        public IValueConverter GroupHeaderConverter { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }
        public bool ShowSort { get; set; }
        public bool AreRowGroupHeadersFrozen { get; set; }
        public bool KeepCurrentVisible { get; set; }
        public FontWeight HeaderFontWeight { get; set; }
        public Brush AlternatingRowBackground { get; set; }

        public event EventHandler<CellRangeEventArgs> SelectionChanged;
        public event EventHandler<CellEditEventArgs> CellEditEnded;
        public event MouseButtonEventHandler Click;
        public event MouseButtonEventHandler DoubleClick;
        /// <summary>Raised when the rows have been made from ItemsSource.</summary>
        public event EventHandler LoadedRows;

        /// <summary>
        /// The column layout as XML: one Column element per column, in display order, with its name, width and visibility.
        /// </summary>
        public string ColumnLayout
        {
            get
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("ColumnLayout");
                doc.AppendChild(root);
                foreach (Column c in Columns)
                {
                    XmlElement e = doc.CreateElement("Column");
                    e.SetAttribute("Name", c.ColumnName);
                    e.SetAttribute("Width", new GridLengthConverter().ConvertToInvariantString(c.Width));
                    e.SetAttribute("Visible", c.Visible ? "1" : "0");
                    root.AppendChild(e);
                }
                return doc.OuterXml;
            }
        }

        /// <summary>Applies a layout written by ColumnLayout to the columns of the same names; other columns follow in their order.</summary>
        public void LoadColumnLayout(XmlReader reader)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            int position = 0;
            foreach (XmlElement e in doc.GetElementsByTagName("Column"))
            {
                Column c = Columns[e.GetAttribute("Name")];
                if (c == null)
                    continue;
                c.Width = (GridLength)new GridLengthConverter().ConvertFromInvariantString(e.GetAttribute("Width"));
                c.Visible = e.GetAttribute("Visible") != "0";
                Columns.Move(c.Index, position++);
            }
        }

        /// <summary>Redraws the cells of the range.</summary>
        public void Invalidate(CellRange range)
        {
            InvalidateVisual();
        }

        /// <summary>Sizes the column to its content.</summary>
        public void AutoSizeColumn(int column)
        {
            // This stub only sets the width to Auto; the real grid measures the cell contents and
            // gives the column a matching width.
            Columns[column].Width = GridLength.Auto;
        }

        public void AutoSizeColumns(int firstColumn, int lastColumn)
        {
            for (int i = firstColumn; i <= lastColumn; i++)
                AutoSizeColumn(i);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Click != null)
                Click(this, e);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClick != null)
                DoubleClick(this, e);
        }

        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                Rows.Clear();
                if (value == null)
                    return;
                if (AutoGenerateColumns)
                {
                    Columns.Clear();
                    ITypedList typed = value as ITypedList;
                    // Columns are generated only when the source implements ITypedList; the real
                    // grid also generates them from the public properties of the item type of an
                    // ordinary list.
                    if (typed != null)
                        foreach (PropertyDescriptor pd in typed.GetItemProperties(null))
                            Columns.Add(new Column { ColumnName = pd.Name, Header = pd.Name, DataType = pd.PropertyType });
                }
                foreach (object item in value)
                    Rows.Add(new BoundRow(item));
                selection = new CellRange(-1, -1);
                if (LoadedRows != null)
                    LoadedRows(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { return selection.Row; }
            set { Select(value, selection.Column < 0 ? 0 : selection.Column); }
        }

        public object SelectedItem
        {
            get { return selection.Row >= 0 && selection.Row < Rows.Count ? Rows[selection.Row].DataItem : null; }
            set
            {
                for (int i = 0; i < Rows.Count; i++)
                    if (value != null && Equals(Rows[i].DataItem, value))
                    {
                        Select(i, selection.Column < 0 ? 0 : selection.Column);
                        return;
                    }
                Select(-1, -1);
            }
        }

        /// <summary>The data items of the selected rows.</summary>
        public IList SelectedItems
        {
            get
            {
                List<object> items = new List<object>();
                foreach (Row row in Rows)
                    if (row.Selected && row.DataItem != null)
                        items.Add(row.DataItem);
                return items;
            }
        }

        public void Select(int row, int column)
        {
            Select(row, column, false);
        }

        /// <summary>Makes the cell current and its row the one selected row; -1 selects nothing.</summary>
        public void Select(int row, int column, bool scrollIntoView)
        {
            // The scrollIntoView argument is ignored in this stub; the real grid scrolls to the
            // cell when it is true.
            selection = new CellRange(row, column);
            for (int i = 0; i < Rows.Count; i++)
                Rows[i].Selected = i == row;
            if (SelectionChanged != null)
                SelectionChanged(this, new CellRangeEventArgs(Cells, selection));
        }

        /// <summary>
        /// The body is empty in this stub, so nothing scrolls; the real grid scrolls until the
        /// given cell is visible.
        /// </summary>
        public void ScrollIntoView(int row, int column)
        {
        }

        public HitTestInfo HitTest(Point point)
        {
            return new HitTestInfo(this, point);
        }

        public HitTestInfo HitTest(MouseEventArgs e)
        {
            return HitTest(e.GetPosition(this));
        }
    }
}
