// Stand-in for the table types of Microsoft.Office.Interop.Word (Word automation): Tables, Table, Rows, Row, Columns, Cell.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The tables of a document, 1-based. The stand-in does not read Word files, so a document has the tables made here
    /// and asking for one that is not there fails as in Word.
    /// </summary>
    public class Tables : IEnumerable
    {
        private List<Table> items = new List<Table>();

        public Table this[int Index]
        {
            get
            {
                if (Index < 1 || Index > items.Count)
                    throw new COMException("Požadovaný člen kolekce neexistuje.", unchecked((int)0x800A1735));
                return items[Index - 1];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Table
    {
        private Rows rows = new Rows();
        private Columns columns = new Columns();

        public Rows Rows { get { return rows; } }
        public Columns Columns { get { return columns; } }

        /// <summary>Row and Column are 1-based.</summary>
        public Cell Cell(int Row, int Column)
        {
            if (Row < 1 || Row > rows.Count || Column < 1 || Column > columns.Count)
                throw new COMException("Požadovaný člen kolekce neexistuje.", unchecked((int)0x800A1735));
            return rows[Row - 1].Cells[Column - 1];
        }
    }

    public class Rows : IEnumerable
    {
        private List<Row> items = new List<Row>();

        internal int Count { get { return items.Count; } }

        internal Row this[int index] { get { return items[index]; } }

        /// <summary>Adds a row at the end, or before BeforeRow when it is given.</summary>
        public Row Add(ref object BeforeRow)
        {
            Row row = new Row();
            Row before = BeforeRow as Row;
            int at = before == null ? items.Count : items.IndexOf(before);
            items.Insert(at < 0 ? items.Count : at, row);
            return row;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Row
    {
        internal List<Cell> Cells = new List<Cell>();
    }

    public class Columns
    {
        internal int Count { get; set; }
    }

    public class Cell
    {
        private Range range = new Range();

        public Range Range { get { return range; } }
    }
}
