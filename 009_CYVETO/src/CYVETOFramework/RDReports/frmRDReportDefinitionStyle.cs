/*
 * Provides the detail form for a report definition style, which has a single editable field, the
 * description. The constructor lays out a label and text box in one grid row and loads lookups.
 * DataDoFormu and DataZFormu copy Popis between the business object and the text box in opposite
 * directions. initRights binds the text box to its rights key.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Formular stylu definice sestavy (agenda AgendaRDReportDefinitionStyle): popis stylu.
    /// </summary>
    public class frmRDReportDefinitionStyle : CYVETOFormUlozAPridej<cRDReportDefinitionStyle>, IDetailForm
    {
        private readonly CYVETOLabel lblPopis = new CYVETOLabel() { Content = "Popis:" };
        private readonly CYVETOTextBox txtPopis = new CYVETOTextBox();

        public frmRDReportDefinitionStyle(PraAgenda agenda)
            : base(agenda)
        {
            CYVETOGrid mainGrid = new CYVETOGrid();
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            // The text box column takes all remaining width but never shrinks below 300, while the
            // label column sizes to its content.
            mainGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star), MinWidth = 300 });
            mainGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            // Only the column is set; both controls stay in the single row 0, and the label keeps
            // column 0.
            Grid.SetColumn(txtPopis, 1);
            mainGrid.Children.Add(lblPopis);
            mainGrid.Children.Add(txtPopis);
            Content = mainGrid;
            this.ReadLookups();
        }

        protected override void DataDoFormu()
        {
            this.txtPopis.Text = this.BusObject.Popis.ToString();
        }

        protected override void DataZFormu()
        {
            this.BusObject.Popis = this.txtPopis.Text;
        }

        protected override void initRights()
        {
            // This key string must match the rights definition for the description field, or that
            // right will not apply to the text box.
            txtPopis.GuidProPravo = "cRDReportDefinitionStyle_popis";
        }
    }
}
