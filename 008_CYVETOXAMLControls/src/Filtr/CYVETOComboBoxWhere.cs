/*
 * Filter fields backed by Basic.CYVETOComboBox controls whose items are CYVETOComboBoxItem.
 * initCtrl links each control's ValueChanged to the base notification and then calls the naplCombo
 * hook to add items. Values and texts are read from the selected item, and Smaz selects the first
 * item again. CYVETOCheckBoxWhere fills the combo with an empty entry, 1 "Ano" and 0 "Ne", offers
 * only JeRovno, and sets DoApostrofu to false.
 */
using System;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using System.Data.SqlClient;
using System.Windows;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Filter field that uses a combo box of CYVETOComboBoxItem entries. An item whose Value is
    /// null or empty counts as "no value".
    /// </summary>
    public class CYVETOComboBoxWhere : CYVETOControlWhere
    {
        #region Inicializace comboboxu
        public CYVETOComboBoxWhere()
            : base()
        {
        }

        /// <summary>
        /// Tells the base to create a Basic.CYVETOComboBox for each side; cmbOd and cmbDo cast back
        /// to that type.
        /// </summary>
        protected override Type vratTypKontrolky()
        {
            return typeof(Basic.CYVETOComboBox);
        }
        #endregion

        /// <summary>
        /// Null until the base creates ctrlOd; the cast throws if ctrlOd is of another control
        /// type.
        /// </summary>
        protected Basic.CYVETOComboBox cmbOd
        {
            get
            {
                Basic.CYVETOComboBox ret = null;
                if (ctrlOd != null)
                    ret = (Basic.CYVETOComboBox)ctrlOd;
                return ret;
            }
        }


        protected Basic.CYVETOComboBox cmbDo
        {
            get
            {
                Basic.CYVETOComboBox ret = null;
                if (ctrlDo != null)
                    ret = (Basic.CYVETOComboBox)ctrlDo;
                return ret;
            }
        }


        /// <summary>
        /// The handler is attached before naplCombo fills the items, so any ValueChanged raised
        /// while filling also reaches zavolejAfterValueChange.
        /// </summary>
        protected override void initCtrl(Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
            ((CYVETOComboBox)ctrl).ValueChanged += new EventHandler(cmbOdDo_ValueChanged);
            naplCombo((CYVETOComboBox)ctrl);

        }

        /// <summary>
        /// Hook for subclasses to add items; this version leaves the combo empty.
        /// </summary>
        protected virtual void naplCombo(Basic.CYVETOComboBox cmb)
        {
        }

        void cmbOdDo_ValueChanged(object sender, EventArgs e)
        {
            zavolejAfterValueChange();
        }
        #region Overrridne metody ze CYVETOControlWhere

        /// <summary>
        /// Returns null unless the selected value is a CYVETOComboBoxItem whose Value gives a
        /// non-empty string. cesky returns the item's Text, otherwise Value.ToString(); for the
        /// check-box item 1 that is "Ano" or "1".
        /// </summary>
        public override string VratTextOd(bool cesky)
        {
            string ret = null;
            if (cmbOd.SelectedValue != null && cmbOd.SelectedValue is CYVETOComboBoxItem)
            {
                if (((CYVETOComboBoxItem)cmbOd.SelectedValue).Value != null && !string.IsNullOrEmpty(((CYVETOComboBoxItem)cmbOd.SelectedValue).Value.ToString()))
                {
                    if (cesky)
                        ret = ((CYVETOComboBoxItem)cmbOd.SelectedValue).Text;
                    else
                        ret = ((CYVETOComboBoxItem)cmbOd.SelectedValue).Value.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Same rule applied to cmbDo, which is tested for null first.
        /// </summary>
        public override string VratTextDo(bool cesky)
        {
            string ret = null;
            if (cmbDo != null && cmbDo.SelectedValue != null && cmbDo.SelectedValue is CYVETOComboBoxItem)
            {
                if (((CYVETOComboBoxItem)cmbDo.SelectedValue).Value != null && !string.IsNullOrEmpty(((CYVETOComboBoxItem)cmbDo.SelectedValue).Value.ToString()))
                {
                    if (cesky)
                        ret = ((CYVETOComboBoxItem)cmbDo.SelectedValue).Text;
                    else
                        ret = ((CYVETOComboBoxItem)cmbDo.SelectedValue).Value.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the raw Value object, such as the int 1, not its string. The empty item and a
        /// missing selection both give null.
        /// </summary>
        public override object VratHodnotuOd()
        {
            object o = null;
            if (cmbOd.SelectedValue != null && cmbOd.SelectedValue is CYVETOComboBoxItem)
            {
                if (((CYVETOComboBoxItem)cmbOd.SelectedValue).Value != null && !string.IsNullOrEmpty(((CYVETOComboBoxItem)cmbOd.SelectedValue).Value.ToString()))
                    o = ((CYVETOComboBoxItem)cmbOd.SelectedValue).Value;
            }
            return o;
        }
        public override object VratHodnotuDo()
        {
            object o = null;
            if (cmbDo != null && cmbDo.SelectedValue != null && cmbDo.SelectedValue is CYVETOComboBoxItem)
            {
                if (((CYVETOComboBoxItem)cmbDo.SelectedValue).Value != null && !string.IsNullOrEmpty(((CYVETOComboBoxItem)cmbDo.SelectedValue).Value.ToString()))
                    o = ((CYVETOComboBoxItem)cmbDo.SelectedValue).Value;
            }
            return o;
        }

        /// <summary>
        /// Selects the first item whose Value string equals o's string, with null matched as "". If
        /// nothing matches, the selection is left as it was. Every item must be a
        /// CYVETOComboBoxItem with a non-null Value.
        /// </summary>
        public override void NastavHodnotuOd(object o)
        {
            if (o == null)
                o = "";

            foreach (CYVETOComboBoxItem item in cmbOd.Items)
            {
                if (item.Value.ToString() == o.ToString())
                {
                    item.IsSelected = true;
                    break;
                }
            }

        }
        

        /// <summary>
        /// Assigns o straight to SelectedValue rather than matching items by their Value text.
        /// </summary>
        public override void NastavHodnotuDo(object o)
        {
            if (cmbDo != null)
                cmbDo.SelectedValue = o;
        }

        /// <summary>
        /// Selects the first item on each side. In CYVETOCheckBoxWhere that is the empty entry,
        /// which reads back as no value.
        /// </summary>
        public override void Smaz()
        {
            if (cmbOd != null && cmbOd.Items.Count>0)
                ((CYVETOComboBoxItem)cmbOd.Items[0]).IsSelected = true;
            if (cmbDo != null && cmbDo.Items.Count>0)
                ((CYVETOComboBoxItem)cmbDo.Items[0]).IsSelected = true;
            NastavDefaultOperatorVComboBoxu();
        }

        #endregion
    }

    public class CYVETOCheckBoxWhere : CYVETOComboBoxWhere
    {
        public CYVETOCheckBoxWhere()
        {
            DoApostrofu = false;
        }

        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            return CYVETOWhereOperators.OperatorsEnum.JeRovno ;
        }

        /// <summary>
        /// Clears the items first so that repeated calls do not duplicate them. The empty item is
        /// preselected, and the other two carry the int values 1 and 0.
        /// </summary>
        protected override void naplCombo(Basic.CYVETOComboBox cmb)
        {
            cmb.Items.Clear();
            CYVETOComboBoxItem sswi = new CYVETOComboBoxItem("","");
            sswi.IsSelected = true;
            cmb.Items.Add(sswi);
            sswi = new CYVETOComboBoxItem(1, "Ano");
            cmb.Items.Add(sswi);
            sswi = new CYVETOComboBoxItem(0, "Ne");
            cmb.Items.Add(sswi);
        }
        /// <summary>
        /// Fixed width of 100 for each control of this field.
        /// </summary>
        protected override double getCtrlWidth(CYVETO.XAMLControls.Basic.CYVETOUserControl ctrl)
        {
            return 100;
        }
    }
}
