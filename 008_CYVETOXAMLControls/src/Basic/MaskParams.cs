/*
 * Holds the input-mask settings of one AbsTextBox, which links itself through mainTextBox, and
 * turns them into a validation regex (GetRegEx) and a placeholder template (GetBlankMask). The
 * setters of MaskType, KladnaZapornaOboji and the two digit counts push a fresh blank template
 * into the textbox through setText, so changing them replaces the displayed text unless MaskType
 * restores it. Assigning OldMask runs a legacy mask through a new MaskTranslator, copies its
 * numeric settings when the mask starts with "%#", and then sets MaskType to Numeric or OldMask.
 */
using CYVETO.XAMLControls.Utils;
using System.Windows;

namespace CYVETO.XAMLControls.Basic
{
    public class MaskParams
    {
        /// <summary>
        /// GetRegEx and GetBlankMask switch on these values. DateOnly, TimeOnly, ZahranicniPSC,
        /// Int2Slash6, HourInterval, RodneCislo and DateTime have a placeholder template, OldMask
        /// takes its template from the translator, and the rest get a null blank mask.
        /// </summary>
        public enum MaskTypeEnum
        {
            DateOnly = 0,
            Numeric = 1,
            Email = 2,
            Nothing = 3,
            TimeOnly = 4,
            Integer = 5,
            Year4 = 6,
            Kurz15_3_Kladny = 7,
            ZahranicniPSC = 8,
            OldMask = 9,
            Int2Slash6 = 10,
            HourInterval = 11,
            RodneCislo = 12,
            DateTime = 13,
            LettersWithSpace = 14
        }

        /// <summary>
        /// OldMask switches this to LostFocus when MaskTranslator reports a DoplnNulu other than
        /// Ne.
        /// </summary>
        public enum DoplnovatDesetinnaMistaEnum
        {
            Nikdy,
            LostFocus
        }

        /// <summary>
        /// Sign rule for the numeric regexes: Kladna allows no minus, Zaporna requires a leading
        /// "-", and Oboji makes it optional.
        /// </summary>
        public enum KladnaZapornaObojiEnum
        {
            Kladna,
            Zaporna,
            Oboji
        }

        /// <summary>
        /// určuje, co za znaky bude uvnitř masky zobrazovat jako prázdné. Zároveň jsou to znaky, které musí být zadány
        /// jako vstupy
        /// </summary>
        public char ZnakProMasku
        {
            // Never changes; GetRegEx adds it to each character class of the templated patterns,
            // so a partly filled value such as "1·.0·.····" still matches the date pattern.
            get { return '·'; }
        }

        /// <summary>
        /// GetBlankMask sets this to "111111/1110" for RodneCislo, one character for each position
        /// of the "······/····" template.
        /// </summary>
        private string maskBit = "";
        public string MaskBit
        {
            get { return this.maskBit; }
            set { this.maskBit = value; }
        }

        /// <summary>
        /// Recreated on each OldMask assignment; GetBlankMask reads its BlankMask for the OldMask
        /// type, so OldMask must be assigned before that type is used.
        /// </summary>
        private MaskTranslator translatedMaskField = null;
        private MaskTranslator translatedMask
        {
            get { return this.translatedMaskField; }
            set { this.translatedMaskField = value; }
        }

        private MaskTypeEnum maskType = MaskTypeEnum.Nothing;
        public MaskTypeEnum MaskType
        {
            get { return maskType; }
            set
            {
                maskType = value;

                // Captured before setText replaces Text with the new type's blank template, so the
                // entered value survives the type change.
                string textBezMasky = mainTextBox != null ? mainTextBox.TextBezMasky : null;

                //první se musí resetovat previousText, aby se mohl přepisovat text- do textu se dává právě buněčná
                //hodnota ze and by textBezMasky, to by nebylo validní, pokud by v resetu nebyl previousText=""
                if (mainTextBox != null) mainTextBox.ResetLastText();
                setText();
                // Restored only when non-empty; a null or empty value leaves the fresh template,
                // or null for untemplated types, in place.
                if (!string.IsNullOrEmpty(textBezMasky)) mainTextBox.TextBezMasky = textBezMasky;

                setBehavior(value);
            }
        }

        private string mask = "";
        /// <summary>
        /// The getter returns the translated regex, not the legacy mask that was assigned. Example:
        /// "%#10,2" splits into 10 whole and 2 decimal digits, the stored regex becomes
        /// "[-]?\d{0,10}[,]?\d{0,2}", and MaskType becomes Numeric.
        /// </summary>
        public string OldMask
        {
            get { return mask; }
            set
            {
                translatedMask = new MaskTranslator(ZnakProMasku);
                mask = translatedMask.GetRegularFromMask(value);

                /// je aktuální maska numerická?
                if (translatedMask.IsFormatNumberMask)
                {
                    // Backing fields are written directly, skipping the setters' clamping and
                    // setText, so the single MaskType assignment below refreshes the text once.
                    // GetRegEx later builds the Numeric regex from these fields; for "%#10,2" it
                    // returns "[-]?[0-9]{0,8}([,][0-9]{0,2})?".
                    pocetCiselnychMistCelkem = translatedMask.PocetCelychCisel;
                    pocetDesetinnychMist = translatedMask.PocetDesetinnychMist;
                    kladnaZapornaOboji = translatedMask.KladnaZaporna;

                    // Only ever moves to LostFocus; a mask without F, D, L, C or N keeps the
                    // previous setting.
                    if (translatedMask.DoplnNulu != MaskTranslator.DoplnNuluEnum.Ne) doplnovatDesetinnaMista = DoplnovatDesetinnaMistaEnum.LostFocus;

                    // Turns thousand separation on when the mask ends in a character that is
                    // neither a format letter nor a digit; it is never turned off here.
                    if (!string.IsNullOrEmpty(translatedMask.OddelovacTisicu)) setOddelovacTisicu();

                    /// nastaví se to až po nastavení PocetCiselnychMistCelkem pro nastavení s ohledem na dané číslo
                    MaskType = MaskTypeEnum.Numeric;
                }
                else MaskType = MaskTypeEnum.OldMask;
            }
        }

        private KladnaZapornaObojiEnum kladnaZapornaOboji = KladnaZapornaObojiEnum.Oboji;
        public KladnaZapornaObojiEnum KladnaZapornaOboji
        {
            get { return kladnaZapornaOboji; }
            set
            {
                kladnaZapornaOboji = value;
                setText();
            }
        }
        private DoplnovatDesetinnaMistaEnum doplnovatDesetinnaMista = DoplnovatDesetinnaMistaEnum.Nikdy;
        public DoplnovatDesetinnaMistaEnum DoplnovatDesetinnaMista
        {
            get { return doplnovatDesetinnaMista; }
            set
            {
                // Unlike the neighbouring setters, this does not refresh the textbox text.
                doplnovatDesetinnaMista = value;
            }
        }

        private int pocetCiselnychMistCelkem = 15;
        public int PocetCiselnychMistCelkem
        {
            get { return pocetCiselnychMistCelkem; }
            set
            {
                // Clamped to 1..15 before refreshing; for example 0 becomes 1 and 20 becomes 15.
                pocetCiselnychMistCelkem = value;
                if (pocetCiselnychMistCelkem < 1) pocetCiselnychMistCelkem = 1;
                if (pocetCiselnychMistCelkem > 15) pocetCiselnychMistCelkem = 15;

                setText();
            }
        }

        private int pocetDesetinnychMist = 2;
        public int PocetDesetinnychMist
        {
            get { return pocetDesetinnychMist; }
            set
            {
                // Clamped to 0..5; for example -1 becomes 0 and 8 becomes 5.
                pocetDesetinnychMist = value;
                if (pocetDesetinnychMist < 0) pocetDesetinnychMist = 0;
                if (pocetDesetinnychMist > 5) pocetDesetinnychMist = 5;

                setText();
            }
        }

        #region funkce

        /// <summary>
        /// Returns the validation pattern for the current MaskType, or null for Nothing. The
        /// numeric branch writes the digit-count properties, so calling it for Integer or
        /// Kurz15_3_Kladny can also overwrite the textbox through setText.
        /// </summary>
        public string GetRegEx()
        {
            string result = null;
            if (MaskType != MaskTypeEnum.OldMask)
            {
                switch (MaskType)
                {
                    case MaskTypeEnum.DateOnly:
                        // Day 01–31, month 01–12 and a four-digit year, each position also
                        // accepting the placeholder.
                        result = "([0" + ZnakProMasku + "][1-9" + ZnakProMasku +
                                    "]|[12" + ZnakProMasku + "][0-9" + ZnakProMasku + "]|[3" + ZnakProMasku +
                                    "][01" + ZnakProMasku + "])[.]([0" + ZnakProMasku + "][1-9" + ZnakProMasku +
                                    "]|[1" + ZnakProMasku + "][0-2" + ZnakProMasku +
                                    "])[.]([0-9" + ZnakProMasku + "][0-9" + ZnakProMasku + "][0-9" + ZnakProMasku +
                                    "][0-9" + ZnakProMasku + "])";
                        break;
                    case MaskTypeEnum.Email:
                        result = @"\b[A-Z0-9._%+-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b";
                        break;
                    case MaskTypeEnum.ZahranicniPSC:
                        result = regZahranicniPsc();
                        break;
                    case MaskTypeEnum.Numeric:
                    case MaskTypeEnum.Integer:
                    case MaskTypeEnum.Kurz15_3_Kladny:
                        result = "";
                        if (MaskType == MaskTypeEnum.Kurz15_3_Kladny)
                        {
                            // Forced to 15 digits with 3 decimals, which gives
                            // "[-]?[0-9]{0,12}([,][0-9]{0,3})?" when the sign rule is Oboji.
                            PocetCiselnychMistCelkem = 15;
                            PocetDesetinnychMist = 3;
                        }

                        // No fractional group follows; with the default 15 digits and Oboji the
                        // pattern is "[-]?[0-9]{0,15}".
                        if (MaskType == MaskTypeEnum.Integer) PocetDesetinnychMist = 0;

                        if (KladnaZapornaOboji == KladnaZapornaObojiEnum.Oboji) result += "[-]?";
                        if (KladnaZapornaOboji == KladnaZapornaObojiEnum.Zaporna) result += "[-]";

                        // Whole digits are the total minus the decimals; Max keeps the bound from
                        // going negative, so a total of 1 with 5 decimals gives {0,0}.
                        result += "[0-9]{0," + System.Math.Max(0, PocetCiselnychMistCelkem - PocetDesetinnychMist) + "}";

                        if (PocetDesetinnychMist > 0) result += "([,][0-9]{0," + PocetDesetinnychMist + "})?";

                        break;
                    case MaskTypeEnum.TimeOnly:
                        // Hours 00–23 and minutes 00–59, with the placeholder allowed in every
                        // position.
                        result = "(([01" + ZnakProMasku + "][0-9" + ZnakProMasku +
                                    "])|(2[0-3" + ZnakProMasku + "]))[:]([0-5" + ZnakProMasku + "][0-9" + ZnakProMasku + "])";
                        break;
                    case MaskTypeEnum.RodneCislo:
                        // Six characters, a slash, then three or four, so the last position of the
                        // "······/····" template may stay empty.
                        result = "[0-9" + ZnakProMasku + "]{6}/[0-9" + ZnakProMasku + "]{3,4}";
                        break;
                    case MaskTypeEnum.DateTime:
                        result = "([0" + ZnakProMasku + "][1-9" + ZnakProMasku +
                                    "]|[12" + ZnakProMasku + "][0-9" + ZnakProMasku + "]|[3" + ZnakProMasku +
                                    "][01" + ZnakProMasku + "])[.]([0" + ZnakProMasku + "][1-9" + ZnakProMasku +
                                    "]|[1" + ZnakProMasku + "][0-2" + ZnakProMasku +
                                    "])[.]([0-9" + ZnakProMasku + "][0-9" + ZnakProMasku + "][0-9" + ZnakProMasku +
                                    "][0-9" + ZnakProMasku + "])";

                        // Date and time joined by a hyphen, matching the "-" separator the
                        // DateTime template writes.
                        result += "[-](([01" + ZnakProMasku + "][0-9" + ZnakProMasku +
                                    "])|(2[0-3" + ZnakProMasku + "]))[:]([0-5" + ZnakProMasku + "][0-9" + ZnakProMasku + "])";
                        break;
                    case MaskTypeEnum.Year4:
                        // First digit 1 or 2 and up to three more, so a partial year like "19"
                        // matches; the placeholder is not accepted.
                        result = @"[12]\d{0,3}";
                        break;
                    case MaskTypeEnum.Int2Slash6:
                        result = @"^\d{2}/\d{6}$";
                        break;
                    case MaskTypeEnum.HourInterval:
                        // Two hours from 00 to 24 separated by "-", each position also accepting
                        // the placeholder.
                        result = "([0-1" + ZnakProMasku + "][0-9" + ZnakProMasku + "]|2[0-4" + ZnakProMasku + "])-(" +
                                 "[0-1" + ZnakProMasku + "][0-9" + ZnakProMasku + "]|2[0-4" + ZnakProMasku + "])";
                        break;
                    case MaskTypeEnum.LettersWithSpace:
                        result = @"^[\p{L} ]+$";
                        break;
                }
            }
            else result = OldMask;

            return result;
        }

        /// <summary>
        /// Builds the placeholder template shown in an empty textbox, for example "··.··.····" for
        /// DateOnly; types without a fixed layout return null, which setText then writes into Text.
        /// </summary>
        public string GetBlankMask()
        {
            string result = null;
            if (MaskType != MaskTypeEnum.OldMask)
            {
                switch (MaskType)
                {
                    case MaskTypeEnum.DateOnly:
                        result = ZnakProMasku.ToString() + ZnakProMasku.ToString() + "." + ZnakProMasku.ToString() +
                                    ZnakProMasku.ToString() + "." + ZnakProMasku.ToString() + ZnakProMasku.ToString() +
                                    ZnakProMasku.ToString() + ZnakProMasku.ToString();
                        break;
                    case MaskTypeEnum.TimeOnly:
                        result = ZnakProMasku.ToString() + ZnakProMasku.ToString() + ":" + ZnakProMasku.ToString() +
                                    ZnakProMasku.ToString();
                        break;
                    case MaskTypeEnum.ZahranicniPSC:
                        result = maskaZahranicniPsc();
                        break;
                    case MaskTypeEnum.Int2Slash6:
                        result = ZnakProMasku.ToString() + ZnakProMasku.ToString() + "/" + ZnakProMasku.ToString() +
                                ZnakProMasku.ToString() + ZnakProMasku.ToString() + ZnakProMasku.ToString() + ZnakProMasku.ToString() + ZnakProMasku.ToString();
                        break;
                    case MaskTypeEnum.HourInterval:
                        result = ZnakProMasku.ToString() + ZnakProMasku.ToString() + "-" + ZnakProMasku.ToString() +
                                    ZnakProMasku.ToString();
                        break;
                    case MaskTypeEnum.RodneCislo:
                        result = "".PadLeft(6, ZnakProMasku) + "/" + "".PadLeft(4, ZnakProMasku);
                        MaskBit = "111111/1110";
                        break;
                    case MaskTypeEnum.DateTime:
                        result = ZnakProMasku.ToString() + ZnakProMasku.ToString() + "." + ZnakProMasku.ToString() +
                                    ZnakProMasku.ToString() + "." + ZnakProMasku.ToString() + ZnakProMasku.ToString() +
                                    ZnakProMasku.ToString() + ZnakProMasku.ToString();

                        result += "-" + ZnakProMasku.ToString() + ZnakProMasku.ToString() + ":" +
                                    ZnakProMasku.ToString() + ZnakProMasku.ToString();
                        break;
                }
            }
            else result = translatedMask.BlankMask;

            return result;
        }
        #endregion


        /// <summary>
        /// aby si AbsTextBox mohla nastavit pro určitý buněčný object odpovídající MaskParams objekt. jedná se vlastně o parental 
        /// objekt.
        /// </summary>
        internal AbsTextBox mainTextBox = null;

        #region private & protected functions
        private void setOddelovacTisicu()
        {
            if (mainTextBox != null) mainTextBox.OddelovatTisice = true;
        }

        /// <summary>
        /// Skipped while the textbox reports its own edit through textChanged_mySelf; otherwise any
        /// entered text is replaced by the blank template.
        /// </summary>
        private void setText()
        {
            if (mainTextBox != null)
                /// aby se nezmenoval text, když se editoval text v textboxu
                if (!mainTextBox.textChanged_mySelf) mainTextBox.Text = GetBlankMask();
        }
        /// <summary>
        /// Numeric, Integer and Kurz15_3_Kladny get Right alignment with
        /// CYVETOPoFocusuSkocitNaZacatek false; every other type gets Left and true.
        /// </summary>
        private void setBehavior(MaskTypeEnum type)
        {
            switch (type)
            {
                case MaskTypeEnum.Numeric:
                case MaskTypeEnum.Integer:
                case MaskTypeEnum.Kurz15_3_Kladny:
                    setProperties(TextAlignment.Right, false);
                    break;
                default:
                    setProperties(TextAlignment.Left, true);
                    break;
            }
        }

        private void setProperties(TextAlignment alignment, bool afterFocusToStart)
        {
            if (mainTextBox != null)
            {
                mainTextBox.TextAlignment = alignment;
                mainTextBox.CYVETOPoFocusuSkocitNaZacatek = afterFocusToStart;
            }
        }

        private string regZahranicniPsc()
        {
            // Appends nine "(\w|\·)" groups, one for each position of the nine-placeholder
            // template from maskaZahranicniPsc.
            System.Text.StringBuilder regex = new System.Text.StringBuilder(9);
            for (int i = 0; i < 9; i++)
                regex.Append(@"(\w|\" + ZnakProMasku + @")");

            return regex.ToString();
        }

        private string maskaZahranicniPsc()
        {
            System.Text.StringBuilder mask = new System.Text.StringBuilder(9);
            for (int i = 0; i < 9; i++)
                mask.Append(ZnakProMasku);

            return mask.ToString();
        }
        #endregion
    }
}
