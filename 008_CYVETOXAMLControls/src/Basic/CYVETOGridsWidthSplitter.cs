/*
 * Places two pieces of content side by side in a two-column grid, with a draggable splitter
 * between them. sestavControl builds the grid, splitter and presenters in the constructor, and
 * ContentLeft and ContentRight only pass content through to the presenters.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.CYVETOFramework.Security;
using System.Windows.Media.Effects;


namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Splitter dělící dvě grids na polovinu, tak šířkově.
    /// První Grid je umístěn na řádku 0 a sloupci 0,  druhý na
    /// sloupci 2 (vpravo)
    /// 
    /// Režim sestaveni bude jen manualni
    /// </summary>
    public class CYVETOGridsWidthSplitter : CYVETOUserControl
    {
        private ContentPresenter contentLeft;
        private ContentPresenter contentRight;

        public CYVETOGridsWidthSplitter()
        {
            sestavControl();
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;
        }

        /// <summary>
        /// Levý obsah
        /// </summary>
        public object ContentLeft
        {
            get
            {
                return contentLeft.Content;
            }
            set
            {
                contentLeft.Content = value;
            }
        }

        /// <summary>
        /// Pravý obsah
        /// </summary>
        public object ContentRight
        {
            get
            {
                return contentRight.Content;
            }
            set
            {
                contentRight.Content = value;
            }
        }

        /// <summary>
        /// Sestavení Controlu založeného ne dvou sloupcových Gridech s výplní
        /// </summary>
        private void sestavControl()
        {
            // One row and two star-sized columns, so each side starts at half the width.
            CYVETOGrid dataGrid = new CYVETOGrid();
            dataGrid.RowDefinitions.Add(new RowDefinition());
            dataGrid.ColumnDefinitions.Add(new ColumnDefinition());
            dataGrid.ColumnDefinitions.Add(new ColumnDefinition());

            CYVETOGridSplitter splitter = new CYVETOGridSplitter();
            splitter.Width = 10;
            // The splitter sits in column 0 against its right edge, so dragging it resizes the
            // boundary between the two columns.
            splitter.HorizontalAlignment = HorizontalAlignment.Right;
            splitter.VerticalAlignment = VerticalAlignment.Stretch;
            // While dragging, only a preview line moves; the columns resize when the mouse is
            // released.
            splitter.ShowsPreview = true;

            // The right margin matches the splitter width, so the left content stops before the
            // splitter instead of lying under it.
            Thickness margin = new Thickness(0, 0, splitter.Width, 0);

            contentLeft = new ContentPresenter();
            contentLeft.Margin = margin;
            dataGrid.Children.Add(contentLeft);

            contentRight = new ContentPresenter();
            // Column 2 is past the two defined columns, so the grid places this presenter in the
            // last column, column 1.
            contentRight.SetValue(Grid.ColumnProperty, 2);
            dataGrid.Children.Add(contentRight);


            // Added last, so the splitter is drawn above the left content in the same cell.
            dataGrid.Children.Add(splitter);
            this.Content = dataGrid;
        }
    }

}
