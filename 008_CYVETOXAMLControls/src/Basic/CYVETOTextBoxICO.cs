using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Kontrolka pro zadávání ICO
    /// </summary>
    [MDANameAttribute("CYVETOBasic:CYVETOTextBoxICO")]
    [CYVETOTextBox.SSWRWGridTextBoxAttribute("CYVETOTextChanged", "Text", "Text", false)]
    public class CYVETOTextBoxICO: CYVETOTextBox, IAlwaysCheck
    {
        bool kontrolovat = true;

        #region Nastaveni masek controlky
        /// <summary>
        /// Vytvoří vnitřní kontrolku s maskou pro IČ
        /// </summary>
        protected override void CreateTxtZaklad()
        {
            // The numeric mask is set on the freshly created inner box, before the base
            // constructor binds and hooks it.
            base.CreateTxtZaklad();
            this.Mask.MaskType = MaskParams.MaskTypeEnum.Numeric;
            this.Mask.KladnaZapornaOboji = MaskParams.KladnaZapornaObojiEnum.Kladna;
            // Eight digits, positive only, no decimals, so the field accepts at most 8 digits.
            this.Mask.PocetCiselnychMistCelkem = 8;
            this.Mask.PocetDesetinnychMist = 0;
            this.txtZaklad.TextAlignment = TextAlignment.Left;
        }

        ///<summary>
        ///Default width
        ///</summary>
        protected override double getDefaultWidth()
        {
            return 100;
        }

        /// <summary>
        /// Kontrolka se neroztahuje
        /// </summary>
        public override bool Roztahovat
        {
            get { return false; }
        }
        #endregion

        #region IAnalytikaDoc implementace

        #region Implementace IsValid

        /// <summary>
        /// Vrací true, pokud je kontrolka platná nebo nemá nastavený a
        /// vyplněný Label a není zaškrtnutá jako Povinná
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // Empty is valid unless required; any non-empty text must also pass KontrolaICO.
                bool bOK = !this.Povinne || !String.IsNullOrEmpty(Text);
                if (bOK)
                {
                    if (!String.IsNullOrEmpty(Text))
                    {
                        bOK = CYVETO.CYVETOFramework.UserFunction.KontrolaICO(Text);
                    }
                }
                return bOK;
            }
        }
        #endregion
        #region ErrorMessages

        /// <summary>
        /// Metoda pro Error message při nevyplnění kontrolky
        /// </summary>
        public override string ErrorMessageProNevyplneny
        {
            get
            {
                return errorMessage();
            }
        }

        private string errorMessage()
        {
            string zprava = "Chybný formát IČ.";
            // One message covers both cases: empty gets the "not filled" text, anything else the
            // "wrong format" text.
            if (String.IsNullOrEmpty(Text))
            {
                zprava = "Nevyplněná kontrolka IČ.";
            }
            return zprava;
        }

        ///<summary>
        ///Metoda pro Error message při nevyplnění kontrolky
        ///</summary>
        public override string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get
            {
                return errorMessage();
            }
        }
        #endregion
        #endregion

        #region Implementace IAlwaysCheck
        /// <summary>
        /// Nastavuje zdali se má kontrolovat obsah kontrolky
        /// </summary>
        public bool Kontrolovat
        {
            get
            {
                return this.kontrolovat;
            }
            set
            {
                this.kontrolovat = value;
            }
        }
        #endregion
        #region AutoFillControl
        /// <summary>
        /// Nastavuje nahodnou hodnotu
        /// </summary>
        /// <returns></returns>
        public override bool NastavSiNahodnouHodnotu()
        {
            bool result = false;
            if (!NenastavovatNahodnouHodnotu && !this.ReadOnly && this.Enabled)
            {
                // Fixed value instead of a random one, because random digits would mostly fail the
                // check in IsValid; this value is assumed to pass it.
                this.Text = "11111111";
                result = true;
            }
            return result;
        }
        #endregion
    }
}
