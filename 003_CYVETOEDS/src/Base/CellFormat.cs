/*
 * Draws DataGrid cells as formatted text that cannot be edited. GetDataAsString turns each value
 * into a string: empty for null, decimal zero and DBBool.Null, "Ano"/"Ne" for booleans, and
 * otherwise formatting through a private copy of the current culture. The typed constructor sets
 * the alignment by column data type, and every paint raises SetCellFormat so handlers can swap the
 * brushes and font for a given row and column before drawing. Edit, Commit and Abort do nothing,
 * so the column never writes back to the data source.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Drawing;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
	public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);

	public class CellFormat : DataGridColumnStyle
	{
		/// <summary>
		/// Null after the parameterless constructor; GetDataAsString then falls back to each
		/// value's runtime type.
		/// </summary>
		private Type dataType;
		private System.Drawing.StringFormat sf;
		private CultureInfo formatProvider;
        /// <summary>
        /// A single zero group size, shared by every instance, so numbers are formatted without
        /// digit grouping.
        /// </summary>
        private static int[] numberGroupSizes = new int[1];
		private const string BoolYes="Ano";
		private const string BoolNo="Ne";
		private const string BoolNull="";
		private bool boolAsCheckBox;
		private int checkBoxWidth,checkBoxHeight;
		/// <summary>
		/// Lower bound for the row height used by GetMinimumHeight and GetPreferredHeight; 20 by
		/// default.
		/// </summary>
		private int minimumHeight;
		/// <summary>
		/// Backing delegate for SetCellFormat, changed only through the retrying accessors at the
		/// end of the class.
		/// </summary>
		private FormatCellEventHandler onFormatCell;
        /// <summary>
        /// Column index copied into the event arguments so handlers can tell which column is
        /// painting.
        /// </summary>
        private int _col;

		/// <summary>
		/// konstruktor
		/// </summary>
		public CellFormat() 
		{
			// Default layout is left aligned, vertically centred and on one line, with overlong
			// text cut by an ellipsis; the typed constructor changes only the horizontal
			// alignment.
			sf=new System.Drawing.StringFormat();
			sf.Alignment=System.Drawing.StringAlignment.Near;
			sf.LineAlignment=System.Drawing.StringAlignment.Center;
			
			//set the trimming style to Ellipsis character
			sf.Trimming=System.Drawing.StringTrimming.EllipsisCharacter;
			sf.FormatFlags= System.Drawing.StringFormatFlags.FitBlackBox | System.Drawing.StringFormatFlags.NoWrap;
			// A CultureInfo built from the thread culture's LCID is writable, so the number and
			// date changes below stay local to this column and leave the thread's culture alone.
			formatProvider=new CultureInfo(Thread.CurrentThread.CurrentCulture.LCID);
			//set some properies in cultureInfo
			NumberFormatInfo numberFormat=formatProvider.NumberFormat;
			numberFormat.NumberDecimalDigits=3;
			numberFormat.NumberGroupSizes=numberGroupSizes;
			formatProvider.DateTimeFormat.LongDatePattern="dd.MM.yyyy";
			// With no format string a DateTime prints its general pattern, short date followed by
			// long time, so clearing LongTimePattern keeps the time out.
			formatProvider.DateTimeFormat.LongTimePattern="";
			boolAsCheckBox=false;
			checkBoxWidth=14;
			checkBoxHeight=14;
			minimumHeight=20;
		}
		
		/// <summary>
		/// konstruktor
		/// </summary>
		/// <param name="col">poradi sloupce, budouci svaz z tabulkou DataGridTableStyle</param>
		/// <param name="dataType">typ dat, ze kterych se bude v nasledovnych metodach zjistovat, jak se maji vykreslit vsechny radky ve sloupci</param>
		public CellFormat(int col,Type dataType)
            : this()
		{
			this.dataType=dataType;
            _col = col;

			// Matches on the full type name; any type not listed keeps the left alignment set by
			// the parameterless constructor, which runs first through this().
			switch(dataType.ToString()) {
                case "System.DateTime":
					sf.Alignment=System.Drawing.StringAlignment.Center;
					break;
                case "System.Decimal":
					sf.Alignment=System.Drawing.StringAlignment.Far;
					break;
                case "System.String":
					sf.Alignment=System.Drawing.StringAlignment.Near;
					break;
                case "System.Int32":
					sf.Alignment=System.Drawing.StringAlignment.Far;
					break;
                case "System.Boolean":
					sf.Alignment=System.Drawing.StringAlignment.Center;
					break;
			}//~switch(...)
		}
		
		//#################################################################
		public System.Globalization.CultureInfo FormatProvider 
		{
			set 
			{this.formatProvider=value;}
			
			get 
			{return(this.formatProvider);}
		}//~FormatProvider
		//#################################################################
		public bool BoolAsCheckBox 
		{
			set 
			{this.boolAsCheckBox=value;}
			
			get 
			{return(this.boolAsCheckBox);}
		}//~BoolAsCheckBox
		//#################################################################
		public int CheckBoxHeight 
		{
			set 
			{this.checkBoxHeight=value;}
			get 
			{return(this.checkBoxHeight);}
		}//~CheckBoxHeight
		//#################################################################
		public int CheckBoxWidth 
		{
			set 
			{this.checkBoxWidth=value;}
			
			get 
			{return(this.checkBoxWidth);}
		}//~CheckBoxWidth
		//#################################################################
		public int MinimumHeight 
		{
			set 
			{this.minimumHeight=value;}
			
			get 
			{return(this.minimumHeight);}
		}//~MinimunHeight
		//#################################################################
		/// <summary>
		/// prevede data na string
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public string GetDataAsString(object o) 
		{
			// Null shows as an empty cell.
			if(o==null) 
			{
				return("");
			}
			Type t=o.GetType();
			// The declared column type takes precedence over the value's type. The bool cases
			// always return directly, while the Decimal case returns early only for zero.
			switch((dataType ?? t).ToString()) {
				//
				//decimal ma zakazane nulove hodnoty
				//
                case "System.Decimal":
                    // tuto hodnotu zde nezobrazuji
                    if (new decimal(0).Equals(o)) 
                    {
                        // Only a decimal equal to zero is hidden, so 0m shows blank while 0.5m
                        // falls through to the culture formatting below.
                        return "";
                    }
                    break;
                case "System.Boolean":
                case "CYVETO.CYVETOFramework.DBBool":
                    if (DBBool.Null.Equals(o))
                    {
                        return "";
                    }
                    else
                    {
                        // Both outcomes return here, so booleans never reach the IFormattable
                        // branch; for example, true gives "Ano".
                        return Convert.ToBoolean(o) ? BoolYes : BoolNo;
                    }
			}//~switch(...)

			// Numbers and dates are formatted with the column's private culture; other objects use
			// their own ToString.
			if(o is IFormattable) 
			{
				return(((IFormattable)o).ToString(null,this.formatProvider));
			}//~if(...)
			else 
			{
				return(o.ToString());
			}
		}//~GetDataAsString
		//#################################################################
		protected override void Abort(int rowNum) 
		{
		}//~Abort
		//#################################################################
		protected override bool Commit(CurrencyManager dataSource, int rowNum) 
		{
			// Reports success without writing anything, because no editor is ever shown.
			return true;
		}//~Commit
		//#################################################################
		protected override void Edit(CurrencyManager source, int rowNum ,Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) 
		{
		}//~Edit
		//#################################################################
		protected override int GetMinimumHeight() 
		{
			return(this.minimumHeight);
		}//~GetMinimumHeight
		//#################################################################
		protected override int GetPreferredHeight(Graphics g, object value) 
		{
			// Never lower than minimumHeight: with a 13-pixel font and the default 20, rows are 20
			// pixels high.
			return Math.Max(FontHeight,this.minimumHeight);
		}//~GetPreferredHeight
		//#################################################################
		protected override Size GetPreferredSize(Graphics g, object value) 
		{
			// Measures the displayed text with the grid font and this column's StringFormat,
			// unbounded because of SizeF.Empty, and rounds up to whole pixels.
			return(Size.Ceiling(g.MeasureString(GetDataAsString(value),DataGridTableStyle.DataGrid.Font,System.Drawing.SizeF.Empty,sf)));
		}//~GetPreferredSize
		//#################################################################
		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source,int rowNum) 
		{
			Paint(g,bounds,source,rowNum,false);
		}//~Paint
		//#################################################################
		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source,int rowNum, bool alignToRight) 
		{
			// Both short overloads end here and supply default back and fore brushes; the final
			// draw takes its alignment from sf, not from alignToRight.
			Paint(g,bounds,source,rowNum,Brushes.Red,Brushes.Blue,alignToRight);
		}//~Paint
		//#################################################################
		protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source,int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight) 
		{
            // Fresh arguments are created on each paint, seeded with the grid font and the given
            // brushes, so a handler's change affects only this cell.
            DataGridFormatCellEventArgs dgfceArgs = new DataGridFormatCellEventArgs(rowNum, _col, this.DataGridTableStyle.DataGrid.Font, backBrush, foreBrush);

            // With no subscribers, the passed brushes and the grid font are used unchanged.
            if (onFormatCell != null)
            {
                onFormatCell(this, dgfceArgs);
            }
        
			// Fill and text use the brushes and font read back from the arguments after the
			// handlers ran, so their choices take effect.
			g.FillRectangle(dgfceArgs.BackBrush,bounds);

            // Reads the bound value for the row, converts it with GetDataAsString and draws it
            // inside the cell bounds with the column's StringFormat.
            g.DrawString(GetDataAsString(GetColumnValueAtRow(source,rowNum)), dgfceArgs.TextFont, dgfceArgs.ForeBrush, bounds, sf);
		}//~Paint
		//#################################################################
		/// <summary>
		/// udalost zajistujici rizeni formatovani bunek DataGridu
		/// </summary>
		public event FormatCellEventHandler SetCellFormat
        {
            // Lock-free subscribe: combines the handler with a snapshot and retries whenever
            // another thread changed onFormatCell between the read and the CompareExchange.
            add
            {
                FormatCellEventHandler formatCellHandler1;
                FormatCellEventHandler target = onFormatCell;
                do
                {
                    formatCellHandler1 = target;
                    FormatCellEventHandler formatCellHandler2 = (FormatCellEventHandler)System.Delegate.Combine(formatCellHandler1, value);
                    target = System.Threading.Interlocked.CompareExchange<FormatCellEventHandler>(ref onFormatCell, formatCellHandler2, formatCellHandler1);
                }
                while (target != formatCellHandler1);
            }
            // Same retry loop as add, but removing the handler.
            remove
            {
                FormatCellEventHandler formatCellHandler1;
                FormatCellEventHandler target = onFormatCell;
                do
                {
                    formatCellHandler1 = target;
                    FormatCellEventHandler formatCellHandler2 = (FormatCellEventHandler)System.Delegate.Remove(formatCellHandler1, value);
                    target = System.Threading.Interlocked.CompareExchange<FormatCellEventHandler>(ref onFormatCell, formatCellHandler2, formatCellHandler1);
                }
                while (target != formatCellHandler1);
            }
		}
	}
}
