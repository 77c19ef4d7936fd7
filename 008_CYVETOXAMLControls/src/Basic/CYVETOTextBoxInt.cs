/*
 * Integer text box built on CYVETOTextBox. CreateTxtZaklad narrows the inherited mask to whole
 * numbers and right-aligns the text. The typed Hodnota property converts between the text and a
 * DBInt: on write it clamps the value according to the sign mode, and on read it turns blank or
 * unparsable text into Null. IsValid, GetHodnota, SetHodnota and the random filler all go through
 * Hodnota. Zero passes validation only when IsZeroValid is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.Sys.XamlPrizpusobeni;
using System.ComponentModel;

namespace CYVETO.XAMLControls.Basic
{
    ////attributes Pro RWGrid
    [CYVETOTextBox.SSWRWGridTextBox("CYVETOTextChanged", "Hodnota", "Text", false)]
    /// <summary>
    /// Textbox pro celá čísla
    /// </summary>
    [MDANameAttribute("CYVETOBasic:CYVETOTextBoxInt")]
    public class CYVETOTextBoxInt : CYVETOTextBox
    {
        /// <summary>
        /// Runs the base setup first, then replaces its mask settings with whole numbers of at most
        /// 15 digits and no decimal places.
        /// </summary>
        protected override void CreateTxtZaklad()
        {
            base.CreateTxtZaklad();
            this.Mask.MaskType = MaskParams.MaskTypeEnum.Numeric;
            // číslo k doúčtování může být i záporné, proto jsou povolena obě znaménka
            this.Mask.KladnaZapornaOboji = MaskParams.KladnaZapornaObojiEnum.Oboji;
            this.Mask.PocetCiselnychMistCelkem = 15;
            this.Mask.PocetDesetinnychMist = 0;
            this.txtZaklad.TextAlignment = TextAlignment.Right;
        }

        /// <summary>
        /// Reads and writes the sign mode on txtZaklad.Mask. The Hodnota setter checks
        /// this.Mask.KladnaZapornaOboji when it clamps a value.
        /// </summary>
        public MaskParams.KladnaZapornaObojiEnum KladnaZapornaOboji
        {
            get
            {
                return this.txtZaklad.Mask.KladnaZapornaOboji;
            }
            set
            {
                this.txtZaklad.Mask.KladnaZapornaOboji = value;
            }
        }

        public bool OddelovatTisice
        {
            get
            {
                return this.txtZaklad.OddelovatTisice;
            }
            set
            {
                this.txtZaklad.OddelovatTisice = value;
            }
        }

        protected override double getDefaultWidth()
        {
            return 100;
        }

        public override bool Roztahovat
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Defaults to false, so a value of 0 fails IsValid until IsZeroValid is set to true.
        /// </summary>
        private bool nulaJeValidni = false;
        public bool IsZeroValid
        {
            get { return nulaJeValidni; }
            set { nulaJeValidni = value;}
        }

        /// <summary>
        /// A Null value fails. Reading this property also writes 0 into the box, so a second read
        /// sees 0 and passes only when IsZeroValid is true. Any non-zero value passes.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                if (this.Hodnota.IsNull)
                {
                    this.Hodnota = 0; // tohle je zde pro ten pripad, kdy by nebylo null povelovano
                    return false;
                }
                else
                {
                    if (this.Hodnota.ToInt32() == 0)
                        if (!nulaJeValidni)
                            return false; 
                    return true;
                }

            }
        }



        /// <summary>
        /// Setting Null clears the text. Otherwise the sign mode decides what is written: with
        /// Kladna a negative value such as -5 is written as 0, with Zaporna a positive value such
        /// as 7 is written as 0, and with any other mode the value is written unchanged.
        /// </summary>
        public virtual CYVETO.CYVETOFramework.DBInt Hodnota
        {
            set
            {
                if
                    (value.IsNull)
                    this.Text = "";
                else
                 switch (this.Mask.KladnaZapornaOboji)
                 {
                    case MaskParams.KladnaZapornaObojiEnum.Kladna:
                       if (value < 0)
                          this.Text = "0";
                       else
                          this.Text = value.ToString();
                       break;
                    case MaskParams.KladnaZapornaObojiEnum.Zaporna:
                       if (value > 0)
                          this.Text = "0";
                       else
                          this.Text = value.ToString();
                       break;
                    default:
                       this.Text = value.ToString();
                       break;
                 }

            }
            // Reading parses txtZaklad.cistyText. Blank text or a FormatException gives Null. An
            // OverflowException shows a warning, resets the text to 0 and returns 0.
            get
            {
                //vrátí DBInt Null v případě, že hodnota je "" nebo je hodnota nevalidní (viz Exception v metodě..)
                CYVETO.CYVETOFramework.DBInt returned = CYVETO.CYVETOFramework.DBInt.Null;
                try
                {
                    if (this.Text.Trim().Length > 0)
                    {
                        returned = (CYVETO.CYVETOFramework.DBInt)this.txtZaklad.cistyText; // zátop
                    }
                }
                catch (FormatException)
                { 
                }
                catch (OverflowException)
                {
                    CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Zadaná hodnota (" + this.Text + ") je příliš velká pro převod na číslo. Hodnota nebude uložena.", "Info", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning);

                    returned = (CYVETO.CYVETOFramework.DBInt)0;
                    this.Text = "0";
                }
                return returned;
            }
        }

        /// <summary>
        /// Fills the box only when random filling is allowed and the box is editable and enabled,
        /// and returns whether it did. Random.Next excludes its upper bound, so values run from
        /// 999999 to 99999998.
        /// </summary>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool set = false;
            if (!this.NenastavovatNahodnouHodnotu && !this.ReadOnly && this.Enabled)
            {
                Random ran = new Random();
                this.Hodnota = ran.Next(999999, 99999999);
                set = true;
            }
            return set;

        }


        /// <summary>
        /// The explicit cast drops the fraction toward zero, so 12.7 becomes 12 and -3.9 becomes
        /// -3. A value outside the Int32 range throws OverflowException.
        /// </summary>
        public override void SetHodnota(decimal hodnota)
        {
            this.Hodnota = (int)hodnota;
        }
        public override decimal GetHodnota()
        {
            //V případě null hodnoty je vráceno 0
            return Hodnota.IsNull ? 0M : Hodnota.ToInt32();
        }


        /// <summary>
        /// True only when the running application's identifier is C5Konzole; there is no setter.
        /// </summary>
        public override bool PouzitKalkulacku
        {
            get
            {
                bool ret = false;
                if (CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ApplicationIdentifier == CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.C5Konzole)
                {
                    ret = true;
                }
                return ret;
            }
           
        }
    }
}
