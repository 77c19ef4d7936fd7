/*
 * Builds the filter form's two criteria pages and switches between them. tpgSimple shows a chosen
 * subset of columns and tpgDetail shows every filterable column of predanaDefinice. Each column is
 * represented by a label, an IWhereAbleControl input and a small button, linked by the column name
 * in UID. These controls are created once and then moved between the pages, each remembering its
 * Top and TabIndex per page. sestavFilter is the entry point: it builds a page on its first visit
 * inside a paired vypniPrekreslovani(true)/(false) section that suspends layout and shows a status
 * overlay, and on later visits it only relocates existing controls. vratSimple works out which
 * columns belong on the simple page and in what order.
 */
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Sys;
using CYVETO.Sys.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Runtime.Remoting;
using IEnumerable = CYVETO.WinControls.Interfaces.IEnumerable;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Filtr pro datagrid.
    /// </summary>
    public partial class frmFilterProGrid : frmUlozAPridej, IfrmFilterProGrid
    {
        #region --- picture ---

        #region --- pictureFunctions ---
        /// <summary>Vrací objekt hostovaného WPF číselníku pro záložku filtru</summary>
        private object vratObjektHostovanehoWpfCiselniku(object vstupniCiselnik)
        {
            // Creates the WPF code-list control by reflection from the assembly and type name,
            // passing the input code list as the only constructor argument. The unwrapped object
            // is cast to IObjectWithFrmFilterReference and then to IWhereAbleControl, so an object
            // lacking either interface throws InvalidCastException.
            ObjectHandle handle = Activator.CreateInstance("XAMLControls", "CYVETO.XAMLControls.Filtr.CYVETOCiselnikWhere", false, System.Reflection.BindingFlags.CreateInstance, null, new object[] { vstupniCiselnik }, null, null);
            IObjectWithFrmFilterReference ObjektHostovanehoWpfCiselniku = (IObjectWithFrmFilterReference)handle.Unwrap();
            // The hosted WPF control gets a reference back to this form before being wrapped in a
            // WinForms host control.
            ObjektHostovanehoWpfCiselniku.FilterForm = this; // (Dokonce) vzájemně navazuji prvky spolu s odkazy na filtr
            CYVETOCiselnikWhereHost ctrl = new CYVETOCiselnikWhereHost((IWhereAbleControl)ObjektHostovanehoWpfCiselniku);
            // Every host created here is appended to listObjektHostovanehoWpfCiselniku, which is
            // created on first use.
            if (listObjektHostovanehoWpfCiselniku == null) listObjektHostovanehoWpfCiselniku = new List<CYVETOCiselnikWhereHost>();
            listObjektHostovanehoWpfCiselniku.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Walks from typ up through its base types, comparing each simple Name (without namespace)
        /// with nazevBaseTridy, so typ itself matches when its own name is equal. The loop stops
        /// once BaseType is null, so System.Object and interface types (whose BaseType is null) are
        /// never compared and give false. A null typ throws NullReferenceException.
        /// </summary>
        private bool isSubclassOf(Type typ, string nazevBaseTridy)
        {
            bool ret = false;
            while (typ.BaseType != null)
            {
                if (typ.Name.ToString() == nazevBaseTridy)
                {
                    ret = true;
                    break;
                }
                typ = typ.BaseType;
            }
            return ret;
        }
        #endregion

        #region --- pictureProperty ---

        /// <summary>Obsahuje titulek nad formem</summary>
        public override string NadpisNadForm
        {
            // Returns the plain title without any working suffix, because NastavWorkingNadpisOkna
            // builds its decorated title from this field.
            get
            {
                return nadpisNadForm;
            }
            // The plain value is kept in nadpisNadForm and also shown through the base property.
            // NastavWorkingNadpisOkna writes only to base.NadpisNadForm, so this field keeps the
            // undecorated title.
            set
            {
                nadpisNadForm = value;
                base.NadpisNadForm = value;
            }
        }
        #endregion
        #endregion
        #region --- vypniPrekreslovani, NastavWorkingNadpisOkna (private) ---
        /// <summary>
        /// Counted on/off switch for redrawing. vypni=true raises the nesting depth, stores
        /// textProNevidim under that depth, covers the named page with an overlay label and
        /// suspends layout. vypni=false lowers the depth, resumes layout and shows the text stored
        /// for the depth it returns to. Example: opening with texts A and then B stores 1→A and
        /// 2→B. The first close reaches depth 1, shows A and removes key 1. The second close
        /// reaches depth 0, removes the overlay and resets the title. Every true call needs a
        /// matching false call.
        /// </summary>
        private void vypniPrekreslovani(string tabPageName, bool vypni, string textProNevidim, bool nastavTextHned)
        {
            try
            {
                #region --- vypni prekreslovani ---
                if (vypni)
                {
                    // vypniPrekreslovaniZavolano is the nesting depth and also the key into
                    // htTextyProNevidim.
                    vypniPrekreslovaniZavolano += 1;
                    
                    // The overlay label and the text table are created together on the first call,
                    // so a non-null pnlNevidimNic implies htTextyProNevidim exists.
                    if (pnlNevidimNic == null)
                    {
                        pnlNevidimNic = new AvLabel();
                        pnlNevidimNic.AutoSize = false;
                        pnlNevidimNic.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
                        pnlNevidimNic.ForeColor = System.Drawing.Color.Navy;
                        pnlNevidimNic.TextAlign = ContentAlignment.MiddleCenter;

                        htTextyProNevidim = new Hashtable();
                    }

                    // A null or empty text falls back to a default working message, so every depth
                    // has a text to restore.
                    if (textProNevidim == null || textProNevidim == "") textProNevidim = "probíhá vytváření filtru...";

                    // Closing a level removes only the key of the depth returned to, so a deeper
                    // key can remain from an earlier nested call. It is overwritten here because
                    // Hashtable.Add would throw ArgumentException on the duplicate key.
                    if (htTextyProNevidim.ContainsKey(vypniPrekreslovaniZavolano)) htTextyProNevidim[vypniPrekreslovaniZavolano] = textProNevidim;
                    else htTextyProNevidim.Add(vypniPrekreslovaniZavolano, textProNevidim);

                    // When false, the text is only stored; it becomes visible once an inner level
                    // closes back to this depth.
                    if (nastavTextHned)
                    {
                        pnlNevidimNic.Text = textProNevidim;
                        NastavWorkingNadpisOkna(textProNevidim);
                    }

                    #region --- pridej ---
                    bool provedPridej = true;
                    // Only tpgDetail and tpgSimple get the overlay, which copies the page's
                    // bounds. Any other name still counts the depth and suspends layout but shows
                    // no overlay.
                    switch (tabPageName)
                    {
                            
                        case "tpgDetail":
                            pnlNevidimNic.Top = this.tpgDetail.Top;
                            pnlNevidimNic.Left = this.tpgDetail.Left;
                            pnlNevidimNic.Width = this.tpgDetail.Width;
                            pnlNevidimNic.Height = this.tpgDetail.Height;
                            break;
                        case "tpgSimple":
                            pnlNevidimNic.Top = this.tpgSimple.Top;
                            pnlNevidimNic.Left = this.tpgSimple.Left;
                            pnlNevidimNic.Width = this.tpgSimple.Width;
                            pnlNevidimNic.Height = this.tpgSimple.Height;
                            break;
                        default:
                            provedPridej = false;
                            break;
                    }

                    // BringToFront puts the overlay above the page's controls, and Refresh paints
                    // it at once, before layout is suspended below.
                    if (provedPridej)
                    {
                        this.panelSProperty.Controls.Add(this.pnlNevidimNic);
                        pnlNevidimNic.BringToFront();
                        pnlNevidimNic.Refresh();
                    }
                    #endregion
                    #region --- suspend layout ---

                    // The same six SuspendLayout targets are resumed in the false branch.
                    // SuspendLayout nests, so unpaired calls would leave layout suspended.
                    HorniPanel.SuspendLayout();
                    this.tabFilter.SuspendLayout();
                    this.tpgKriteria.SuspendLayout();
                    this.tpgDetail.SuspendLayout();
                    this.tpgSimple.SuspendLayout();

                    this.SuspendLayout();

                    #endregion
                }
                #endregion
                #region --- zapni prekreslovani ---
                else
                {
                    vypniPrekreslovaniZavolano -= 1;

                    #region --- resume layout ---
                    // ResumeLayout(true) immediately applies the layout changes made while
                    // building the page.
                    HorniPanel.ResumeLayout(true);
                    this.tabFilter.ResumeLayout(true);
                    this.tpgKriteria.ResumeLayout(true);
                    this.tpgDetail.ResumeLayout(true);
                    this.tpgSimple.ResumeLayout(true);

                    this.ResumeLayout(true);

                    #endregion
                    #region --- pnlNevidimNic dej original text  ---
                    // Restores the text of the outer level after an inner level closes and removes
                    // that entry. At depth 0 there is no key, so nothing is restored here.
                    if (pnlNevidimNic != null && htTextyProNevidim.ContainsKey(vypniPrekreslovaniZavolano))
                    {
                        pnlNevidimNic.Text = htTextyProNevidim[vypniPrekreslovaniZavolano].ToString();
                        NastavWorkingNadpisOkna(pnlNevidimNic.Text);//do formu pro tuhle instanci

                        htTextyProNevidim.Remove(vypniPrekreslovaniZavolano);
                        pnlNevidimNic.Refresh();
                    }
                    #endregion
                    #region --- schovej pnl a default kure ---
                    // Once no open level remains, the overlay is removed and the cursor and title
                    // are reset. Resetting the counter to 0 also undoes extra closes that pushed
                    // it below zero.
                    if (vypniPrekreslovaniZavolano < 1)
                    {
                        if (this.panelSProperty.Controls.Contains(this.pnlNevidimNic)) this.panelSProperty.Controls.Remove(this.pnlNevidimNic);
                        NastavWorkingNadpisOkna(null);

                        this.panelSProperty.Refresh();
                        vypniPrekreslovaniZavolano = 0;
                    }
                    #endregion
                }
                #endregion    
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and not rethrown, so the caller continues with
                // its own finally handling.
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// For a non-empty text, shows the wait cursor and appends the text in brackets with its
        /// first character lowercased. Example: title "Filtr" and text "Probíhá vytváření" give
        /// "Filtr [probíhá vytváření]". For null or empty text, restores the default cursor and the
        /// plain title. Writing to base.NadpisNadForm bypasses the override, so nadpisNadForm is
        /// not changed.
        /// </summary>
        public void NastavWorkingNadpisOkna(string text)
        {
            if (text != null && text != "")
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                base.NadpisNadForm = nadpisNadForm + " [" + text[0].ToString().ToLower() + text.Substring(1) + "]";
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                base.NadpisNadForm = nadpisNadForm;
            }

        }
        #endregion
        #region --- sestav Simple ---

        /// <summary>
        /// Fills tpgSimple with one row per column name in simple, in the list's order, which
        /// becomes the vertical order. Names without a matching definition add nothing, and neither
        /// do definitions excluded by a "null" type or mapping. For each column it reuses the
        /// label, input and button already on tpgDetail with that UID, or creates the missing ones.
        /// Rows are stacked from top=10 by input height. maxLeftForWControl and
        /// maxHeightForWControl are widened, and sestavFilter uses them to align inputs and size
        /// the window.
        /// </summary>
        private void sestavSimpleFiltr(ArrayList simple)
        {
            AvTrace.WriteToTrace("Begin FilterTab sestaveni simple zalozky", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            // The start time and the elapsed milliseconds go to the user-activity fields for the
            // simple page.
            upravUserActivityLog_nacteniSimple_dt = DateTime.Now;
            Stopwatch stopwatch = Stopwatch.StartNew();

            // Marks the simple page as built, so later visits through sestavFilter only relocate
            // controls.
            pannaSimpleFiltr = false;
            int posPoleLabel = 0;
            int top = 10;

            string colName = null;
            AvLabelProFilter label;
            IWhereAbleControl vstupnik;
            Control oldVstupnik;
            AvButtonProFilter but;
            int cnt;
            foreach (string simpleCol in simple)
            {
                // Every definition is scanned for each name, so a name matching several
                // ColumnNames entries adds several rows. Empty column names never match.
                for (int i = 0; i < predanaDefinice.Names.Length; i++)
                {
                    colName = predanaDefinice.ColumnNames[i];
                    if (colName.Length > 0 && simpleCol == colName)
                    {
                        // A column is skipped when its type is "null", its object mapping text is
                        // "null", or its type mapping value is null.
                        if (predanaDefinice.Types[i] == "null") continue;
                        else if (predanaDefinice.ObjectsForFilterTypeMapping != null && predanaDefinice.ObjectsForFilterTypeMapping.ContainsKey(simpleCol) && predanaDefinice.ObjectsForFilterTypeMapping[simpleCol].ToString() == "null") continue;
                        else if (predanaDefinice.TypesForFilterTypeMapping != null && predanaDefinice.TypesForFilterTypeMapping.ContainsKey(simpleCol) && predanaDefinice.TypesForFilterTypeMapping[simpleCol] == null) continue;
                        label = null;
                        vstupnik = null;
                        oldVstupnik = null;
                        but = null;
                        cnt = 0;
                        // Reuses a control already on the detail page with the same UID. The
                        // search stops after three matches, and a control implementing more than
                        // one of the three types counts once per type.
                        foreach (Control ctrl in tpgDetail.Controls)
                        {
                            if (ctrl is IUID && ((IUID)ctrl).UID == colName)
                            {
                                if (ctrl is AvLabelProFilter)
                                {
                                    label = (AvLabelProFilter)ctrl;
                                    cnt++;
                                }
                                if (ctrl is IWhereAbleControl)
                                {
                                    vstupnik = (IWhereAbleControl)ctrl;
                                    cnt++;
                                }
                                if (ctrl is AvButtonProFilter)
                                {
                                    but = (AvButtonProFilter)ctrl;
                                    cnt++;
                                }
                            }

                            if (cnt >= 3) break;
                        }

                        // A new label shows the column's display name followed by a colon, which
                        // setLblForStrediskoHOM may replace.
                        if (label == null)
                        {
                            label = new AvLabelProFilter();
                            label.Text = predanaDefinice.Names[i] + ":";
                            setLblForStrediskoHOM(colName, ref label);
                            label.UID = colName;
                        }

                        if (but == null)
                        {
                            // A new button is 16 px wide at x=4, takes no tab stop and is wired to
                            // buttonClicked.
                            but = new AvButtonProFilter();
                            but.UID = colName;
                            but.Enabled = true;
                            but.Width = 16;
                            but.Left = 4;
                            but.Click += new EventHandler(buttonClicked);
                            but.TabStop = false;
                            but.Font = bold;
                        }

                        // A new input comes from vratControlProFilter for definition i. It is
                        // wired for value changes and focus and is recorded in
                        // listWhereableControlAfterValueChange, which is created on first use.
                        if (vstupnik != null) oldVstupnik = (Control)vstupnik;
                        else
                        {
                            vstupnik = vratControlProFilter(i, null);
                            vstupnik.UID = colName;
                            vstupnik.AfterValueChange += new EventHandler(textChanged);
                            if (listWhereableControlAfterValueChange == null) listWhereableControlAfterValueChange = new List<IWhereAbleControl>();
                            listWhereableControlAfterValueChange.Add(vstupnik);

                            oldVstupnik = (Control)vstupnik;
                            oldVstupnik.Enter += new EventHandler(getFocus);
                            oldVstupnik.Leave += new EventHandler(lostFocus);
                            
                            // Enumeration inputs get the label text and an SQL column expression
                            // that falls back to the column name when SQLColumnNames[i] is null.
                            // They also get the alias, and either the list's SQL object name or
                            // anyObject.
                            if (oldVstupnik is IEnumerable)
                            {
                                ((IEnumerable)oldVstupnik).DefiniceEnum.PopisColumn = label.Text;
                                ((IEnumerable)oldVstupnik).DefiniceEnum.SqlColumnSyntax = predanaDefinice.SQLColumnNames[i] == null ? colName : predanaDefinice.SQLColumnNames[i];
                                ((IEnumerable)oldVstupnik).DefiniceEnum.ColumnAlias = colName;

                                if (seznamSCudly != null)
                                {
                                    ((IEnumerable)oldVstupnik).DefiniceEnum.ProcName = seznamSCudly.ObjektProLoad.SQLObjectName;
                                }
                                else
                                {
                                    if (anyObject != null) ((IEnumerable)oldVstupnik).DefiniceEnum.AnyObject = anyObject;
                                }

                                ((IEnumerable)oldVstupnik).DefiniceEnum.Hash = (Hashtable)predanaDefinice.AdditionalParms.Clone();
                                ((IEnumerable)oldVstupnik).ZobrazitOperatorVycet = true;
                            }
                        }

                        // Rows are placed at x=24, and top advances by the input's height. The
                        // input's TabIndex is the advanced top, so tab order follows vertical
                        // order. TopProSimple adds the current scroll offset; example: top 10 with
                        // the page scrolled by 40 stores 50, and a later move at scroll 20 places
                        // it at Top 30.
                        label.Left = 24;
                        label.Top = top;
                        label.TopProSimple = label.Top + tpgSimple.VerticalScroll.Value;

                        top += oldVstupnik.Height;

                        oldVstupnik.Top = label.Top;
                        oldVstupnik.TabIndex = top;

                        vstupnik.TopProSimple = oldVstupnik.Top + tpgSimple.VerticalScroll.Value;
                        vstupnik.TabIndexProDetail = oldVstupnik.TabIndex;

                        // The button is rozdil pixels shorter than the input, and "x" is its
                        // caption on the simple page.
                        but.Height = oldVstupnik.Height - rozdil;
                        but.Text = "x";
                        but.Enabled = true;
                        but.Top = label.Top;
                        but.TopProSimple = but.Top + tpgSimple.VerticalScroll.Value;
                        // In expertMode 2 the inputs are shown but disabled.
                        if (expertMode == 2)
                        {
                            oldVstupnik.Enabled = false;
                        }

                        // Adding a control that sits on tpgDetail moves it here, because a
                        // WinForms control has a single parent.
                        tpgSimple.Controls.Add(label);
                        tpgSimple.Controls.Add(oldVstupnik);
                        tpgSimple.Controls.Add(but);
                        posPoleLabel += oldVstupnik.Height;
                        // The widest label's right edge plus 10 px becomes the common x position
                        // of the inputs, applied later in sestavFilter.
                        maxLeftForWControl = Math.Max(maxLeftForWControl, label.Left + label.Width + 10);
                    }

                    // posPoleLabel totals the row heights and is compared after every definition
                    // scan, so maxHeightForWControl holds the tallest stack built so far.
                    maxHeightForWControl = Math.Max(maxHeightForWControl, posPoleLabel);
                }

            }
            // Lookup values are read here only when loadRun is false.
            if (!loadRun) ReadLookups(false);

            upravUserActivityLog_nacteniSimple_ts = stopwatch.ElapsedMilliseconds;
            AvTrace.WriteToTrace("End FilterTab sestaveni simple zalozky", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }

        /// <summary>
        /// Replaces the label text when the column's type mapping names that specific type. Both
        /// callers skip columns whose mapping value is null before calling this, so ToString is not
        /// reached with a null value on those paths.
        /// </summary>
        private void setLblForStrediskoHOM(string _columnNamesi, ref AvLabelProFilter _label)
        {
            if (predanaDefinice.TypesForFilterTypeMapping != null
                && predanaDefinice.TypesForFilterTypeMapping.ContainsKey(_columnNamesi)
                && predanaDefinice.TypesForFilterTypeMapping[_columnNamesi].ToString() == "CYVETO.LanbeVan.Wizards.CiselnikStredisekHOMWhereHHom"
                ) _label.Text = string.Concat("Středisko a HOM:");
        }
        #endregion
        #region --- prehazej ctrl ze simple do detailu a naopak (private) ---
        /// <summary>
        /// Moves every detail-page control whose TopProSimple is above -1 to tpgSimple, -1 meaning
        /// not a simple-page member. The controls are first gathered into a separate list, because
        /// adding each one to tpgSimple removes it from tpgDetail.Controls and would change that
        /// collection while it is being enumerated.
        /// </summary>
        private void prehazejCtrlZDetailuDoSimple()
        {

            ArrayList ctrls = new ArrayList();
            foreach (Control ctrl in tpgDetail.Controls)
            {
                if (ctrl is AvLabelProFilter && ((AvLabelProFilter)ctrl).TopProSimple > -1) ctrls.Add(ctrl);
                if (ctrl is IWhereAbleControl && ((IWhereAbleControl)ctrl).TopProSimple > -1) ctrls.Add(ctrl);
                if (ctrl is AvButtonProFilter && ((AvButtonProFilter)ctrl).TopProSimple > -1) ctrls.Add(ctrl);
            }

            Control e;
            foreach (object item in ctrls)
            {
                e = (Control)item;
                // Stored positions are in scrolled-content coordinates, so the current scroll
                // offset is subtracted to get the visible Top.
                if (item is AvLabelProFilter) e.Top = ((AvLabelProFilter)item).TopProSimple - tpgSimple.VerticalScroll.Value;
                if (item is IWhereAbleControl)
                {
                    e.Top = ((IWhereAbleControl)item).TopProSimple - tpgSimple.VerticalScroll.Value;
                    e.TabIndex = ((IWhereAbleControl)item).TabIndexProSimple;
                }
                if (item is AvButtonProFilter)
                {
                    e.Top = ((AvButtonProFilter)item).TopProSimple - tpgSimple.VerticalScroll.Value;
                    ((AvButtonProFilter)item).Text = "x";
                    ((AvButtonProFilter)item).Enabled = true;
                }
                tpgSimple.Controls.Add(e);
            }
        }

        /// <summary>
        /// Applied only to enumeration inputs created while no seznamSCudly is set; inputs created
        /// before this value is set keep what they had.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object AnyObject
        {
            get
            {
                return anyObject;
            }
            set
            {
                anyObject = value;
            }
        }
        #endregion
        #region --- sestav Detail ---
        /// <summary>
        /// Fills tpgDetail with every filterable definition in definition order, using the same
        /// exclusions as the simple page. For each column it looks for existing controls first on
        /// tpgSimple, disabling a button found there, and then among controls that were already on
        /// tpgDetail; matches from the second search replace those from the first. It creates
        /// whatever is still missing, stacks the rows, and marks columns listed in simple as
        /// simple-page members.
        /// </summary>
        private void sestavDetailFiltr(ArrayList simple)
        {
            AvTrace.WriteToTrace("Begin FilterTab sestaveni detail zalozky", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            upravUserActivityLog_nacteniFull_dt = DateTime.Now;
            Stopwatch stopwatch = Stopwatch.StartNew();

            pannaDetailFiltr = false;
            int posPoleLabel = 0;
            int top = 10;
            // ABre is not changed in this method, so new buttons start enabled; members of the
            // simple list are disabled further down.
            bool ABre = true;

            string colName = null;
            // A snapshot of the detail page taken before the loop, so the second search sees only
            // controls present at the start and not those added by this loop.
            ArrayList ctrlsSettingTop = new ArrayList();
            Control ctrl;
            foreach (Control item in this.tpgDetail.Controls)
            {
                ctrl = item;
                if (ctrl is AvLabelProFilter || ctrl is IWhereAbleControl || ctrl is AvButtonProFilter) ctrlsSettingTop.Add(ctrl);
            }

            int i;
            for (i = 0; i < predanaDefinice.Names.Length; i++)
            {
                colName = predanaDefinice.ColumnNames[i];
                if (predanaDefinice.Types[i] == "null") continue;
                else if (predanaDefinice.ObjectsForFilterTypeMapping != null && predanaDefinice.ObjectsForFilterTypeMapping.ContainsKey(colName) && predanaDefinice.ObjectsForFilterTypeMapping[colName].ToString() == "null") continue;
                else if (predanaDefinice.TypesForFilterTypeMapping != null && predanaDefinice.TypesForFilterTypeMapping.ContainsKey(colName) && predanaDefinice.TypesForFilterTypeMapping[colName] == null) continue;

                #region --- najdi protejsek v druhe zalozce ---
                AvLabelProFilter label = null;
                IWhereAbleControl vstupnik = null;
                Control oldVstupnik = null;
                AvButtonProFilter but = null;
                int cnt = 0;
                foreach (Control ctr in tpgSimple.Controls)
                {
                    ctrl = ctr;

                    if (ctrl is IUID && ((IUID)ctrl).UID == colName)
                    {
                        if (ctrl is AvLabelProFilter)
                        {
                            label = (AvLabelProFilter)ctrl;
                            cnt++;
                        }
                        if (ctrl is IWhereAbleControl)
                        {
                            vstupnik = (IWhereAbleControl)ctrl;
                            cnt++;
                        }
                        if (ctrl is AvButtonProFilter)
                        {
                            but = (AvButtonProFilter)ctrl;
                            but.Enabled = false;
                            cnt++;
                        }
                    }
                    if (cnt >= 3) break;
                }
                // The counter restarts so the search on the detail page can find all three
                // controls again.
                cnt = 0;
                foreach (object rctrl in ctrlsSettingTop)
                {
                    if (rctrl is IUID && ((IUID)rctrl).UID == colName)
                    {
                        if (rctrl is AvLabelProFilter)
                        {
                            label = (AvLabelProFilter)rctrl;
                            cnt++;
                        }
                        if (rctrl is IWhereAbleControl)
                        {
                            vstupnik = (IWhereAbleControl)rctrl;
                            cnt++;
                        }
                        if (rctrl is AvButtonProFilter)
                        {
                            but = (AvButtonProFilter)rctrl;
                            cnt++;
                        }
                    }
                    if (cnt >= 3) break;
                }
                #endregion

                #region --- pokud nic nenajdes new ---
                if (label == null)
                {
                    label = new AvLabelProFilter();
                    label.Text = predanaDefinice.Names[i] + ":";
                    setLblForStrediskoHOM(colName, ref label);
                    label.UID = colName;
                }

                if (but == null)
                {
                    but = new AvButtonProFilter();
                    but.UID = colName;
                    but.Enabled = ABre;
                    but.Width = 16;
                    but.Left = 4;
                    but.Click += new EventHandler(buttonClicked);
                    but.TabStop = false;
                    but.Font = bold;
                }

                if (vstupnik != null) oldVstupnik = (Control)vstupnik;
                else
                {
                    vstupnik = vratControlProFilter(i, null);
                    vstupnik.UID = colName;
                    vstupnik.AfterValueChange += new EventHandler(textChanged);
                    if (listWhereableControlAfterValueChange == null) listWhereableControlAfterValueChange = new List<IWhereAbleControl>();
                    listWhereableControlAfterValueChange.Add(vstupnik);

                    oldVstupnik = (Control)vstupnik;
                    oldVstupnik.Enter += new EventHandler(getFocus);
                    oldVstupnik.Leave += new EventHandler(lostFocus);
                    
                    if (oldVstupnik is IEnumerable)
                    {
                        ((IEnumerable)oldVstupnik).DefiniceEnum.PopisColumn = label.Text;
                        ((IEnumerable)oldVstupnik).DefiniceEnum.SqlColumnSyntax = predanaDefinice.SQLColumnNames[i] == null ? colName : predanaDefinice.SQLColumnNames[i];
                        ((IEnumerable)oldVstupnik).DefiniceEnum.ColumnAlias = colName;

                        if (seznamSCudly != null)
                        {
                            ((IEnumerable)oldVstupnik).DefiniceEnum.ProcName = seznamSCudly.ObjektProLoad.SQLObjectName;
                            // For the list whose GuidProText equals that value, the operator
                            // choice on enumeration inputs is turned off.
                            if (seznamSCudly is ISeznamSCudlySeVsemaVlastnostmaWin && ((ISeznamSCudlySeVsemaVlastnostmaWin)seznamSCudly).GuidProText == "HL_REDITELSKA_HOTLINE") ((IEnumerable)oldVstupnik).ZobrazitOperatorVycet = false;
                        }
                        else
                        {
                            if (anyObject != null) ((IEnumerable)oldVstupnik).DefiniceEnum.AnyObject = anyObject;
                        }

                        ((IEnumerable)oldVstupnik).DefiniceEnum.Hash = (Hashtable)predanaDefinice.AdditionalParms.Clone();
                    }
                }
                #endregion

                label.Left = 24;
                label.Top = top;
                // TopProDetail is stored in scrolled-content coordinates, like TopProSimple on the
                // simple page.
                label.TopProDetail = label.Top + tpgDetail.VerticalScroll.Value;

                top += oldVstupnik.Height;

                oldVstupnik.Top = label.Top;
                oldVstupnik.TabIndex = top;

                vstupnik.TopProDetail = oldVstupnik.Top + tpgDetail.VerticalScroll.Value;
                vstupnik.TabIndexProDetail = oldVstupnik.TabIndex;

                // "<" is the button caption on the detail page.
                but.Height = oldVstupnik.Height - rozdil;
                but.Text = "<";
                but.Top = label.Top;
                but.TopProDetail = but.Top + tpgDetail.VerticalScroll.Value;

                // A listed column gets TopProSimple 0 if it was -1, which marks it as a
                // simple-page member for vratSimple and prehazejCtrlZDetailuDoSimple. Its button
                // is disabled on this page.
                if (colName.Length > 0 && simple.Contains(colName))
                {
                    if (label.TopProSimple == -1) label.TopProSimple = 0;
                    if (vstupnik.TopProSimple == -1) vstupnik.TopProSimple = 0;
                    if (but.TopProSimple == -1) but.TopProSimple = 0;
                    but.Enabled = false;
                }
                if (expertMode == 2)
                {
                    oldVstupnik.Enabled = false;
                }

                tpgDetail.Controls.Add(label);
                tpgDetail.Controls.Add(oldVstupnik);
                tpgDetail.Controls.Add(but);
                posPoleLabel += oldVstupnik.Height;

                maxLeftForWControl = Math.Max(maxLeftForWControl, label.Left + label.Width + 10);
            }
            
            // The same tallest-stack and lookup steps as on the simple page follow the loop.
            maxHeightForWControl = Math.Max(maxHeightForWControl, posPoleLabel);
            if (!loadRun) ReadLookups(false);

            upravUserActivityLog_nacteniFull_ts = stopwatch.ElapsedMilliseconds;
            AvTrace.WriteToTrace("End FilterTab sestaveni detail zalozky", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }
        #endregion
        #region --- prehazej ctrl ze simple do detailu (private) ---
        /// <summary>
        /// Moves every label, input and button from tpgSimple to tpgDetail, restoring TopProDetail
        /// minus the current scroll and TabIndexProDetail. Each button gets "&lt;" and is disabled,
        /// since every control on the simple page is a simple-page member. The controls are
        /// collected first for the same enumeration reason as the reverse move.
        /// </summary>
        private void prehazejCtrlZeSimpleDoDetailu()
        {

            ArrayList ctrls = new ArrayList();
            foreach (Control ctrl in tpgSimple.Controls)
            {
                if (ctrl is AvLabelProFilter) ctrls.Add(ctrl);
                if (ctrl is IWhereAbleControl) ctrls.Add(ctrl);
                if (ctrl is AvButtonProFilter) ctrls.Add(ctrl);
            }

            Control e;
            foreach (object item in ctrls)
            {
                e = (Control)item;
                if (item is AvLabelProFilter) e.Top = ((AvLabelProFilter)item).TopProDetail - tpgDetail.VerticalScroll.Value;
                if (item is IWhereAbleControl)
                {
                    e.Top = ((IWhereAbleControl)item).TopProDetail - tpgDetail.VerticalScroll.Value;
                    e.TabIndex = ((IWhereAbleControl)item).TabIndexProDetail;
                }
                if (item is AvButtonProFilter)
                {
                    e.Top = ((AvButtonProFilter)item).TopProDetail - tpgDetail.VerticalScroll.Value;
                    ((AvButtonProFilter)item).Text = "<";
                    ((AvButtonProFilter)item).Enabled = false;
                }
                tpgDetail.Controls.Add(e);
            }
        }
        #endregion
        #region --- funkce p. v. pro udelani simple  ---
        /// <summary>
        /// Returns the ordered column names for the simple page. A blank, "houby" or "|" input is,
        /// when nacist is true, replaced by ReadFromXML and then by FilterSluzby's stored setting.
        /// The string is normalized and split on pipes. Example: "|A||B|" becomes "|A|B|", then
        /// "A|B", then [A, B]. When the input itself was blank, the list is then reconciled with
        /// the controls on both pages.
        /// </summary>
        private ArrayList vratSimple(string tenhleSimple, bool nacist)
        {
            ArrayList ret = new ArrayList();

            string sim = tenhleSimple;
            if (nacist)
                if (sim == null || sim == "" || sim == "houby" || sim == "|")
                {
                    sim = ReadFromXML(predanaDefinice.UID);

                    if (sim == null || sim == "" || sim == "houby" || sim == "|")
                        sim = FilterSluzby.SimpleFilterSettingReadFromXML(predanaDefinice.UID);
                }
            // The loop collapses repeated pipes before the ends are trimmed, so no empty item
            // comes from doubled separators.
            if (sim == null) sim = "";
            while (sim.IndexOf("||") > -1) sim = sim.Replace("||", "|");
            if (sim.StartsWith("|")) sim = sim.Substring(1);
            if (sim.EndsWith("|")) sim = sim.Substring(0, sim.Length - 1);
            if (sim == "|") sim = "";

            string[] sims = sim.Split(new char[] { '|' });
            foreach (string item in sims) if (item != "" && item != "houby") ret.Add(item);

            // Runs when the caller passed no explicit list, even if one was loaded from storage.
            // It adds simple-page members not yet listed and drops listed columns whose input has
            // TopProSimple -1.
            if (tenhleSimple == null || tenhleSimple == "" || tenhleSimple == "houby" || tenhleSimple == "|")
            {
                DataTable dtProVyber = new DataTable();
                dtProVyber.Columns.Add("colName");
                dtProVyber.Columns.Add("top", typeof(int));

                foreach (object item2 in tpgSimple.Controls)
                {
                    Control ctrl = (Control)item2;
                    if (ctrl is IWhereAbleControl)
                    {
                        if (((IWhereAbleControl)ctrl).TopProSimple > -1)
                        {
                            if (!ret.Contains(((IWhereAbleControl)ctrl).UID))
                            {
                                DataRow dr = dtProVyber.NewRow();
                                dr["colName"] = ((IWhereAbleControl)ctrl).UID;
                                dr["top"] = ((IWhereAbleControl)ctrl).TopProSimple;
                                dtProVyber.Rows.Add(dr);

                                ret.Add(((IWhereAbleControl)ctrl).UID);
                            }
                        }
                        else
                        {
                            if (ret.Contains(((IWhereAbleControl)ctrl).UID)) ret.Remove(((IWhereAbleControl)ctrl).UID);
                        }
                    }
                }

                foreach (object item2 in tpgDetail.Controls)
                {
                    Control ctrl = (Control)item2;
                    if (ctrl is IWhereAbleControl)
                    {
                        if (((IWhereAbleControl)ctrl).TopProSimple > -1)
                        {
                            if (!ret.Contains(((IWhereAbleControl)ctrl).UID))
                            {
                                DataRow dr = dtProVyber.NewRow();
                                dr["colName"] = ((IWhereAbleControl)ctrl).UID;
                                dr["top"] = ((IWhereAbleControl)ctrl).TopProSimple;
                                dtProVyber.Rows.Add(dr);

                                ret.Add(((IWhereAbleControl)ctrl).UID);
                            }
                        }
                        else
                        {
                            if (ret.Contains(((IWhereAbleControl)ctrl).UID)) ret.Remove(((IWhereAbleControl)ctrl).UID);
                        }
                    }
                }

                // Only newly added columns are reordered: each is removed and re-appended in
                // ascending TopProSimple order, after the loaded ones. Example: [A] plus C(top 80)
                // and B(top 30) becomes [A, B, C].
                if (dtProVyber.Rows.Count > 0)
                {
                    // The filter " 1=1 " selects every row, and "top" is the sort column.
                    DataRow[] drs = dtProVyber.Select(" 1=1 ", "top"); ;
                    foreach (DataRow item3 in drs)
                        if (ret.Contains(item3["colName"].ToString()))
                        {
                            ret.Remove(item3["colName"].ToString());
                            ret.Add(item3["colName"].ToString());
                        }
                }
            }

            // The default-settings menu item is enabled only when at least one simple column
            // results.
            btnUloz.ItemVychoziNastaveni.Enabled = (ret.Count > 0);
            return ret;
        }
        #endregion
        #region --- sestav filtr ---
        /// <summary>
        /// Shows the controls for page zalozka. On the first visit, tracked by pannaDetailFiltr and
        /// pannaSimpleFiltr, it opens a redraw-off section with its overlay on zalozkaProPnlNevidim
        /// and builds the page. Otherwise it moves the existing controls over from the other page.
        /// After a build, inputs on both pages are aligned to maxLeftForWControl and the window
        /// height is adjusted. Unknown page names do nothing.
        /// </summary>
        private void sestavFilter(string zalozka, ArrayList simple, string zalozkaProPnlNevidim)
        {
            bool vypnuto = false;

            try
            {
                #region --- try ---
                switch (zalozka)
                {
                    case "tpgDetail":
                        #region --- deti ---
                        if (pannaDetailFiltr)
                        {
                            // vypnuto records that the section was opened, so the finally block
                            // closes it exactly once.
                            vypnuto = true;
                            vypniPrekreslovani(zalozkaProPnlNevidim, true, null, true);
                            sestavDetailFiltr(simple);
                        }
                        else
                        {
                            prehazejCtrlZeSimpleDoDetailu();
                        }

                        #region --- this.TabIndex ---
                        Control ctrl;
                        foreach (object item in this.tpgDetail.Controls)
                        {
                            ctrl = (Control)item;
                            // UserControls get TabIndex equal to Top plus 10000, which replaces
                            // the index set while building so tab order follows vertical position.
                            // The two named controls keep their own TabIndex.
                            if (ctrl != null && ctrl.Name != "cmdAddSimple" && ctrl.Name != "cmdShowDefault" && ctrl is UserControl)
                                ctrl.TabIndex = ctrl.Top + 10000;
                        }
                        #endregion
                        #endregion
                        break;
                    case "tpgSimple":
                        #region --- simple ---
                        if (pannaSimpleFiltr)
                        {
                            vypnuto = true;
                            vypniPrekreslovani(zalozkaProPnlNevidim, true, null, true);
                            sestavSimpleFiltr(simple);
                        }
                        else
                        {
                            prehazejCtrlZDetailuDoSimple();
                        }

                        #region --- this.TabIndex ---
                        Control ctrl2;
                        foreach (object item in this.tpgSimple.Controls)
                        {
                            ctrl2 = (Control)item;
                            if (ctrl2 != null && ctrl2.Name != "cmdAddSimple" && ctrl2.Name != "cmdShowDefault" && ctrl2 is UserControl)
                                ctrl2.TabIndex = ctrl2.Top + 10000;
                        }
                        #endregion
                        #endregion
                        break;
                    default:
                        break;
                }

                #region --- stejne jako v load - jen Left a nastav vysku okna ---
                // Alignment and window sizing run only after a build, because only then can
                // maxLeftForWControl or maxHeightForWControl have changed.
                if (vypnuto)
                {
                    Control ctrl;
                    foreach (object item in this.tpgDetail.Controls)
                    {
                        ctrl = (Control)item;
                        if (ctrl is IWhereAbleControl)
                            ctrl.Left = maxLeftForWControl;
                    }
                    foreach (object item in this.tpgSimple.Controls)
                    {
                        ctrl = (Control)item;
                        if (ctrl is IWhereAbleControl)
                            ctrl.Left = maxLeftForWControl;
                    }
                    nastavVyskuOkna();
                }
                #endregion
                #endregion
            }
            catch (Exception e)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(e);
            }
            finally
            {
                #region --- finaly ---
                // The close runs even after an exception, keeping the layout suspensions and the
                // depth counter paired; the page name is not used when closing.
                if (vypnuto) vypniPrekreslovani(zalozka, false, null, true);
                #endregion
            }
        }

        /// <summary>
        /// Skipped while editclick is true. The wanted height is the stacked rows plus a fixed 198
        /// px (10+50+26+112), capped at the MDI container height, minus the lower panel's height.
        /// Example: rows 300 give 498; with a container of 800 and a lower panel of 40 the target
        /// is 458. A hosting Thisform is only enlarged when its client height is smaller, then
        /// centered vertically on the primary screen's working area; otherwise this form is
        /// enlarged. Neither is shrunk.
        /// </summary>
        private void nastavVyskuOkna()
        {
            if (!editclick)
            {
                int hMax = maxHeightForWControl + 10 + 50 + 26 + 112;
                int hAkt;
                if (this.Thisform != null)
                {
                    if (CYVETO.CYVETOFramework.Enviroment.MainMdiContainerSize.Height < hMax) hAkt = CYVETO.CYVETOFramework.Enviroment.MainMdiContainerSize.Height - this.DolniPanel.Height;
                    else hAkt = hMax - this.DolniPanel.Height;

                    if (this.Thisform.ClientSize.Height < hAkt)
                    {
                        this.Thisform.Height = hAkt;
                        this.Thisform.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Thisform.Height) / 2;
                    }
                }
                else
                {
                    if (CYVETO.CYVETOFramework.Enviroment.MainMdiContainerSize.Height < hMax) hAkt = CYVETO.CYVETOFramework.Enviroment.MainMdiContainerSize.Height - this.DolniPanel.Height;
                    else hAkt = hMax - this.DolniPanel.Height;

                    if (this.Height < hAkt) this.Height = hAkt;
                }

                // The flag is cleared only when the height step actually ran, that is, when
                // editclick is false.
                poTabChangeNastavVyskuOkna = false;
            }
        }
        #endregion
    }



}
