/*
 * Masked text box for day.month.year dates that exposes its value as DBDateTime. Datum reparses
 * the text with a fixed culture on every read. It keeps the time of the last stored value if the
 * day is unchanged, and otherwise adds the current server time when the day is today. TextChanged
 * compares the freshly parsed value with the cached datum field and raises DateChanged only on a
 * real change. LostFocus completes partial input and writes it back through Datum, which runs that
 * same path. DalsiWhere, VsechnyVyrazy, ModAddParams, DefiniceSestavy and MenuAgendy are only
 * stored here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Textbox pro zadani data (maska dd.mm.rrrr); hodnotu vraci a prijima jako DBDateTime.
    /// </summary>
    public class AvTextBoxDatum : AvTextBoxMask
    {
        /// <summary>
        /// A fixed culture makes parsing independent of the machine's regional settings.
        /// </summary>
        private static readonly CultureInfo ceskyFormat = new CultureInfo(1029, false);
        private const string maskaDatumu = "##.##.####";

        /// <summary>
        /// Cached last known value; it holds the time part set through Datum and is what
        /// TextChanged compares against.
        /// </summary>
        private DBDateTime datum = default(DBDateTime);
        private bool dorovnavatDnesek = true;
        private string dalsiWhere;
        private bool vsechnyVyrazy;
        private bool modAddParams;
        private CYVETO.Sestavy.DefiniceSestavy definiceSestavy;
        private AvSeznamMenu menuAgendy;

        /// <summary>
        /// Datum se zmenilo (psanim i nastavenim Datum).
        /// </summary>
        public event EventHandler DateChanged;

        public AvTextBoxDatum()
        {
            ctor();
        }

        public AvTextBoxDatum(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            ctor();
        }

        private void ctor()
        {
            // The mask is set before the handlers are attached, so a text change caused by setting
            // it does not run them.
            Mask = maskaDatumu;
            base.TextChanged += new EventHandler(avTextBoxDatum_TextChanged);
            LostFocus += new EventHandler(avTextBoxDatum_LostFocus);
        }

        /// <summary>
        /// Zadane datum; neuplne nebo chybne zadani vraci null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DBDateTime Datum
        {
            get
            {
                DateTime d;
                // Incomplete or invalid text yields the null value instead of throwing.
                if (!zkusDatum(out d))
                    return default(DBDateTime);
                // cas ulozeny pri nastaveni zustava, pokud se den nezmenil
                if (!datum.IsNull && datum.ToDateTime().Date == d)
                    return datum;
                return doplnCasDoDnesnihoData(d);
            }
            set
            {
                datum = value;
                // Null clears the text; otherwise only the digits are written and the mask places
                // its separators around them.
                if (datum.IsNull)
                    Text = "";
                else
                    Text = datum.ToDateTime().ToString("ddMMyyyy");
            }
        }

        /// <summary>
        /// Dnesni datum bez casu doplni o aktualni cas serveru.
        /// </summary>
        [DefaultValue(true)]
        public bool DorovnavatDnesek
        {
            get { return dorovnavatDnesek; }
            set { dorovnavatDnesek = value; }
        }

        [DefaultValue(null)]
        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }

        [DefaultValue(false)]
        public bool VsechnyVyrazy
        {
            get { return vsechnyVyrazy; }
            set { vsechnyVyrazy = value; }
        }

        [DefaultValue(false)]
        public bool ModAddParams
        {
            get { return modAddParams; }
            set { modAddParams = value; }
        }

        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }

        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AvSeznamMenu MenuAgendy
        {
            get { return menuAgendy; }
            set { menuAgendy = value; }
        }

        /// <summary>
        /// Vyplneno = platne datum.
        /// </summary>
        public override bool IsValid()
        {
            DateTime d;
            return zkusDatum(out d);
        }

        public override bool NastavSiNahodnouHodnotu()
        {
            // Only an empty box is filled, and ReadOnly blocks filling here as well; reading Datum
            // reparses the current text.
            if (NenastavovatNahodnouHodnotu || ReadOnly || !Enabled || !Datum.IsNull)
                return false;
            // Picks today minus 0 to 364 days; assigning through the Datum setter changes Text and
            // so raises DateChanged.
            Datum = DateTime.Today.AddDays(-new Random().Next(0, 365));
            return true;
        }

        private bool zkusDatum(out DateTime d)
        {
            // The exact pattern requires two-digit day and month and a four-digit year, so only a
            // complete entry parses.
            return DateTime.TryParseExact(TextSMaskouBezZnakuProMasku, "dd.MM.yyyy", ceskyFormat, DateTimeStyles.None, out d);
        }

        private DBDateTime doplnCasDoDnesnihoData(DateTime d)
        {
            // Only a date equal to the server's today gets the current time; any other day is
            // returned at midnight.
            if (dorovnavatDnesek && d == Enviroment.ServerInfo.Now.Date)
                return Enviroment.ServerInfo.Now;
            return d;
        }

        private void avTextBoxDatum_TextChanged(object sender, EventArgs e)
        {
            DBDateTime nove = Datum;
            // Both null means no change; a null/non-null mismatch or a different date-time counts
            // as a change, so retyping the same text raises nothing.
            bool zmena = nove.IsNull != datum.IsNull || (!nove.IsNull && nove.ToDateTime() != datum.ToDateTime());
            if (!zmena)
                return;
            // The cache is updated before the event so the next comparison starts from this value.
            datum = nove;
            if (DateChanged != null)
                DateChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Neuplne datum doplni: chybejici rok a mesic podle dneska, dvouciferny rok (pod 70 = 20xx, jinak 19xx), den omezi delkou mesice.
        /// </summary>
        private void avTextBoxDatum_LostFocus(object sender, EventArgs e)
        {
            string[] s = TextSMaskouBezZnakuProMasku.Split('.');
            // Nothing happens when the text does not split into three parts or all parts are
            // blank, so an empty box stays empty.
            if (s.Length != 3 || (s[0].Trim() == "" && s[1].Trim() == "" && s[2].Trim() == ""))
                return;
            // Missing parts default to the server clock, not the local one.
            DateTime dnes = Enviroment.ServerInfo.Now;
            int den = cislo(s[0]), mesic = cislo(s[1]), rok = cislo(s[2]);
            // A blank year gives -1 and becomes the current server year; a two-digit 24 becomes
            // 2000 + 24 and 85 becomes 1900 + 85.
            if (rok < 0)
                rok = dnes.Year;
            else if (rok < 100)
                rok += rok < 70 ? 2000 : 1900;
            if (mesic < 0)
                mesic = dnes.Month;
            // The month is clamped to 1..12, so 13 becomes 12 and 0 or a blank-then-defaulted
            // value stays in range.
            mesic = Math.Min(Math.Max(mesic, 1), 12);
            // The day is clamped to the length of the month in the final year, e.g. 31 in month 2
            // of a leap year becomes 29, and 0 becomes 1.
            den = Math.Min(Math.Max(den, 1), DateTime.DaysInMonth(rok, mesic));
            DateTime d = new DateTime(rok, mesic, den);
            // Writes back only when the completed day differs, which keeps the stored time of an
            // unchanged day.
            if (Datum.IsNull || Datum.ToDateTime().Date != d)
                Datum = d;
        }

        private static int cislo(string text)
        {
            int i;
            // -1 marks a blank or non-numeric part and is what the callers test with < 0.
            return int.TryParse(text.Trim(), out i) ? i : -1;
        }
    }
}
