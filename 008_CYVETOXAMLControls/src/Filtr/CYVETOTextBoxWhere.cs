/*
 * Text-entry filter fields. CYVETOTextBoxWhere works over Basic.CYVETOTextBox, and
 * CYVETOTextBoxDecimalWhere and CYVETOTextBoxDateWhere derive from it for decimal and date
 * controls. Each class's vratTypKontrolky picks the control type the base creates, and its typed
 * properties cast ctrlOd and ctrlDo back to that type. All three classes remove Vycet from their
 * operator mask in the CYVETOWeb interface or when ZakazVycet is set. The date class also passes
 * operator changes on to its controls, lets the date control build comparison conditions, and adds
 * start-of-day and end-of-day times to SQL range bounds.
 */
using System;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Filtr
{
    public class CYVETOTextBoxWhere : CYVETOControlWhere
    {

        #region Inicializace kontrolky
        public CYVETOTextBoxWhere()
            : base()
        {

        }

        /// <summary>
        /// The base creates controls of this type; each subclass overrides it with its own control
        /// type.
        /// </summary>
        protected override Type vratTypKontrolky()
        {
            return typeof(Basic.CYVETOTextBox);
        }

        /// <summary>
        /// Backing field for ZakazVycet. vratPovoleneOperatory in this class and in both subclasses
        /// reads it every time it builds the mask.
        /// </summary>
        private bool zakazVycet;
        public bool ZakazVycet
        {
            get
            {
                return zakazVycet;
            }
            set
            {
                zakazVycet = value;
            }
        }
        /// <summary>
        /// Builds the mask from the six comparisons, MaTentoObsah and Vycet, then clears the Vycet
        /// bit with &amp;= ~. Clearing a bit that is already clear changes nothing, so the web
        /// check and ZakazVycet can both apply safely in either order.
        /// </summary>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            CYVETOWhereOperators.OperatorsEnum povoleneOperatory = CYVETOWhereOperators.OperatorsEnum.JeVetsi | CYVETOWhereOperators.OperatorsEnum.JeVetsiRovno | CYVETOWhereOperators.OperatorsEnum.JeRuzne
                | CYVETOWhereOperators.OperatorsEnum.JeRovno | CYVETOWhereOperators.OperatorsEnum.JeMensiRovno | CYVETOWhereOperators.OperatorsEnum.JeMensi
                | CYVETOWhereOperators.OperatorsEnum.MaTentoObsah | CYVETOWhereOperators.OperatorsEnum.Vycet
                ;
            if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETOWeb)
            {
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet; //nebude fungovat bez dynamickeho sql
            }
            if(zakazVycet)
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet;
            return povoleneOperatory;
        }

        #endregion

        #region Metody kontrolky
        protected Basic.CYVETOTextBox txtOd
        {
            get
            {
                Basic.CYVETOTextBox ret = null;
                if (ctrlOd != null)
                    ret = (Basic.CYVETOTextBox)ctrlOd;
                return ret;
            }
        }

        protected Basic.CYVETOTextBox txtDo
        {
            get
            {
                Basic.CYVETOTextBox ret = null;
                if (ctrlDo != null)
                    ret = (Basic.CYVETOTextBox)ctrlDo;
                return ret;
            }
        }

        /// <summary>
        /// Links each control's CYVETOTextChanged to the base notification. The date subclass
        /// overrides this method, so its controls use ValueChanged instead.
        /// </summary>
        protected override void initCtrl(Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
            ((CYVETO.XAMLControls.Basic.CYVETOTextBox)ctrl).CYVETOTextChanged += new CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler(txtOdDo_CYVETOTextChanged);
        }

        void txtOdDo_CYVETOTextChanged(object sender, CYVETO.CYVETOFramework.CYVETOTextChangedEventArgs e)
        {
            zavolejAfterValueChange();
        }
        #endregion

        #region Overrridne metody ze CYVETOControlWhere

        /// <summary>
        /// Returns the raw text for both the display and SQL forms; ctrlOd must exist.
        /// </summary>
        public override string VratTextOd(bool cesky)
        {
            return txtOd.Text;
        }

        public override string VratTextDo(bool cesky)
        {
            string ret = null;
            if (txtDo != null) ret = txtDo.Text;
            return ret;
        }

        public override object VratHodnotuOd()
        {
            return txtOd.Text;
        }

        public override object VratHodnotuDo()
        {
            object o = null;
            if (txtDo != null)
                o = txtDo.Text;
            return o;
        }

        /// <summary>
        /// Null is written as an empty string, not null, so the text box never holds null through
        /// this method.
        /// </summary>
        public override void NastavHodnotuOd(object o)
        {
            if (o == null)
                txtOd.Text = "";
            else
                txtOd.Text = o.ToString();
        }

        public override void NastavHodnotuDo(object o)
        {
            if (o == null)
            {
                if (txtDo != null)
                    txtDo.Text = "";
            }
            else
                txtDo.Text = o.ToString();
        }
        
        /// <summary>
        /// Empties both texts, the second only if it exists, then restores the default operator.
        /// </summary>
        public override void Smaz()
        {
            txtOd.Text = "";
            if (txtDo != null)
                txtDo.Text = "";
            NastavDefaultOperatorVComboBoxu();
        }

        #endregion
    }

    public class CYVETOTextBoxDecimalWhere : CYVETOTextBoxWhere
    {
        #region Inicializace kontrolek a filtru
        public CYVETOTextBoxDecimalWhere()
            : base()
        {
            // Sets DoApostrofu to false after the base constructor has run, as CYVETOCheckBoxWhere
            // also does.
            DoApostrofu = false;
        }

        protected override Type vratTypKontrolky()
        {
            return typeof(Basic.CYVETOTextBoxDecimal);
        }


        /// <summary>
        /// This override removes Vycet in the web interface and when ZakazVycet is set.
        /// </summary>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            // Unlike the text version, MaTentoObsah is not included in this mask.
            CYVETOWhereOperators.OperatorsEnum povoleneOperatory = CYVETOWhereOperators.OperatorsEnum.JeVetsi | CYVETOWhereOperators.OperatorsEnum.JeVetsiRovno | CYVETOWhereOperators.OperatorsEnum.JeRuzne
                | CYVETOWhereOperators.OperatorsEnum.JeRovno | CYVETOWhereOperators.OperatorsEnum.JeMensiRovno | CYVETOWhereOperators.OperatorsEnum.JeMensi
                | CYVETOWhereOperators.OperatorsEnum.Vycet;
            if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETOWeb)
            {
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet; //nebude fungovat bez dynamickeho sql
            }
            if (ZakazVycet)
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet;
            return povoleneOperatory;
        }

        #endregion

        #region Metody kontrolky

        /// <summary>
        /// Typed view of ctrlOd as the decimal control; null until the base creates it.
        /// </summary>
        protected Basic.CYVETOTextBoxDecimal txtDecOd
        {
            get
            {
                Basic.CYVETOTextBoxDecimal ret = null;
                if (ctrlOd != null)
                    ret = (Basic.CYVETOTextBoxDecimal)ctrlOd;
                return ret;
            }
        }

        protected Basic.CYVETOTextBoxDecimal txtDecDo
        {
            get
            {
                Basic.CYVETOTextBoxDecimal ret = null;
                if (ctrlDo != null)
                    ret = (Basic.CYVETOTextBoxDecimal)ctrlDo;
                return ret;
            }
        }

        #endregion

        #region Overrridne metody ze CYVETOControlWhere

        /// <summary>
        /// Returns Hodnota.Value rather than the text. VratTextOd is not overridden, so the display
        /// text still comes from the inherited method.
        /// </summary>
        public override object VratHodnotuOd()
        {
            
              return txtDecOd.Hodnota.Value;
        }

        public override object VratHodnotuDo()
        {
            object o = null;
            if (txtDecDo != null)
                o = txtDecDo.Hodnota.Value;
            return o;
        }

        /// <summary>
        /// Chooses the Hodnota setter by runtime type: a decimal and a DBDecimal are assigned as
        /// they are, and any other object as its string. Null goes through the string setter by way
        /// of the (string)null cast, which picks that overload.
        /// </summary>
        public override void NastavHodnotuOd(object o)
        {
            if (o == null)
                txtDecOd.Hodnota = (string)null;
            else
            {
                if (o is decimal)
                    txtDecOd.Hodnota = (decimal)o;
                else
                {
                    if (o is CYVETO.CYVETOFramework.DBDecimal)
                        txtDecOd.Hodnota = (CYVETO.CYVETOFramework.DBDecimal)o;
                    else
                        txtDecOd.Hodnota = o.ToString();
                }
            }
        }

        /// <summary>
        /// Same dispatch for the second control. Only a null value checks whether that control
        /// exists.
        /// </summary>
        public override void NastavHodnotuDo(object o)
        {
            if (o == null)
            {
                if (txtDecDo != null)
                    txtDecDo.Hodnota = (string)null;
            }
            else
            {
                if (o is decimal)
                    txtDecDo.Hodnota = (decimal)o;
                else
                {
                    if (o is CYVETO.CYVETOFramework.DBDecimal)
                        txtDecDo.Hodnota = (CYVETO.CYVETOFramework.DBDecimal)o;
                    else
                        txtDecDo.Hodnota = o.ToString();
                }
            }
        }

        /// <summary>
        /// Clears both sides through the string setter with null, then restores the default
        /// operator.
        /// </summary>
        public override void Smaz()
        {
            txtDecOd.Hodnota = (string)null;
            if (txtDecDo != null)
                txtDecDo.Hodnota = (string)null;
            NastavDefaultOperatorVComboBoxu();
        }

        #endregion
    }

    public class CYVETOTextBoxDateWhere : CYVETOTextBoxWhere
    {
        public static string GetDateInSQLStringFormat(DateTime date)
        {
            // Fixed pattern yyyy-MM-dd: four-digit year, then month and day padded to two digits,
            // joined by hyphens.
            return date.ToString("yyyy-MM-dd");
        }

        #region Inicializace kontrolek a filtru
        public CYVETOTextBoxDateWhere()
            : base()
        {
        }

        protected override Type vratTypKontrolky()
        {
            // The base creates CYVETOTextBoxDateWhereControl instances, which txtDatOd and
            // txtDatDo cast back to.
            return typeof(Filtr.CYVETOTextBoxDateWhereControl);
        }

        /// <summary>
        /// Same mask as the decimal class: comparisons plus Vycet, without MaTentoObsah, with Vycet
        /// removed on the web or when ZakazVycet is set.
        /// </summary>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            CYVETOWhereOperators.OperatorsEnum povoleneOperatory = CYVETOWhereOperators.OperatorsEnum.JeVetsi | CYVETOWhereOperators.OperatorsEnum.JeVetsiRovno | CYVETOWhereOperators.OperatorsEnum.JeRuzne
                | CYVETOWhereOperators.OperatorsEnum.JeRovno | CYVETOWhereOperators.OperatorsEnum.JeMensiRovno | CYVETOWhereOperators.OperatorsEnum.JeMensi
                | CYVETOWhereOperators.OperatorsEnum.Vycet;
            if(CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.CYVETOWeb)
            {
                povoleneOperatory &=  ~CYVETOWhereOperators.OperatorsEnum.Vycet; //nebude fungovat bez dynamickeho sql
            }
            if (ZakazVycet)
                povoleneOperatory &= ~CYVETOWhereOperators.OperatorsEnum.Vycet;
            return povoleneOperatory;
        }

        /// <summary>
        /// Replaces the text-changed hook of the parent class: it listens to the date control's
        /// ValueChanged and initialises the control with the filter type and the current operator.
        /// </summary>
        protected override void initCtrl(Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
            ((CYVETOTextBoxDateWhereControl)ctrl).ValueChanged += new System.EventHandler(txtDatOdDo_ValueChanged);
            ((CYVETOTextBoxDateWhereControl)ctrl).Init(filterType, op);
        }

        void txtDatOdDo_ValueChanged(object sender, System.EventArgs e)
        {
            zavolejAfterValueChange();
        }

        #endregion

        #region Metody kontrolky
        protected Filtr.CYVETOTextBoxDateWhereControl txtDatOd
        {
            get
            {
                CYVETOTextBoxDateWhereControl ret = null;
                if (ctrlOd != null)
                    ret = (Filtr.CYVETOTextBoxDateWhereControl)ctrlOd;
                return ret;
            }
        }

        
        protected Filtr.CYVETOTextBoxDateWhereControl txtDatDo
        {
            get
            {
                CYVETOTextBoxDateWhereControl ret = null;
                if (ctrlDo != null)
                    ret = (Filtr.CYVETOTextBoxDateWhereControl)ctrlDo;
                return ret;
            }
        }

        #endregion

        #region Overrridne metody ze CYVETOControlWhere

        /// <summary>
        /// Returns null when the control has no value; cesky gives TextCZ, otherwise Text.
        /// </summary>
        public override string VratTextOd(bool cesky)
        {

            string ret = null;
            if (txtDatOd.HasValue)
            {
                if (cesky)
                    ret = txtDatOd.TextCZ;
                else
                    ret = txtDatOd.Text;
            }
            return ret;
        }


        public override string VratTextDo(bool cesky)
        {
            string ret = null;
            if (txtDatDo != null && txtDatDo.HasValue)
            {
                if (cesky)
                    ret = txtDatDo.TextCZ;
                else
                    ret = txtDatDo.Text;
            }
            return ret;
        }

        /// <summary>
        /// Returns the control's SelectedValue object. NastavHodnotuOd expects that same type back,
        /// so a value read here can be set again.
        /// </summary>
        public override object VratHodnotuOd()
        {
            return txtDatOd.SelectedValue;
        }
        public override object VratHodnotuDo()
        {
            object o = null;
            if (txtDatDo != null)
                o = txtDatDo.SelectedValue;
            return o;
        }

        /// <summary>
        /// A non-null o must be a CYVETOTextBoxDateWhereControlSelectedValue; otherwise the cast
        /// throws InvalidCastException.
        /// </summary>
        public override void NastavHodnotuOd(object o)
        {
            if (o == null)
                txtDatOd.SelectedValue = null;
            else
                txtDatOd.SelectedValue = (Filtr.CYVETOTextBoxDateWhereControl.CYVETOTextBoxDateWhereControlSelectedValue)o;
        }

        /// <summary>
        /// Does nothing when the second control is absent, whether o is null or not.
        /// </summary>
        public override void NastavHodnotuDo(object o)
        {
            if (txtDatDo != null)
            {  
                if (o == null)
                    txtDatDo.SelectedValue = null;
                else
                    txtDatDo.SelectedValue = (Filtr.CYVETOTextBoxDateWhereControl.CYVETOTextBoxDateWhereControlSelectedValue)o;
            }
        }

        public override void Smaz()
        {
            txtDatOd.SelectedValue = null;
            if (txtDatDo != null)
                txtDatDo.SelectedValue = null;
            NastavDefaultOperatorVComboBoxu();
        }

        /// <summary>
        /// Keeps both date controls in step with the operator chosen in the combo box.
        /// </summary>
        protected override void poZmeneOperatoru(CYVETOWhereOperators.OperatorsEnum op)
        {
            txtDatOd.PoZmeneOperatoru(op);
            if (txtDatDo != null)
                txtDatDo.PoZmeneOperatoru(op);
        }

        #endregion

        #region Vypocet SQL vyrazu
        protected override string vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {

            // Builds the generic condition with cesky forced to true, then hands it to the date
            // control together with the real cesky flag and FilterType; the date control returns
            // the final text.
            return txtDatOd.VratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(cesky, sloupec, operatorEnum, operatorText, base.vratVyrazWhereJeRovnoJeMensiJeVetsiJeRuzne(true, sloupec, operatorEnum, operatorText, textOd),this.FilterType);
        }

        /// <summary>
        /// For the SQL form, a range from D1 to D2 becomes "D1 00:00:00" to "D2 23:59:59", so the
        /// whole last day is included. The display form keeps the bare dates.
        /// </summary>
        protected override string vratVyrazWhereOdDo(bool cesky, string sloupec, string operatorText, string textOd, string textDo)
        {
            if(cesky)
                return base.vratVyrazWhereOdDo(cesky, sloupec, operatorText, textOd, textDo);
            else
                return base.vratVyrazWhereOdDo(cesky, sloupec, operatorText, textOd + " 00:00:00", textDo + " 23:59:59");
        } 
        #endregion
    }
}
