/*
 * Adapts Custom.CYVETOCiselnik lookup controls to the CYVETOControlWhere filter base. The first
 * control (ctrlOd) always holds the value; a second control (ctrlDo) exists only for two-sided
 * filters. initCtrl prepares each control for filter use and links its key-change event to
 * zavolejAfterValueChange. The load mode lives in a field until the controls exist, and is then
 * copied into them. Each control's CoMamVracetDoFiltru decides whether its value is the Display
 * text or the Key. VratVyrazWhereList turns the chosen operator and value into a list of strings,
 * and RozeberVyraz parses a textual condition back into selection settings through
 * NastavVyberovePodminkyPolozky.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using CYVETO.WinControls.Filter;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Implements IObjectWithFrmFilterReference only through the FilterForm property at the end of
    /// the class.
    /// </summary>
    public class CYVETOCiselnikWhere : CYVETOControlWhere, IObjectWithFrmFilterReference
    {
        /// <summary>
        /// Working value for RozeberVyraz. The &gt;=, like and default branches set it, and it is
        /// passed on as HodnotaOdSQL. It is then reset to empty, except in the &gt;= branch, where
        /// it is kept for the next call.
        /// </summary>
        private string hodnotaOd;
        private CYVETO.Sys.Interfaces.IfrmFilterProGrid filterForm;
        /// <summary>
        /// Load mode used before the controls exist. initCtrl copies it into every new control, so
        /// both sides start with InteligentniNacitani unless the ZpusobNacteni setter ran first.
        /// </summary>
        private Custom.CYVETOCiselnik.ZpusobNacteniEnum zpusobNacteni = Custom.CYVETOCiselnik.ZpusobNacteniEnum.InteligentniNacitani;

        public CYVETOCiselnikWhere()
            : base()
        {
        }

        public CYVETOCiselnikWhere(Custom.CYVETOCiselnik ciselnikOd)
            : base(ciselnikOd)
        {
        }
 
        /// <summary>
        /// Returns a flags mask made of the six comparisons, MaTentoObsah and Vycet.
        /// JeRovnoAPodrizene is not part of this mask.
        /// </summary>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            CYVETOWhereOperators.OperatorsEnum povoleneOperatory =
                CYVETOWhereOperators.OperatorsEnum.JeVetsi | CYVETOWhereOperators.OperatorsEnum.JeVetsiRovno | CYVETOWhereOperators.OperatorsEnum.JeRuzne
                | CYVETOWhereOperators.OperatorsEnum.JeRovno | CYVETOWhereOperators.OperatorsEnum.JeMensiRovno | CYVETOWhereOperators.OperatorsEnum.JeMensi
                | CYVETOWhereOperators.OperatorsEnum.MaTentoObsah | CYVETOWhereOperators.OperatorsEnum.Vycet
                ;
            return povoleneOperatory;
        }

        /// <summary>
        /// Typed view of ctrlOd. It is null until the base has created that control, and the cast
        /// throws InvalidCastException if ctrlOd is some other control type.
        /// </summary>
        internal Custom.CYVETOCiselnik txtOd
        {
            get
            {
                Custom.CYVETOCiselnik o = null;
                if (ctrlOd != null)
                    o = (Custom.CYVETOCiselnik)ctrlOd;
                return o;
            }
        }

        /// <summary>
        /// Typed view of ctrlDo, which stays null for one-sided filters, so callers test it before
        /// use.
        /// </summary>
        internal Custom.CYVETOCiselnik txtDo
        {
            get
            {
                Custom.CYVETOCiselnik o = null;
                if (ctrlDo != null)
                    o = (Custom.CYVETOCiselnik)ctrlDo;
                return o;
            }
        }
        
        /// <summary>
        /// ZpusobNacteni and JsemVeFiltru are assigned before InitForFilter runs, so that call
        /// already sees them. The key-change handler is attached to every control, whichever side
        /// it is on.
        /// </summary>
        protected override void initCtrl(Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
            Custom.CYVETOCiselnik c = ((Custom.CYVETOCiselnik)ctrl);
            c.ZpusobNacteni = this.zpusobNacteni;                        
            c.JsemVeFiltru = true;
            c.InitForFilter();
            c.AfterKeyChangeEvent += new WinControls.Custom.KeyChangeEventHandler(this.txtOdDo_AfterKeyChangeEvent);
            // Runs while the second control is being set up. If the first control has already
            // loaded its data and the second has not, the second control loads its list as well.
            if (!isCtrlOd)
            {
                if(txtOd.NacteniDatProbehlo && !txtDo.NacteniDatProbehlo)
                    txtDo.LoadSeznam(false,true);
            }
        }

        /// <summary>
        /// Forwards a key change from either control to the base change notification. The new key
        /// itself is not used here.
        /// </summary>
        void txtOdDo_AfterKeyChangeEvent(object sender, string newKey)
        {
            zavolejAfterValueChange();
        }
        
        /// <summary>
        /// The getter first refreshes the field from txtOd, so a mode changed on the control
        /// directly is what gets reported. The setter stores the value and pushes it to whichever
        /// controls already exist; controls created later get it through initCtrl.
        /// </summary>
        public Custom.CYVETOCiselnik.ZpusobNacteniEnum ZpusobNacteni
        {
            get
            {
                if (txtOd != null)
                    zpusobNacteni = txtOd.ZpusobNacteni;
                
                return zpusobNacteni;
            }
            set
            {
                zpusobNacteni = value;
                if (txtOd != null)
                    txtOd.ZpusobNacteni = value;
                if (txtDo != null)
                    txtDo.ZpusobNacteni = value;
                
            }
        }


        /// <summary>
        /// Ignores cesky and returns the same value as VratHodnotuOd, cast to string.
        /// </summary>
        public override string VratTextOd(bool cesky)
        {
            return (string)VratHodnotuOd();
        }

        /// <summary>
        /// Returns null when there is no second control or when that control has no value.
        /// </summary>
        public override string VratTextDo(bool cesky)
        {
            object o = null;
            o = VratHodnotuDo();
            return o == null ? null : (string)o;
        }

        /// <summary>
        /// Precondition: ctrlOd must already exist, because txtOd is used here without a null
        /// check.
        /// </summary>
        public override object VratHodnotuOd()
        {
            // CoMamVracetDoFiltru Display means "return the display text"; any other value
            // returns the key.
            return txtOd.CoMamVracetDoFiltru == Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum.Display ? txtOd.Display : txtOd.Key;
        }

        /// <summary>
        /// Reflects only the first control's setting. VratHodnotuDo reads the second control's
        /// setting on its own.
        /// </summary>
        public Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum CoMamVracetDoFiltruEnum
        {
            get
            {
                return txtOd.CoMamVracetDoFiltru;
            }
        }

        /// <summary>
        /// Applies the same Display-or-Key choice to txtDo, based on txtDo's own
        /// CoMamVracetDoFiltru. It returns null when there is no second control.
        /// </summary>
        public override object VratHodnotuDo()
        {
            object o = null;
            if(txtDo != null)
                o = txtDo.CoMamVracetDoFiltru == Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum.Display ? txtDo.Display : txtDo.Key;
            return o;
        }

        /// <summary>
        /// Sets only the display text, to o.ToString() or to null; Key is not assigned here.
        /// </summary>
        public override void NastavHodnotuOd(object o)
        {
            if (o == null)
                txtOd.Display = null;
            else
                txtOd.Display = o.ToString();
        }

        /// <summary>
        /// A null value clears the second control's display only if that control exists. A non-null
        /// value is written to txtDo.Display, so the second control must exist then.
        /// </summary>
        public override void NastavHodnotuDo(object o)
        {
            if (o == null)
            {
                if (txtDo != null)
                    txtDo.Display = null;
            }
            else
                txtDo.Display = o.ToString();
        }
        
        /// <summary>
        /// Clears through Key rather than Display on both existing controls, then restores the
        /// default operator in the operator combo box.
        /// </summary>
        public override void Smaz()
        {
            txtOd.Key = null;
            if (txtDo != null)
                txtDo.Key = null;
            NastavDefaultOperatorVComboBoxu();
        }
        /// <summary>
        /// Returns the raw Key whatever CoMamVracetDoFiltru says, unlike VratHodnotuOd.
        /// </summary>
        public override string VratKeyOd()
        {
            return txtOd.Key;
        }

        /// <summary>
        /// Requires the second control to exist, since txtDo is dereferenced directly.
        /// </summary>
        public override string VratKeyDo()
        {
            return txtDo.Key;
        }

        /// <summary>
        /// Puts the same DataView RowFilter expression on the current view of each existing
        /// control. A control without a current view is skipped, and an empty string leaves its
        /// rows unfiltered.
        /// </summary>
        public void SetRowFilter(string filter)
        {
            if (txtOd != null && txtOd.CurrentDataView != null)
                txtOd.CurrentDataView.RowFilter = filter;
            if (txtDo != null && txtDo.CurrentDataView != null)
                txtDo.CurrentDataView.RowFilter = filter;
        }

        #region Init pro Ciselnik
        /// <summary>
        /// Returns null when UID is empty, when the value is empty, or when the operator is none of
        /// the handled ones. JeVetsiRovno, JeMensiRovno and MaTentoObsah therefore also give null.
        /// JeMensi, JeRovno, JeRuzne and JeVetsi give a one-item list holding the from-text.
        /// </summary>
        public virtual List<string> VratVyrazWhereList(bool cesky)
        {
            List<string> vyraz = null;
            CYVETOWhereOperators.OperatorsEnum operatorSQL = cmbOperators.VratOperatorZComboBoxu();
            if (!String.IsNullOrEmpty(UID))
            {
                if (operatorSQL == CYVETOWhereOperators.OperatorsEnum.JeMensi
                    || operatorSQL == CYVETOWhereOperators.OperatorsEnum.JeRovno
                    || operatorSQL == CYVETOWhereOperators.OperatorsEnum.JeRuzne
                    || operatorSQL == CYVETOWhereOperators.OperatorsEnum.JeVetsi)
                {
                    string s = VratTextOd(cesky);
                    if (!String.IsNullOrEmpty(s))
                    {
                        vyraz = new List<string>();
                        vyraz.Add(s);

                    }
                }
                else if (operatorSQL == CYVETOWhereOperators.OperatorsEnum.Vycet || operatorSQL == CYVETOWhereOperators.OperatorsEnum.JeRovnoAPodrizene)
                {
                    // The Vycet text is split on semicolons. For example, " 1;2;3; " is trimmed of
                    // whitespace, then of semicolons at both ends, to "1;2;3", which gives "1",
                    // "2" and "3". Inner items are not trimmed, so "1; 2" gives "1" and " 2".
                    string s = VratHodnotuVyctu(cesky);
                    if (!String.IsNullOrWhiteSpace(s))
                    {
                        vyraz = new List<string>();
                        s = s.Trim().Trim(';');        
                        foreach (string item in s.Split(';'))
                        {

                            vyraz.Add(item);
                        }
                    }
                }


            }

            return vyraz;
        }


             

        /// <summary>
        /// An empty or whitespace value gives null. The display form (cesky) is written as a plain
        /// equality using the operator's own text. The SQL form joins the ids from
        /// VratIdeckaVcetnePodrizenych with ';' and builds an "in" condition through
        /// vratVyrazWhereVycet; for example, ids 5, 7 and 9 become "5;7;9".
        /// </summary>
        protected override string vratVyrazWhereJeRovnoAPodrizene(bool cesky, string sloupec, CYVETOWhereOperators.OperatorsEnum operatorEnum, string operatorText, string textOd)
        {
            string vyraz = null;
            if (!String.IsNullOrWhiteSpace(textOd))
            {
                if (cesky)
                {
                    vyraz = vratVyrazWhereJeRovno(cesky, sloupec, operatorEnum, CYVETOWhereOperators.GetOperatorText(operatorEnum), textOd);
                }
                else
                {

                    string hodnotaVycet = string.Join(";", txtOd.VratIdeckaVcetnePodrizenych().ToArray());

                    
                    vyraz = vratVyrazWhereVycet(cesky, sloupec, "in", hodnotaVycet);
                    
                }
            }
            return vyraz;
        }

        /// <summary>
        /// Reads a condition shaped as column, operator, value. The operator is the word between
        /// the first and second spaces, the search for the first space starts at index 1, and the
        /// value is everything after the second space. Example: "Kod = 'A'" gives i = 3, j = 5,
        /// operator "=", and value "'A'", which the default branch strips to "A".
        /// </summary>
        [Obsolete]
        public override void RozeberVyraz(string vyraz)
        {
            int i = vyraz.IndexOf(" ", 1);
            int j = vyraz.IndexOf(" ", i + 1);
            string operatorSql = vyraz.Substring(i + 1, j - i - 1);
            string finalniVyraz = vyraz.Substring(j + 1);
            string hodnotaVycetuSQL = "";
            string hodnotaDo = "";
            bool zpracujPodminkyUniverzalni = true;
            // A >= part only records hodnotaOd and skips the final step. If a call with the
            // matching <= part follows, that call sends the kept lower bound and the stripped
            // upper bound with the operator set to between.
            if (vyraz.Contains(">="))
            {
                hodnotaOd = finalniVyraz.Replace("'", "").Trim();
                zpracujPodminkyUniverzalni = false;
            }
            else if (vyraz.Contains("<="))
            {
                // Also drops a closing parenthesis from the upper bound, so "'10')" becomes "10".
                hodnotaDo = finalniVyraz.Replace("'", "").Replace(")", "").Trim();
                operatorSql = "between";
            }
            else
            {
                string vyrazBezApostrofu = finalniVyraz.Replace("'", "");

                switch (operatorSql.ToLower())
                {
                    // Keeps the rest of the text inside the operator, so "is" followed by "null"
                    // becomes "is null", and no value is stored.
                    case "is":                   
                        operatorSql = operatorSql + " " + finalniVyraz;
                        break;
                    // Turns "('a', 'b')" into "(a, b)" by removing apostrophes, then into "(a;b)",
                    // and then cuts off the first and last characters, giving "a;b".
                    case "in":
                        vyrazBezApostrofu= vyrazBezApostrofu.Replace(", ", ";");
                        hodnotaVycetuSQL = vyrazBezApostrofu.Substring(1, vyrazBezApostrofu.Length - 2);
                        break;
                    // Removes one leading and one trailing percent sign, so "%abc%" gives "abc".
                    case "like":
                        if (vyrazBezApostrofu[0] == '%')
                            vyrazBezApostrofu = vyrazBezApostrofu.Substring(1);
                        if (vyrazBezApostrofu.Length > 0 && vyrazBezApostrofu[vyrazBezApostrofu.Length - 1] == '%')
                            vyrazBezApostrofu = vyrazBezApostrofu.Substring(0, vyrazBezApostrofu.Length - 1);
                        hodnotaOd = vyrazBezApostrofu;
                        break;
                    default:
                        hodnotaOd = vyrazBezApostrofu;
                        break;
                }

            }
            // The enumeration value is used for both the SQL and the CZ forms. hodnotaOd is
            // cleared afterwards so that it does not carry over into the next parse.
            if (zpracujPodminkyUniverzalni)
            {
                CYVETOWhereableItem.NH_VratPodminkyFiltru.VyberovePodminkyPrvku pp = new CYVETOWhereableItem.NH_VratPodminkyFiltru.VyberovePodminkyPrvku();
                pp.OperatorSQL = CYVETOWhereOperators.GetOperatorsEnumFromSqlText(operatorSql);
                pp.HodnotaVyctuSql = hodnotaVycetuSQL;
                pp.HodnotaVyctuCZ = hodnotaVycetuSQL;
                pp.HodnotaOdSQL = hodnotaOd;
                pp.HodnotaDoSQL = hodnotaDo;
                NastavVyberovePodminkyPolozky(pp);
                hodnotaOd = "";
            }
        }
        #endregion


        /// <summary>
        /// Only stores the reference it is given; this class never reads it.
        /// </summary>
        public CYVETO.Sys.Interfaces.IfrmFilterProGrid FilterForm
        {
            get
            {
                return filterForm;
            }
            set
            {
                filterForm = value;
            }
        }

    }
}
