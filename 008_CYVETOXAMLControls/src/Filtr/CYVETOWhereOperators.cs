/*
 * User control that shows the operators allowed for one where-filter item. It uses a combo box, or
 * a label when there is a single option and ZobrazitJednuMoznostLabelem is on. The allowed set is
 * a bitmask of OperatorsEnum single-bit values, and the preset operator is kept in a field.
 * SestavControl, ZobrazitJednuMoznostLabelem and ZobrazitOperatorVycet all rebuild the hosted
 * content through sestavControl. The current choice is read back with VratOperatorZComboBoxu, and
 * combo changes are relayed as OperatorChanged. Static helpers translate operators into combo
 * captions, short captions and SQL keywords, and translate SQL keywords back into operators.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// UserControl obsahující bud combobox nebo label s operatory, ktery lze aplikovat v where filtru
    /// </summary>
    public class CYVETOWhereOperators : CYVETOUserControl
    {
        #region private fields

        /// <summary>
        /// Created lazily, only when a single option is to be shown as a label. After that it is
        /// kept and hidden or shown as needed.
        /// </summary>
        private CYVETOLabel lblProPopisekMistoComba = null;
        /// <summary>
        /// Created lazily on the first multi-option build. Its ValueChanged handler is therefore
        /// attached exactly once.
        /// </summary>
        private CYVETOComboBox cmbOperators = null;
        private bool zobrazitJednuMoznostLabelem = false;
        /// <summary>
        /// The default mask is every bit from JeRovno to NeniPrazdny, 1 through 256, which totals
        /// 511.
        /// </summary>
        private OperatorsEnum povoleneOperatory = OperatorsEnum.JeRovno | OperatorsEnum.JeRuzne | OperatorsEnum.JeVetsi
            | OperatorsEnum.JeMensi | OperatorsEnum.Obsahuje | OperatorsEnum.OdDo | OperatorsEnum.Vycet | OperatorsEnum.JePrazdny | OperatorsEnum.NeniPrazdny;
        private OperatorsEnum prednastavitOperator =
            OperatorsEnum.JeRovno;

        #endregion


        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETOWhereOperators()
            :base()
        {
            SizeChanged += new SizeChangedEventHandler(CYVETOWhereOperators_SizeChanged);
        }

        /// <summary>
        /// Keeps whichever hosted control exists as wide as this control. Both may exist, because
        /// neither is disposed when the other is shown.
        /// </summary>
        void CYVETOWhereOperators_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (lblProPopisekMistoComba != null)
            {
                lblProPopisekMistoComba.Width = this.Width;
            }
            if (cmbOperators != null)
            {
                cmbOperators.Width = this.Width;
            }
        }

        /// <summary>
        /// Caption used in the combo box and label. It matches single enum values only, so a
        /// combined mask such as 3, or any member without a case (Podrovna, NullPomlcka, Pomlcky,
        /// ObsahujeConcat, VSeznamuBezKontroly), returns null.
        /// </summary>
        public static string GetOperatorComboText(OperatorsEnum oper)
        {
            string result = null;
            switch (oper)
            {
                case OperatorsEnum.JeRovno:
                    result = "je rovno (=)";
                    break;
                case OperatorsEnum.JeRuzne:
                    result = "různé (<>)";
                    break;
                case OperatorsEnum.JeVetsi:
                    result = "je větší (>)";
                    break;
                case OperatorsEnum.JeMensi:
                    result = "je menší (<)";
                    break;
                case OperatorsEnum.Obsahuje:
                    result = "obsahuje (like)";
                    break;
                case OperatorsEnum.OdDo:
                    result = "od - do (between)";
                    break;
                case OperatorsEnum.Vycet:
                    result = "výčet (in)";
                    break;
                case OperatorsEnum.JePrazdny:
                    result = "je prázdný (is null)";
                    break;
                case OperatorsEnum.NeniPrazdny:
                    result = "není prázdný (is not null)";
                    break;
                case OperatorsEnum.Podseznam:
                    result = "splní podmínku (contain)";
                    break;
                case OperatorsEnum.JeRovnoAPodrizene:
                    result = "je rovno a podřízené (inn)";
                    break;
                case OperatorsEnum.JeVetsiRovno:
                    result = "je větší nebo rovno (>=)";
                    break;
                case OperatorsEnum.JeMensiRovno:
                    result = "je menší nebo rovno (<=)";
                    break;
                // Rovna and Nerovna get the same captions as JeRovno and JeRuzne, so the caption
                // alone cannot tell them apart.
                case OperatorsEnum.Rovna:
                    result = "je rovno (=)";
                    break;
                case OperatorsEnum.Nerovna:
                    result = "různé (<>)";
                    break;
                case OperatorsEnum.Null:
                    result = "je prázdný (is null)";
                    break;
                case OperatorsEnum.ObsahujeZacatek:
                    result = "začíná na (like)";
                    break;
                case OperatorsEnum.MaTentoObsah:
                case OperatorsEnum.ObsahujeObsahuje:
                    result = "obsahuje (like)";
                    break;
                case OperatorsEnum.CoSKonciNa:
                    result = "končí na (like)";
                    break;
                case OperatorsEnum.VSeznamu:
                    result = "výčet (in)";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Short caption without the SQL hint in brackets. It covers the same cases as
        /// GetOperatorComboText and likewise returns null for the rest.
        /// </summary>
        public static string GetOperatorText(OperatorsEnum oper)
        {
            string result = null;
            switch (oper)
            {
                case OperatorsEnum.JeRovno:
                    result = "=";
                    break;
                case OperatorsEnum.JeRuzne:
                    result = "<>";
                    break;
                case OperatorsEnum.JeVetsi:
                    result = ">";
                    break;
                case OperatorsEnum.JeMensi:
                    result = "<";
                    break;
                case OperatorsEnum.Obsahuje:
                    result = "obsahuje";
                    break;
                case OperatorsEnum.OdDo:
                    result = "od - do";
                    break;
                case OperatorsEnum.Vycet:
                    result = "výčet";
                    break;
                case OperatorsEnum.JePrazdny:
                    result = "je prázdný";
                    break;
                case OperatorsEnum.NeniPrazdny:
                    result = "není prázdný";
                    break;
                case OperatorsEnum.Podseznam:
                    result = "splní podmínku";
                    break;
                case OperatorsEnum.JeRovnoAPodrizene:
                    result = "je rovno a podřízené";
                    break;
                case OperatorsEnum.JeVetsiRovno:
                    result = ">=";
                    break;
                case OperatorsEnum.JeMensiRovno:
                    result = "<=";
                    break;
                case OperatorsEnum.Rovna:
                    result = "=";
                    break;
                case OperatorsEnum.Nerovna:
                    result = "<>";
                    break;
                case OperatorsEnum.Null:
                    result = "je prázdný";
                    break;
                case OperatorsEnum.ObsahujeZacatek:
                    result = "začíná na";
                    break;
                case OperatorsEnum.MaTentoObsah:
                case OperatorsEnum.ObsahujeObsahuje:
                    result = "obsahuje";
                    break;
                case OperatorsEnum.CoSKonciNa:
                    result = "končí na";
                    break;
                case OperatorsEnum.VSeznamu:
                    result = "výčet";
                    break;
            }
            return result;
        }

        /// <summary>
        /// SQL keyword for an operator. Unlike the caption methods, there is no case for
        /// JeRovnoAPodrizene, so it returns null here along with the other uncovered members.
        /// </summary>
        public static string GetOperatorSqlText(OperatorsEnum oper)
        {
            string result = null;
            switch (oper)
            {
                case OperatorsEnum.JeRovno:
                    result = "=";
                    break;
                case OperatorsEnum.JeRuzne:
                    // The SQL form uses "!=" while the captions show "<>".
                    result = "!=";
                    break;
                case OperatorsEnum.JeVetsi:
                    result = ">";
                    break;
                case OperatorsEnum.JeMensi:
                    result = "<";
                    break;
                case OperatorsEnum.Obsahuje:
                    result = "like";
                    break;
                case OperatorsEnum.OdDo:
                    result = "between";
                    break;
                case OperatorsEnum.Vycet:
                    result = "in";
                    break;
                case OperatorsEnum.JePrazdny:
                    result = "is null";
                    break;
                case OperatorsEnum.NeniPrazdny:
                    result = "is not null";
                    break;
                case OperatorsEnum.Podseznam:
                    result = "contain";
                    break;
                case OperatorsEnum.JeVetsiRovno:
                    result = ">=";
                    break;
                case OperatorsEnum.JeMensiRovno:
                    result = "<=";
                    break;
                case OperatorsEnum.Rovna:
                    result = "=";
                    break;
                case OperatorsEnum.Nerovna:
                    result = "!=";
                    break;
                case OperatorsEnum.Null:
                    result = "is null";
                    break;
                // All four like-variants collapse to "like". Any wildcards are not added here.
                case OperatorsEnum.MaTentoObsah:
                case OperatorsEnum.ObsahujeZacatek:
                case OperatorsEnum.ObsahujeObsahuje:
                case OperatorsEnum.CoSKonciNa:
                    result = "like";
                    break;
                case OperatorsEnum.VSeznamu:
                    result = "in";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetOperatorSqlText for the basic operators only. "like" maps back to
        /// Obsahuje, "in" to Vycet and "=" to JeRovno, so ObsahujeZacatek, VSeznamu or Rovna do not
        /// round-trip.
        /// </summary>
        public static OperatorsEnum GetOperatorsEnumFromSqlText(string oper)
        {
            // Any unknown string, including null, falls back to JeRovno.
            OperatorsEnum result = OperatorsEnum.JeRovno;
            switch (oper)
            {
                case "=":
                    result = OperatorsEnum.JeRovno;
                    break;
                case "!=":
                    result = OperatorsEnum.JeRuzne;
                    break;
                case ">":
                    result = OperatorsEnum.JeVetsi;
                    break;
                case "<":
                    result = OperatorsEnum.JeMensi;
                    break;
                case "like":
                    result = OperatorsEnum.Obsahuje;
                    break;
                case "between":
                    result = OperatorsEnum.OdDo;
                    break;
                case "in":
                    result = OperatorsEnum.Vycet;
                    break;
                case "is null":
                    result = OperatorsEnum.JePrazdny;
                    break;
                case "is not null":
                    result = OperatorsEnum.NeniPrazdny;
                    break;
                case "contain":
                    result = OperatorsEnum.Podseznam;
                    break;
                case ">=":
                    result = OperatorsEnum.JeVetsiRovno;
                    break;
                case "<=":
                    result = OperatorsEnum.JeMensiRovno;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Operatory pro ktere je bezhodnota
        /// </summary>
        /// <param name="oper"></param>
        /// <returns></returns>
        public static bool IsOperatorBezHodnoty(OperatorsEnum oper)
        {
            // These three are the only operators treated as needing no input value.
            if (oper == OperatorsEnum.JePrazdny || oper == OperatorsEnum.NeniPrazdny || oper == OperatorsEnum.Null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region public properties

        public bool ZobrazitJednuMoznostLabelem
        {
            get
            {
                return zobrazitJednuMoznostLabelem;
            }
            set
            {
                // Rebuilds only on an actual change, so setting the same value again does not
                // recreate the items.
                if (zobrazitJednuMoznostLabelem != value)
                {
                    zobrazitJednuMoznostLabelem = value;
                    sestavControl();
                }
            }
        }

        /// <summary>
        /// Zobrazi v comboboxu moznost Vycet
        /// </summary>
        public bool ZobrazitOperatorVycet
        {
            get
            {
                // Tests the Vycet bit (64) in the current mask. For example, 511 gives true and
                // 447 gives false.
                return ((int)povoleneOperatory & (int)OperatorsEnum.Vycet) > 0;
            }
            set
            {
                // Flips only the Vycet bit, leaving the other allowed operators as they were, and
                // then rebuilds the items.
                if (value != ZobrazitOperatorVycet)
                {
                    if (value == true)
                    {
                        povoleneOperatory = povoleneOperatory | OperatorsEnum.Vycet;
                    }
                    else
                    {
                        povoleneOperatory = povoleneOperatory & ~OperatorsEnum.Vycet;
                    }
                    sestavControl();
                }
            }
        }

        #endregion public properties

        #region public methods

        /// <summary>Sestaví where podle nastavení vše krom povolených operatoru a předvoleného operatoru</summary>
        public void SestavControl()
        {
            SestavControl(povoleneOperatory, prednastavitOperator);
        }

        /// <summary>Sestaví where podle nastavení</summary>
        /// <param name="povoleneOperatory">Operatory povolené pro filtr</param>
        /// <param name="prednastavitOperator">Operator, který je předvolen při zobrazení</param>
        public void SestavControl(OperatorsEnum povoleneOperatory, OperatorsEnum prednastavitOperator)
        {
            // Stores both settings so that later rebuilds triggered by the properties reuse them.
            this.povoleneOperatory = povoleneOperatory;
            this.prednastavitOperator = prednastavitOperator;
            sestavControl();
        }

        private void sestavControl()
        {
            List<CYVETOComboBoxItem> comboItems = new List<CYVETOComboBoxItem>();

            // A mask equal to exactly Podseznam shows that single option. In any other mask
            // Podseznam is skipped, so JeRovno|Podseznam (513) yields only JeRovno.
            if (povoleneOperatory == OperatorsEnum.Podseznam)
            {
                comboItems.Add(new CYVETOComboBoxItem(OperatorsEnum.Podseznam, GetOperatorComboText(OperatorsEnum.Podseznam)));
            }
            else
            {
                OperatorsEnum tmpOper;
                CYVETOComboBoxItem tmpComboItem;
                // Enum.GetValues returns members in ascending value order, so combo items follow
                // bit order: =, <>, >, <, and so on.
                foreach (int enumVal in Enum.GetValues(typeof(OperatorsEnum)))
                {
                    if (((int)povoleneOperatory & enumVal) > 0)
                    {
                        tmpOper = (OperatorsEnum)enumVal;
                        // The Vycet test repeats the mask check through ZobrazitOperatorVycet, so
                        // Vycet appears exactly when its bit is set.
                        if (tmpOper != OperatorsEnum.Podseznam && (tmpOper != OperatorsEnum.Vycet || ZobrazitOperatorVycet))
                        {
                            tmpComboItem = new CYVETOComboBoxItem(tmpOper, GetOperatorComboText(tmpOper));
                            // Only the item equal to the preset operator is pre-selected. If the
                            // preset is not in the allowed mask, no item starts selected.
                            tmpComboItem.IsSelected = tmpOper == prednastavitOperator;
                            comboItems.Add(tmpComboItem);
                        }
                    }
                }
            }

            nastavComboVsLabel(comboItems);
        }

        /// <summary>
        /// Podle nastaveni zobrazeni jediné moznosti predvolí jestli se zobrazí combobox ci label
        /// </summary>
        private void nastavComboVsLabel(List<CYVETOComboBoxItem> comboItems)
        {
            // The label is used only when the option is on and exactly one item exists. With zero
            // items the combo box is shown empty.
            if (zobrazitJednuMoznostLabelem && comboItems.Count == 1)
            {
                if(lblProPopisekMistoComba == null)
                {
                    lblProPopisekMistoComba = new CYVETOLabel();
                }
                lblProPopisekMistoComba.Visible = true;
                this.Content = lblProPopisekMistoComba;

                if (cmbOperators != null)
                {
                    cmbOperators.Visible = false;
                }
                lblProPopisekMistoComba.Text = comboItems[0].Text;
                // The item is kept in Tag because VratOperatorZComboBoxu reads the operator from
                // there while the label is visible.
                lblProPopisekMistoComba.Tag = comboItems[0];
            }
            else
            {
                if (cmbOperators == null)
                {
                    cmbOperators = new CYVETOComboBox();
                    cmbOperators.DrzetMistoProIkonuStavu = false;
                    cmbOperators.ValueChanged += cmbOperators_ValueChanged;
                }
                cmbOperators.Visible = true;
                this.Content = cmbOperators;

                if (lblProPopisekMistoComba != null)
                {
                    lblProPopisekMistoComba.Visible = false;
                    // Clearing Tag stops a hidden label from being read as the current operator.
                    lblProPopisekMistoComba.Tag = null;
                }

                cmbOperators.Items.Clear();
                foreach (CYVETOComboBoxItem item in comboItems)
                {
                    cmbOperators.Items.Add(item);
                }
                // A single item in the combo box, when the label option is off, is shown but
                // disabled, so it cannot be changed.
                cmbOperators.IsEnabled = comboItems.Count != 1;
            }
        }

        public event EventHandler OperatorChanged;

        /// <summary>
        /// Relays combo selection changes to listeners of OperatorChanged. A label never raises it.
        /// </summary>
        void cmbOperators_ValueChanged(object sender, EventArgs e)
        {
            if (OperatorChanged != null)
            {
                OperatorChanged(this, e);
            }
        }

        /// <summary>Nastaví preselektovaný operator do comboboxu či labelu</summary>
        public void NastavPrvniOperatorVComboBoxu()
        {
            // Does nothing while the label is shown or the combo box is empty.
            if (cmbOperators != null && cmbOperators.Visible && cmbOperators.Items.Count > 0)
            {
                ((CYVETOComboBoxItem)cmbOperators.Items[0]).IsSelected = true;
            }
        }

        /// <summary>Nastaví daný operator do comboboxu či labelu</summary>
        public void NastavOperatorVComboBoxu(OperatorsEnum oper)
        {
            if (cmbOperators != null && cmbOperators.Visible)
            {
                // Selects the first item whose operator matches. If the operator is not in the
                // list, the selection stays unchanged.
                foreach (CYVETOComboBoxItem item in cmbOperators.Items)
                {
                    if ((OperatorsEnum)item.Value == oper)
                    {
                        item.IsSelected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Vrací aktuální zvolený operátor
        /// </summary>
        /// <returns></returns>
        public OperatorsEnum VratOperatorZComboBoxu()
        {
            // Defaults to JeRovno when nothing is visible or selected. The label check runs
            // second, so a visible label with a Tag decides the result.
            OperatorsEnum result = OperatorsEnum.JeRovno;
            if (cmbOperators != null && cmbOperators.Visible && cmbOperators.SelectedValue != null)
            {
                result = (OperatorsEnum)((CYVETOComboBoxItem)cmbOperators.SelectedValue).Value;
            }
            if (lblProPopisekMistoComba != null && lblProPopisekMistoComba.Visible && lblProPopisekMistoComba.Tag != null)
            {
                result = (OperatorsEnum)((CYVETOComboBoxItem)lblProPopisekMistoComba.Tag).Value;
            }
            return result;
        }

        #endregion public methods

        /// <summary>
        /// Each member is a distinct power of two, so several can be OR-ed into one mask. For
        /// example, JeRovno|JeVetsi|JeMensi = 13, and the bitwise tests above pick single members
        /// out of such a mask.
        /// </summary>
        public enum OperatorsEnum
        {
            JeRovno = 1,
            JeRuzne = 2,
            JeVetsi = 4,
            JeMensi = 8,
            Obsahuje = 16,
            OdDo = 32,
            Vycet = 64,
            JePrazdny = 128,
            NeniPrazdny = 256,
            Podseznam = 512,
            JeRovnoAPodrizene = 1024,
            JeVetsiRovno = 2048,
            JeMensiRovno = 4096,
            MaTentoObsah = 8192,
            Rovna = 16384,
            Nerovna = 32768,
            Podrovna = 65536,
            Null = 131072,
            NullPomlcka = 262144,
            Pomlcky = 524288,
            ObsahujeZacatek = 1048576,
            ObsahujeObsahuje = 2097152,
            ObsahujeConcat = 4194304,
            CoSKonciNa = 8388608,
            VSeznamu = 16777216,
            VSeznamuBezKontroly = 33554432,
        }
    }
}
