/*
 * A combo box fills its entries from a DropDownSeznam list, optionally led by an empty entry
 * (EmptyValue), and exposes the chosen entry as a code (Kod) and a text (Popis). PridejKody,
 * OdstranKody and NechejKody narrow or restore the shown entries by code. The dependency
 * properties tie it to data binding. ItemsBinding reloads the list through Obnovit and keeps the
 * bound code. KodBinding selects by code and can write Popis into a column of the hosting DataRow.
 * Setting ColumnName hooks ValueChanged so that a user's choice flows back into KodBinding and its
 * source.
 */
using System.Linq;
using C1.WPF.FlexGrid;
using System.Collections.Generic;
using System;
using System.Windows;
using System.Data;
using System.Windows.Controls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Basic;


namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// ComboBox, do kterého je možné vkládat položky z číselníku <see cref="DropDownSeznam"/>
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOCustom:DDItemsComboBox")]
    public class DDItemsComboBox : CYVETOComboBox, ISecurityWinControl
    {
        /// <summary>
        /// Marker entry for "no value". It is stored in Items as a plain string beside the DDItem
        /// objects, so readers of the selection compare ToString() with it before casting.
        /// </summary>
        public static string EmptyValue = " ";
        public string UID { get; set; }
        public DropDownSeznam DDItems
        {
            get { return ddItems; }
            // Appends to Items without clearing them first, so a second assignment adds a second
            // copy of the list; Obnovit clears before assigning.
            set
            {
                if (PovolitPrazdne)
                {
                    Items.Add(EmptyValue);
                }

                // A null value adds no items, only the empty entry if it is allowed.
                if (value != null)
                foreach (DropDownSeznam.DDItem item in value.Items)
                {
                    Items.Add(item);
                }

                ddItems = value;
            }
        }
        private DropDownSeznam ddItems;

        /// <summary>
        /// Builds an HTML bullet list that describes the field for analysts. It says whether it is
        /// required (Povinne) and appends DocUpresneniPopisu as an extra item when that text is
        /// set.
        /// </summary>
        public override string VratPopisProAnalytiky()
        {
            string text = "<ul>";
            text += string.Format("<li>možnost vložit hodnotu výběru {0}</li>", "-přesný název by vyžadoval drobnou úpravu kódu-");
            text += "<li>implicitně prázdná</li>";
            if (Povinne)
                text += "<li>položka je povinná</li>";
            else
                text += "<li>položka není povinná</li>";
            if (!string.IsNullOrEmpty(DocUpresneniPopisu))
                text += string.Format("<li class='DocUpresneniPopisu'>{0}</li>", DocUpresneniPopisu);
            text += "</ul>";
            return text;
        }

        /// <summary>
        /// Vymaže číselník a naplní ho novými položkami
        /// </summary>
        public void Obnovit(DropDownSeznam seznam)
        {
            Items.Clear();
            DDItems = seznam;
        }

        private bool povolitPrazdne;

        public bool PovolitPrazdne
        {
            get { return povolitPrazdne; }
            // Switching on inserts the empty entry at index 0 only if it is not already there.
            // Switching off only stores the flag and leaves an existing empty entry in Items.
            set
            {
                if (Items != null && !Items.Contains(EmptyValue) && value == true)
                {
                    Items.Insert(0, EmptyValue);
                }
                povolitPrazdne = value;
            }
        }

        /// <summary>
        /// Vrací kód vybrané položky
        /// </summary>
        public string Kod
        {
            // Gives null both when nothing is selected and when the empty entry is selected; any
            // other selection is cast to DDItem.
            get
            {
                string kod = null;
                if (SelectedValue != null)
                {
                    if (SelectedValue.ToString() != EmptyValue)
                        kod = ((DropDownSeznam.DDItem)SelectedValue).Kod;
                }

                return kod;
            }
            // Looks up the first item with this code in DDItems, not in the shown Items. An
            // unknown code leaves the selection as it was. Null, an empty string or EmptyValue
            // clears the selection.
            set
            {
                if (!string.IsNullOrEmpty(value) && value != EmptyValue)
                {
                    if (DDItems != null)
                    foreach (var item in DDItems.Items)
                    {
                        if (item.Kod == value)
                        {
                            // Assigning only on change avoids a selection-changed round trip when
                            // KodBinding feeds back the code that is already selected.
                            if (SelectedItem != item)
                                SelectedItem = item;
                            break;
                        }
                    }
                }
                else
                {
                    SelectedValue = null;
                }

            }
        }

        /// <summary>
        /// Způsobí, že v textu položky bude i kód itemu
        /// </summary>
        public bool ZobrazKod
        {
            // Write-only; it sets ZobrazPopis on every item of DDItems, including items currently
            // removed from the combo box.
            set
            {
                if (DDItems != null)
                    foreach (var item in DDItems.Items)
                        item.ZobrazPopis = value;
            }
        }

        /// <summary>
        /// Vrátí text vybrané položky
        /// </summary>
        public string Popis
        {
            get
            {
                if (SelectedValue == null)
                    return null;

                if (SelectedValue.ToString() == EmptyValue)
                    return EmptyValue;
                
                return ((DropDownSeznam.DDItem)SelectedValue).Popis;

            }
        }
        /// <summary>
        /// Vrátí do combo boxu dodané kódy z číselníku
        /// </summary>
        /// <param name="kodyPridat">Seznam kódů, které se mají do combo boxu přidat</param>
        public void PridejKody(string[] kodyPridat)
        {
            // Codes absent from DDItems or already shown are skipped. ToDictionary throws if
            // DDItems holds two items with the same code.
            if (Items != null)
            {
                Dictionary<string, DropDownSeznam.DDItem> polozkyPodleKodu = DDItems.Items.ToDictionary(k => k.Kod);
                foreach (string kod in kodyPridat)
                {
                    if (polozkyPodleKodu.ContainsKey(kod) && !Items.Contains(polozkyPodleKodu[kod]))
                    {
                        int index = Array.IndexOf(DDItems.Items, polozkyPodleKodu[kod]);
                        // Reinserts the item at its position in the source list, clamped to the
                        // current count. Example: DDItems A,B,C with only A,C shown, adding B
                        // gives index 1, so Items become A,B,C.
                        Items.Insert(Math.Min(index, Items.Count), polozkyPodleKodu[kod]);
                    }
                }
            }
        }

        /// <summary>
        /// Vyhodí z Combo Boxu seznam dodaných kódů
        /// </summary>
        /// <param name="ktery">Seznam kódů, které se mají z combo boxu vyhodit</param>
        public void OdstranKody(string[] ktery)
        {
            odstranKody(ktery, true);
        }

        /// <summary>
        /// Vyhodí z combo boxu všechny kódy kromě dodaných
        /// </summary>
        /// <param name="ktery">Seznam kódů, které v combo boxu mají zůstát</param>
        public void NechejKody(string[] ktery)
        {
            odstranKody(ktery, false);
        }

        private void odstranKody(string[] ktery, bool _tyhleOdstranit)
        {
            if (Items != null)
            {
                // Items to remove are collected first and removed after the loop, because removing
                // while indexing Items would shift later entries. j counts only non-empty entries,
                // so some slots of kOdstraneni stay null and are skipped when removing.
                DropDownSeznam.DDItem[] kOdstraneni = new DropDownSeznam.DDItem[Items.Count];
                int j = 0;
                int ind = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    // The check is against CYVETOComboBox.EmptyValue, not this class's EmptyValue
                    // field. Any non-matching entry is cast to DDItem.
                    if (Items[i].ToString() != CYVETOComboBox.EmptyValue) //nechci testovat povolitPrazdne
                    {
                        ind = Array.IndexOf(ktery, ((DropDownSeznam.DDItem)Items[i]).Kod);

                        // With _tyhleOdstranit true the listed codes go; with false every code not
                        // listed goes. Example: ktery = {"A"} over A,B,C removes A in the first
                        // case and B,C in the second.
                        if ((_tyhleOdstranit && ind > -1) || (!_tyhleOdstranit && ind == -1))
                        {
                            kOdstraneni[j] = (DropDownSeznam.DDItem)Items[i];
                        }

                        j++;
                    }
                }

                foreach (DropDownSeznam.DDItem item in kOdstraneni)
                {
                    if (item != null) Items.Remove(item);
                }
            }
        }

        #region property KodBinding
        public static DependencyProperty KodBindingProperty;
        public string KodBinding
        {
            get { return (string)GetValue(KodBindingProperty); } 
            set { SetValue(KodBindingProperty, value); }
        }
        #endregion

        #region property ItemsBinding
        public static DependencyProperty ItemsBindingProperty;
        public DropDownSeznam ItemsBinding
        {
            get { return (DropDownSeznam)GetValue(ItemsBindingProperty); }
            set { SetValue(ItemsBindingProperty, value); }
        }
        #endregion

        #region property SortMemberColumnNameBinding
        public static DependencyProperty SortMemberColumnNameBindingProperty;
        public string SortMemberColumnNameBinding
        {
            get { return (string)GetValue(SortMemberColumnNameBindingProperty); }
            set { SetValue(SortMemberColumnNameBindingProperty, value); }
        }
        #endregion

        /// <summary>
        /// Registers the dependency properties once per type. SortMemberColumnNameBinding has no
        /// change callback and is only read inside kodBindingPropertyChanged.
        /// </summary>
        static DDItemsComboBox() 
        {
            PropertyMetadata metaShowValue = new PropertyMetadata(new PropertyChangedCallback(kodBindingPropertyChanged));
            KodBindingProperty = DependencyProperty.Register("KodBinding", typeof(string), typeof(DDItemsComboBox), metaShowValue);

            PropertyMetadata metaShowItems = new PropertyMetadata(new PropertyChangedCallback(itemsBindingPropertyChanged));
            ItemsBindingProperty = DependencyProperty.Register("ItemsBinding", typeof(DropDownSeznam), typeof(DDItemsComboBox), metaShowItems);

            SortMemberColumnNameBindingProperty = DependencyProperty.Register("SortMemberColumnNameBinding", typeof(string), typeof(DDItemsComboBox));

            PropertyMetadata metaShowColumnName = new PropertyMetadata(new PropertyChangedCallback(columnNamePropertyChanged));
            
            ColumnNameProperty = DependencyProperty.Register("ColumnName", typeof(string), typeof(DDItemsComboBox), metaShowColumnName);
        }
        
        /// <summary>
        /// Hooked by columnNamePropertyChanged. Copies the current code into KodBinding, which also
        /// runs kodBindingPropertyChanged, and then pushes the value to the binding source at once
        /// instead of waiting for the binding's own update trigger.
        /// </summary>
        static void DDItemsComboBox_ValueChanged(object sender, EventArgs e)
        {
            DDItemsComboBox dd = (DDItemsComboBox)sender;
            dd.KodBinding = dd.Kod;

            if (!string.IsNullOrEmpty(dd.ColumnName))
            {
                dd.GetBindingExpression(KodBindingProperty).UpdateSource();
            }
        }

        static void kodBindingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DDItemsComboBox dd = (DDItemsComboBox)sender;

            // Runs the Kod setter, so a code from the data source selects the matching item or
            // clears the selection.
            dd.Kod = (string)e.NewValue;

            // When a sort column is named, the shown text is also written into that column of the
            // row, so sorting can use the text rather than the code.
            if (!string.IsNullOrEmpty(dd.SortMemberColumnNameBinding))
            {
                DataRow row = null;
                // Two hosting layouts are handled: inside a ContentPresenter the row comes from
                // its DataRowView content; otherwise the parent is expected to be a Border inside
                // a FlexGrid GridPanel, and the grid's selected row is used. Any other parent
                // fails on the cast.
                if (dd.VisualParent is ContentPresenter)
                {
                    var parent = (ContentPresenter)dd.VisualParent;
                    var drowview = (DataRowView)parent.Content;
                    row = drowview.Row;
                }
                else
                {
                    Border border = (Border)dd.VisualParent;
                    GridPanel panel = (GridPanel)border.Parent;
                    DataRowView drowview;
                    drowview = (DataRowView)(panel.Grid.SelectedItem);
                    row = drowview.Row;
                }
                // Popis gives EmptyValue for the empty entry and null for no selection, so the
                // column receives those values in those cases.
                row[dd.SortMemberColumnNameBinding] = dd.Popis;
            }
        }

        static void itemsBindingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DDItemsComboBox dd = (DDItemsComboBox)sender;
            // The code is taken before Obnovit, whose clearing resets it, and selected again in
            // the new items, also when it came before the items.
            string kod = dd.KodBinding;
            dd.Obnovit((DropDownSeznam)e.NewValue);
            dd.Kod = kod;
        }

        public static DependencyProperty ColumnNameProperty;
        public string ColumnName
        {
            get { return (string)GetValue(ColumnNameProperty); }
            set { SetValue(ColumnNameProperty, value); }
        }

        /// <summary>
        /// Every change of ColumnName attaches the handler again, so after n changes one
        /// ValueChanged runs it n times.
        /// </summary>
        static void columnNamePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            DDItemsComboBox dd = (DDItemsComboBox)sender;
            dd.ValueChanged += DDItemsComboBox_ValueChanged;
        }

    }
}
