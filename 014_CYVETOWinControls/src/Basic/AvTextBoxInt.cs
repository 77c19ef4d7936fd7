/*
 * Integer entry box built on the masked text box: Hodnota converts between a nullable DBInt and
 * the displayed text. On writes it replaces values of the wrong sign with "0", and on reads it
 * parses the base's numeric value. Text hides thousands separators from callers, and IsValid
 * rejects an empty box and, unless IsZeroValid is set, zero.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;


namespace CYVETO.WinControls.Basic
{
    public class AvTextBoxInt : AvTextBoxMask, ISourceProFiltry
    {
        public override bool NastavSiNahodnouHodnotu()
        {
            // Returns whether a value was written, so callers can tell whether the
            // NenastavovatNahodnouHodnotu flag blocked the fill.
            bool hodnotaNastavena = false;
            if (this.NenastavovatNahodnouHodnotu == false)
            {
                System.Random nahoda = new Random();
                // The upper bound of Next is exclusive, so the value lies in 1..9998 and is never
                // zero.
                this.Hodnota = nahoda.Next(1, 9999);
                hodnotaNastavena = true;
            }
            return hodnotaNastavena;
        }
        /// <summary>
        /// Backing field for IsZeroValid; zero is invalid by default.
        /// </summary>
        private bool nulaJeValidni = false;

        /// <summary>
        /// Konstruktor pro TextBox s maskou NC
        /// </summary>
        public AvTextBoxInt()
        {
            this.Mask = "%#15,0ON"; //nastaveni masky tak, aby bylo mozne zadat kladna cela cisla a zaporna, ke kterym je automaticky pripojeno odstartovani <+>
            this.ZobrazitMasku = false;

            // Starts at zero rather than empty, so Hodnota reads 0 instead of Null before any
            // input.
            this.Text = "0";
        }
        public AvTextBoxInt(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            this.Mask = "%#15,0OC"; //nastaveni masky tak, aby bylo mozne zadat kladna cela cisla a zaporna, ke kterym je automaticky pripojeno odstartovani <+>
            this.ZobrazitMasku = false;

            Text = "0";
        }

        [DefaultValue(false)]
        public bool IsZeroValid
        {
            get
            {
                return nulaJeValidni;
            }
            set
            {
                nulaJeValidni = value;
            }
        }

        /// <summary>
        /// An empty box is never valid, and zero is valid only when IsZeroValid is true.
        /// </summary>
        public override bool IsValid()
        {
            if (Hodnota.IsNull)
            {
                // Writing 0 goes through the Hodnota setter, so the box shows "0" afterwards even
                // though this call still reports invalid.
                Hodnota = 0;
                return false;
            }
            else
            {
                if (Hodnota.ToInt32() == 0)
                    if (nulaJeValidni == false)
                        return false;

                return true;
            }
        }
        [DefaultValue(HorizontalAlignment.Right)]
        public new HorizontalAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }
        [DefaultValue("0")]
        public override string Text
        {
            get
            {
                string tmpString = base.Text;
                // Removes the thousands separator when both the text and the separator are
                // non-empty, e.g. "1 234" with separator " " becomes "1234".
                if ((tmpString != null) && (tmpString != "") && (OddelovacTisicu != null) && (OddelovacTisicu != ""))
                    tmpString = tmpString.Replace(OddelovacTisicu, "");
                return tmpString;
            }
            set
            {
                base.Text = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DBInt Hodnota
        {
            set
            {
                if (value.IsNull)
                {
                    // Null is shown as an empty box, which the getter reads back as Null.
                    Text = "";
                }
                else
                {
                    switch (KladnaZapornaOboji)
                    {
                        case KladnaZapornaObojiEnum.Kladna:
                            // In positive-only mode a negative value such as -5 is shown as "0"
                            // instead of being rejected.
                            if (value < 0)
                                Text = "0";
                            else
                                Text = value.ToString();
                            break;
                        case KladnaZapornaObojiEnum.Zaporna:
                            // In negative-only mode a positive value such as 7 becomes "0".
                            if (value > 0)
                                Text = "0";
                            else
                                Text = value.ToString();
                            break;
                        default:
                            Text = value.ToString();
                            break;
                    }
                }
            }
            get
            {
                // Stays Null when the text is blank or CiselnaHodnota cannot be parsed as an int.
                DBInt vysledek = DBInt.Null;
                try
                {
                    // Text is only checked for emptiness; the number itself comes from
                    // CiselnaHodnota.
                    if (this.Text.Trim().Length > 0)
                        vysledek = int.Parse(this.CiselnaHodnota.ToString());
                }
                catch (FormatException exFormat)
                {
                }
                catch (OverflowException exOverflow)
                {
                    // An overflowing entry is reported to the user, then both the result and the
                    // box are reset to zero.
                    AvMessageBox.Show("Zadaná hodnota (" + this.Text + ") je příliš velká pro převod na číslo. Hodnota nebude uložena.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    vysledek = 0;
                    this.Text = "0";
                }

                return vysledek;
            }
        }
    }
}
