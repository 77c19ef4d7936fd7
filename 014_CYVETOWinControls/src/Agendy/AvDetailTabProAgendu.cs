/*
 * Hosts an agenda's detail form inside a tab control, where the first tab shows the attached form
 * and further tabs show record history or extra forms, each loaded only while its tab is selected.
 * Constructors attach the form through the DetailForm setter, which embeds it in tabPage1 and
 * subscribes the synchronise handler, then optionally add the history tab. The handler keeps the
 * last UID and DataRow it receives, so a tab change can replay them onto the newly selected tab,
 * choosing what to load by the tab's Name. OdstranSiObjekty and FreeMemory tear the panel down,
 * and Dispose removes the guid registered with KontrolaPameti at construction. AvTabPageWithForm
 * wraps an extra form so its tab can be loaded through IDetailForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;


namespace CYVETO.WinControls.Agendy
{
    public class AvDetailTabProAgendu : AvDetailTab
    {
        /// <summary>
        /// Set only through the DetailForm property, so that embedding and the handler subscription
        /// happen together.
        /// </summary>
        IDetailForm detailForm;
        /// <summary>
        /// Last row passed to the synchronise handler, replayed on tab change together with
        /// lastUid; stays null until the first synchronisation, and every load branch skips on a
        /// null row.
        /// </summary>
        DataRow lastDr;
        /// <summary>
        /// Per-instance key for the KontrolaPameti registration made in the parameterless
        /// constructor and removed in Dispose.
        /// </summary>
        private string guid = Guid.NewGuid().ToString();
        /// <summary>
        /// Set by FreeMemory so that exceptions raised while controls are being cleared are not
        /// reported to the user.
        /// </summary>
        bool probihaDisposing = false;
        /// <summary>
        /// Copied into the history tab's ObjectTable when that tab is created; remains null in
        /// constructors that take no table.
        /// </summary>
        string historicObjectTable = null;
        /// <summary>
        /// An empty value makes the history tab load nothing, because the handler checks its length
        /// before loading.
        /// </summary>
        string historicSQLObjectName = "";

        TabPageHistorie tabPageHistorie = null;


        string lastUid = "";


        /// <summary>
        /// When empty, history is looked up by the synchronised UID; otherwise it names a column of
        /// the synchronised row whose value is used instead.
        /// </summary>
        string iDProHistorii = "";


        public AvDetailTabProAgendu()
            : base()
        {
            InitializeComponent();
            KontrolaPameti.ZapisObjektDoTabulky(guid, "DetailTabProAgendu ");
        }

        // konstruktory, ktere akceptujue drive standardni komponenty (IDetailForm)
        public AvDetailTabProAgendu(System.Windows.Controls.Control detailForm)
            : this()
        {
            inicializuj(detailForm);
        }

        // konstruktory, ktere akceptuji obecny frameworkov? interface s p?i?azenou agendou
        public AvDetailTabProAgendu(IUlozAPridejKompatibility detailForm)
            : this()
        {
            inicializuj(detailForm);
        }

        /// <summary>
        /// Forwards to the four-argument constructor with a null history table and a null history
        /// ID.
        /// </summary>
        public AvDetailTabProAgendu(IUlozAPridejKompatibility detailForm, string historicObject):this(detailForm, historicObject, null)
        {
         
        }

        /// <summary>
        /// Forwards with a null history ID, so history will be loaded by UID.
        /// </summary>
        public AvDetailTabProAgendu(IUlozAPridejKompatibility detailForm, string historicObject, string historicObjectTable)
            : this(detailForm, historicObject, historicObjectTable, null)
        {


        }

        /// <summary>
        /// Chains through this(), then calls inicializuj once, so the form is attached and
        /// SynchronizeEvent subscribed once.
        /// </summary>
        public AvDetailTabProAgendu(IUlozAPridejKompatibility detailForm, string historicObject, string historicObjectTable, string idProHistorii)
            : this()
        {
            // Any exception from attaching or from creating the history tab is reported rather
            // than thrown, so construction still completes, possibly without a history tab.
            try
            {
                inicializuj(detailForm);
                historicSQLObjectName = historicObject;
                this.historicObjectTable = historicObjectTable;
                IDProHistorii = idProHistorii;
                // Runs after the fields are set because inicializujHistorii copies them into the
                // new tab once; a later change through HistoricSQLObjectName does not reach the
                // tab.
                inicializujHistorii();
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);

            }
        }


        void inicializuj(object detailForm)
        {
            try
            {

                // Assigning the property embeds the form and subscribes the synchronise handler;
                // any object without IDetailForm is not attached and only a message box is shown.
                if (detailForm is IDetailForm) this.DetailForm = (IDetailForm)detailForm;
                else MessageBox.Show("Do detailu byl přiřazen prvek bez interface IDetailForm.");

            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);

            }
        }

        // konstruktory, ktere akceptuji unitu uzivatelskeho rozhrani
        public AvDetailTabProAgendu(AvFormBasedOnUserControl detailForm)
            : this()
        {
            inicializuj(detailForm);
        }

        /// <summary>
        /// Chains through this(detailForm), so the form is attached before the history fields are
        /// set; the history table stays null here.
        /// </summary>
        public AvDetailTabProAgendu(AvFormBasedOnUserControl detailForm, string historicObject)
            : this(detailForm)
        {
            try
            {
                historicSQLObjectName = historicObject;
                inicializujHistorii();
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);

            }
        }

        public AvDetailTabProAgendu(AvFormBasedOnUserControl detailForm, string historicObject, string historicObjectTable)
            : this(detailForm)
        {
            try
            {
                historicSQLObjectName = historicObject;
                this.historicObjectTable = historicObjectTable;
                inicializujHistorii();
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);

            }
        }

        public AvDetailTabProAgendu(AvFormBasedOnUserControl detailForm, string historicObject, string historicObjectTable, string idProHistorii)
            : this(detailForm)
        {
            try
            {
                historicSQLObjectName = historicObject;
                this.historicObjectTable = historicObjectTable;
                IDProHistorii = idProHistorii;
                inicializujHistorii();
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the registration made in the parameterless constructor before the base class
            // disposes the controls.
            KontrolaPameti.OdmazniObjektZTabulky(guid);

            base.Dispose(disposing);
        }


        /// <summary>
        /// Nasilnu vyvola odstraneni vsech controlu detailu
        /// </summary>
        public void FreeMemory()
        {
            // Set before the traversal so that synchronisation errors raised while controls
            // disappear are not reported.
            probihaDisposing = true;
            znicControly(this);

        }

        /// <summary>
        /// Depth-first walk: each child saves its options before its own subtree is visited, then
        /// its child collection is cleared, so the direct children of the starting control stay
        /// attached while everything below them is removed.
        /// </summary>
        private void znicControly(Control control)
        {
            foreach (Control con in control.Controls)
            {
                if (con is IOptionToXML) ((IOptionToXML)con).SaveOptionToXML();

                znicControly(con);
                con.Controls.Clear();
            }
        }
        public string TpgDetailText
        {
            get
            {
                // Both accessors throw instead of returning a default when tabPage1 is absent.
                if (tabPage1 != null)
                    return tabPage1.Text;
                else
                    throw new Exception("tabPage detail neexistuje");
            }
            set
            {
                if (tabPage1 != null)
                    tabPage1.Text = value;
                else
                    throw new Exception("tabPage detail neexistuje");
            }
        }
        /// <summary>
        /// Formular, na kterem je zavisle detail (musi byt napr. i z CYVETOFramework.dll, napr. AvFormBasedOnUserControl).
        /// </summary>
        public IDetailForm DetailForm
        {
            get
            {
                return detailForm;
            }
            set
            {
                detailForm = value;
                // Every non-null assignment runs inicializujDetail, which embeds the form and adds
                // another subscription of the synchronise handler.
                inicializujDetail();
            }
        }

        /// <summary>
        /// Historie objektu
        /// </summary>
        public string HistoricSQLObjectName
        {
            get
            {
                return historicSQLObjectName;
            }
            set
            {
                historicSQLObjectName = value;
            }
        }


        /// <summary>
        /// Wires SelectedIndexChanged, which is what makes a tab load its data when it becomes
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.AvTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AvTabControl1
            // 
            this.AvTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AvTabControl1.Size = new System.Drawing.Size(336, 224);
            this.AvTabControl1.SelectedIndexChanged += new System.EventHandler(this.AvTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(328, 198);
            // 
            // AvDetailTabProAgendu
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.AvTabControl1 });
            this.Name = "AvDetailTabProAgendu";
            this.AvTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void OdstranSiObjekty()
        {

            // odstranujeSiObjekty is set first so that handler calls arriving during teardown are ignored before
            // the handlers are detached.
            odstranujeSiObjekty = true;
            // Removal with a new delegate instance works because delegates compare equal when
            // their target and method match.
            AvTabControl1.SelectedIndexChanged -= new EventHandler(AvTabControl1_SelectedIndexChanged);
            SynchronizeEvent -= new SynchronizeDelegate(AvDetailTabProAgendu_SynchronizeEvent);
            base.OdstranSiObjekty();

            

        }

        private void inicializujDetail()
        {
            if (detailForm != null)
            {
                // Marks that one branch has already embedded the form, so at most one of the type
                // branches below runs.
                bool upraven = false;
                // jeden ze zadlouzenych hacku na useful inteface.
                if (!upraven && DetailForm is CYVETO.WinControls.BasicForms.frmDoklad2)
                {
                    tabPage1.Controls.Add(((CYVETO.WinControls.BasicForms.frmDoklad2)this.detailForm).GetControlProHlavickuDetailu());

                    // The name must stay "tabPageRadkyDokladu" because the synchronise handler
                    // loads the detail form for that name just as it does for tabPage1.
                    Basic.AvTabPage tpg = new CYVETO.WinControls.Basic.AvTabPage("Řádky");
                    tpg.Name = "tabPageRadkyDokladu";
                    tpg.Controls.Add(((CYVETO.WinControls.BasicForms.frmDoklad2)this.detailForm).GetControlProRadkyDetailu());
                    AvTabControl1.TabPages.Add(tpg);
                    
                    upraven = true;
                }

                if (!upraven && detailForm is AvFormBasedOnUserControl)
                {

                    AvFormBasedOnUserControl form = ((AvFormBasedOnUserControl)this.detailForm);

                    // The form is docked to fill the tab, and auto-scroll on its upper panel keeps
                    // content reachable when the tab is smaller than the form.
                    form.HorniPanel.AutoScroll = true;
                    tabPage1.Controls.Add(form);
                    form.Dock = System.Windows.Forms.DockStyle.Fill;
                    form.SetReadOnly();

                    upraven = true;
                }


                // Forms that have only this interface are not embedded, but they still receive
                // Nacti calls through the subscription below.
                if (!upraven && detailForm is IUlozAPridejKompatibility)
                {
                    upraven = true;
                }


                // Subscribed for every non-null form, whichever branch ran.
                this.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(AvDetailTabProAgendu_SynchronizeEvent);
                
            }
        }

        public TabPageHistorie TabPageHistorie
        {
            get
            {
                return tabPageHistorie;
            }
            set
            {
                tabPageHistorie = value;
            }
        }

        protected virtual void inicializujHistorii()
        {

            // The tab is made through the overridable factory; because this runs from
            // constructors, an override executes before the body of a derived constructor.
            tabPageHistorie = createTabPageHistorie();
            // The name must match the "tabPageHistorie" case in the synchronise handler, or
            // history is never loaded.
            tabPageHistorie.Name = "tabPageHistorie";
            AvTabControl1.TabPages.Add(tabPageHistorie);

            tabPageHistorie.ObjectTable = historicObjectTable;
            tabPageHistorie.SQLObjectName = this.historicSQLObjectName;

        }

        /// <summary>
        /// Override to supply a derived history tab; the returned page must not be null, as its
        /// Name is set at once.
        /// </summary>
        protected virtual TabPageHistorie createTabPageHistorie()
        {
            return new TabPageHistorie();
        }

        /// <summary>
        /// Snadne pridani tabpagu, vhodne pouzivat pro delegovani na jine tabulky
        /// </summary>
        /// <param name="tpg"></param>
        public void AddTabPage(TabPage tpg)
        {
            this.AvTabControl1.TabPages.Add(tpg);
        }


        public void RemoveTabPage(TabPage tpg)
        {
            this.AvTabControl1.TabPages.Remove(tpg);

        }
        /// <summary>
        /// A null form is ignored rather than added as an empty tab.
        /// </summary>
        public void AddFormAsTabPage(AvFormBasedOnUserControl form, string tabText)
        {
            if (form != null)
            {
                AddFormAsTabPage(form, tabText, false);
            }
        }

        /// <summary>
        /// Only forms that are AvFormBasedOnUserControl are added; any other implementation is
        /// silently skipped.
        /// </summary>
        public void AddFormAsTabPage(IUlozAPridejKompatibility  form, string tabText)
        {
            if (form is AvFormBasedOnUserControl) AddFormAsTabPage((AvFormBasedOnUserControl)form, tabText);
        }

        /// <summary>
        /// Pridani komponenty AvFormBasedOnUserControl jako TabPage
        /// </summary>
        /// <param name="form"></param>
        /// <param name="tabText"></param>
        public void AddFormAsTabPage(AvFormBasedOnUserControl form, string tabText, bool noDock)
        {
            AvTabPageWithForm tabPage2 = new AvTabPageWithForm(tabText);
            tabPage2.Form = form;
            // The tab takes the form's Name, so the synchronise handler reaches it through its
            // default case unless that name equals "tabPage1", "tabPageRadkyDokladu" or
            // "tabPageHistorie".
            tabPage2.Name = form.Name;
            tabPage2.Controls.Add(tabPage2.Form);
            // With noDock the form keeps its own size and the tab scrolls; otherwise the form
            // fills the tab.
            if (noDock)
                tabPage2.AutoScroll = true;
            else
                tabPage2.Form.Dock = DockStyle.Fill;

            tabPage2.Form.SetReadOnly();
            AvTabControl1.TabPages.Add(tabPage2);
        }
        public AvFormBasedOnUserControl VratFormTabControl(int index)
        {
            // Throws InvalidCastException when the page at index is not an AvTabPageWithForm, and
            // ArgumentOutOfRangeException for an index outside the tab pages.
            return ((AvTabPageWithForm)AvTabControl1.TabPages[index]).Form;
        }


        /// <summary>
        /// Event, ktery se stara pri kazde zmene hlavniho datagridu o synchronizaci
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="dr"></param>
        public void AvDetailTabProAgendu_SynchronizeEvent(string UID, DataRow dr)
        {
            // Once OdstranSiObjekty has set odstranujeSiObjekty, synchronisation is ignored entirely, including tab
            // switches, so no wait window is shown for a detail being torn down.
            if (!odstranujeSiObjekty)
            {
                // The returned id is needed to close this same wait window in finally, even when
                // loading throws.
                string id = CekaciOkno.NahodOkno("Probíhá načítání záložky.", (DBBool)false);
                // Stored before loading so that a later tab change replays this record even if the
                // current load fails.
                lastUid = UID;
                lastDr = dr;

                try
                {



                    // Only the selected tab is loaded; other tabs wait until SelectedIndexChanged
                    // replays the stored record to them.
                    switch (AvTabControl1.SelectedTab.Name)
                    {
                        case "tabPageRadkyDokladu":
                        case "tabPage1":
                            {
                                // zjistim jestli detail ma gui
                                string gd = null;
                                // A null GuidProPravo, as for forms that are not
                                // AvFormBasedOnUserControl, means no rights check is done.
                                if (detailForm is AvFormBasedOnUserControl)
                                    gd = ((AvFormBasedOnUserControl)detailForm).GuidProPravo;

                                if (detailForm != null)
                                    if (gd == null || CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(gd))
                                        if (dr != null)
                                        {
                                            
                                            detailForm.Nacti(UID, dr);
                                        }
                            } break;
                            
                            
                        case "tabPageHistorie": 
                            {
                                if (historicSQLObjectName.Length > 0)
                                {

                                    
                                        // Example: with IDProHistorii naming a column that holds
                                        // 42 in the row, history loads for "42" instead of for
                                        // UID.
                                        if (!string.IsNullOrEmpty(this.iDProHistorii))
                                        {
                                            if (dr != null)
                                            {
                                                tabPageHistorie.NactiHistorii(dr[iDProHistorii].ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (dr != null)
                                            {
                                                tabPageHistorie.NactiHistorii(UID);
                                            }
                                        }
                                    
                                }
                            } break;
                        default:
                                {
                                    // toto je AvTabPage
                                    if (AvTabControl1.SelectedTab is IDetailForm)
                                    {

                                        AvFormBasedOnUserControl form = ((AvTabPageWithForm)AvTabControl1.SelectedTab).Form;

                                        // Same rule as the first tab: the record is loaded only
                                        // for a non-null row and when the form has no rights GUID
                                        // or the user may execute it.
                                        if (dr != null && (form.GuidProPravo == null || CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(form.GuidProPravo))) 
                                        {
                                            
                                            ((IDetailForm)AvTabControl1.SelectedTab).Nacti(UID, dr);

                                        }
                                    }
                                } break;
                    }
                }
                catch (Exception exc)
                {
                    // Errors are suppressed after FreeMemory has started, because clearing
                    // controls makes loads fail.
                    if (!probihaDisposing)
                        CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                }
                finally
                {
                    CekaciOkno.ShodOkno(id);
                }


            }
        }

        #region properties

        /// <summary>
        /// ID v historii v kterem je ID docasne tabulky. (tj. pro databazi tabulky je jine primarni klic nez je tady uveden.
        /// </summary>
        public string IDProHistorii
        {
            get
            {
                return iDProHistorii;
            }
            set
            {
                iDProHistorii = value;
            }
        }

        #endregion

        private void AvTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replays the last synchronised record onto the newly selected tab; before any
            // synchronisation the row is null, so nothing is loaded.
            this.AvDetailTabProAgendu_SynchronizeEvent(lastUid, lastDr);
        }
    }

    /// <summary>
    /// Tabpage obsahujici na detailech
    /// </summary>
    public class AvTabPageWithForm : TabPage, IDetailForm
    {
        /// <summary>
        /// The hosted form, added to the page's controls by AddFormAsTabPage and read by the
        /// synchronise handler for rights checks.
        /// </summary>
        public AvFormBasedOnUserControl Form;

        public AvTabPageWithForm()
            : base()
        {
        }

        public AvTabPageWithForm(string tabText)
            : base(tabText)
        {
        }

        #region IDetailForm Members

        /// <summary>
        /// Of the IDetailForm members, only Nacti does work; the others return fixed values or
        /// ignore input so that the page can stand in for a detail form.
        /// </summary>
        public DialogResult ShowAsDialog()
        {
            return DialogResult.Ignore;
        }

        public void SetReadOnly(bool readOnly)
        {
        }

        /// <summary>
        /// Forwards the record to the hosted form only when that form implements IDetailForm;
        /// otherwise nothing is loaded.
        /// </summary>
        public void Nacti(string UID, DataRow dr)
        {
            if (Form is IDetailForm)
                ((IDetailForm)Form).Nacti(UID, dr);
        }

        public string NadpisNadForm
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        public object RefreshObject
        {
            get
            {
                return null;
            }
            set { }
        }

        public virtual void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }


        #endregion

        public void ShowAsForm(CYVETOFramework.PraAgenda agenda)
        {
            // must be here becasue of compatibility with IUlozAPridejKompatibility for frmObecnaHistorieSQL FT
        }


        CYVETO.XAMLControls.Agendy.MenuItemType itemType;
        public XAMLControls.Agendy.MenuItemType ItemType
        {
            get
            {
                return itemType;
            }
            set
            {
                itemType = value;
            }
        }


        string uidFieldName;
        /// <summary>
        /// Stored and returned as given; nothing in this class reads it.
        /// </summary>
        public string UID_fieldName
        {
            get => uidFieldName;
            set => uidFieldName = value;
        }
    }
}
