using System.Windows.Controls;
using System.Windows;
using System.Data;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;


namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// DDItemsComboBox je template sloupec pro dropdown zobrazující špatné hodnoty, protože mu předáváme
    /// tabulku DDItems přímo
    /// </summary>
    class C1DDDItemsComboBoxDataGridTemplateColumnDefinition : C1DataGridTemplateColumnDefinition
    {

        /// <summary>
        /// Builds the edit template on top of the base one, then binds the cell value to the
        /// combo's code and passes it the item list, sort column and data column name.
        /// </summary>
        protected override void vytvorSablonuProEdit()
        {
            base.vytvorSablonuProEdit();

            editElementFactory.SetBinding(DDItemsComboBox.KodBindingProperty, binding);

            // The item list is only created when both ObjectName and Polozka are set; otherwise
            // the combo gets no items and shows no descriptions.
            if (!string.IsNullOrEmpty(columnDefinition.ObjectName) && !string.IsNullOrEmpty(columnDefinition.Polozka))
            {
                DropDownSeznam dds = new DropDownSeznam(columnDefinition.ObjectName, columnDefinition.Polozka);
                editElementFactory.SetValue(DDItemsComboBox.ItemsBindingProperty, dds);
            }

            editElementFactory.SetValue(DDItemsComboBox.SortMemberColumnNameBindingProperty, SortColumnName);
            editElementFactory.SetValue(DDItemsComboBox.ColumnNameProperty, columnDefinition.DataPropertyName);
        }

        /// <summary>
        /// The display control gets the same item list as the edit template, because the sort
        /// column is later filled through this control.
        /// </summary>
        protected override void vytvorKontrolku()
        {
            base.vytvorKontrolku();

            DDItemsComboBox dxDDItemsComboBox = (DDItemsComboBox)localControl;

            if (!string.IsNullOrEmpty(columnDefinition.ObjectName) && !string.IsNullOrEmpty(columnDefinition.Polozka))
            {
                DropDownSeznam dds = new DropDownSeznam(columnDefinition.ObjectName, columnDefinition.Polozka);
                dxDDItemsComboBox.DDItems = dds;
            }

        }

        /// <summary>
        /// Pro každý řádek načte název (Popis) z DDItems do sloupce SortColumnName
        /// Funguje jen proto, že máme DDItems, která není variabilní, pokud bychom chtěli variabilní, tak
        /// to nebude používané možné.
        /// </summary>
        protected override void naplnSortColumnNameSloupecVTabulce()
        {
            // Reuses the single display control as a lookup: setting Kod makes Popis return the
            // matching description, so each row's sort text is its description rather than its
            // code.
            DDItemsComboBox dxDDItemsComboBox = (DDItemsComboBox)localControl;
            string hodnota;

            foreach (DataRow dataRow in sourceTable.Rows)
            {
                hodnota = dataRow[OriginalColumnName].ToString();

                // Rows with an empty or null code are skipped, so their sort column keeps whatever
                // value it already held.
                if (!string.IsNullOrEmpty(hodnota))
                {
                    dxDDItemsComboBox.Kod = hodnota;
                    dataRow[SortColumnName] = dxDDItemsComboBox.Popis;
                }
            }
        }
    }
}
