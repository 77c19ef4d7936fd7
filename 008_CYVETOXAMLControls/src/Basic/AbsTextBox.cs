/*
 * Text box that keeps its text matching the mask's regex, with a fixed-shape mode for masks that
 * have a blank template. Typing, Back and Delete, and pasting each build a candidate text and
 * write it through zapisUzivatelskyText. OnTextChanged is the final check for every change: an
 * invalid text is replaced by lastValidText with the selection stored for it. The Text setter and
 * zapisUzivatelskyText each set a flag while they assign, which marks the change as set by code or
 * typed by the user. Numeric masks are reformatted when focus is lost, and the thousands
 * separators are removed when focus comes back.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Vnitrni textove pole kontrolek CYVETOTextBox: hlida masku (MaskParams). Psany text musi
    /// odpovidat vzoru masky (GetRegEx); u masek s pevnym tvarem (GetBlankMask, napr. "··.··.····")
    /// se pise prepisem prazdnych znaku a mazani vraci prazdny znak. Text, ktery vzoru neodpovida
    /// (napr. vlozeny), se vrati na posledni platny.
    /// </summary>
    public class AbsTextBox : TextBox, IIsValid, IDisposable
    {
        /// <summary>
        /// Text chybove hlasky pro nevyplneny povinny prvek.
        /// </summary>
        public static string ErrorMessageProNevyplnenyGlobal = "Některé povinné položky nejsou vyplněny.";

        /// <summary>
        /// Text tooltipu na vykricniku u spatne vyplneneho prvku.
        /// </summary>
        public static string ErrorMessageToolTipProNevyplneneControlkyGlobal = "Špatně či neúplně vyplněno.";

        /// <summary>
        /// A space is used as the thousands separator, and it is stripped before regex matching and
        /// before number parsing.
        /// </summary>
        private const char oddelovacTisicu = ' ';

        private readonly MaskParams mask;
        private bool povinne;
        private bool oddelovatTisice;
        private bool poFocusuSkocitNaZacatek;
        /// <summary>
        /// True only while the Text setter runs, and passed into CYVETOTextChanged so listeners can
        /// tell a change made by code from one made by the user.
        /// </summary>
        private bool nastavujiProgramove;
        /// <summary>
        /// Starts empty, so a text rejected before any valid one has been accepted reverts to an
        /// empty box.
        /// </summary>
        private string lastValidText = "";

        /// <summary>
        /// True, kdyz se prave zpracovava zmena textu vyvolana psanim do pole.
        /// </summary>
        internal bool textChanged_mySelf;

        public event CYVETOTextChangedEventHandler CYVETOTextChanged;
        public event EventHandler CYVETOLostFocus;
        public event EventHandler CYVETOGotFocus;

        /// <summary>
        /// An attached bool property with a default of false, backing CYVETOZvyraznit.
        /// </summary>
        internal static readonly DependencyProperty CYVETOZvyraznitProperty = DependencyProperty.RegisterAttached("CYVETOZvyraznit", typeof(bool), typeof(AbsTextBox), new UIPropertyMetadata(false));

        internal bool CYVETOZvyraznit
        {
            get { return (bool)GetValue(CYVETOZvyraznitProperty); }
            set { SetValue(CYVETOZvyraznitProperty, value); }
        }

        public AbsTextBox()
        {
            mask = new MaskParams();
            mask.mainTextBox = this;
            // The paste handler registered here stays until Dispose removes it.
            DataObject.AddPastingHandler(this, onPaste);
        }

        public MaskParams Mask
        {
            get { return mask; }
        }

        /// <summary>
        /// Text nastaveny programove; zmena textu se ohlasi jako VyvolanoProgramove.
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                nastavujiProgramove = true;
                try
                {
                    base.Text = value;
                }
                finally
                {
                    // The finally clears the flag even when a change handler throws, so later
                    // edits are not wrongly marked as set by code.
                    nastavujiProgramove = false;
                }
            }
        }

        public bool OddelovatTisice
        {
            get { return oddelovatTisice; }
            set
            {
                oddelovatTisice = value;
                // While the box has focus, the formatting waits until OnLostKeyboardFocus so it
                // does not change text being edited.
                if (!IsKeyboardFocusWithin)
                    naformatujCislo();
            }
        }

        public bool CYVETOPoFocusuSkocitNaZacatek
        {
            get { return poFocusuSkocitNaZacatek; }
            set { poFocusuSkocitNaZacatek = value; }
        }

        public int LastValidTextSelStart { get; private set; }

        public int LastValidTextSelLength { get; private set; }

        /// <summary>
        /// Zapomene posledni platny text, aby se dalsi nastaveny text vzal bez porovnani.
        /// </summary>
        public void ResetLastText()
        {
            lastValidText = "";
        }

        #region Texty s maskou a bez ni

        /// <summary>
        /// Text bez prazdnych znaku masky; kdyz v poli zbyvaji jen oddelovace masky, vrati "".
        /// </summary>
        public string TextBezMasky
        {
            get
            {
                // With the example blank "··.··.····", the text "12.0·.····" gives "12.0..", while
                // a box holding only the blank leaves "..", which matches the stripped blank and
                // so returns "".
                string text = (base.Text ?? "").Replace(mask.ZnakProMasku.ToString(), "");
                string blank = mask.GetBlankMask();
                if (blank != null && text == blank.Replace(mask.ZnakProMasku.ToString(), ""))
                    return "";
                return text;
            }
            set
            {
                string blank = mask.GetBlankMask();
                // Null or empty sets the blank mask, and a shorter value is padded with the rest
                // of the blank; for example, "12" becomes "12.··.····". Every branch goes through
                // Text, so the change is reported as set by code.
                if (string.IsNullOrEmpty(value))
                    Text = blank ?? "";
                else if (blank != null && value.Length < blank.Length)
                    Text = value + blank.Substring(value.Length);
                else
                    Text = value;
            }
        }

        public string TextSMaskou
        {
            get { return base.Text; }
            set { Text = value; }
        }

        /// <summary>
        /// Zobrazeny text bez prazdnych znaku masky a bez oddelovace tisicu.
        /// </summary>
        public string TextSMaskouBezZnakuProMasku
        {
            get { return (base.Text ?? "").Replace(mask.ZnakProMasku.ToString(), "").Replace(oddelovacTisicu.ToString(), ""); }
        }

        /// <summary>
        /// Cisty text pro prevod na cislo.
        /// </summary>
        public string cistyText
        {
            get { return TextSMaskouBezZnakuProMasku.Trim(); }
        }

        /// <summary>
        /// True, kdyz v poli neni nic zapsano (jen prazdna maska nebo nic).
        /// </summary>
        public bool IsMaskBoxEmpty()
        {
            return string.IsNullOrEmpty(TextBezMasky.Trim());
        }

        #endregion

        #region Hlidani masky

        private Regex vzorMasky()
        {
            string regex = mask.GetRegEx();
            if (string.IsNullOrEmpty(regex))
                return null;
            // The anchors and the non-capturing group make the whole text match, with any
            // alternation in the mask's pattern kept inside the group. A new Regex is built on
            // every call, and null means the text is not checked.
            return new Regex("^(?:" + regex + ")$", RegexOptions.IgnoreCase);
        }

        private bool odpovidaMasce(string text)
        {
            Regex vzor = vzorMasky();
            // Empty text always passes, and separators are removed first, so "1 234" is checked as
            // "1234".
            return vzor == null || string.IsNullOrEmpty(text) || vzor.IsMatch(text.Replace(oddelovacTisicu.ToString(), ""));
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            // Input is taken over only when there is a pattern, the box is editable and the input
            // is not empty; otherwise the default handling runs.
            if (vzorMasky() != null && !IsReadOnly && !string.IsNullOrEmpty(e.Text))
            {
                string blank = mask.GetBlankMask();
                string text = base.Text ?? "";
                int pozice = SelectionStart;
                string novy;
                // Fixed-shape overwriting applies only while the text has the blank's length;
                // otherwise the typed text is inserted.
                if (blank != null && text.Length == blank.Length)
                {
                    // Pevny tvar: znak prepise prazdne misto, oddelovace masky se preskoci.
                    char[] znaky = text.ToCharArray();
                    foreach (char znak in e.Text)
                    {
                        // With the blank "··.··.····" and the caret at 2, typing 5 skips the dot,
                        // writes at 3 and leaves the caret at 4. A mask position is overwritten
                        // whether it holds a blank or a digit.
                        while (pozice < blank.Length && blank[pozice] != mask.ZnakProMasku)
                            pozice++;
                        // Characters beyond the last mask position are dropped.
                        if (pozice >= blank.Length)
                            break;
                        znaky[pozice++] = znak;
                    }
                    novy = new string(znaky);
                }
                else
                {
                    // Any selection is replaced by the typed text, and the caret moves to the end
                    // of the insert.
                    novy = text.Remove(pozice, SelectionLength).Insert(pozice, e.Text);
                    pozice += e.Text.Length;
                }
                // A MaxLength of 0 means no limit. A rejected candidate is still marked handled,
                // so the keystroke is swallowed and the text stays as it was.
                if (odpovidaMasce(novy) && (MaxLength == 0 || novy.Length <= MaxLength))
                {
                    zapisUzivatelskyText(novy);
                    CaretIndex = Math.Min(pozice, novy.Length);
                }
                e.Handled = true;
                return;
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            string blank = mask.GetBlankMask();
            string text = base.Text ?? "";
            if ((e.Key == Key.Back || e.Key == Key.Delete) && blank != null && text.Length == blank.Length && !IsReadOnly)
            {
                // Pevny tvar: mazani vraci na misto znaku prazdny znak masky.
                int od = SelectionStart;
                int delka = SelectionLength;
                if (delka == 0)
                {
                    if (e.Key == Key.Back)
                    {
                        // Backspace at the start and Delete at the end do nothing, but they are
                        // still marked handled.
                        if (od == 0) { e.Handled = true; return; }
                        od--;
                    }
                    else if (od >= text.Length) { e.Handled = true; return; }
                    // Without a selection, one character is cleared: the one left of the caret for
                    // Backspace and the one right of it for Delete. For example, "12.3·.····" with
                    // Backspace at 4 becomes "12.··.····" with the caret at 3.
                    delka = 1;
                }
                char[] znaky = text.ToCharArray();
                for (int i = od; i < od + delka && i < znaky.Length; i++)
                    znaky[i] = blank[i];
                zapisUzivatelskyText(new string(znaky));
                CaretIndex = od;
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        private void onPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Only string data is handled here; other data takes the default paste.
            string vkladany = e.DataObject.GetData(typeof(string)) as string;
            if (vkladany != null && vzorMasky() != null)
            {
                string blank = mask.GetBlankMask();
                // Only pastes no longer than the blank are padded and handled here, and the
                // command is cancelled even when the padded text fails the mask. Longer pastes
                // take the default path and are checked in OnTextChanged.
                if (blank != null && vkladany.Length <= blank.Length)
                {
                    // Do pevneho tvaru se vlozeny text doplni prazdnymi znaky masky.
                    string novy = vkladany + blank.Substring(vkladany.Length);
                    if (odpovidaMasce(novy))
                        zapisUzivatelskyText(novy);
                    e.CancelCommand();
                }
            }
        }

        private void zapisUzivatelskyText(string text)
        {
            // The flag is true only while base.Text is assigned, so handlers running inside that
            // assignment see the change as typed by the user.
            textChanged_mySelf = true;
            try
            {
                base.Text = text;
            }
            finally
            {
                textChanged_mySelf = false;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            string text = base.Text ?? "";
            // The bare blank mask is accepted even when it does not match the regex.
            if (!odpovidaMasce(text) && !(text == mask.GetBlankMask()))
            {
                // Neplatny text se vrati na posledni platny.
                string platny = lastValidText;
                int start = LastValidTextSelStart;
                int delka = LastValidTextSelLength;
                // This assignment re-enters OnTextChanged. The stored text passes the check there,
                // because it was either accepted or is the initial empty string, so the invalid
                // change is never reported and the restored text is.
                base.Text = platny;
                // The stored selection is clamped to the restored text; for example, with "12",
                // start 5 and length 3, this becomes Select(2, 0).
                Select(Math.Min(start, platny.Length), Math.Min(delka, Math.Max(0, platny.Length - start)));
                return;
            }
            lastValidText = text;
            // The selection is recorded only after the text has been accepted.
            LastValidTextSelStart = SelectionStart;
            LastValidTextSelLength = SelectionLength;
            base.OnTextChanged(e);
            if (CYVETOTextChanged != null)
                CYVETOTextChanged(this, new CYVETOTextChangedEventArgs(nastavujiProgramove));
        }

        protected override void OnSelectionChanged(RoutedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // The selection is recorded only while the text is valid, so a revert restores the
            // caret from before the invalid edit.
            if (odpovidaMasce(base.Text))
            {
                LastValidTextSelStart = SelectionStart;
                LastValidTextSelLength = SelectionLength;
            }
        }

        #endregion

        #region Fokus a formatovani cisel

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (poFocusuSkocitNaZacatek)
            {
                string blank = mask.GetBlankMask();
                // With a blank mask, the caret goes to the first blank character; without one, or
                // with no blank character left, it goes to the start.
                int prvniPrazdne = base.Text == null ? -1 : base.Text.IndexOf(mask.ZnakProMasku);
                CaretIndex = blank != null && prvniPrazdne >= 0 ? prvniPrazdne : 0;
            }
            else if (oddelovatTisice)
            {
                // Pri editaci cisla se oddelovace tisicu skryji.
                string cisty = TextSMaskouBezZnakuProMasku;
                // The stripped text is assigned through Text, so the change is reported as set by
                // code.
                if (cisty != base.Text)
                    Text = cisty;
            }
            if (CYVETOGotFocus != null)
                CYVETOGotFocus(this, EventArgs.Empty);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            naformatujCislo();
            if (CYVETOLostFocus != null)
                CYVETOLostFocus(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cislo doplni desetinnymi misty (DoplnovatDesetinnaMista = LostFocus) a oddelovaci tisicu.
        /// </summary>
        private void naformatujCislo()
        {
            // Only these three mask types are reformatted; all others keep their text.
            bool cislo = mask.MaskType == MaskParams.MaskTypeEnum.Numeric || mask.MaskType == MaskParams.MaskTypeEnum.Integer
                || mask.MaskType == MaskParams.MaskTypeEnum.Kurz15_3_Kladny;
            decimal hodnota;
            // Text that cannot be parsed as a cs-CZ number is left as it is.
            if (!cislo || !decimal.TryParse(cistyText, NumberStyles.Number, CultureInfo.GetCultureInfo("cs-CZ"), out hodnota))
                return;
            NumberFormatInfo format = (NumberFormatInfo)CultureInfo.GetCultureInfo("cs-CZ").NumberFormat.Clone();
            format.NumberGroupSeparator = oddelovatTisice ? oddelovacTisicu.ToString() : "";
            format.NumberDecimalSeparator = ",";
            int carka = cistyText.IndexOf(',');
            // With LostFocus, the mask's fixed number of decimals is used; otherwise the number of
            // decimals typed is kept. For example, "1234,5" becomes "1 234,5" when separators are
            // on, or "1 234,50" with LostFocus and two decimals.
            int mist = mask.DoplnovatDesetinnaMista == MaskParams.DoplnovatDesetinnaMistaEnum.LostFocus
                ? mask.PocetDesetinnychMist
                : (carka >= 0 ? cistyText.Length - carka - 1 : 0);
            string novy = hodnota.ToString("N" + mist, format);
            // Text is assigned only when it changes, so an unchanged value raises no change event.
            if (novy != base.Text)
                Text = novy;
        }

        #endregion

        #region IIsValid

        /// <summary>
        /// Platny je neprazdny text, ktery odpovida masce.
        /// </summary>
        public bool IsValid
        {
            // An empty box is never valid, whatever Povinne says.
            get { return !IsMaskBoxEmpty() && odpovidaMasce(base.Text); }
        }

        public bool Povinne
        {
            get { return povinne; }
            set { povinne = value; }
        }

        public string ErrorMessageProNevyplneny
        {
            // Both messages return the static fields, so changing a field changes the message for
            // every instance.
            get { return ErrorMessageProNevyplnenyGlobal; }
        }

        public string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }

        /// <summary>
        /// Stav povinnosti zobrazuje obalujici IsValidBaseControl.
        /// </summary>
        public void NastavSe(StavyPovinne stav)
        {
        }

        #endregion

        /// <summary>
        /// Odpoji obsluhy udalosti a vlozeni ze schranky; vola se pri uvolneni obalujici kontrolky.
        /// </summary>
        public void Dispose()
        {
            // Removing the paste handler and clearing the three events lets this box drop its
            // subscribers.
            DataObject.RemovePastingHandler(this, onPaste);
            CYVETOTextChanged = null;
            CYVETOLostFocus = null;
            CYVETOGotFocus = null;
        }
    }
}
