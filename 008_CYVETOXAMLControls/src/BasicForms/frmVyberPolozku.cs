/*
 * Modal picker that shows items in a list box and returns the one chosen, reusing the edit form
 * only for its OK button. Its save step is overridden to capture the selection, so closing with OK
 * means an item was picked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.BasicForms
{
    public class frmVyberPolozku : CYVETOFormUlozAPridej<SmallBaseObject>
    {
        CYVETOListBox listBox;

        public frmVyberPolozku()
        {
            var stackPanel = new Basic.CYVETODockPanel();
            listBox = new CYVETOListBox();
            stackPanel.Children.Add(listBox);

            this.Content = stackPanel;
            NadpisNadForm = "Vyber";
            btnUloz.ItemOK.Visible = true;
            btnUloz.ItemUloz.Visible = false;
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.RefreshMenu();

            MinHeight = 200;
            MinWidth = 300;
        }

        private void nactiPolozky(IEnumerable _polozky)
        {
            listBox.Items.Clear();
            foreach (var polozka in _polozky)
                listBox.Items.Add(polozka);
        }

        object retval;
        object Retval
        {
            get { return retval; }
            set { retval = value; }
        }

        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            // Returning false when nothing is selected keeps the form open after OK, because
            // btnUloz_Click closes it only on true.
            Retval = listBox.SelectedItem;
            var ok = false;
            if (Retval != null)
                ok = true;

            return ok;
        }

        /// <summary>
        /// A single item is returned without showing the form when _neptatSeKdyzJepouzeJedna is
        /// true. Null input, or closing without OK, returns default(T).
        /// </summary>
        public static T VyberPolozku<T>(IEnumerable<T> _polozky, bool _neptatSeKdyzJepouzeJedna)
        {
            T retval = default(T);
            if (_polozky != null)
            {
                if (_polozky.Count() == 1 && _neptatSeKdyzJepouzeJedna)
                {
                    retval = _polozky.First();
                    return retval;
                }
                var form = new frmVyberPolozku();
                form.nactiPolozky(_polozky);
                if (form.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    retval = (T)form.Retval;
                }
            }
            return retval;
        }
    }
}
