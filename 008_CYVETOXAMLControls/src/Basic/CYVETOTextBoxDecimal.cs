/*
 * Numeric text box for signed decimals. CreateTxtZaklad configures the inherited mask for 15
 * digits with 2 decimals, right alignment and thousands separators. The Hodnota property converts
 * between the text and a DBDecimal. CYVETOValueChanged fires on every text change and on each
 * Hodnota assignment. IsValid treats an empty box as invalid, and zero too unless IsZeroValid is
 * set.
 */
using System;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    [CYVETOTextBox.SSWRWGridTextBoxAttribute("CYVETOTextChanged", "Hodnota", "Text", false)]
    [MDANameAttribute("CYVETOBasic:CYVETOTextBoxDecimal")]
    public class CYVETOTextBoxDecimal:CYVETOTextBox
    {
        protected override void CreateTxtZaklad()
        {
            // The base call creates txtZaklad and Mask, which the lines below configure; mask
            // properties set later override these defaults.
            base.CreateTxtZaklad();
            Mask.MaskType = MaskParams.MaskTypeEnum.Numeric;
            Mask.KladnaZapornaOboji = MaskParams.KladnaZapornaObojiEnum.Oboji;
            Mask.PocetCiselnychMistCelkem = 15;
            Mask.PocetDesetinnychMist = 2;

            txtZaklad.TextAlignment = System.Windows.TextAlignment.Right;
            OddelovatTisice = true;
            // Missing decimal places are filled in only when focus leaves the box.
            txtZaklad.Mask.DoplnovatDesetinnaMista = MaskParams.DoplnovatDesetinnaMistaEnum.LostFocus;
            //nutné z důvodů logovací nadstavby
            //existuje event CYVETOValueChanged, který je použit v npiqs pro převod kalkulačky hodnot do kalkulačky položek
            //tento event je však volán až po odečtení focusu z TB - kvůli události LostFocus
            //a hodnoty se tak v logu sice zaznamenly, ale hodnota kalkulačky se dozvěděla až při dalším stisku, 
            //logovánní v souhrnné kalkulačce tak bylo trochu pozadu
            txtZaklad.TextChanged += new System.Windows.Controls.TextChangedEventHandler(txtZaklad_TextChanged);
        }

        void txtZaklad_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Raised for every text change, keystrokes included, with fresh empty arguments.
            if (valueChanged != null)
                valueChanged(this, new EventArgs());
        }

        /// <summary>
        /// 120 wide by default and not stretched.
        /// </summary>
        protected override double getDefaultWidth()
        {
            return 120;
        }

        public override bool Roztahovat
        {
            get
            {
                return false;
            }
        }

        public bool OddelovatTisice
        {
            get
            {
                return txtZaklad.OddelovatTisice;
            }
            set
            {
                txtZaklad.OddelovatTisice = value;
            }
        }

        event EventHandler valueChanged;

        public event EventHandler CYVETOValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        /// <summary>
        /// False by default, so a value of 0 fails IsValid.
        /// </summary>
        bool nulaJeValidni = false;

        /// <summary>
        /// Pokud je nastavena nuly se nechovají jako non validni
        /// </summary>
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
        #region Params
        public MaskParams.KladnaZapornaObojiEnum KladnaZapornaOboji
        {
            get
            {
                return Mask.KladnaZapornaOboji;
            }
            set
            {
                Mask.KladnaZapornaOboji = value;
            }
        }

        public int PocetDesetinnychMist
        {
            get
            {
                return Mask.PocetDesetinnychMist;
            }
            set
            {
                Mask.PocetDesetinnychMist = value;
            }
        }

        public int PocetCiselnychMistCelkem
        {
            get
            {
                return Mask.PocetCiselnychMistCelkem;
            }
            set
            {
                Mask.PocetCiselnychMistCelkem = value;
            }
        }

        #endregion

        #region IIsValid

        public override bool IsValid
        {
            get
            {
                // An empty box is replaced by 0 here, which writes 0 into the text and raises
                // CYVETOValueChanged, yet this call still returns false. A later read sees 0 and
                // passes only when IsZeroValid is set.
                if (Hodnota.IsNull)
                {
                    Hodnota = 0;
                    return false;
                }
                else
                {
                    if (Hodnota.ToDecimal() == 0)
                        if (!nulaJeValidni)
                            return false;
                    return true;
                }
            }
        } 
        #endregion

        #region Value
        public virtual CYVETOFramework.DBDecimal Hodnota
        {
            set
            {
                if (value.IsNull)
                {
                    Text = "";
                }
                else
                {
                    // A value with the wrong sign for the mask becomes 0. With Kladna, -5 shows as
                    // 0; with Zaporna, 5 shows as 0; Oboji accepts both.
                    switch (Mask.KladnaZapornaOboji)
                    {
                        case MaskParams.KladnaZapornaObojiEnum.Kladna:

                            if (value < 0)
                            {
                                Text = "0";
                            }
                            else
                            {
                                Text = value.ToString();
                            }
                            break;
                        case MaskParams.KladnaZapornaObojiEnum.Zaporna:
                            if (value > 0)
                            {
                                Text = "0";
                            }
                            else
                            {
                                Text = value.ToString();
                            }
                            break;

                        default:
                            Text = value.ToString();
                            break;
                    }
                }
                // Raised after every assignment, including null and values replaced by 0.
                if (valueChanged != null)
                {
                    valueChanged(this, new EventArgs());
                }
            }

            get
            {

                // Blank text stays Null. Unparseable text also returns Null, with no message. Text
                // too large for a decimal shows a warning, and both the result and the text become
                // 0.
                CYVETOFramework.DBDecimal dec = CYVETOFramework.DBDecimal.Null;
                try
                {

                    if (Text.Trim().Length > 0)
                        dec = Text;
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                    CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Zadaná hodnota (" + Text + ") je příliš velká pro převod na číslo. Hodnota nebude uložena."
                          , "Info", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning);
                    dec = 0;
                    Text = "0";
                }

                return dec;
            }

        }
        #endregion

        public override bool NastavSiNahodnouHodnotu()
        {
            bool nastaveno = false;
            // Skipped when random values are turned off for this control, or when it is read-only
            // or disabled; the return value reports whether a value was set.
            if (!NenastavovatNahodnouHodnotu && !ReadOnly && Enabled)
            {
                Random rnd = new Random();
                // Random.Next excludes its upper bound, so the value lies from 999999 to 99999998.
                Hodnota = rnd.Next(999999, 99999999);
                nastaveno = true;
            }
            return nastaveno;
        }

        public override void SetHodnota(decimal hodnota)
        {
            Hodnota = hodnota;
        }

        public override decimal GetHodnota()
        {
            // A Null value reads as 0, so callers of GetHodnota cannot tell an empty box from
            // zero.
            return Hodnota.IsNull ? 0 : Hodnota.ToDecimal();
        }


        public override bool PouzitKalkulacku
        {
            get
            {  //pouze pro NPIQS plus!
                bool pouzivatKalkulacku = false;
                // Only one application identifier turns the calculator on; every other application
                // gets false.
                if (WinControls.Prizpusobeni.HlavniTrida.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.NPIQSplus)
                {
                    pouzivatKalkulacku = true;
                }

                return pouzivatKalkulacku;
            }
        }
    }
}
