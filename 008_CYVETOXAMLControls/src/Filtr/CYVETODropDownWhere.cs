/*
 * Filter field over Custom.DDItemsComboBox controls. initCtrl links each control's ValueChanged to
 * zavolejAfterValueChange. The second control receives the first control's DDItems, so the first
 * control must be initialised before the second. Values are exchanged as the control's Kod, while
 * the display text uses SelectedValue.ToString().
 */
using System;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Filtr
{
    public class CYVETODropDownWhere : CYVETOControlWhere
    {
        public CYVETODropDownWhere()
            : base()
        {
        }

        /// <summary>
        /// The six comparisons plus Vycet; MaTentoObsah is not offered here.
        /// </summary>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            return CYVETOWhereOperators.OperatorsEnum.JeMensi | CYVETOWhereOperators.OperatorsEnum.JeMensiRovno | CYVETOWhereOperators.OperatorsEnum.JeRovno
                | CYVETOWhereOperators.OperatorsEnum.JeRuzne | CYVETOWhereOperators.OperatorsEnum.JeVetsi | CYVETOWhereOperators.OperatorsEnum.JeVetsiRovno
                 | CYVETOWhereOperators.OperatorsEnum.Vycet;
        }

        /// <summary>
        /// Typed view of ctrlOd; null until the base creates it.
        /// </summary>
        internal Custom.DDItemsComboBox txtOd
        {
            get
            {
                Custom.DDItemsComboBox o = null;
                if (ctrlOd != null)
                    o = (Custom.DDItemsComboBox)ctrlOd;
                return o;
            }
        }

        internal Custom.DDItemsComboBox txtDo
        {
            get
            {
                Custom.DDItemsComboBox o = null;
                if (ctrlDo != null)
                    o = (Custom.DDItemsComboBox)ctrlDo;
                return o;
            }
        }

        protected override void initCtrl(Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
            ((Custom.DDItemsComboBox)ctrl).ValueChanged += new EventHandler(txtOdDo_ValueChanged);
            // Shares the first control's item list with the second; txtOd must already exist here,
            // or this line throws.
            if (!isCtrlOd)
                txtDo.DDItems = txtOd.DDItems;
        }

        void txtOdDo_ValueChanged(object sender, EventArgs e)
        {
            zavolejAfterValueChange();
        }

        /// <summary>
        /// Returns null when nothing is selected. cesky gives the selected value's string form,
        /// otherwise Kod.
        /// </summary>
        public override string VratTextOd(bool cesky)
        {
            string ret = null;
            if (txtOd.SelectedValue != null )
            {
                if (cesky)
                    ret = txtOd.SelectedValue.ToString();
                else
                    ret = txtOd.Kod;
            }
            return ret;
        }

        public override string VratTextDo(bool cesky)
        {
            string ret = null;
            if (txtDo != null && txtDo.SelectedValue != null)
            {
                if (cesky)
                    ret = txtDo.SelectedValue.ToString();
                else
                    ret = txtDo.Kod;
            }
            return ret;
        }

        /// <summary>
        /// Returns Kod as it is, which may be null; ctrlOd must exist.
        /// </summary>
        public override object VratHodnotuOd()
        {
            return txtOd.Kod;
        }

        public override object VratHodnotuDo()
        {
            object o = null;
            if (txtDo != null)
                o = txtDo.Kod;
            return o;
        }

        /// <summary>
        /// Null clears Kod, and any other value is stored as its string.
        /// </summary>
        public override void NastavHodnotuOd(object o)
        {
            if (o == null)
                txtOd.Kod = null;
            else
                txtOd.Kod = o.ToString();
        }

        public override void NastavHodnotuDo(object o)
        {
            if (o == null)
            {
                if (txtDo != null)
                    txtDo.Kod = null;
            }
            else
                txtDo.Kod = o.ToString();
        }

        /// <summary>
        /// Clears through SelectedValue rather than Kod, then restores the default operator.
        /// </summary>
        public override void Smaz()
        {
            txtOd.SelectedValue = null;
            if (txtDo != null)
                txtDo.SelectedValue = null;
            NastavDefaultOperatorVComboBoxu();
        }
    }
}
