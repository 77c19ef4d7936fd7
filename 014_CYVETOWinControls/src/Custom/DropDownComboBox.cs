using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Vyber jedne hodnoty vyctu DropDownSeznam (DDItems); Kod / Value je kod vybrane hodnoty. S PovolitPrazdne
    /// nabizi navic prazdnou polozku EmptyValue (Kod je pak EmptyValue). ValueChanged hlasi zmenu vyberu.
    /// V bunce mrizky (AvDDVirtualCell) je editorem: nabizi polozky k vyberu a prijme i zapsany kod.
    /// </summary>
    public class DropDownComboBox : AvUserControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Text prazdne polozky (a Kod pri jejim vyberu).
        /// </summary>
        public static string EmptyValue = " ";

        private readonly AvComboBox combo = new AvComboBox();
        private DropDownSeznam ddItems;
        private bool povolitPrazdne;

        public event EventHandler ValueChanged;

        private string guidProPravo;

        /// <summary>
        /// Klic prava k hodnote; pri nastaveni je vyber pristupny jen s pravem zapisu.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public string GuidProPravo
        {
            get { return guidProPravo; }
            set
            {
                guidProPravo = value;
                CYVETO.CYVETOFramework.Security.Pristupnosti? p = value == null ? null : CYVETO.WinControls.Utils.Utils.VratPristup(value, null);
                if (p != null)
                    Enabled = p.Value == CYVETO.CYVETOFramework.Security.Pristupnosti.Write;
            }
        }

        public DropDownComboBox()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Dock = DockStyle.Fill;
            combo.SelectedIndexChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
            combo.KeyDown += new KeyEventHandler(combo_KeyDown);
            Controls.Add(combo);
            Height = combo.Height;
        }

        /// <summary>
        /// Nabizene hodnoty; prirazeni naplni seznam znovu a vyber zrusi.
        /// </summary>
        public DropDownSeznam DDItems
        {
            get { return ddItems; }
            set
            {
                ddItems = value;
                naplnPolozky();
            }
        }

        /// <summary>
        /// Nabizet prazdnou polozku EmptyValue.
        /// </summary>
        public bool PovolitPrazdne
        {
            get { return povolitPrazdne; }
            set
            {
                if (povolitPrazdne == value)
                    return;
                string kod = Kod;
                povolitPrazdne = value;
                naplnPolozky();
                Kod = kod;
            }
        }

        /// <summary>
        /// Kod vybrane hodnoty; EmptyValue pri vybrane prazdne polozce, null bez vyberu. Neznamy kod vyber zrusi.
        /// </summary>
        public string Kod
        {
            get
            {
                if (combo.SelectedItem is DropDownSeznam.DDItem)
                    return ((DropDownSeznam.DDItem)combo.SelectedItem).Kod;
                return combo.SelectedItem == null ? null : EmptyValue;
            }
            set
            {
                int index = -1;
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    DropDownSeznam.DDItem item = combo.Items[i] as DropDownSeznam.DDItem;
                    if (item != null ? item.Kod == value : (value == null || value == EmptyValue))
                    {
                        index = i;
                        break;
                    }
                }
                combo.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Kod vybrane hodnoty (jako Kod).
        /// </summary>
        public string Value
        {
            get { return Kod; }
            set { Kod = value; }
        }

        /// <summary>
        /// Text vybrane polozky.
        /// </summary>
        public override string Text
        {
            get { return combo.Text; }
            set { combo.Text = value; }
        }

        public bool Povinne
        {
            get { return combo.Povinne; }
            set { combo.Povinne = value; }
        }

        public bool NenastavovatNahodnouHodnotu
        {
            get { return combo.NenastavovatNahodnouHodnotu; }
            set { combo.NenastavovatNahodnouHodnotu = value; }
        }

        #region Editace v bunce mrizky

        private DataGridView editingControlDataGridView;

        /// <summary>
        /// Mrizka, v jejiz bunce ddBox edituje; v bunce lze kod do pole i zapsat.
        /// </summary>
        [Browsable(false)]
        public DataGridView EditingControlDataGridView
        {
            get { return editingControlDataGridView; }
            set
            {
                editingControlDataGridView = value;
                combo.DropDownStyle = value != null ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// Hodnota bunky (kod); kod nebo text polozky ji vybere, jiny text zustane zapsany v poli.
        /// </summary>
        [Browsable(false)]
        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set
            {
                string text = Convert.ToString(value);
                DropDownSeznam.DDItem item = polozkaPodleTextu(text);
                combo.SelectedItem = item;
                if (item == null)
                    combo.Text = text;
            }
        }

        [Browsable(false)]
        public int EditingControlRowIndex { get; set; }

        [Browsable(false)]
        public bool EditingControlValueChanged { get; set; }

        [Browsable(false)]
        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        [Browsable(false)]
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            combo.Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// F4 a Alt+sipka dolu otevrou seznam, sipky nahoru a dolu v nem vybiraji, Enter a Esc ho zavrou; jinak
        /// sipky nahoru a dolu patri mrizce, vlevo a vpravo poli s kodem, dokud ma kam.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.F4:
                    return true;
                case Keys.Up:
                case Keys.Down:
                    return (keyData & Keys.Alt) == Keys.Alt || combo.DroppedDown;
                case Keys.Enter:
                case Keys.Escape:
                    return combo.DroppedDown;
                case Keys.Left:
                    return combo.SelectionStart != 0;
                case Keys.Right:
                    return combo.SelectionStart != combo.Text.Length;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Kod polozky, jejiz kod nebo text je v poli; jiny text tak, jak je zapsany.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            DropDownSeznam.DDItem item = polozkaPodleTextu(combo.Text);
            return item != null ? item.Kod : combo.Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            combo.Focus();
            if (selectAll)
                combo.SelectAll();
            EditingControlValueChanged = false;
        }

        /// <summary>
        /// V bunce mrizky otevre seznam F4 a Alt+sipka dolu.
        /// </summary>
        private void combo_KeyDown(object sender, KeyEventArgs e)
        {
            if (EditingControlDataGridView != null && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)))
            {
                combo.DroppedDown = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Klavesu, kterou mrizka posle ddBoxu v bunce (editace zacata klavesou mimo editaci), dostane seznam:
        /// F4 a Alt+sipka dolu ho otevrou, znak se zapise do pole.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            combo_KeyDown(combo, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (EditingControlDataGridView != null && !char.IsControl(e.KeyChar))
                combo.SelectedText = e.KeyChar.ToString();
        }

        private DropDownSeznam.DDItem polozkaPodleTextu(string text)
        {
            foreach (object o in combo.Items)
            {
                DropDownSeznam.DDItem item = o as DropDownSeznam.DDItem;
                if (item != null && (string.Equals(item.Kod, text.Trim(), StringComparison.OrdinalIgnoreCase)
                    || string.Equals(item.ToString(), text.Trim(), StringComparison.OrdinalIgnoreCase)))
                    return item;
            }
            return null;
        }

        #endregion

        private void naplnPolozky()
        {
            combo.Items.Clear();
            if (povolitPrazdne)
                combo.Items.Add(EmptyValue);
            if (ddItems != null && ddItems.Items != null)
                combo.Items.AddRange(ddItems.Items);
        }
    }
}
