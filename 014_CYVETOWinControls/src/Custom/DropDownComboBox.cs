using System;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Vyber jedne hodnoty vyctu DropDownSeznam (DDItems); Kod / Value je kod vybrane hodnoty. S PovolitPrazdne
    /// nabizi navic prazdnou polozku EmptyValue (Kod je pak EmptyValue). ValueChanged hlasi zmenu vyberu.
    /// </summary>
    public class DropDownComboBox : AvUserControl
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
