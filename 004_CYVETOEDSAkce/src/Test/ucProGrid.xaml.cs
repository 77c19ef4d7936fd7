/*
 * A user control hosts a grid derived from GridPredek inside pnlProGrid; GridNaF exposes that
 * grid, and the button click calls Neco on it.
 */
namespace CYVETO.EDS.Akce.Test
{
    using System;
    using CYVETO.EDS.Akce;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Custom;

    public partial class GridPredek : CYVETO.XAMLControls.Custom.SSWRWGrid2
    {
    }
    public class GridAkce : GridPredek
    {

    }

    /// <summary>
    /// Interaction logic for ucProGrid.xaml
    /// </summary>
    public partial class ucProGrid : System.Windows.Controls.UserControl
    {
        public ucProGrid()
        {
            InitializeComponent();
        }

    void ac()
        {
            var _test = new ucProGrid { GridNaF = new GridAkce() };
            _test.GridNaF.Neco();
        }

        /// <summary>
        /// Setting appends to the panel's children, while getting casts whichever child sits at
        /// index 0, so an empty panel throws on read.
        /// </summary>
        public GridPredek GridNaF
        {
            get { return (GridPredek)pnlProGrid.Children[0]; }
            set { pnlProGrid.Children.Add(value); }
        }

        private void btnPridat_Click(object sender, EventArgs e)
        {
            this.GridNaF.Neco();
        }
    }
}
