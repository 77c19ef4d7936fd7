using System;
using System.Text;
using System.Text.RegularExpressions;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// třída pro překládání starých masek do Regex formátu
    /// </summary>
    class MaskTranslator
    {
        /// <summary>
        /// určuje, co za znaky bude uvnitř masky zobrazovat jako prázdné. Zároveň jsou to znaky, které musí být zadány
        /// jako vstupy
        /// </summary>
        private char znakPrazdnaMaska;

        /// <summary>
        /// počet celých čísel v masce při formátování hodnoty
        /// </summary>
        private int pocetCelychCisel = 0;
        public int PocetCelychCisel
        {
            get { return this.pocetCelychCisel; }
            set { this.pocetCelychCisel = value; }
        }

        /// <summary>
        /// počet desetinnách míst při formátování hodnoty
        /// </summary>
        private int pocetDesetinnychMist = 0;
        public int PocetDesetinnychMist
        {
            get { return this.pocetDesetinnychMist; }
            set { this.pocetDesetinnychMist = value; }
        }

        /// <summary>
        /// přidává 0 jako první číslo, pokud se zadá tečka nebe čárka
        /// </summary>
        private DoplnNuluEnum doplnNulu = DoplnNuluEnum.Ne;
        public DoplnNuluEnum DoplnNulu
        {
            get { return this.doplnNulu; }
            set { this.doplnNulu = value; }
        }

        /// <summary>
        /// 0-celá čísla, 1-přidej desetnou teču do masky, tím se nastaví vždy jedna desetinná míst, 
        /// 2-přidá se vždy na konec .0, když není jiný desetinný znak
        /// </summary>
        private int vzdyZobrazovatDesetinnaMista = 0;
        public int VzdyZobrazovatDesetinnaMista
        {
            get { return this.vzdyZobrazovatDesetinnaMista; }
            set { this.vzdyZobrazovatDesetinnaMista = value; }
        }

        /// <summary>
        /// pokud se mají vždy zobrazovat desetinné místa, tak jsou nastaveny v této proměnné, jinak je v proměnné 
        /// prázdný string
        /// </summary>
        private string desetinnaMistaZnak = "";
        public string DesetinnaMistaZnak
        {
            get { return this.desetinnaMistaZnak; }
            set { this.desetinnaMistaZnak = value; }
        }

        private string regularExpression = "";
        public string RegularExpression
        {
            get { return this.regularExpression; }
            set { this.regularExpression = value; }
        }

        /// <summary>
        /// určuje, zda je převáděná maska s formátem pro číselné hodnoty
        /// </summary>
        private bool isFormatNumberMask = false;
        public bool IsFormatNumberMask
        {
            get { return this.isFormatNumberMask; }
            set { this.isFormatNumberMask = value; }
        }

        private string oddelovacTisicu = "";
        public string OddelovacTisicu
        {
            get { return this.oddelovacTisicu; }
            set { this.oddelovacTisicu = value; }
        }

        private string blankMask = "";
        public string BlankMask
        {
            get { return this.blankMask; }
            set { this.blankMask = value; }
        }

        public MaskParams.KladnaZapornaObojiEnum KladnaZaporna = MaskParams.KladnaZapornaObojiEnum.Oboji;
        public MaskParams.DoplnovatDesetinnaMistaEnum DesetinnaMista = MaskParams.DoplnovatDesetinnaMistaEnum.Nikdy;

        public MaskTranslator(char znakPrazdnaMaska)
        {
            this.znakPrazdnaMaska = znakPrazdnaMaska;
        }

        public string GetRegularFromMask(string oldMask)
        {
            // "%#" prefixes a numeric format; everything else is read character by character as a
            // legacy mask.
            if (oldMask.StartsWith("%#"))
            {
                IsFormatNumberMask = true;
                RegularExpression = regularForFormatNumber(oldMask.Remove(0, 2));
            }
            else RegularExpression = regularStandard(oldMask);

            return RegularExpression;
        }

        /// <summary>
        /// vrací regulární výraz.
        /// </summary>
        private string regularStandard(string mask)
        {
            string result = "";
            string group = "";
            System.Text.StringBuilder blankMask = new System.Text.StringBuilder();

            //parsování masky
            foreach (char actualChar in mask)
            {
                //pokud je group dosud prázdná nebo je v lezenu opakující se literál přidá se do group
                if (string.IsNullOrEmpty(group) || group.Contains(actualChar.ToString())) group += actualChar.ToString();
                else
                {
                    result += getRegularExpression(group, blankMask);
                    group = actualChar.ToString();
                }
            }

            // Flushes the last group, which the loop never closes itself.
            if (!string.IsNullOrEmpty(group)) result += getRegularExpression(group, blankMask);

            BlankMask = blankMask.ToString();
            return result;
        }

        /// <summary>
        /// vrací regulární výraz pro numerickou masku. tj. maska začíná znaky %#
        /// </summary> 
        private string regularForFormatNumber(string mask)
        {
            string result = "";

            // Splits on everything that is not a digit, minus sign, "?" or "+"; the first number
            // is the whole-digit count and the second the decimal count, e.g. "10,2" gives 10 and
            // 2.
            string[] alomats = Regex.Split(mask, @"[^\-?\d+]");
            this.PocetCelychCisel = getNumberFromArray(alomats, 0);
            this.PocetDesetinnychMist = getNumberFromArray(alomats, 1);

            /// zjistit znak pro desetinný oddělovač
            int indexPoslednihoCislaCalychCisel = mask.IndexOf(this.PocetCelychCisel.ToString()) + this.PocetCelychCisel.ToString().Length;
            string charDesetinnaMista = indexPoslednihoCislaCalychCisel < mask.Length ? mask.Substring(indexPoslednihoCislaCalychCisel, 1) : "";

            mask = mask.ToUpper();

            this.KladnaZaporna = MaskParams.KladnaZapornaObojiEnum.Oboji;
            if (mask.Contains("Z")) this.KladnaZaporna = MaskParams.KladnaZapornaObojiEnum.Zaporna;
            // K is checked after Z, so a mask holding both counts as positive only.
            if (mask.Contains("K")) this.KladnaZaporna = MaskParams.KladnaZapornaObojiEnum.Kladna;

            parseDesetinneMista(mask);
            parseOddelovacTisicu(mask);

            if (this.KladnaZaporna == MaskParams.KladnaZapornaObojiEnum.Zaporna) result += "[-]";
            if (this.KladnaZaporna == MaskParams.KladnaZapornaObojiEnum.Oboji) result += "[-]?";

            result += @"\d{0," + this.PocetCelychCisel.ToString() + "}";

            if (this.PocetDesetinnychMist > 0)
            {
                result += "[" + charDesetinnaMista + "]?";
                result += @"\d{0," + this.PocetDesetinnychMist.ToString() + "}";
            }

            return result;
        }

        /// <summary>
        /// Unknown characters become literals copied into the template; placeholder runs add one
        /// blank character per position.
        /// </summary>
        private string getRegularExpression(string mask, System.Text.StringBuilder blankMask)
        {
            string result = "";
            bool isBasicChar = false;

            int length = mask.Length;

            // The checks run in this order and the last match wins.
            if (mask.Contains("#")) result = getRegularPart(@"\d", length);
            if (mask.Contains("@")) result = getRegularPart(@"\S", length);
            if (mask.Contains("&")) result = getRegularPart(@"[a-zA-Zá-ž]", length);
            if (mask.Contains("$")) result = getRegularPart(@"\w", length);

            if (string.IsNullOrEmpty(result))
            {
                result = "[" + mask[0] + @"]{" + length.ToString() + "}";
                blankMask.Append(mask);
                isBasicChar = true;
            }

            if (!isBasicChar) blankMask.Append(znakPrazdnaMaska, mask.Length);

            return result;
        }

        private string getRegularPart(string reg, int length)
        {
            StringBuilder result = new StringBuilder();
            // Each position accepts its pattern or the blank character, escaped for the regex.
            string currentReg = string.Format(@"({0}|{1})", reg, Regex.Escape(znakPrazdnaMaska.ToString()));
            for (int i = 0; i < length; i++) result.Append(currentReg);

            return result.ToString();
        }

        private int getNumberFromArray(string[] numbers, int index)
        {
            int result = 0;
            // Missing or unparsable entries give 0.
            if (numbers.Length > index && !string.IsNullOrEmpty(numbers[index])) int.TryParse(numbers[index], out result);

            return result;
        }

        private void parseDesetinneMista(string mask)
        {
            this.DoplnNulu = DoplnNuluEnum.Ne;
            this.VzdyZobrazovatDesetinnaMista = 0;
            this.DesetinnaMistaZnak = "";

            // Later letters override earlier ones, so N has the highest priority.
            if (mask.Contains("F"))
            {
                this.DesetinnaMistaZnak = "F";
                this.DoplnNulu = DoplnNuluEnum.Ano;
                this.VzdyZobrazovatDesetinnaMista = 1;
            }

            if (mask.Contains("D"))
            {
                this.DesetinnaMistaZnak = "D";
                this.DoplnNulu = DoplnNuluEnum.Ano;
                this.VzdyZobrazovatDesetinnaMista = 2;
            }

            if (mask.Contains("L"))
            {
                this.DesetinnaMistaZnak = "L";
                this.DoplnNulu = DoplnNuluEnum.Ano;
                this.VzdyZobrazovatDesetinnaMista = 1;
            }

            if (mask.Contains("C"))
            {
                this.DesetinnaMistaZnak = "C";
                this.DoplnNulu = DoplnNuluEnum.Ano;
                this.VzdyZobrazovatDesetinnaMista = 2;
            }

            if (mask.Contains("N"))
            {
                this.DesetinnaMistaZnak = "N";
                this.DoplnNulu = DoplnNuluEnum.Kombinace;
                this.VzdyZobrazovatDesetinnaMista = 1;
            }
        }

        private void parseOddelovacTisicu(string mask)
        {
            // Only the last mask character can be the thousands separator, and only when it is not
            // a format letter or a digit.
            string onlyOneCharMask = mask[mask.Length - 1].ToString();

            /// nemůže být jedním ze znaků masky
            string regexText = @"[^FfDdLlCcNnKkZzOo\d]";
            Regex regex = new Regex(regexText);
            if (regex.IsMatch(onlyOneCharMask)) this.OddelovacTisicu = onlyOneCharMask;
        }

        public enum DoplnNuluEnum
        {
            Ne,
            Ano,
            Kombinace
        }
    }
}
