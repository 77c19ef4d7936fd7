/*
 * Binds a text box to a lookup table so that typed text is matched against a display column and
 * resolved to a key, a detail value and a row. The table arrives through Data, LoadSeznam,
 * CurrentDataView or ImportRow, each of which ends in initDataView: it sorts the view by the
 * display column, snapshots the filtered rows into itemFinder and keeps an unfiltered copy in
 * data. Key handlers (KeyDown, KeyPress) record what the user did in shared flags such as delete,
 * secondCall, isPaste, isCTRL and selectionBack. The TextChanged override then reads those flags
 * to write the matched display text, key, detail text and row, and raises AfterTextChanged.
 * Setting Key looks a row up by key and writes Text, while setting Text looks a row up by display
 * value; processMask strips or inserts literal mask characters on every masked path.
 */
namespace CYVETO.WinControls.Basic
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A lookup text box whose keyField, displayField and detailField name columns of the bound
    /// table; the defaults are "id", "kod" and no detail column.
    /// </summary>
    public class AvTextBoxMaskCiselnik : AvTextBoxMask
    {
        /// <summary>
        /// Foreground color captured at construction and restored whenever text or key is set
        /// again; hiddenColor (red) marks a value resolved through the hidden-key lookup or left
        /// unmatched in hidden-key mode.
        /// </summary>
        private Color defaultColor;
        /// <summary>
        /// Backing delegate for AfterTextChanged; it is raised only through AfterTextChangedFun.
        /// </summary>
        private event EventHandler afterTextChanged;
        /// <summary>
        /// Value of the detail column for the matched row, or "" after a lookup fails in most
        /// paths.
        /// </summary>
        private string detailText;
        private Color hiddenColor = Color.Red;

        /// <summary>
        /// After initDataView, data holds an unfiltered copy of the view's table, not the table the
        /// caller passed in.
        /// </summary>
        private DataTable data = null;
        private DataView currentDataViewInner = null;
        /// <summary>
        /// Filtered, sorted snapshot of the view; FindItem indexes its rows, and key validity is
        /// checked against it.
        /// </summary>
        private DataTable itemFinder = null;
        /// <summary>
        /// Filter string seen at the last rebuild; reinitDataView compares against it to decide
        /// whether itemFinder must be rebuilt.
        /// </summary>
        private string rowFilter = "";
        private DataRow currentDataRow = null;
        private bool isHiddenKey = false;

        /// <summary>
        /// Typed prefix built by the key handlers in unmasked mode: text up to the caret plus the
        /// typed character, or the text left after a deletion.
        /// </summary>
        private string text = "";
        /// <summary>
        /// Caret position carried from a key handler into the following TextChanged pass, where the
        /// caret is placed relative to it.
        /// </summary>
        private int selectionStart = 0;
        /// <summary>
        /// Text before the current keystroke; when fillText rejects input in unmasked mode,
        /// TextChanged writes it back through the Text setter.
        /// </summary>
        private string oldText = "";
        /// <summary>
        /// Masked mode: set by the key handlers so that the next TextChanged pass runs the lookup;
        /// TextChanged clears it before doing so.
        /// </summary>
        private bool secondCall = false;
        private string oldDetailText = "";
        /// <summary>
        /// Request to clear the key, set when the whole text is removed; TextChanged consumes it
        /// and resets it to false.
        /// </summary>
        private bool delete = false;
        /// <summary>
        /// True when the last unmasked key press was Backspace; the caret then moves one left
        /// instead of one right after a match.
        /// </summary>
        private bool selectionBack = false;
        /// <summary>
        /// When true, the next TextChanged pass only raises AfterTextChanged without a new lookup.
        /// </summary>
        private bool noThisChanged = false;

        private string keyField = "id";
        private string displayField = "kod";
        private string detailField = null;
        /// <summary>
        /// True: lookups from typing are prefix matches, and unmatched input is cleared or
        /// reverted. False: the Text setter keeps unmatched text and the key is cleared.
        /// </summary>
        private bool fillText = true;
        /// <summary>
        /// Display text of the current match as it should appear in the box; "" means no match.
        /// </summary>
        private string findtext = "";
        // pomocna promenna pro maskovane DorajitKod
        private string maskedtext = "";
        private string _key = null;
        /// <summary>
        /// True only after the hidden-key branch of Key resolved a row from the unfiltered data;
        /// assigning Data resets it.
        /// </summary>
        private bool bylaNastavenaHodnotaPresRowFiltr = false;
        /// <summary>
        /// Row index handed from the Key setter to the Text setter so the setter uses that row
        /// without searching; -1 means search.
        /// </summary>
        private int findex = -1;
        /// <summary>
        /// True only while the Key setter runs; masked TextChanged then searches the whole text
        /// instead of the part before the caret.
        /// </summary>
        private bool keychanging = false;
        private bool avTextBoxMask_TextChanged_Call = true;
        /// <summary>
        /// Reentrancy guard for unmasked TextChanged: it is set before the handler writes base.Text
        /// itself, so the nested TextChanged only fixes the caret. Key handlers and setters reset
        /// it so that real edits are processed.
        /// </summary>
        private bool avTextBoxMask_TextChanged_Blok = false;
        /// <summary>
        /// Caret position recorded after a TextChanged pass and used to restore the caret or, in
        /// masked mode, to shorten the text for the retry search.
        /// </summary>
        private int oldSelStart = 0;
        private int oldSelLength = 0;
        /// <summary>
        /// Caret position after the last successful masked match; a failed masked lookup puts the
        /// caret back here.
        /// </summary>
        private int backSelectionStart = 0;
        /// <summary>
        /// Caret position where an unmasked Delete was pressed; the following TextChanged puts the
        /// caret back there with no selection.
        /// </summary>
        private int selectionStartDel = 0;
        private int delCount = 0;
        /// <summary>
        /// True while an unmasked Delete is being processed; it suppresses the caret step to the
        /// right after a match.
        /// </summary>
        private bool isDelete = false;
        private bool isBackSpace = false;
        private int selectionStartBack = 0;
        private bool undo = true;
        /// <summary>
        /// Last display text matched in masked mode; when a masked edit finds no row and fillText
        /// is on, it is written back.
        /// </summary>
        private string undoString = "";
        /// <summary>
        /// Set by Ctrl+V in KeyDown; the next TextChanged then uses an exact search for the pasted
        /// text.
        /// </summary>
        private bool isPaste = false;
        /// <summary>
        /// Set for any key pressed with Ctrl other than V; the Text setter then uses a prefix
        /// search and shows the full matched display text.
        /// </summary>
        private bool isCTRL = false;

        public AvTextBoxMaskCiselnik() :
            base()
        {
            ctor();
        }

        public AvTextBoxMaskCiselnik(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni) :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            ctor();
        }

        /// <summary>
        /// Runs after the base constructor, so the color captured here is the one the base left in
        /// ForeColor; both constructors share it.
        /// </summary>
        private void ctor()
        {
            this.defaultColor = this.ForeColor;
        }

        #region Udalosti

        public event EventHandler AfterTextChanged
        {
            // Lock-free add: the delegate is combined and swapped in with CompareExchange,
            // retrying until no concurrent change has replaced afterTextChanged in the meantime.
            add { EventHandler tmp; do { tmp = this.afterTextChanged; } while(System.Threading.Interlocked.CompareExchange(ref this.afterTextChanged, (EventHandler)System.Delegate.Combine(tmp, value), tmp)!=tmp); }
            remove { EventHandler tmp; do { tmp = this.afterTextChanged; } while(System.Threading.Interlocked.CompareExchange(ref this.afterTextChanged, (EventHandler)System.Delegate.Remove(tmp, value), tmp)!=tmp); }
        }

        /// <summary>
        /// Always passes this as the sender, whatever sender the caller passes in.
        /// </summary>
        private void AfterTextChangedFun(object sender, EventArgs e)
        {
            if (afterTextChanged != null) afterTextChanged(this, e);
        }
        #endregion

        #region Data
        public DataTable Data
        {
            get { return data; }
            // Assigning null changes only the field: the view, itemFinder and filter stay as they
            // were.
            set
            {
                data = value;

                if (data != null)
                {
                    // The previous view's row filter is carried over to the new view, so replacing
                    // the table keeps the same filtering.
                    string oldrf = "";
                    if (currentDataView != null)
                        oldrf = currentDataView.RowFilter;

                    currentDataView = new DataView(data);
                    //re-nastavim puvodni filtr
                    if (currentDataView != null && oldrf != null && oldrf != "")
                        currentDataView.RowFilter = oldrf;

                    // initDataView replaces data with a copy of the table, so after this setter data
                    // no longer refers to the assigned table.
                    initDataView();

                    //Pojistka
                    bylaNastavenaHodnotaPresRowFiltr = false;
                }
            }
        }

        /// <summary>
        /// Private wrapper around currentDataViewInner; every path that replaces the view goes
        /// through it.
        /// </summary>
        private DataView currentDataView
        {
            get { return this.currentDataViewInner; }
            set { this.currentDataViewInner = value; }
        }

        /// <summary>
        /// The caller's view is used directly, so initDataView subscribes to it and changes its
        /// Sort to the display column. Assigning null leaves itemFinder and data as they were.
        /// </summary>
        [DefaultValue(null)]
        public DataView CurrentDataView
        {
            get { return currentDataView; }
            set
            {
                currentDataView = value;
                initDataView();
            }
        }


        /// <summary>
        /// Sorting must come before ToTable, so itemFinder rows are ordered by display value and
        /// FindItem returns the first such row. For example, with "12" and "10" in the table, the
        /// prefix "1" finds "10".
        /// </summary>
        private void initDataView()
        {
            if (currentDataView != null)
            {
                currentDataView.ListChanged += new ListChangedEventHandler(this.OnListChanged);

                rowFilter = currentDataView.RowFilter;
                sortDataView();
                //posledni kopie tabulky s aplikovanym filtrem
                itemFinder = currentDataView.ToTable();

                // data becomes an unfiltered copy of the table, so a hidden-key lookup in Key also
                // finds rows outside the current filter.
                data = currentDataView.Table.Copy();
            }
        }

        /// <summary>
        /// Rebuilds itemFinder only when the view's filter string differs from the one recorded at
        /// the last rebuild.
        /// </summary>
        internal void reinitDataView()
        {
            reinitDataView(false);
        }

        /// <summary>
        /// With vzdy true the snapshot is rebuilt even when the filter is unchanged; a missing view
        /// or table does nothing.
        /// </summary>
        internal void reinitDataView(bool vzdy)
        {
            //Pojistka
            if (currentDataView != null && currentDataView.Table != null)
                if (vzdy || rowFilter != currentDataView.RowFilter)
                {
                    rowFilter = currentDataView.RowFilter;
                    sortDataView();

                    //posledni kopie tabulky s aplikovanym filtrem
                    try
                    {
                        // On KeyNotFoundException from ToTable, the snapshot is rebuilt from a
                        // copied table using its default view with the same filter and the display
                        // sort.
                        itemFinder = currentDataView.ToTable();
                    }
                    catch (KeyNotFoundException)
                    {
                        DataTable t = currentDataView.Table.Copy();
                        DataView dv = t.DefaultView;
                        dv.RowFilter = rowFilter;
                        if (currentDataView.Table.Columns.Contains(displayField))
                            dv.Sort = displayField;
                        this.itemFinder = dv.ToTable();
                    }
                }
        }

        /// <summary>
        /// Sorting is skipped when the display column is missing, so the view keeps its previous
        /// order.
        /// </summary>
        private void sortDataView()
        {
            // Bez Try-Catch: DisplayField je sloupec primo z ciselnikove tabulky, pokud ma tabulka Case, nema jit zatim resit nez se vyzkousi

            if (currentDataView != null && currentDataView.Table != null && currentDataView.Table.Columns.Contains(displayField))
                currentDataView.Sort = displayField;
        }

        public void LoadSeznam(string sqlobjectname)
        {
            DataTable dtb = new DataTable();

            this.data = dtb.Copy();

            if (data != null)
            {
                currentDataView = new DataView(data);
                initDataView();
            }
        }

        /// <summary>
        /// With makeCopyOfTable false the caller's table is used to build the view, but
        /// initDataView still replaces data with a copy. A null table with makeCopyOfTable true
        /// throws from Copy; with false it leaves the view untouched.
        /// </summary>
        public void LoadSeznam(DataTable dtb, bool makeCopyOfTable)
        {
            if (makeCopyOfTable)
                data = dtb.Copy();
            else
                data = dtb;

            if (data != null)
            {
                currentDataView = new DataView(data);
                initDataView();
            }
        }

        /// <summary>
        /// Rows are imported into data, which is the copy made by initDataView, and the old view is
        /// unsubscribed and disposed before a new view is built over data. The new view has no row
        /// filter, so any filter on the previous view is not kept. data must not be null.
        /// </summary>
        public void ImportRow(DataRow dr)
        {
            this.data.ImportRow(dr);
            if (currentDataView != null)
            {
                currentDataView.ListChanged -= new ListChangedEventHandler(this.OnListChanged);
                currentDataView.Dispose();
                currentDataView = null;
            }

            currentDataView = new DataView(data);
            initDataView();
        }
        #endregion

        #region FindItem
        /// <summary>
        /// Linear scan of itemFinder from startIndex that returns the first matching row index, or
        /// -1 for null or empty text or when itemFinder is missing. Comparisons are
        /// case-insensitive and use the display column's ToString.
        /// </summary>
        protected virtual int FindItem(string text, bool partialSearch, int startIndex)
        {
            //neexistuje, nemelo by ale nastat
            if (itemFinder == null)
                return -1;

            int value = -1;
            if (text != null && text.Length != 0)
            {
                for (int i = startIndex; i < this.itemFinder.Rows.Count; i++)
                {
                    string curDisplay = itemFinder.Rows[i][displayField].ToString();
                    if (partialSearch)
                    {
                        // Prefix match: the display value is cut to the typed length, so "ab"
                        // matches "ABC". A display value shorter than the text is compared whole,
                        // so "123" does not match "12".
                        if (text.ToLower() == curDisplay.Substring(0, System.Math.Min(curDisplay.Length, text.Length)).ToLower())
                        {
                            value = i;
                            break;
                        }
                    }
                    else
                    {
                        // numerics can come in different formats: 0, 0,0, 0.0 maybe it's changed by regional settings
                        // hence "0" = "0,0"
                        if (itemFinder.Rows[i][displayField].GetType() == typeof(System.Decimal))
                        {
                            // For decimal columns the values are compared as numbers parsed with
                            // the current culture, so "1.50" matches a stored 1.5 when both parse;
                            // the string comparison below still runs if they do not.
                            Decimal cur;
                            Decimal tex;
                            if (Decimal.TryParse(curDisplay, out cur) && Decimal.TryParse(text, out tex) && tex == cur)
                            {
                                value = i;
                                break;
                            }
                        }

                        if (text.ToLower() == curDisplay.ToLower())
                        {
                            value = i;
                            break;
                        }
                    }
                }
            }
            return value;
        }
        #endregion FindItem

        #region CurrentDataRow
        /// <summary>
        /// Last matched row; it belongs to the itemFinder snapshot or to the data copy, never to
        /// the table the caller supplied.
        /// </summary>
        public DataRow CurrentDataRow
        {
            get
            {
                return currentDataRow;
            }
        }
        #endregion

        #region IsHiddenKey
        /// <summary>
        /// True: Key resolves against the unfiltered data and shows the result in hiddenColor, the
        /// Text setter does no search, and a failed Text lookup keeps the key.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsHiddenKey
        {
            get { return isHiddenKey; }
            set { isHiddenKey = value; }
        }
        #endregion

        /// <summary>
        /// Blank or whitespace-only text is returned unchanged. Otherwise this is the masked text
        /// without placeholder characters, with trailing spaces trimmed, and "" if nothing but
        /// spaces remains.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MaskedText
        {
            get
            {
                string result = "";
                if (TextBase == null || TextBase == "" || TextBase.Trim() == "")
                    result = TextBase;
                else
                {
                    result = TextSMaskouBezZnakuProMasku.TrimEnd();
                    if (result.Trim() == "")
                        result = "";
                }
                return result;
            }
        }

        /// <summary>
        /// The getter returns the raw base text; the setter resolves the value to a row and updates
        /// key, detail and row before writing the box.
        /// </summary>
        public override string Text
        {
            get { return base.TextBase; }
            set
            {
                if (value == null)
                    value = "";

                this.ForeColor = defaultColor;
                // Placeholder characters are removed so that the value can be compared with
                // display values stored without them.
                if (Mask != "")
                    value = value.Replace(ZnakProMasku.ToString(), "");
                // An unchanged value with no pending row index returns early, so no lookup or
                // reset happens.
                if (value == Text && findex == -1)
                    return;

                avTextBoxMask_TextChanged_Blok = false;

                int index = -1;
                // In hidden-key mode no search is done; index is then findex, which the Key setter
                // leaves at -1, so execution takes the unmatched branch that keeps the text.
                if (findex == -1 && !isHiddenKey)
                    index = FindItem(value, isCTRL, 0);
                else
                {
                    index = findex;
                    findex = -1;
                }

                // When the value equals the literal-stripped form of the raw display text saved by
                // Key, the raw text is searched exactly, so a masked value still finds its row;
                // noThisChanged makes the next TextChanged only raise the event.
                if (Mask != "" && index == -1 && maskedtext != "" && processMask(maskedtext) == value)
                {
                    index = FindItem(maskedtext, false, 0);

                    maskedtext = "";
                    noThisChanged = true;
                }

                if (index > -1)
                {
                    findtext = itemFinder.Rows[index][displayField].ToString();

                    if (detailField != null && detailField != "" && itemFinder.Columns.Contains(detailField))
                        detailText = itemFinder.Rows[index][detailField].ToString();
                    key = itemFinder.Rows[index][keyField].ToString();
                    currentDataRow = itemFinder.Rows[index];
                    text = value;
                    if (Mask != "")
                    {
                        // With Ctrl held, the full matched display text is shown (stripped of mask
                        // literals) and the caret is placed after the typed length.
                        // AfterTextChanged is raised here directly.
                        if (isCTRL)
                        {
                            isCTRL = false;

                            base.Text = processMask(findtext);
                            selectionStart = value.Length;
                            this.SelectionStart = selectionStart;
                            AfterTextChangedFun(this, new EventArgs());
                        }
                        else
                            base.Text = value;
                    }
                    else
                    {
                        if (isCTRL)
                        {
                            isCTRL = false;
                            base.Text = findtext;
                            selectionStart = value.Length;
                            this.SelectionStart = selectionStart;
                        }
                        else
                            base.Text = value;
                    }

                    noThisChanged = false;

                    // With fillText the saved caret steps back one, and without it the caret goes
                    // to the end of the text.
                    if (fillText)
                    {
                        if (selectionStart > -1) selectionStart--;
                    }
                    else
                        this.selectionStart = Text.Length;
                }
                else
                {
                    // In fillText mode, unmatched text is wiped and an empty value also sets
                    // delete. Otherwise, or in hidden-key mode, the value is kept as typed.
                    if (fillText && !isHiddenKey)
                    {
                        if ((value == null) || (value == ""))
                            this.delete = true;
                        findtext = "";
                        this.text = "";
                        base.Text = "";
                    }
                    else
                    {
                        if (isHiddenKey)
                            this.ForeColor = hiddenColor;

                        findtext = value;
                        base.Text = value;
                        this.text = value;
                    }

                    // Hidden-key mode keeps the key set by Key even though the display text was
                    // not found in itemFinder.
                    if (!isHiddenKey)
                    {
                        this.key = null;
                        this.detailText = "";
                    }
                }
            }
        }

        #region KeyField
        /// <summary>
        /// Changing the key column does not refresh anything; it applies from the next lookup.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string KeyField
        {
            get
            {
                return keyField;
            }
            set
            {
                keyField = value;
            }
        }
        #endregion


        #region DisplayField
        /// <summary>
        /// A new display column re-runs initDataView so that sort order and snapshot follow it;
        /// with no view nothing is rebuilt.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DisplayField
        {
            get
            {
                return displayField;
            }
            set
            {
                if (displayField != value)
                {
                    displayField = value;

                    initDataView();
                }
            }
        }
        #endregion

        #region DetailField
        /// <summary>
        /// Detail text is copied only when this column exists in the table being searched;
        /// otherwise detailText keeps its previous value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DetailField
        {
            get
            {
                return detailField;
            }
            set
            {
                detailField = value;
            }
        }
        #endregion

        #region FillText
        public bool FillText
        {
            get
            {
                return fillText;
            }
            set
            {
                fillText = value;
            }
        }
        #endregion

        #region DetailText
        public string DetailText
        {
            get
            {
                return detailText;
            }
        }
        #endregion

        #region Key
        /// <summary>
        /// Private backing for Key; assigning it changes neither the text nor the row.
        /// </summary>
        private string key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public bool BylaNastavenaHodnotaPresRowFiltr
        {
            get
            {
                return bylaNastavenaHodnotaPresRowFiltr;
            }
        }


        /// <summary>
        /// A value equal to the current key does nothing. Keys are compared case-insensitively
        /// through ToString of the key column. If no row matches, key, text and detail stay as they
        /// were.
        /// </summary>
        public string Key
        {
            get { return key; }
            set
            {
                if (key != value)
                {
                    this.ForeColor = defaultColor;
                    secondCall = false;
                    keychanging = true;
                    avTextBoxMask_TextChanged_Blok = false;
                    // A null key clears the text through the Text setter; if the text is already
                    // "" the setter returns early, and only key and detail are cleared here.
                    if (value == null)
                    {
                        key = value;
                        findtext = "";
                        this.Text = findtext;
                        detailText = findtext;
                    }
                    else
                    {
                        // Hidden-key lookup scans the unfiltered data copy, so a key outside the
                        // current filter is still found and shown in hiddenColor.
                        if (isHiddenKey)
                        {
                            for (int i = 0; i < this.data.Rows.Count; i++)
                            {
                                string curKey = data.Rows[i][keyField].ToString();
                                if (value.ToLower() == curKey.ToLower())
                                {
                                    bylaNastavenaHodnotaPresRowFiltr = true;

                                    key = value;

                                    string str = data.Rows[i][displayField].ToString();
                                    if (Mask != "")
                                    {
                                        // The raw display text is saved in maskedtext so the Text
                                        // setter can match the stripped form back to this row.
                                        maskedtext = str;
                                        str = processMask(str);
                                    }

                                    findex = -1;
                                    findtext = str;

                                    currentDataRow = data.Rows[i];

                                    this.Text = findtext;

                                    if (this.detailField != null && detailField != "" && data.Columns.Contains(detailField))
                                        detailText = data.Rows[i][detailField].ToString();
                                    findex = -1;
                                    this.ForeColor = hiddenColor;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Normal lookup scans only the filtered snapshot, so a key hidden by
                            // the filter is ignored.
                            for (int i = 0; i < itemFinder.Rows.Count; i++)
                            {
                                string curKey = itemFinder.Rows[i][keyField].ToString();
                                if (value.ToLower() == curKey.ToLower())
                                {
                                    key = value;

                                    string str = itemFinder.Rows[i][displayField].ToString();
                                    if (Mask != "")
                                    {
                                        maskedtext = str;
                                        str = processMask(str);
                                    }

                                    // The row index is passed to the Text setter so that it takes
                                    // this row without searching, then reset so that a later Text
                                    // set searches again.
                                    findex = i;
                                    findtext = str;

                                    this.Text = findtext;

                                    if (this.detailField != null && detailField != "" && itemFinder.Columns.Contains(detailField))
                                        detailText = itemFinder.Rows[i][detailField].ToString();

                                    findex = -1;
                                    break;
                                }
                            }
                        }
                    }
                    keychanging = false;
                }
            }
        }
        #endregion

        #region TextEvents

        /// <summary>
        /// Strips literal mask characters: positions where Mask has a literal equal to the input
        /// character are dropped. With Mask "##-##", "12-34" becomes "1234". Mask is read at each
        /// position of the trimmed input, so the input must be no longer than Mask.
        /// </summary>
        private string processMask(string maskText)
        {
            return processMask(maskText, true);
        }

        /// <summary>
        /// down false inserts literals instead. With Mask "##-##", "1234" becomes "12-34" and "123"
        /// becomes "12-3". iZnaku counts inserted literals so that input characters are read at i -
        /// iZnaku.
        /// </summary>
        private string processMask(string maskText, bool down)
        {
            string result = "";
            int i = 0;

            if (down)
            {
                while (i < maskText.TrimEnd().Length)
                {
                    if (Mask.Substring(i, 1) != "@" && Mask.Substring(i, 1) != "#" && Mask.Substring(i, 1) != "$" && Mask.Substring(i, 1) != "&" && Mask.Substring(i, 1) == maskText.Substring(i, 1))
                        i++;
                    else
                    {
                        result = result + maskText.Substring(i, 1);
                        i++;
                    }
                }
            }
            else
            {
                int iZnaku = 0;
                // The loop ends when i reaches Mask.Length, or when the input is used up and the
                // next mask position is a literal.
                while (i <= maskText.Length || i <= Mask.Length)
                {
                    if (i == Mask.Length)
                    {
                        break;
                    }
                    if (i >= maskText.Length)
                    {
                        if (Mask.Substring(i, 1) != "@" && Mask.Substring(i, 1) != "#" && Mask.Substring(i, 1) != "$" && Mask.Substring(i, 1) != "&")
                        {
                            if ((i >= maskText.Length && iZnaku == 0) || ((i - iZnaku == maskText.Length) && iZnaku > 0))
                            {
                                break;
                            }
                            result += Mask.Substring(i, 1);
                            i++;
                            iZnaku++;
                        }
                        else
                        {
                            if ((i == maskText.Length) && iZnaku == 0)
                            {
                                break;
                            }
                            if (i - iZnaku < maskText.Length)
                                result = result + maskText.Substring(i - iZnaku, 1);
                            if (i == maskText.Length)
                                iZnaku = 0;
                            i++;
                        }
                    }
                    else
                    {
                        if (Mask.Substring(i, 1) != "@" && Mask.Substring(i, 1) != "#" && Mask.Substring(i, 1) != "$" && Mask.Substring(i, 1) != "&" && Mask.Substring(i, 1) != maskText.Substring(i, 1))
                        {
                            result = result + Mask.Substring(i, 1);
                            i++;
                            iZnaku++;
                        }
                        else
                        {
                            if ((i == maskText.Length) && iZnaku == 0)
                            {
                                break;
                            }
                            result = result + maskText.Substring(i - iZnaku, 1);
                            if (i == maskText.Length)
                                iZnaku = 0;
                            i++;
                        }
                    }
                }
                // A trailing literal before the full length is dropped; for example, "12-" with
                // Mask "##-##" gives "12", so a match is not blocked by a dangling separator.
                if (result.Length > 0 && result.Length < Mask.Length)
                {
                    if (Mask.Substring(result.Length - 1, 1) == result.Substring(result.Length - 1, 1))
                    {
                        result = result.Remove(result.Length - 1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Masked mode runs the base handler and then, on the pass armed by secondCall, searches
        /// the text up to the caret. Unmasked mode applies the match prepared by the key handlers.
        /// Both raise AfterTextChanged.
        /// </summary>
        protected override void avTextBoxMask_TextChanged(object sender, EventArgs e)
        {
            this.ForeColor = defaultColor;

            if (Mask != "")
            {
                base.avTextBoxMask_TextChanged(sender, e);

                //znovu to naplnim, kdyz se to pohybuje v textu

                if (secondCall)
                {
                    secondCall = false;
                    bool isFillText = fillText;
                    // After a paste the caret goes to the end and the search becomes exact instead
                    // of a prefix match.
                    if (isPaste)
                    {
                        isPaste = false;
                        this.SelectionStart = TextBase.Length;
                        isFillText = false;
                    }

                    // Caret clamped into 1..length of the literal-bearing text, falling back to
                    // the saved selectionStart when the box reports 0; for example, caret 0 with
                    // saved 3 gives 3.
                    int MSV = this.SelectionStart;
                    if (MSV == 0 && selectionStart > 0)
                        MSV = selectionStart;

                    if (MSV == 0)
                        MSV = 1;

                    if (MSV > this.TextSMaskouBezZnakuProMasku.Length)
                        MSV = this.TextSMaskouBezZnakuProMasku.Length;

                    // During a Key set the whole text is searched, not the part before the caret.
                    string cislo = this.TextSMaskouBezZnakuProMasku.Substring(0, MSV);
                    if (keychanging)
                        cislo = this.TextSMaskouBezZnakuProMasku;

                    string rcislo = processMask(cislo, false);
                    string rtext = processMask(Text, false);
                    if (cislo.Length > 0 && Text.Length > 0)
                    {
                        string akt = Text.Substring(Text.Length > 0 ? Text.Length - 1 : 0, 1);
                        string mall = cislo.Substring(cislo.Length > 0 ? cislo.Length - 1 : 0, 1);
                        // Trims the prefix while its literal-inserted form is longer than that of
                        // Text and its last character differs; the loop always leaves at least one
                        // character.
                        while (rcislo.Length > rtext.Length && mall != akt && cislo.Length > 1)
                        {
                            cislo = cislo.Substring(0, cislo.Length - 1);
                            rcislo = processMask(cislo, false);
                            mall = cislo.Substring(cislo.Length > 0 ? cislo.Length - 1 : 0, 1);
                        }
                        if (cislo.Length < this.Mask.Length)
                        {
                            // The loop above leaves at least one character, so cislo.Length - 1
                            // is in range.
                            if (this.Mask.Substring(cislo.Length - 1, 1) == cislo.Substring(cislo.Length - 1, 1))
                            {
                                cislo = cislo.Remove(cislo.Length - 1);
                            }
                        }
                    }

                    // Prefix search when fillText is on and no paste happened, exact search
                    // otherwise.
                    int index = FindItem(cislo, isFillText, 0);

                    if (index > -1)
                    {
                        string str = itemFinder.Rows[index][displayField].ToString();
                        if (Mask != "")
                        {
                            str = processMask(str);
                        }
                        findtext = str;

                        int plus = 0;

                        if (detailField != null && detailField != "" && itemFinder.Columns.Contains(detailField))
                            detailText = itemFinder.Rows[index][detailField].ToString();

                        selectionStart = this.SelectionStart + plus;
                        key = itemFinder.Rows[index][keyField].ToString();
                        currentDataRow = itemFinder.Rows[index];

                        // The text is rewritten only when it differs from the match, which avoids
                        // an extra TextChanged for an unchanged value.
                        if (processMask(this.TextSMaskouBezZnakuProMasku) != findtext)
                            base.Text = findtext;

                        undoString = findtext;
                        if (selectionStart > TextSMaskouBezZnakuProMasku.Length)
                            selectionStart = TextSMaskouBezZnakuProMasku.Length;

                        this.SelectionStart = selectionStart;
                        undo = true;
                        backSelectionStart = this.SelectionStart;
                    }
                    else
                    {
                        // No match with fillText: the last matched text is restored and searched
                        // again up to the previous caret; the caret returns to where the last
                        // match left it.
                        if (fillText)
                        {
                            int selStart = this.SelectionStart - 1;
                            base.Text = undoString;
                            int oSS = oldSelStart;
                            if (oSS > TextSMaskouBezZnakuProMasku.Length)
                                oSS = TextSMaskouBezZnakuProMasku.Length;
                            cislo = TextSMaskouBezZnakuProMasku.Substring(0, oSS);

                            if (Mask != "")
                            {
                                cislo = processMask(cislo);
                            }

                            index = FindItem(cislo, isFillText, 0);
                            if (index > -1)
                            {
                                selStart = -1;

                                string str = itemFinder.Rows[index][displayField].ToString();
                                if (Mask != "")
                                {
                                    str = processMask(str);
                                }
                                findtext = str;

                                int plus = 0;

                                if (detailField != null && detailField != "" && itemFinder.Columns.Contains(detailField))
                                    detailText = itemFinder.Rows[index][detailField].ToString();

                                selectionStart = this.SelectionStart + plus;
                                key = itemFinder.Rows[index][keyField].ToString();
                                currentDataRow = itemFinder.Rows[index];
                                base.Text = findtext;
                                undoString = findtext;
                            }
                            undo = false;
                            this.SelectionStart = this.backSelectionStart;
                        }
                    }

                    AfterTextChangedFun(sender, e);
                }
                else
                {
                    // A pending delete clears key and detail, raises the event and selects all so
                    // that the next keystroke replaces the text.
                    if (delete)
                    {
                        delete = false;

                        key = null;
                        detailText = "";
                        AfterTextChangedFun(sender, e);
                        this.SelectionStart = 0;
                        this.SelectAll();
                        undoString = "";
                    }
                    oldText = TextBase;

                    // Uses the saved selectionStart minus one when the box caret is past 0, else
                    // 0.
                    oldSelStart = this.SelectionStart > 0 ? selectionStart - 1 : this.SelectionStart;
                }

                // Selects from the caret to the end, so a completed remainder stays selected.
                if (this.Text.Length - this.SelectionStart > 0 && this.Text.Length != this.SelectionLength)
                    this.SelectionLength = this.Text.Length - this.SelectionStart;
            }
            else
            {
                if (delCount > 0)
                {
                    delCount = 0;
                }
                // This pass was triggered by the handler's own base.Text write; only a caret reset
                // to 0 is repaired, and no event is raised.
                if (avTextBoxMask_TextChanged_Blok)
                {
                    if (this.SelectionStart == 0)
                    {
                        this.SelectionStart = oldSelStart;
                        if (this.Text.Length - this.SelectionStart > 0)
                            this.SelectionLength = this.Text.Length - this.SelectionStart;
                    }
                }
                else if (IsHiddenKey)
                {
                    this.ForeColor = hiddenColor;
                    AfterTextChangedFun(sender, e);
                    noThisChanged = false;
                }
                else if (noThisChanged)
                {
                    AfterTextChangedFun(sender, e);
                    noThisChanged = false;
                }
                else
                {
                    // Set before writing base.Text so that the nested TextChanged takes the guard
                    // branch above instead of repeating the lookup.
                    avTextBoxMask_TextChanged_Blok = true;
                    bool isSelStart = false;
                    // A pasted value is looked up exactly; on no match fillText clears it, and
                    // without fillText the text stays but the key is cleared.
                    if (isPaste)
                    {
                        isPaste = false;

                        findtext = Text;
                        int index = -1;
                        if (findex == -1)
                            index = FindItem(findtext, false, 0);
                        else
                        {
                            index = findex;
                            findex = -1;
                        }
                        if (index > -1)
                        {
                            findtext = itemFinder.Rows[index][displayField].ToString();

                            if (detailField != null && detailField != ""
                                && itemFinder.Columns.Contains(detailField))
                                detailText = itemFinder.Rows[index][detailField].ToString();

                            key = itemFinder.Rows[index][keyField].ToString();
                            text = findtext;
                            noThisChanged = false;
                            selectionStart = Text.Length;
                            currentDataRow = itemFinder.Rows[index];
                        }
                        else
                        {
                            if (fillText)
                            {
                                findtext = "";
                                this.text = "";
                                base.Text = "";
                            }
                            key = null;
                            detailText = "";
                        }
                    }

                    // A match was prepared, so its display text is written. For typed "a" matching
                    // "abc", the saved caret 0 moves to 1 with "bc" selected.
                    if (findtext != "")
                    {
                        if (this.TextBase != findtext)
                            base.Text = findtext;
                        if (Mask != "")
                        {
                            if (avTextBoxMask_TextChanged_Call)
                            {
                                base.avTextBoxMask_TextChanged(sender, e);
                                avTextBoxMask_TextChanged_Call = false;
                            }
                            else avTextBoxMask_TextChanged_Call = true;
                            if (selectionStart < this.SelectionStart) isSelStart = true;
                            selectionStart = this.SelectionStart;
                        }
                        if (selectionStart < this.Text.Length)
                        {
                            if (selectionBack)
                            {
                                if (selectionStart > 0)
                                {
                                    this.SelectionStart = selectionStart - 1;
                                    if (this.Text.Length - this.SelectionStart > 0)
                                        this.SelectionLength = this.Text.Length - this.SelectionStart;
                                }
                            }
                            else if (!isSelStart && !isDelete)
                            {
                                this.SelectionStart = selectionStart + 1;
                                if (this.Text.Length - this.SelectionStart > 0)
                                    this.SelectionLength = this.Text.Length - this.SelectionStart;
                            }
                        }
                        else
                        {
                            if (selectionBack)
                            {
                                if (selectionStart > 0)
                                {
                                    this.SelectionStart = selectionStart - 1;
                                    if (this.Text.Length - this.SelectionStart > 0)
                                        this.SelectionLength = this.Text.Length - this.SelectionStart;
                                }
                            }
                            else
                            {
                                if (Mask != "")
                                {
                                    if (!isSelStart && selectionStart == this.SelectionStart && selectionStart == oldSelStart && this.Text != oldText)
                                    {
                                        this.SelectionStart = selectionStart + 1;
                                        if (this.Text.Length - this.SelectionStart > 0)
                                            this.SelectionLength = this.Text.Length - this.SelectionStart;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // No match: a pending delete clears everything, fillText reverts to the
                        // text and detail from before the keystroke through the Text setter, and
                        // otherwise only the key is cleared.
                        if (delete)
                        {
                            Text = "";
                            detailText = "";
                            key = null;
                            delete = false;
                        }
                        else
                        {
                            if (this.fillText)
                            {
                                Text = oldText;
                                detailText = oldDetailText;
                                if (!selectionBack)
                                {
                                    this.SelectionStart = selectionStart + 1;
                                    if (this.Text.Length - this.SelectionStart > 0)
                                        this.SelectionLength = this.Text.Length - this.SelectionStart;
                                }
                            }
                            else
                            {
                                key = null;
                                detailText = "";
                            }
                        }
                    }
                    // After Delete the caret returns to where the key was pressed, with no
                    // selection.
                    if (this.Text.Length >= selectionStartDel && isDelete)
                    {
                        this.SelectionStart = selectionStartDel;
                        this.SelectionLength = 0;
                        delCount++;
                    }

                    oldSelStart = this.SelectionStart;
                    AfterTextChangedFun(sender, e);
                }
            }
        }

        /// <summary>
        /// Masked mode only arms the next TextChanged pass. Unmasked mode computes the match for
        /// the text that will result from this key, stored in findtext, key and detail, for
        /// TextChanged to apply.
        /// </summary>
        protected override void avTextBoxMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Mask != "")
            {
                secondCall = false;
                if (e.KeyChar.ToString() == "\b")
                {
                    // Backspace with the caret before position 2 clears the value; elsewhere it
                    // lets the next TextChanged search again.
                    if (this.SelectionStart < 2 && !delete)
                        delete = true;
                    else
                        secondCall = true;
                }

                // Enter, Escape and the Ctrl+V, Ctrl+C and Ctrl+X control characters bypass the
                // base key handling.
                if (e.KeyChar == '\r' || e.KeyChar == (Char)((byte)Keys.Escape) || e.KeyChar == (Char)22 || e.KeyChar == (Char)3 || e.KeyChar == (Char)24)
                {
                    if (isPaste)
                    {
                        avTextBoxMask_TextChanged_Blok = false;
                    }
                    secondCall = true;
                    return;
                }

                base.avTextBoxMask_KeyPress(sender, e);
                secondCall = true;
                this.SelectionLength = 0;
            }
            else
            {
                selectionBack = false;

                if (Mask == "")
                    oldText = Text;
                else
                    base.avTextBoxMask_KeyPress(sender, e);
                // Detail text is saved so it can be restored if fillText rejects this keystroke.
                oldDetailText = detailText;
                findtext = "";

                // Backspace in an empty box does nothing further.
                if (e.KeyChar.ToString() == "\b" && Text == "") return;
                if (Text == "") this.text = "";
                else
                {
                    if (Mask != "" && Text.Length < this.SelectionStart)
                        this.text = Text;
                    else
                        this.text = Text.Substring(0, this.SelectionStart);
                }

                if (e.KeyChar == '\r' || e.KeyChar == (Char)((byte)Keys.Escape) || e.KeyChar == (Char)22 || e.KeyChar == (Char)3 || e.KeyChar == (Char)24)
                {
                    if (isPaste)
                    {
                        avTextBoxMask_TextChanged_Blok = false;
                    }
                    return;
                }

                selectionBack = (e.KeyChar.ToString() == "\b");
                if (e.KeyChar.ToString() == "\b") // Backspace
                {
                    // Backspace with the whole text selected only marks a delete; TextChanged then
                    // clears the key.
                    if (Text.Length == this.SelectionLength)
                    {
                        findtext = "";
                        delete = true;
                        return;
                    }
                    //removing letters from control
                    string zkracenyText = "";


                    // Removes the character before the caret from the typed prefix. If the prefix
                    // is shorter than the caret position, zkracenyText stays "" and the prefix is cleared.
                    if (text.Length <= this.SelectionStart && this.SelectionStart > 0)
                    {
                        // Without a mask, the remainder after the caret is appended; for "abcd"
                        // with caret at 2, the result is "a" + "cd" = "acd".
                        zkracenyText = text.Substring(0, this.SelectionStart - 1);
                        //Mask dopocita sam
                        if (this.Mask == "")
                            zkracenyText += Text.Substring(this.SelectionStart, Text.Length - this.SelectionStart);
                    }
                    text = zkracenyText;
                }
                else
                {
                    // The typed character is appended to the text before the caret, so a selected
                    // remainder is replaced; for "abc" with "bc" selected, typing x gives "ax".
                    text += e.KeyChar.ToString();
                }

                bool isFillText = fillText;

                string cislo = text;
                if (this.oldText != "" && this.Mask != "")
                    cislo = processMask(text, false);
                int index = FindItem(cislo, isFillText, 0);
                if (index > -1)
                {
                    string str = itemFinder.Rows[index][displayField].ToString();
                    if (Mask != "")
                    {
                        str = processMask(str);
                    }
                    findtext = str;

                    int plus = 0;

                    if (detailField != null && detailField != "" && itemFinder.Columns.Contains(detailField))
                        detailText = itemFinder.Rows[index][detailField].ToString();

                    // Caret before the character is inserted; TextChanged moves it one right after
                    // the match is written.
                    selectionStart = this.SelectionStart + plus;
                    key = itemFinder.Rows[index][keyField].ToString();
                    currentDataRow = itemFinder.Rows[index];
                }
                else
                {

                    // With fillText an unmatched key leaves findtext empty, which makes
                    // TextChanged revert the text.
                    if (this.fillText)
                        findtext = "";

                    key = null;
                    detailText = "";
                    selectionStart = this.SelectionStart;
                }
                // Cleared so that the TextChanged raised by this key press runs the full lookup.
                avTextBoxMask_TextChanged_Blok = false;
            }
        }
        #endregion

        #region AvTextBoxKeyEvents

        /// <summary>
        /// Handles clearing keys (Delete, Ctrl+Delete, Backspace) before the text changes and
        /// records paste and Ctrl state for the handlers that follow.
        /// </summary>
        protected override void avTextBoxMask_KeyDown(object sender, KeyEventArgs e)
        {

            isCTRL = false;

            if (Mask != "")
            {
                isBackSpace = false;

                if (e.KeyCode == Keys.Delete)
                {
                    // Ctrl+Delete clears the value outright.
                    if (e.Control)
                    {
                        delete = true;
                        detailText = "";
                        findtext = "";
                        base.Text = "";

                        return;


                    }
                    // Delete with everything selected clears the value; otherwise the next
                    // TextChanged searches again from the caret.
                    if (Text.Length == this.SelectionLength || this.TextSMaskouBezZnakuProMasku.Length <= this.SelectionLength)
                    {
                        findtext = "";
                        detailText = "";
                        delete = true;
                        base.Text = "";
                        return;
                    }
                    secondCall = true;
                    selectionStart = this.SelectionStart;
                }
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace clears the value when everything is selected or the caret is
                    // before position 2.
                    if (Text.Length == this.SelectionLength || this.TextSMaskouBezZnakuProMasku.Length <= this.SelectionLength || this.SelectionStart < 2)
                    {
                        findtext = "";
                        detailText = "";
                        delete = true;
                        base.Text = "";
                        return;
                    }
                    isBackSpace = true;
                    secondCall = true;
                    selectionStartBack = this.SelectionStart;
                    selectionStart = this.SelectionStart;
                }

                if (e.KeyCode == Keys.V)
                {
                    if (e.Control)
                    {
                        isPaste = true;
                    }
                }
                else
                {
                    if (e.Control)
                    {
                        isCTRL = true;
                    }
                }

                // After base handling the selection collapses unless Ctrl or Shift is held, so
                // plain keys act at the caret.
                base.avTextBoxMask_KeyDown(sender, e);

                oldSelLength = this.SelectionLength;
                if ((!e.Control) && (!e.Shift))
                {
                    this.SelectionLength = 0;
                }
            }
            else
            {
                isDelete = false;

                if (Mask != "")
                {
                    oldText = Text;
                }

                selectionBack = false;

                if (e.KeyCode == Keys.Back)
                {
                    // Backspace with the whole text selected clears it through the Text setter.
                    if (Text.Length == this.SelectionLength)
                    {
                        findtext = "";
                        delete = true;
                        this.Text = "";
                        return;
                    }
                }

                if (e.KeyCode == Keys.Delete)
                {
                    if (e.Control)
                    {
                        delete = true;
                        findtext = "";
                        this.Text = "";
                        return;
                    }
                    if (Text.Length == this.SelectionLength)
                    {
                        findtext = "";
                        delete = true;
                        this.Text = "";
                        return;
                    }
                    else
                    {
                        isDelete = true;
                        selectionStartDel = this.SelectionStart;
                        // Builds the text that Delete will leave: the part before the caret plus
                        // the part after the selection or after one character. For "abcd" with
                        // caret 1 and no selection, this gives "acd".
                        string cislo = Text.Substring(0, this.SelectionStart);
                        oldText = Text;
                        int ss = this.SelectionStart;
                        if (this.SelectionLength > 0)
                        {
                            if (this.SelectionStart + this.SelectionLength <= Text.Length)
                                ss = ss + this.SelectionLength;
                        }
                        else
                        {
                            if (this.SelectionStart < Text.Length)
                                ss++;
                        }
                        cislo = cislo + Text.Substring(ss, Text.Length - ss);
                        text = cislo;

                        bool isFillText = fillText;

                        // The result is looked up in advance; with fillText and no match findtext
                        // is "", so TextChanged reverts the deletion. Without fillText the
                        // shortened text is kept and the key is cleared.
                        int index = FindItem(text, isFillText, 0);
                        if (index > -1)
                        {
                            findtext = itemFinder.Rows[index][displayField].ToString();

                            if (detailField != null && detailField != "" && itemFinder.Columns.Contains(detailField))
                                detailText = itemFinder.Rows[index][detailField].ToString();

                            selectionStart = this.SelectionStart;
                            key = itemFinder.Rows[index][keyField].ToString();
                            currentDataRow = itemFinder.Rows[index];
                        }
                        else
                        {
                            if (fillText)
                                findtext = "";
                            else
                            {
                                findtext = text;
                                selectionStart = this.SelectionStart;
                            }
                            key = null;
                            detailText = "";
                        }
                        avTextBoxMask_TextChanged_Blok = false;
                    }
                }

                if (e.KeyCode == Keys.V)
                {
                    if (e.Control)
                        isPaste = true;
                }
                else
                {
                    if (e.Control)
                    {
                        isCTRL = true;
                    }
                }
            }
        }
        #endregion


        // pro vypnuti zneplatneni klice v OnListChanged
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool DocasnaPropertaProZnemozneniVynulovaniKlicePriZmeneFiltru
        {
            // When true, OnListChanged still rebuilds the snapshot but keeps a key that no longer
            // appears in it.
            get { return dcp; }
            set { dcp = value; }
        }



        private bool dcp = false;

        #region Zakazani klice neslucujiciho s aktualnim filtrem nebo neexistujiciho
        /// <summary>
        /// Runs on every change of the bound view: refreshes the snapshot, then clears a key absent
        /// from it unless dcp is set.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs args)
        {
            reinitDataView();

            if (!dcp)
            setInvalidKeyNull();
        }

        /// <summary>
        /// A null or empty key, or no snapshot, counts as valid; otherwise the key must appear
        /// case-insensitively in the key column of itemFinder.
        /// </summary>
        private bool isKeyValid()
        {
            bool isValid = true;

            if (key != null && key != String.Empty && itemFinder != null)
            {
                isValid = false;

                for (int i = 0; i < itemFinder.Rows.Count; i++)
                {
                    string keyCurrent = itemFinder.Rows[i][keyField].ToString();
                    if (key.ToLower() == keyCurrent.ToLower())
                    {
                        isValid = true;
                        break;
                    }
                }
            }

            return isValid;
        }

        /// <summary>
        /// An invalid key clears the text through the Text setter, along with key and detail; a
        /// valid one only restores the default color.
        /// </summary>
        private void setInvalidKeyNull()
        {
            if (!isKeyValid())
            {
                key = null;
                findtext = "";
                Text = findtext;
                detailText = findtext;
            }
            else
            {
                this.ForeColor = defaultColor;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the current view, which may be the one a caller assigned through
        /// CurrentDataView, together with the snapshot and the data copy.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (currentDataView != null)
                currentDataView.Dispose();

            if (itemFinder != null)
                itemFinder.Dispose();

            if (data != null)
                data.Dispose();

            base.Dispose(disposing);
        }
    }
}
