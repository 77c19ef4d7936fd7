/*
 * Shows what a data source being edited in the designer produces. It offers two tabs: one lists
 * its columns in order, and the other shows up to a chosen number of rows. The toolbar, grids and
 * tabs are built in code in the constructor. A single refresh routine runs on Loaded and on the
 * button. It reads the source from DiagramEditor, so that property must be set before the control
 * loads. Data rows are fetched only for a source that has already been saved; a new one gets an
 * explanatory message instead.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.XAMLControls.Basic;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Test vystupu datoveho zdroje z designeru: sloupce, ktere zdroj vraci (v poradi, s nadpisy), a
    /// u ulozeneho zdroje jeho prvni radky dat.
    /// </summary>
    public class DZTestWindow : UserControl
    {
        private readonly DataGrid dataGridSloupce = new DataGrid() { IsReadOnly = true, AutoGenerateColumns = true };
        private readonly DataGrid dataGridData = new DataGrid() { IsReadOnly = true, AutoGenerateColumns = true };
        /// <summary>
        /// Holds the row limit as free text; refresh parses it and ignores anything that is not a
        /// positive integer.
        /// </summary>
        private readonly TextBox txtPocetRadku = new TextBox() { Text = "100", Width = 60, Margin = new Thickness(4, 0, 4, 0) };
        private readonly TextBlock txtInfo = new TextBlock() { Margin = new Thickness(4), VerticalAlignment = VerticalAlignment.Center };

        public DZTestWindow()
        {
            Button btnObnovit = new Button() { Content = "Obnovit", Padding = new Thickness(8, 2, 8, 2) };
            btnObnovit.Click += btnObnovit_Click;
            StackPanel toolbar = new StackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(4) };
            toolbar.Children.Add(new TextBlock() { Text = "Počet řádků:", VerticalAlignment = VerticalAlignment.Center });
            toolbar.Children.Add(txtPocetRadku);
            toolbar.Children.Add(btnObnovit);
            toolbar.Children.Add(txtInfo);
            DockPanel.SetDock(toolbar, Dock.Top);

            TabControl tabs = new TabControl();
            tabs.Items.Add(new TabItem() { Header = "Sloupce", Content = dataGridSloupce });
            tabs.Items.Add(new TabItem() { Header = "Data", Content = dataGridData });

            DockPanel panel = new DockPanel();
            panel.Children.Add(toolbar);
            panel.Children.Add(tabs);
            Content = panel;
            // Loaded can fire again when the control is re-added to a tree, and each time the
            // tables are rebuilt from scratch.
            Loaded += (s, e) => obnov();
        }

        /// <summary>
        /// Okno, ve kterem je test zobrazen.
        /// </summary>
        public CYVETOWindow Window { get; set; }

        /// <summary>
        /// Designer, jehoz datovy zdroj se testuje.
        /// </summary>
        public DZDiagramEditor DiagramEditor { get; set; }

        private void btnObnovit_Click(object sender, RoutedEventArgs e)
        {
            obnov();
        }

        private void obnov()
        {
            try
            {
                IRDDatovyZdroj zdroj = DiagramEditor.RDDatovyZdroj;
                DataTable sloupce = new DataTable();
                sloupce.Columns.Add("Pořadí", typeof(int));
                sloupce.Columns.Add("Nadpis", typeof(string));
                sloupce.Columns.Add("Alias", typeof(string));
                sloupce.Columns.Add("Sloupec SQL", typeof(string));
                sloupce.Columns.Add("Zdroj", typeof(string));
                sloupce.Columns.Add("Výraz", typeof(string));
                // Rows are sorted by Order, so the grid shows the column sequence the source will
                // return, whatever order the Columns list holds.
                foreach (IRDDataSourceColumn sloupec in zdroj.Columns.OrderBy(c => c.Order))
                    sloupce.Rows.Add(sloupec.Order, sloupec.Caption, sloupec.Alias, sloupec.NazevSql, sloupec.CRDDatovyZdrojInterniNazev, sloupec.Expression);
                dataGridSloupce.ItemsSource = sloupce.DefaultView;

                // The cast requires the editor's source to be a FocusableRDDataSource. Unsaved
                // sources stop here with the Data grid cleared, while the Columns tab still shows
                // the current layout.
                if (((FocusableRDDataSource)zdroj).JeToNovyObjekt)
                {
                    dataGridData.ItemsSource = null;
                    txtInfo.Text = "Data lze zobrazit až po uložení datového zdroje.";
                    return;
                }
                int pocet;
                // Data is loaded through a fresh cRDDatovyZdroj carrying only the edited source's
                // ID and Name, not through the edited object itself.
                cRDDatovyZdroj ulozeny = new cRDDatovyZdroj(Session.Current.ID) { ID = zdroj.ID, Name = zdroj.Name };
                // "25" gives SelectTop 25, while "0", "-3" or "abc" all leave it null.
                ulozeny.SelectTop = int.TryParse(txtPocetRadku.Text, out pocet) && pocet > 0 ? pocet : (int?)null;
                DataSet data = ulozeny.NactiDataZRDDatovyZdroj(true);
                // A result with no tables shows as an empty grid and a count of 0.
                DataTable tabulka = data.Tables.Count > 0 ? data.Tables[0] : new DataTable();
                dataGridData.ItemsSource = tabulka.DefaultView;
                txtInfo.Text = "Načteno řádků: " + tabulka.Rows.Count;
            }
            catch (Exception ex)
            {
                // Any failure is reported with the session ID and login name. The Columns grid may
                // already show the new list when only data loading fails.
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }
    }
}
