/*
 * A WPF user control that puts one or more detail forms into a tab control with its tabs along the
 * bottom, and reloads the selected tab whenever a row is synchronized. Construction builds the
 * tabs in a fixed order. A document-style form is split into a header tab and a "Řádky" tab, and
 * any other form becomes a single read-only tab. A "Historie" tab is appended last when a history
 * object name is given. Synchronize and tab switches both go through refreshDetail, which shows or
 * collapses the selected tab's content and calls Nacti on it. The selected tab index is saved and
 * restored per agenda UID. A derived class adds one history tab per key and shows only the one
 * matching a column of the current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using CYVETO.WinControls;
using System.Windows.Input;
using System.Data;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;

namespace CYVETO.XAMLControls.Agendy
{
    public class CYVETODetailTabProAgendu : CYVETOUserControl, AvISynchronize, IOptionToXMLParam
    {

        protected string historicSQLObjectName;
        protected string historicObjectTable;
        /// <summary>
        /// Set from Synchronize and reused by every later refresh, so a tab selected afterwards
        /// loads the same row as the one shown before it.
        /// </summary>
        string lastUID;
        /// <summary>
        /// Holds the value read from the lastDR column named by the form's UID_fieldName, used in
        /// place of lastUID for such forms.
        /// </summary>
        string lastUIDFromFieldName;
        DataRow lastDR;
        protected CYVETOTabControl hlavniTab;
        IDetailForm detailForm;
        private string nadpisDetailu = "Detail";
        /// <summary>
        /// SelectionChanged is a bubbling routed event, so selections inside nested list or combo
        /// controls also reach the handler. Comparing against this field means only a real change
        /// of the selected tab triggers a refresh.
        /// </summary>
        object lastSelectedPage = null;
        /// <summary>
        /// Re-entry guard that is true while Nacti runs, so a refresh started from inside the load,
        /// for example by a selection change, is skipped.
        /// </summary>
        bool beziMiRefreshDetail = false;
        public event SynchronizeDelegate SynchronizeEvent;
        public string IDProHistorii { get; set; }
        public object TabPageHistorie { get; set; }
        /// <summary>
        /// With no history object name, no "Historie" tab is created.
        /// </summary>
        public CYVETODetailTabProAgendu(IDetailForm _detailForm)
            : this(_detailForm, null, null, null)
        {

        }
        public CYVETODetailTabProAgendu(AvFormBasedOnUserControl _detailForm, string historicObject, string historicObjectTable)
            : this((IDetailForm)_detailForm, historicObject, historicObjectTable, null)
        {

        }
        /// <summary>
        /// The fields must be assigned before sestavFormular, which reads detailForm, and before
        /// inicializujHistorii, which passes historicSQLObjectName, historicObjectTable and
        /// IDProHistorii to the history form.
        /// </summary>
        public CYVETODetailTabProAgendu(IDetailForm _detailForm, string historicObject, string historicObjectTable, string iDProHistorii = null)
        {
            IDProHistorii = iDProHistorii;
            this.DetailForm = _detailForm;
            this.historicSQLObjectName = historicObject;
            this.historicObjectTable = historicObjectTable;
            this.sestavFormular();
        }
        /// <summary>
        /// Adds a form as a new tab. Forms that are IDetailForm are made read-only, except grid
        /// lists. When a history tab exists, the new tab goes just before the last tab, which is
        /// then the history tab; an explicit _poradi puts it at that index. Example: with tabs
        /// [Detail, Historie] and _poradi -1, the index is 2 - 1 = 1, giving [Detail, new,
        /// Historie].
        /// </summary>
        public void AddFormAsTabPage(object form, string tabText, int _poradi = -1)
        {
            if (form != null)
            {
                if (form is IDetailForm && !(form is frmGridSeznam))
                {
                    ((IDetailForm)form).SetReadOnly(true);
                }
                CYVETOTabPage novaZalozka = new CYVETOTabPage();
                novaZalozka.Header = tabText;

                // A non-empty history name means inicializujHistorii has already appended the
                // history tab last. The header scan below covers a "Historie" tab that exists
                // while the name is empty.
                bool vkladatNaPoslSouradniciPredHistorii = !string.IsNullOrEmpty(historicSQLObjectName);
                if (!vkladatNaPoslSouradniciPredHistorii)
                {
                    foreach (object zalozka in hlavniTab.Items)
                    {
                        if (zalozka is CYVETOTabPage)
                        {
                            if (((CYVETOTabPage)zalozka).Header.ToString() == "Historie")
                            {
                                vkladatNaPoslSouradniciPredHistorii = true;
                                break;
                            }
                        }
                    }
                }
                if (vkladatNaPoslSouradniciPredHistorii ||
                    _poradi != -1)
                {
                    // On an empty tab control this gives -1, which Math.Max lifts to 0.
                    if (_poradi == -1) _poradi = hlavniTab.Items.Count - 1;
                    hlavniTab.Items.Insert(Math.Max(0, _poradi), novaZalozka);
                }
                else
                {
                    hlavniTab.Items.Add(novaZalozka);
                }
                setDetailToTabPageContent(novaZalozka, form);
            }
        }
        public void RemoveTabPage(object tpg)
        {
        }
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
        /// Renaming also relabels the first tab, which is the detail tab when a detail form was
        /// given. The cast assumes that item is a CYVETOTabPage.
        /// </summary>
        public string NadpisDetailu
        {
            get
            {
                return nadpisDetailu;
            }
            set
            {
                nadpisDetailu = value;
                if (hlavniTab != null &&
                    hlavniTab.Items.Count > 0)
                {
                    ((CYVETOTabPage)hlavniTab.Items[0]).Header = nadpisDetailu;
                }
            }
        }
        #region Vlastní metody
        /// <summary>
        /// Builds the tab control and makes it this control's content. The history tab is added
        /// last, so it stays the final tab, which AddFormAsTabPage relies on. Document forms are
        /// not set read-only here, unlike the single-tab path.
        /// </summary>
        private void sestavFormular()
        {
            hlavniTab = new CYVETOTabControl();
            hlavniTab.TabStripPlacement = Dock.Bottom;
            hlavniTab.SelectionChanged += new SelectionChangedEventHandler(hlavniTab_SelectionChanged);
            if (detailForm != null)
            {
                if (detailForm is IfrmDoklad || detailForm is IfrmDoklad2)
                {
                    setDetailProDoklad(detailForm);
                }
                else
                {
                    detailForm.SetReadOnly(true);
                    CYVETOTabPage novaZalozka = new CYVETOTabPage();
                    novaZalozka.Header = nadpisDetailu;
                    novaZalozka.DocUpresneniPopisu = "záložka detail zobrazuje deatilní info k vybranému řádku";
                    hlavniTab.Items.Add(novaZalozka);
                    setDetailToTabPageContent(novaZalozka, detailForm);
                }
            }
            this.Content = hlavniTab;
            inicializujHistorii();
        }

        /// <summary>
        /// The tab shows the form's PrvekUlozAPridej element, aligned to the top left, rather than
        /// the form itself. refreshDetail therefore cannot find the form in the tab's content and
        /// falls back to detailForm.
        /// </summary>
        private void SetfrmUlozAPridejKompatibility(CYVETOTabPage tabPage, object detailForm)
        {
            ((WinFormsZpetnaKompatibilita.frmUlozAPridejKompatibility)detailForm).PrvekUlozAPridej.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ((WinFormsZpetnaKompatibilita.frmUlozAPridejKompatibility)detailForm).PrvekUlozAPridej.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            tabPage.SetContent(((WinFormsZpetnaKompatibilita.frmUlozAPridejKompatibility)detailForm).PrvekUlozAPridej);
        }
        private void setDetailToTabPageContent(CYVETOTabPage tabPage, object detailForm)
        {
            if (detailForm is IUlozAPridejKompatibility)
            {
                SetfrmUlozAPridejKompatibility(tabPage, detailForm);
            }
            else
                tabPage.SetContent(detailForm);
        }
        /// <summary>
        /// Splits a document form into two tabs, header and lines. If neither type check matches,
        /// both stay null and the two tabs are added with empty content.
        /// </summary>
        private void setDetailProDoklad(object frmDoklad)
        {
            object hlava = null, radky = null;
            if (frmDoklad is IfrmDoklad)
            {
                hlava = ((IfrmDoklad)frmDoklad).GetControlProHlavickuDetailu();
                radky = ((IfrmDoklad)frmDoklad).GetControlProRadkyDetailu();
            }
            else if (frmDoklad is frmDoklad2)
            {
                hlava = ((frmDoklad2)frmDoklad).GetControlProHlavickuDetailu();
                radky = ((frmDoklad2)frmDoklad).GetControlProRadkyDetailu();
            }
            if (hlava is FrameworkElement)
            {
                // A WPF element can have only one logical parent, so the header control is
                // detached before it becomes tab content. Clearing the panel detaches every other
                // child of that panel as well.
                DependencyObject par = ((FrameworkElement)hlava).Parent;
                if (par is Panel)
                {
                    ((Panel)par).Children.Clear();
                }
            }
            CYVETOTabPage detailPage = new CYVETOTabPage();
            detailPage.Header = NadpisDetailu;
            hlavniTab.Items.Add(detailPage);
            detailPage.SetContent(hlava);

            CYVETOTabPage radkyPage = new CYVETOTabPage();
            radkyPage.Header = "Řádky";
            hlavniTab.Items.Add(radkyPage);
            radkyPage.SetContent(radky);
        }
        private void hlavniTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object sender2 = hlavniTab.SelectedItem;

            if (lastSelectedPage != sender2)
            {
                refreshDetail();
                lastSelectedPage = sender2;
            }
        }
        /// <summary>
        /// The tab is created only when a history object name was given. Its content comes from the
        /// overridable createTabPageHistorie.
        /// </summary>
        private void inicializujHistorii()
        {
            if (!string.IsNullOrEmpty(historicSQLObjectName))
            {
                var tabHistorie = new CYVETOTabPage { Header = "Historie" };
                hlavniTab.Items.Add(tabHistorie);

                var vlHistori = createTabPageHistorie();
                tabHistorie.SetContent(vlHistori);
            }
        }
        /// <summary>
        /// Reads the current field values at call time. The multi-history subclass rewrites these
        /// fields before each call to get a differently configured form per tab.
        /// </summary>
        protected virtual frmHistorieDoDetailu createTabPageHistorie()
        {
            return new frmHistorieDoDetailu(historicSQLObjectName, historicObjectTable, IDProHistorii);
        }
        public IDetailForm DetailForm
        {
            get
            {
                return detailForm;
            }
            set
            {
                detailForm = value;
            }
        }
        /// <summary>
        /// Returns an HTML list only when there is more than one tab, and an empty string
        /// otherwise. Items are numbered from 1, and each is followed by the tab's and its user
        /// control's extra description spans. Example: two tabs give "&lt;ul&gt;&lt;li&gt;1.
        /// …&lt;/li&gt;&lt;li&gt;2. …&lt;/li&gt;&lt;/ul&gt;", plus any spans. Every item is cast to
        /// CYVETOTabPage.
        /// </summary>
        public override string VratPopisProAnalytiky()
        {
            string retVal = "";
            if (hlavniTab.Items.Count > 1)
            {
                retVal += "<ul>";
                for (int i = 0; i < hlavniTab.Items.Count; i++)
                {
                    CYVETOTabPage item = (CYVETOTabPage)hlavniTab.Items[i];
                    retVal += $"<li>{(i + 1).ToString()}. {item.VratPopisProAnalytiky()}</li>";
                    if (!string.IsNullOrEmpty(item.DocUpresneniPopisu)) retVal += $"<span class='DocUpresneniPopisu'> ({item.DocUpresneniPopisu})</span>";

                    if (item.Content != null && item.Content is CYVETOUserControl)
                    {
                        var vlDoc = ((CYVETOUserControl)item.Content).DocUpresneniPopisu;
                        if (!string.IsNullOrEmpty(vlDoc)) retVal += $"<span class='DocUpresneniPopisu'> ({vlDoc})</span>";
                    }

                }
                retVal += "</ul>";
            }
            return retVal;
        }
        #endregion
        #region AvISynchronize interface
        public bool IsHidden { get; set; }
        public bool PrvniSynchronizaceProbehla { get; set; }
        /// <summary>
        /// Only the currently selected tab is loaded here. Other tabs load lastUID and lastDR when
        /// they are selected later, through hlavniTab_SelectionChanged.
        /// </summary>
        public virtual void Synchronize(string UID, DataRow dr)
        {
            lastUID = UID;
            lastDR = dr;
            refreshDetail();
        }
        /// <summary>
        /// Hook that runs at the start of every refresh, even when no tab is selected or a load is
        /// already in progress.
        /// </summary>
        protected virtual void beforeRefreshDetail(DataRow currentDataRow)
        {

        }
        /// <summary>
        /// The form to load is the selected tab's content if it is an IDetailForm. Otherwise it is
        /// detailForm when that is a compatibility or save-and-add form, whichever tab is selected.
        /// Nothing loads when zviditelniSkryjDetail reports no UID.
        /// </summary>
        private void refreshDetail()
        {
            beforeRefreshDetail(lastDR);

            if (hlavniTab != null &&
                hlavniTab.SelectedItem != null)
            {

                if (!beziMiRefreshDetail)
                {


                    IDetailForm aktualniDetailF = null;
                    CYVETOTabPage zalozkaDetailu = (CYVETOTabPage)hlavniTab.SelectedItem;
                    if (zviditelniSkryjDetail())
                    {
                        object content = zalozkaDetailu.GetContent();
                        if (content is IDetailForm) aktualniDetailF = (IDetailForm)content;
                        if (aktualniDetailF == null && (detailForm is IUlozAPridejKompatibility || detailForm is IfrmUlozAPridej))
                            aktualniDetailF = detailForm;
                        if (aktualniDetailF != null)
                        {
                            try
                            {
                                // The flag is set inside try, so the finally block clears it even
                                // when Nacti throws.
                                beziMiRefreshDetail = true;
                                // A form with UID_fieldName takes its key from that column of
                                // lastDR. Otherwise lastUID is used, and an empty lastUID loads
                                // nothing.
                                if (!string.IsNullOrEmpty(aktualniDetailF.UID_fieldName))
                                {
                                    nactiDetailFromUIDFieldName(aktualniDetailF);
                                }
                                else if (!string.IsNullOrEmpty(lastUID))
                                {
                                    aktualniDetailF.Nacti(lastUID, lastDR);
                                }
                            }
                            finally
                            {
                                beziMiRefreshDetail = false;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Requires lastDR to be non-null and to contain the column, otherwise the indexer throws.
        /// A DBNull value turns into an empty string, which hides the form, WPF or WinForms, and
        /// skips Nacti.
        /// </summary>
        private void nactiDetailFromUIDFieldName(IDetailForm aktualniDetailF)
        {
            lastUIDFromFieldName = lastDR[aktualniDetailF.UID_fieldName].ToString();
            bool mamUid = !string.IsNullOrEmpty(lastUIDFromFieldName);
            if (aktualniDetailF != null && aktualniDetailF is System.Windows.UIElement)
            {
                ((System.Windows.UIElement)aktualniDetailF).Visibility = mamUid ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            if (aktualniDetailF is System.Windows.Forms.Control)
                ((System.Windows.Forms.Control)aktualniDetailF).Visible = mamUid;

            if (mamUid) aktualniDetailF.Nacti(lastUIDFromFieldName, lastDR);
        }

        /// <summary>
        /// Treats any non-null lastUID as "has a row", including an empty string. Only content that
        /// is a UIElement has its visibility switched. The return value decides whether
        /// refreshDetail goes on to load.
        /// </summary>
        protected virtual bool zviditelniSkryjDetail()
        {

            bool mamUID = lastUID != null;
            CYVETOTabPage zalozkaDetailu = (CYVETOTabPage)hlavniTab.SelectedItem;
            // pokud jsou to prvky, které nedědí z UI element, tak asi nemají ani skrození 
            if (zalozkaDetailu.Content != null && zalozkaDetailu.Content is UIElement)
            {
                UIElement vlCon = (UIElement)zalozkaDetailu.Content;
                vlCon.Visibility = mamUID ? Visibility.Visible : Visibility.Collapsed;
            }
            return mamUID;
        }
        #endregion
        #region IOptionToXML Members
        /// <summary>
        /// Only direct children of a tab's inner Grid that implement IOptionToXML are asked to
        /// save. The selected index is stored under a key that includes UIDAgendy.
        /// </summary>
        public void SaveOptionToXML(string UIDAgendy)
        {

            UIElementCollection col;
            foreach (CYVETOTabPage item in hlavniTab.Items)
            {
                col = vratObsahZalozky(item);
                if (col == null) continue;
                foreach (UIElement child in col)
                {
                    if (child is IOptionToXML) ((IOptionToXML)child).SaveOptionToXML();
                }
            }
            AvClientUserConfigSingl.SetProperty(@"AvMainMdiContainer\SeznamDetail\" + UIDAgendy + @"\SelectedTabIndex", hlavniTab.SelectedIndex.ToString());

        }
        /// <summary>
        /// Restoring the tab index can be switched off by a global setting that defaults to "True".
        /// A stored index is applied only if it is below the tab count, so 3 with three tabs is
        /// ignored, while a stored -1 passes and clears the selection. A non-numeric value makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public void ReadOptionFromXML(string UIDAgendy)
        {
            int selTabIx = 0;
            if (Convert.ToBoolean(AvClientUserConfigSingl.GetProperty(@"AvMainMdiContainer\SeznamDetail\SelectedTabIndexEnabled", "True")))
            {
                selTabIx = Convert.ToInt32(AvClientUserConfigSingl.GetProperty(@"AvMainMdiContainer\SeznamDetail\" + UIDAgendy + @"\SelectedTabIndex", "0"));
                if (hlavniTab.Items.Count >= selTabIx + 1) hlavniTab.SelectedIndex = selTabIx;
            }
            UIElementCollection col;
            foreach (CYVETOTabPage item in hlavniTab.Items)
            {
                col = vratObsahZalozky(item);
                if (col != null)
                {
                    foreach (UIElement child in col)
                    {
                        if (child is IOptionToXML) ((IOptionToXML)child).ReadOptionFromXML();
                    }
                }
            }
        }
        /// <summary>
        /// Recognizes two layouts: a scroll viewer wrapping a Grid, or a dock panel whose first
        /// child is a Grid. It returns the Grid's children only when there are any, and null
        /// otherwise. An empty dock panel makes Children[0] throw.
        /// </summary>
        private UIElementCollection vratObsahZalozky(CYVETOTabPage item)
        {
            UIElementCollection col = null;
            object content = item.Content;
            if (content is CYVETOScrollViewer)
            {
                object aux = ((CYVETOScrollViewer)content).Content;
                if (aux is System.Windows.Controls.Grid)
                {
                    if (((System.Windows.Controls.Grid)aux).Children.Count > 0) col = ((System.Windows.Controls.Grid)aux).Children;
                }
            }
            if (content is CYVETODockPanel)
            {
                object aux = ((CYVETODockPanel)content).Children[0];
                if (aux is System.Windows.Controls.Grid)
                {
                    if (((System.Windows.Controls.Grid)aux).Children.Count > 0) col = ((System.Windows.Controls.Grid)aux).Children;
                }
            }
            return col;
        }
        #endregion

    }
    /// <summary>
    /// Replaces the single history tab with several, one per key in DefiniceMultiHistorie, and
    /// shows only the tab whose key matches the current row.
    /// </summary>
    public class CYVETODetailTabProMultiAgendu : CYVETODetailTabProAgendu, AvISynchronize, IOptionToXMLParam
    {
        #region Multihistorie
        /// <summary>
        /// Keyed by the values found in the ColumnKey column of synchronized rows.
        /// </summary>
        private Dictionary<string, CYVETOTabPage> historieTabs;
        private DefiniceMultiHistorie definiceMultiHistorie;
        /// <summary>
        /// The base is given no history name, so it adds no history tab, and the per-key tabs are
        /// appended after the detail tabs.
        /// </summary>
        public CYVETODetailTabProMultiAgendu(IDetailForm _detailForm, DefiniceMultiHistorie definiceMultiHistorie)
            : base(_detailForm, null, null, null)
        {
            this.definiceMultiHistorie = definiceMultiHistorie;
            this.inicializujMultiHistorii();
        }
        /// <summary>
        /// Each entry gets a "Historie" tab built with the fixed object name "cHistoryShow" and the
        /// entry's value as the table. Because the fields are overwritten, they keep the last
        /// entry's values afterwards. The non-empty name also makes AddFormAsTabPage insert new
        /// tabs before the last tab.
        /// </summary>
        private void inicializujMultiHistorii()
        {
            historieTabs = new Dictionary<string, CYVETOTabPage>();

            foreach (var item in definiceMultiHistorie.HistoricSQLObjectNames)
            {
                CYVETOTabPage tabHistorie = new CYVETOTabPage();
                tabHistorie.Header = "Historie";
                hlavniTab.Items.Add(tabHistorie);

                historicSQLObjectName = "cHistoryShow";
                historicObjectTable = item.Value;
                frmHistorieDoDetailu vlHistori = createTabPageHistorie();
                tabHistorie.SetContent(vlHistori);
                historieTabs.Add(item.Key, tabHistorie);
            }
        }

        /// <summary>
        /// Shows only the history tab whose key equals the row's ColumnKey value and collapses the
        /// rest. If the selected tab ends up not visible, selection moves to the matching tab.
        /// Example: with keys "A" and "B" and a row value of "B", tab A collapses, and if A was
        /// selected, B becomes selected. A value with no entry throws KeyNotFoundException at that
        /// lookup.
        /// </summary>
        protected override void beforeRefreshDetail(DataRow currentDataRow)
        {
            
            if (currentDataRow != null)
            {
                string UIDCotejnerDatDetailu = currentDataRow[definiceMultiHistorie.ColumnKey].ToString();
                CYVETOTabPage zalozkaDetailu = (CYVETOTabPage)hlavniTab.SelectedItem;
                foreach (var item in historieTabs)
                {
                    item.Value.Visibility = item.Key == UIDCotejnerDatDetailu ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                }
                if (zalozkaDetailu != null && zalozkaDetailu.Visibility != System.Windows.Visibility.Visible) hlavniTab.SelectedItem = historieTabs[UIDCotejnerDatDetailu];
            }
          
        }
        /// <summary>
        /// ColumnKey names the DataRow column to read. HistoricSQLObjectNames maps each possible
        /// value of that column to the history table passed to its tab's history form.
        /// </summary>
        public class DefiniceMultiHistorie
        {
            public string ColumnKey;
            public Dictionary<string, string> HistoricSQLObjectNames = new Dictionary<string, string>();

        }
        #endregion
    }


}
