/*
 * Builds a report filter dialog at run time from a report definition. It turns what the user
 * enters into a SQL where clause, a readable Czech summary and report parameters.
 * NactiSeZDefiniceSestavy waits until the form has loaded and been resized, then creates a filter
 * control for each report column. Single-value controls are stacked in rows, multiselects sit side
 * by side in group boxes, and radio and check lists are spread over columns. Each control's
 * AfterValueChange runs SetProcedureParams in quick mode and passes the collected values back to
 * every filter source, so dependent lists can react. Callers read Where, AdditionalParms, RptPath
 * and PaperOrientation after calling SetProcedureParams, which may also switch the report file
 * through ZmenRPTPath.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using CYVETO.Sestavy;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Zakladni okno filtru
    /// </summary>
    public class frmFilter : frmOkZrus, Prizpusobeni.IfrmReportsSeVsemaVlastnostma
    {
        #region složky filtru
        /// <summary>
        /// Orientation choice group; InitializeComponent adds it to HorniPanel at a negative x, and
        /// its two radio buttons write paperOrientation directly.
        /// </summary>
        public AvGroupBox prgPaperOrientation;
        protected AvRadioButton avrbPortrail;
        protected AvRadioButton avrbLandscape;

        /// <summary>
        /// Krátký popis filtru.
        /// </summary>
        private AvTextBox txtProFiltr;
        #endregion

        #region Designer vars

        /// <summary>
        /// Definition the filter was built from; it stays null until the deferred build runs, and
        /// SetProcedureParams and ZmenRPTPath do nothing while it is null.
        /// </summary>
        private DefiniceSestavy definiceSestavy;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Definition handed to NactiSeZDefiniceSestavy before layout was ready; the Load and
        /// SizeChanged handlers pass it back in once the form can be laid out.
        /// </summary>
        public DefiniceSestavy definiceBackUp;
        #endregion

        /// <summary>
        /// where holds the SQL condition sent to the report; ceskyWhere is the same selection built
        /// in readable form, later turned into filtrKriteriaCzech.
        /// </summary>
        private string where, ceskyWhere;
        private string id;
        private string sFieldNameCZ = null;
        private string sFieldNameSql = null;
        private DataTable dataSourceProSestavu = null;
        /// <summary>
        /// Both tables start empty; formulaFields is only exposed through FormulaFields here.
        /// </summary>
        private Hashtable additionalParms = new Hashtable(), formulaFields = new Hashtable();
		private bool isMultiDataReport = false;

        private ReportUtility.ReportPaperOrientations paperOrientation;
        private string[,] setDataSetting;
        private string rptPath, jmenaSloupcu;
        private bool zobrazitSortNaSestave, zobrazitFiltrNaSestave;
        /// <summary>
        /// Set during the build when any column's filter source reports UseTempTable; a full
        /// SetProcedureParams run then makes its temp table calls.
        /// </summary>
        private bool pouzivaSeNekdeTempTabulka=false;
        private string[] checkBoxColumns;
        private string filtrKriteria, filtrKriteriaCzech;
        private string titulek, jmenoSestavy, idProc, jmenoRPTFajlu;
        private string cSestavaSeznam_id;
        private string vypracoval = null;
        private string schvalil = null;
        private string sestavil = null;
        private string[,] polozky = null;
        private bool showItemCount = false;
        private bool sporivejTisk = false;
        private EventHandler afterPrint = null;
        private System.ComponentModel.CancelEventHandler beforePrint;

        /// <summary>
        /// Set when a definition arrives before AfterLayout, telling the Load and SizeChanged
        /// handlers to retry the build.
        /// </summary>
        public bool NactiSeZDefiniceSestavyRequest = false;
        /// <summary>
        /// Becomes true on the first SizeChanged after Load; NactiSeZDefiniceSestavy builds nothing
        /// until then.
        /// </summary>
        public bool AfterLayout = false;
        /// <summary>
        /// Set by the Load handler so that size changes before Load do not mark the layout as
        /// ready.
        /// </summary>
        private bool afterLoad=false;

        public frmFilter()
        {
            // Handlers are attached after InitializeComponent, so the designer's initial sizing
            // does not trigger them.
            InitializeComponent();
            this.Load += new EventHandler(frmFilter_Load);
            this.SizeChanged += new EventHandler(frmFilter_SizeChanged);
        }

        /// <summary>
        /// Unsubscribes frmFilter_AfterValueChange from every IWhereAbleControl under _ctrl,
        /// recursing through other containers. It handles nesting levels 0 to 4 and does not
        /// descend into a where-capable control's own children.
        /// </summary>
        private void odpojUdalosti(Control _ctrl, int _vnoreni)
        {
            if (_vnoreni > 4 || _ctrl == null || _ctrl.Controls == null) return;
            foreach (Control cont in _ctrl.Controls)
            {
                if (cont is IWhereAbleControl)
                    ((IWhereAbleControl)cont).AfterValueChange -= new System.EventHandler(this.frmFilter_AfterValueChange);
                else
                    this.odpojUdalosti(cont, _vnoreni + 1);
            }
        }

        /// <summary>
        /// Reports whether every column of the definition has been placed, by looking up its
        /// JmenoVDatabazi among the keys of htab; an empty column list gives true at once. It is
        /// the exit condition of the layout passes.
        /// </summary>
        private bool jsouTamVsichni(DefiniceSestavy definice,
            Hashtable htab)
        {
            foreach (SloupecekProSestavu stDef in definice.SloupeckySestavy)
                if (!htab.ContainsKey(stDef.JmenoVDatabazi))
                    return false;
            return true;
        }

        /// <summary>
        /// Builds the filter controls from a report definition. Calls made before AfterLayout only
        /// park the definition in definiceBackUp and set NactiSeZDefiniceSestavyRequest, and the
        /// form's event handlers call again later. Any exception is passed to
        /// CYVETOErrors.UserErrors instead of propagating.
        /// </summary>
        public void NactiSeZDefiniceSestavy(DefiniceSestavy definice)
        {
            try
            {
                if (AfterLayout == false)
                {
                    definiceBackUp = definice;
                    NactiSeZDefiniceSestavyRequest = true;
                    return;
                }
                // Cleared before building so a later SizeChanged does not start a second build.
                NactiSeZDefiniceSestavyRequest = false;

                definiceSestavy = definice;
                // Only switches to landscape; a portrait definition leaves the current orientation
                // unchanged.
                if (!definiceSestavy.Portrait)
                    this.PaperOrientation = ReportUtility.ReportPaperOrientations.Landscape;
                this.titulek = definiceSestavy.Text.ToString();
                this.rptPath = definiceSestavy.PathRpt.ToString();
                // rptPath and jmenoRPTFajlu start equal; ZmenRPTPath may later replace both.
                this.jmenoRPTFajlu = definiceSestavy.PathRpt.ToString();
                this.idProc = definiceSestavy.IDProc.ToString();
                cSestavaSeznam_id = definiceSestavy.ID;

                // This class's JmenoSestavy keeps just the prefix, while the base form's
                // JmenoSestavy gets prefix plus report number, so prefix P and number 12 give P12.
                JmenoSestavy = Prizpusobeni.HlavniTrida.Instance.PrefixProCisloSestavy;
                base.JmenoSestavy = JmenoSestavy + definiceSestavy.CisloSestavy.ToString();

                if (definice.SloupeckySestavy != null)
                {
                    int topPosition = 10;           // pozice dalsiho prvku
                    int jumpDown = 0;               // horni okraj skupiny multiselectu vedle sebe
                    int leftStart = 0;              // posun kvuli vkladani multiselectu vedle sebe
                    bool skupinyJsou = false;       // multiselecty se prave skladaji vedle sebe
                    bool multiselected = false;     // aktualni prvek je multiselect
                    // Keys are the JmenoVDatabazi values of columns already placed; the values are
                    // unused.
                    Hashtable tableControlsAdded = new Hashtable();
                    // Group boxes of the current side-by-side multiselect row, keyed by new Guids
                    // only to keep them distinct; cleared when a new row starts.
                    Hashtable tableGroupBoxedControls = new Hashtable();
                    // Widest label among single-value columns; those controls start 20 pixels to
                    // its right, so all their labels fit in one left column.
                    int maximalniSirkaTextu = 0;

                    // First pass only measures labels; no controls are added here.
                    foreach (SloupecekProSestavu soupDef in definice.SloupeckySestavy)
                    {
                        Control kontrolSloupce = (Control)soupDef.VratTriduZDefinice(definice);
                        bool jeToList = true;
                        // Each definition control is cast to ISourceProFiltry; a Multiselect
                        // column is left out of the label width, and UseTempTable on any column
                        // marks the whole filter.
                        if (((ISourceProFiltry)kontrolSloupce) != null)
                        {
                            if (((ISourceProFiltry)kontrolSloupce).Multiselect)
                                jeToList = false;
                            if (((ISourceProFiltry)kontrolSloupce).UseTempTable)
                                this.pouzivaSeNekdeTempTabulka = true;
                        }

                        // zjisteni co je nejdelsi..
                        Label labelik = new Label();
                        // AutoSize makes PreferredWidth reflect the text width; this label is
                        // never added to the form.
                        labelik.AutoSize = true;
                        labelik.TextAlign = ContentAlignment.MiddleCenter;
                        labelik.Text = soupDef.UzivatelskeJmeno;
                        if (jeToList)
                        {
                            if (labelik.PreferredWidth > maximalniSirkaTextu)
                                maximalniSirkaTextu = labelik.PreferredWidth;
                        }
                    }

                    // Each while pass places columns in definition order until a multiselect row
                    // has to be closed, then breaks out and restarts from the first unplaced
                    // column. The counter stops the loop with a message after 201 passes, so a
                    // column that can never be placed cannot loop forever.
                    int iSafeCounter = 0;
                    while (!jsouTamVsichni(definice, tableControlsAdded))
                    {
                        if (iSafeCounter++ > 200)
                        {
                            AvMessageBox.Show("BeautifyFilter pass overflow !");
                            break;
                        }
                        // Every pass starts outside a multiselect row, so the first multiselect it
                        // meets opens a new row at the current topPosition.
                        skupinyJsou = false;
                        foreach (SloupecekProSestavu soupDef in definice.SloupeckySestavy)
                        {
                            // Columns placed in an earlier pass are skipped; a second column with
                            // the same JmenoVDatabazi counts as placed too, so only the first is
                            // shown.
                            if (tableControlsAdded.ContainsKey(soupDef.JmenoVDatabazi))
                                continue;

                            // VratTriduZDefinice is called again here, apart from the measuring
                            // pass; its result is either used as the filter control or only read
                            // for settings.
                            Control novyKontrol = (Control)soupDef.VratTriduZDefinice(definice);
                            Control ctrl = null;
                            AvLabel naLabelik = new AvLabel();
                            // sirka podle textu (jako labelik, podle ktereho se prvky odsadi), jinak popisek prekryva operator prvku
                            naLabelik.AutoSize = true;
                            naLabelik.Text = soupDef.UzivatelskeJmeno;
                            // UID ties the label to its column.
                            naLabelik.UID = soupDef.JmenoVDatabazi;

                            // A column without a class name gets a plain text filter.
                            if (soupDef.ClassName == null)
                            {
                                multiselected = false;
                                ctrl = new TextBoxWhere();
                                ((TextBoxWhere)ctrl).NastavPovinne(soupDef.Povinne);
                            }
                            else
                            {
                                if (((ISourceProFiltry)novyKontrol).Multiselect)
                                {
                                    multiselected = true;

                                    // The centre picker is used as it is, after UpravProObecne,
                                    // instead of a generic multiselect wrapper.
                                    if (novyKontrol is CiselnikStredisekVyber)
                                    {
                                        ctrl = novyKontrol;
                                        ((CiselnikStredisekVyber)ctrl).UpravProObecne();
                                    }

                                    if (ctrl == null)
                                    {
                                        // Temp-table sources get a wrapper whose
                                        // PokudNeniVybranoVratVsechnyZaznamy is decided by
                                        // setPokudNeniVybranoVratVsechnyZaznamy; other
                                        // multiselects get the string wrapper. Both load their
                                        // items from the definition control through NactiSe.
                                        if (((ISourceProFiltry)novyKontrol).UseTempTable)
                                        {
                                            ctrl = new ObecnyMultiselectWhereTempTabulka();
                                            ((ObecnyMultiselectWhereTempTabulka)ctrl).PokudNeniVybranoVratVsechnyZaznamy = this.setPokudNeniVybranoVratVsechnyZaznamy(definice, novyKontrol);
                                            ((ObecnyMultiselectWhere)ctrl).NactiSe((ISourceProFiltry)novyKontrol);
                                        }
                                        else
                                        {
                                            ctrl = new ObecnyMultiselectWhereString();
                                            ((ObecnyMultiselectWhere)ctrl).NactiSe((ISourceProFiltry)novyKontrol);
                                        }
                                    }
                                }
                                else
                                {
                                    multiselected = false;
                                    // The single-value type is chosen only outside a multiselect
                                    // row; inside one, the row is closed and the pass restarts.
                                    if (!skupinyJsou)
                                    {
                                        // These type tests are separate ifs, not else-if, so when
                                        // a control matches more than one, the last matching block
                                        // decides ctrl.
                                        if (novyKontrol is CiselnikyWhere.EMSeznamyWhere)
                                        {
                                            ctrl = novyKontrol;
                                            ((CiselnikyWhere.EMSeznamyWhere)ctrl).NastavPovinne(soupDef.Povinne);
                                        }

                                        // Text, number, money and date inputs are replaced by
                                        // where-counterparts that take over the required flag, the
                                        // allowed operators, the preset operator and the prefill
                                        // value; the money variant also copies its mask and its
                                        // lost-focus fill setting.
                                        if (novyKontrol is AvTextBox)
                                        {
                                            ctrl = new CiselnikyWhere.TextBoxWhere();
                                            ((CiselnikyWhere.TextBoxWhere)ctrl).NastavPovinne(soupDef.Povinne);
                                            ((CiselnikyWhere.TextBoxWhere)ctrl).NastavOperatory((novyKontrol as AvTextBox).PovoleneOperatory, (novyKontrol as AvTextBox).PrednastavitOperator, (novyKontrol as AvTextBox).HodnotaKPredvyplneni);
                                        }

                                        if (novyKontrol is AvTextBoxInt)
                                        {
                                            ctrl = new CiselnikyWhere.TextBoxIntWhere();
                                            ((CiselnikyWhere.TextBoxIntWhere)ctrl).NastavPovinne(soupDef.Povinne);
                                            ((CiselnikyWhere.TextBoxIntWhere)ctrl).NastavOperatory((novyKontrol as AvTextBoxInt).PovoleneOperatory, (novyKontrol as AvTextBoxInt).PrednastavitOperator, (novyKontrol as AvTextBoxInt).HodnotaKPredvyplneni);
                                        }

                                        if (novyKontrol is AvTextBoxMoney)
                                        {
                                            ctrl = new CiselnikyWhere.TextBoxDecimalWhere();
                                            ((CiselnikyWhere.TextBoxDecimalWhere)ctrl).NastavPovinne(soupDef.Povinne);
                                            ((CiselnikyWhere.TextBoxDecimalWhere)ctrl).NastavOperatory((novyKontrol as AvTextBoxMoney).PovoleneOperatory, (novyKontrol as AvTextBoxMoney).PrednastavitOperator, (novyKontrol as AvTextBoxMoney).HodnotaKPredvyplneni);
                                            ((CiselnikyWhere.TextBoxDecimalWhere)ctrl).NastavMasku((novyKontrol as AvTextBoxMoney).Mask);
                                            (ctrl as CiselnikyWhere.TextBoxDecimalWhere).PriLostFocusDoplnDleMasky = (novyKontrol as AvTextBoxMoney).PriLostFocusDoplnDleMasky;
                                        }

                                        if (novyKontrol is AvTextBoxDatum)
                                        {
                                            ctrl = new CiselnikyWhere.TextBoxDatumWhere();
                                            ((CiselnikyWhere.TextBoxDatumWhere)ctrl).NastavPovinne(soupDef.Povinne);
                                            ((CiselnikyWhere.TextBoxDatumWhere)ctrl).NastavOperatory((novyKontrol as AvTextBoxDatum).PovoleneOperatory, (novyKontrol as AvTextBoxDatum).PrednastavitOperator, (novyKontrol as AvTextBoxDatum).HodnotaKPredvyplneni);
                                        }

                                        // Code lists are wrapped together with a further control
                                        // obtained from the definition, and VeFiltruJsemOd is
                                        // switched off on that further control.
                                        if (novyKontrol is Custom.AvCiselnik)
                                        {
                                            Control soubehKontrol = (Control)soupDef.VratTriduZDefinice(definice);
                                            if (soubehKontrol is Custom.AvCiselnik)
                                                ((Custom.AvCiselnik)soubehKontrol).VeFiltruJsemOd = false;
                                            if (!(novyKontrol is AvICiselnik))
                                            {
                                                object dataZdroj = ((ISourceProFiltry)novyKontrol).DataProCiselnik;
                                                dataZdroj = ((ISourceProFiltry)soubehKontrol).DataProCiselnik;
                                            }
                                            ctrl = new ObecnyCiselnikWhere((Custom.AvCiselnik)novyKontrol, (Custom.AvCiselnik)soubehKontrol);
                                            ((ObecnyCiselnikWhere)ctrl).NastavPovinne(soupDef.Povinne);
                                        }
                                    }
                                    else
                                    {
                                        // konec skupiny multiselectu - srovnat jejich vysku
                                        if (tableGroupBoxedControls.Count > 1)
                                        {
                                            // Equalises the row: every box is stretched down to
                                            // the lowest bottom edge, and the next element goes 10
                                            // pixels below it. With a single box nothing is
                                            // resized, and topPosition stays where that box left
                                            // it.
                                            int spodniHrana = 0;
                                            foreach (Control skupinovy in tableGroupBoxedControls.Values)
                                            {
                                                if (skupinovy.Bottom > spodniHrana)
                                                    spodniHrana = skupinovy.Bottom;
                                            }
                                            foreach (Control skupinovy in tableGroupBoxedControls.Values)
                                                skupinovy.Height = spodniHrana - skupinovy.Top;
                                            topPosition = spodniHrana + 10;
                                        }
                                        // The single-value column stays unplaced; the while loop
                                        // restarts with skupinyJsou false and places it below the
                                        // row.
                                        break;
                                    }
                                }
                                // Types not matched above use the definition control itself.
                                if (ctrl == null)
                                    ctrl = novyKontrol;
                            }

                            #region nastavit a aplikovat nove kontrolky (cely layout)
                            // Default label position; the multiselect branches move it, and for
                            // group-boxed controls the label is not added at all.
                            naLabelik.Location = new Point(10, topPosition);
                            // The label follows the control's Enabled state.
                            naLabelik.Enabled = ctrl.Enabled;
                            ((IWhereAbleControl)ctrl).UID = soupDef.JmenoVDatabazi;
                            ((IWhereAbleControl)ctrl).ModAddParams = soupDef.DoAdditionalParams;
                            ((IWhereAbleControl)ctrl).DalsiWhere = soupDef.DalsiWhere;
                            ((IWhereAbleControl)ctrl).AfterValueChange += new System.EventHandler(this.frmFilter_AfterValueChange);

                            // Multiselects are enlarged by 20 by 25 first, because obalGroupBoxem
                            // shrinks the inner control by the same amount, which leaves its
                            // original size inside the box.
                            if (multiselected)
                            {
                                ctrl.Width = ctrl.Width + 20;
                                ctrl.Height = ctrl.Height + 25;
                                if (skupinyJsou)
                                {
                                    // Fits beside the row: placed 15 pixels right of the previous
                                    // box, at the row's top (jumpDown). For example, with a first
                                    // box right edge of 250, a control width of 200 and a form
                                    // width of 612, 250+15+200=465 is less than 612, so it goes at
                                    // x=265.
                                    if (this.Width > leftStart + 15 + ctrl.Width)
                                    {
                                        ctrl.Location = new Point(leftStart + 15, jumpDown);
                                        naLabelik.Location = new Point(leftStart + 15, jumpDown - naLabelik.Height - 5);
                                        // topPosition follows only this control; the row-closing
                                        // code later moves it below the tallest box.
                                        topPosition = ctrl.Bottom + 5;
                                        ctrl = this.obalGroupBoxem(ctrl, soupDef.UzivatelskeJmeno);
                                        tableGroupBoxedControls.Add(Guid.NewGuid(), ctrl);
                                        leftStart = ctrl.Right;
                                    }
                                    else
                                    {
                                        // uz se nevejde vedle - srovnat vysku skupiny
                                        skupinyJsou = false;
                                        // Same equalisation as when a single-value column closes
                                        // the row; the break leaves this multiselect for the next
                                        // pass, where it opens a new row.
                                        if (tableGroupBoxedControls.Count > 1)
                                        {
                                            int spodniHrana = 0;
                                            foreach (Control skupinovy in tableGroupBoxedControls.Values)
                                            {
                                                if (skupinovy.Bottom > spodniHrana)
                                                    spodniHrana = skupinovy.Bottom;
                                            }
                                            foreach (Control skupinovy in tableGroupBoxedControls.Values)
                                                skupinovy.Height = spodniHrana - skupinovy.Top;
                                            topPosition = spodniHrana + 10;
                                        }
                                        break;
                                    }
                                }
                                else
                                {
                                    // First multiselect of a row: placed at the left margin, its
                                    // top becomes jumpDown for the rest of the row, and leftStart
                                    // marks its right edge for the next box.
                                    naLabelik.Location = new Point(10, topPosition);
                                    ctrl.Location = new Point(10, topPosition + 2);
                                    topPosition = topPosition + ctrl.Height + 4;
                                    leftStart = 10 + ctrl.Width;
                                    jumpDown = ctrl.Top;
                                    ctrl = this.obalGroupBoxem(ctrl, soupDef.UzivatelskeJmeno);
                                    tableGroupBoxedControls.Clear();
                                    skupinyJsou = true;
                                    tableGroupBoxedControls.Add(Guid.NewGuid(), ctrl);
                                }
                            }
                            else
                            {
                                // A single-value control that arrives inside a multiselect row
                                // ends the pass and is left for the next one.
                                if (skupinyJsou)
                                    break;

                                bool zustavaVRadku;
                                // Radio, check and choice-browse filters become a multi-column
                                // group box, unless they are ObecnyCheckBoxButtonAnoNeWhere, which
                                // stays in a row like every other control.
                                if (ctrl is ObecnyRadioButtonWhere || ctrl is ObecnyCheckBoxButtonWhere || ctrl is frmUsKartaZruseneChoiceBrowse)
                                    zustavaVRadku = ctrl is ObecnyCheckBoxButtonAnoNeWhere;
                                else
                                    zustavaVRadku = true;

                                if (!zustavaVRadku)
                                {
                                    // Legáním s pozicema vytvořit dva či více sloupců filtrů.
                                    ctrl = this.optimalizujDoViceSloupcu(ctrl);
                                    // Enlarged before wrapping, as for multiselects; a hidden
                                    // filter instead gets zero height, is not wrapped, and moves
                                    // topPosition only by the final 3-pixel step.
                                    ctrl.Width = ctrl.Width + 20;
                                    ctrl.Height = ctrl.Height + 25;
                                    if (ctrl is ObecnySkrytyWhere)
                                        ctrl.Height = 0;
                                    else
                                        ctrl = this.obalGroupBoxem(ctrl, soupDef.UzivatelskeJmeno);
                                    if (ctrl.Height > 0)
                                        topPosition = topPosition + 4;
                                    ctrl.Location = new Point(10, topPosition);
                                    if (!(ctrl is ObecnySkrytyWhere))
                                        topPosition = topPosition + 10;
                                }
                                else
                                {
                                    // In-row controls start right of the widest label, so all
                                    // labels share the left column at x=10.
                                    ctrl.Location = new Point(maximalniSirkaTextu + 20, topPosition);
                                }
                                // For example, a wrapped 60-pixel box with topPosition 100 gets
                                // +4, so its top is 104, then +10 gives 114, then +60+3 gives 177
                                // for the next element.
                                topPosition = topPosition + ctrl.Height + 3;
                            }

                            // Kept hidden while it is added; all panel controls are shown together
                            // after every column is placed.
                            ctrl.Visible = false;

                            // A group box already carries the column name as its caption, so only
                            // unwrapped controls get the separate label, and a hidden filter gets
                            // none.
                            if (ctrl is AvGroupBox)
                                HorniPanel.Controls.Add(ctrl);
                            else
                            {
                                if (!(ctrl is ObecnySkrytyWhere))
                                    HorniPanel.Controls.Add(naLabelik);
                                HorniPanel.Controls.Add(ctrl);
                            }
                            // Marks the column as placed; this happens only here, so a break above
                            // leaves the column for the next pass.
                            tableControlsAdded.Add(soupDef.JmenoVDatabazi, null);
                            #endregion
                        }
                    }

                    // Every direct child of the panel, including the orientation box added by the
                    // designer code, is made visible; where-capable ones are set to
                    // FilterRezim.Zaroven.
                    foreach (Control ctrl in HorniPanel.Controls)
                    {
                        if (ctrl is IWhereAbleControl)
                            ((IWhereAbleControl)ctrl).Rezim = CiselnikyWhere.FilterRezim.Zaroven;
                        ctrl.Visible = true;
                    }

                    this.ReadLookups(false);

                    // Read-only summary box under the last filter; SetProcedureParams writes the
                    // readable criteria into it. The anchor is None while it is sized and placed,
                    // then set so it stretches with the panel.
                    txtProFiltr = new AvTextBox();
                    txtProFiltr.Multiline = true;
                    txtProFiltr.ReadOnly = true;
                    txtProFiltr.Anchor = AnchorStyles.None;
                    txtProFiltr.Size = new Size(HorniPanel.Width - 10, 50);
                    txtProFiltr.Location = new Point(5, topPosition + 4);
                    HorniPanel.Controls.Add(txtProFiltr);
                    txtProFiltr.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                }
                // Required fields are highlighted even when the definition has no columns.
                this.ZvyrazniPovinne(this, true);
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e);
            }
        }

        /// <summary>
        /// Wraps ctrl in a captioned report group box that takes over ctrl's position and size.
        /// Inside the box, ctrl moves to (10, 15) and loses 20 by 25 pixels, which callers add
        /// beforehand. The inner control is anchored to all four sides, so it grows with the box
        /// when row heights are equalised.
        /// </summary>
        private Control obalGroupBoxem(Control ctrl, string caption)
        {
            AvGroupBoxProReport obalovac = new AvGroupBoxProReport();
            ctrl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            obalovac.Text = caption;
            obalovac.Location = ctrl.Location;
            obalovac.Size = ctrl.Size;
            ctrl.Location = new Point(10, 15);
            ctrl.Width -= 20;
            ctrl.Height -= 25;
            obalovac.Controls.Add(ctrl);
            return obalovac;
        }

        /// <summary>
        /// Lays out one run of same-type child controls in up to three columns inside ctrl. Three
        /// columns are used if three times the widest text fits in the form width minus 80, else
        /// two if two fit, else one. For example, a form width of 612 leaves 532, and five items
        /// with widest text 150 give 450 &lt; 532, so there are three columns of ceil(5/3)=2 items,
        /// filled top to bottom: items 1-2, 3-4, then 5.
        /// </summary>
        private void optimalizujDoViceSloupcu_ProcessControlGroup(Hashtable ct, Control ctrl)
        {
            if (ct.Count > 0)
            {
                int maxWidth = 0;
                foreach (Control cnt in ct.Values)
                {
                    // Throwaway auto-sized label used only to measure text width; it is never
                    // added to a form.
                    Label deletable = new Label();
                    deletable.AutoSize = true;
                    deletable.TextAlign = ContentAlignment.MiddleCenter;
                    deletable.Text = cnt.Text;
                    if (deletable.PreferredWidth > maxWidth)
                        maxWidth = deletable.PreferredWidth;
                }
                int columnsCount = 1;
                if (ct.Count >= 3 && maxWidth * 3 < this.Width - 80)
                    columnsCount = 3;
                else
                    if (ct.Count >= 2 && maxWidth * 2 < this.Width - 80)
                        columnsCount = 2;
                // Final override: a single item, or two widths that do not fit, forces one column.
                if (ct.Count < 2 || maxWidth * 2 > this.Width - 80)
                    columnsCount = 1;

                int counter = 0, top = 5, left = 5;
                double dblEval = (double)ct.Count / (double)columnsCount;
                // countColumn is the number of items per column; after every countColumn-th item
                // the next column starts, shifted right by that column's widest text plus 25.
                int countColumn = (int)Math.Ceiling(dblEval);
                maxWidth = 0;
                for (int i = 0; i < ct.Count; ++i)
                {
                    // Keys are the integers 0 to n-1 given by optimalizujDoViceSloupcu, so ct[i]
                    // returns items in child order.
                    Control cntrl = (Control)ct[i];
                    if (cntrl == null)
                        continue;
                    cntrl.Visible = true;
                    if (cntrl.Visible)
                    {
                        ++counter;
                        cntrl.Location = new Point(left, top);
                        Label deletable = new Label();
                        deletable.AutoSize = true;
                        deletable.TextAlign = ContentAlignment.MiddleCenter;
                        deletable.Text = cntrl.Text;
                        // Each item is sized to its text width plus 20 pixels.
                        cntrl.Width = 20 + deletable.PreferredWidth;
                        if (deletable.PreferredWidth > maxWidth)
                            maxWidth = deletable.PreferredWidth;
                        if (counter % countColumn == 0)
                        {
                            left += maxWidth + 25;
                            top = 5;
                            maxWidth = 0;
                        }
                        else
                        {
                            top += cntrl.Height + 4;
                        }
                    }
                    // The parent grows so the lowest item plus 10 pixels fits; it never shrinks
                    // here.
                    if (ctrl.Height < cntrl.Bottom + 10)
                        ctrl.Height = cntrl.Bottom + 10;
                }
            }
        }

        /// <summary>
        /// Funkce ktera "najde" vhodny mod pro roztahovani filtru pres vec sloupcu
        /// </summary>
        /// <param name="ctrl">Filtr, jehoz "prsata" je kontrolovana</param>
        /// <returns>Prsata filtru</returns>
        protected Control optimalizujDoViceSloupcu(Control ctrl)
        {
            Control newCtrl = new Control();
            newCtrl.Location = ctrl.Location;
            newCtrl.Size = ctrl.Size;

            Hashtable tempTable = new Hashtable();
            // Sentinel that makes the first child start a new run; the empty run flushed at that
            // point is ignored, because ProcessControlGroup needs at least one item.
            string textControlName = "FIRST";

            // Height starts at 1 and is grown by each run; width is the form width minus 40.
            ctrl.Height = 1;
            ctrl.Width = this.Width - 40;

            int iCount = 0;
            foreach (Control cntrl in ctrl.Controls)
            {
                // Runs are split where the text before the first comma of ToString() changes; for
                // a WinForms control that part is the type name, so consecutive children of the
                // same type form one group.
                if (cntrl.ToString().Split(',')[0] != textControlName.Split(',')[0])
                {
                    optimalizujDoViceSloupcu_ProcessControlGroup(tempTable, ctrl);
                    tempTable.Clear();
                    iCount = 0;
                }
                textControlName = cntrl.ToString();
                tempTable.Add(iCount++, cntrl);
            }
            // Flushes the last run; the same control is returned with its children repositioned
            // and its height grown.
            optimalizujDoViceSloupcu_ProcessControlGroup(tempTable, ctrl);
            return ctrl;
        }

        [System.ComponentModel.DefaultValue(null)]
        public string SFieldNameCZ
        {
            get
            {
                return this.sFieldNameCZ;
            }
            set
            {
                this.sFieldNameCZ = value;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public string SFieldNameSql
        {
            get
            {
                return this.sFieldNameSql;
            }
            set
            {
                this.sFieldNameSql = value;
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public DataTable DataSourceProSestavu
        {
            get
            {
                return this.dataSourceProSestavu;
            }
            set
            {
                this.dataSourceProSestavu = value;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Designer setup: sizes the OK and cancel panels and adds the paper orientation box, with
        /// portrait checked, to HorniPanel at x=-200, left of the visible area.
        /// </summary>
        private void InitializeComponent()
        {
            this.prgPaperOrientation = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avrbLandscape = new CYVETO.WinControls.Basic.AvRadioButton();
            this.avrbPortrail = new CYVETO.WinControls.Basic.AvRadioButton();
            HorniPanel.SuspendLayout();
            this.prgPaperOrientation.SuspendLayout();
            btnOK.Location = new System.Drawing.Point(228, 9);
            btnOK.Name = "btnOK";
            btnZrus.Location = new System.Drawing.Point(308, 9);
            btnZrus.Name = "btnZrus";
            DolniPanel.Location = new System.Drawing.Point(0, 244);
            DolniPanel.Name = "DolniPanel";
            DolniPanel.Size = new System.Drawing.Size(612, 40);
            HorniPanel.AutoScroll = true;
            HorniPanel.Controls.Add(this.prgPaperOrientation);
            HorniPanel.Name = "HorniPanel";
            HorniPanel.Size = new System.Drawing.Size(612, 244);
            // 
            // prgPaperOrientation
            // 
            this.prgPaperOrientation.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.prgPaperOrientation.Controls.Add(this.avrbLandscape);
            this.prgPaperOrientation.Controls.Add(this.avrbPortrail);
            this.prgPaperOrientation.Location = new System.Drawing.Point(-200, 140);
            this.prgPaperOrientation.Name = "prgPaperOrientation";
            this.prgPaperOrientation.Size = new System.Drawing.Size(128, 72);
            this.prgPaperOrientation.TabIndex = 1;
            this.prgPaperOrientation.TabStop = false;
            this.prgPaperOrientation.Text = "Orientace sestavy";
            // 
            // avrbLandscape
            // 
            this.avrbLandscape.Location = new System.Drawing.Point(16, 44);
            this.avrbLandscape.Name = "avrbLandscape";
            this.avrbLandscape.Size = new System.Drawing.Size(72, 16);
            this.avrbLandscape.TabIndex = 1;
            this.avrbLandscape.Text = "Na šířku";
            this.avrbLandscape.CheckedChanged += new System.EventHandler(this.avrbLandscape_CheckedChanged);
            // 
            // avrbPortrail
            // 
            this.avrbPortrail.CYVETOChecked = true;
            this.avrbPortrail.Location = new System.Drawing.Point(16, 24);
            this.avrbPortrail.Name = "avrbPortrail";
            this.avrbPortrail.Size = new System.Drawing.Size(72, 16);
            this.avrbPortrail.TabIndex = 0;
            this.avrbPortrail.TabStop = true;
            this.avrbPortrail.Text = "Na výšku";
            this.avrbPortrail.CheckedChanged += new System.EventHandler(this.avrbPortrail_CheckedChanged);
            // 
            // frmFilter
            // 
            this.Name = "frmFilter";
            this.Size = new System.Drawing.Size(612, 284);
            HorniPanel.ResumeLayout(false);
            this.prgPaperOrientation.ResumeLayout(false);

        }
        
        /// <summary>
        /// Report parameters; SetProcedureParams replaces this table with the one it builds, so
        /// values set from outside before that call are lost.
        /// </summary>
        public System.Collections.Hashtable AdditionalParms
        {
            get { return this.additionalParms;}
            set { this.additionalParms = value;}
        }
        
        public System.Collections.Hashtable FormulaFields
        {
            get { return this.formulaFields; }
            set { this.formulaFields = value; }
        }
        
        /// <summary>
        /// SQL condition for the report, recomputed by each SetProcedureParams call with PevnyWhere
        /// appended.
        /// </summary>
        public string Where
        {
            get { return this.where; }
            set { this.where = value; }
        }
        
        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }
        
        // can be overridden
        public virtual void GetSavedFilterValues(String[,] sFilter)
        {
        }
        
        /// <summary>
        /// Default hook: no extra options are offered.
        /// </summary>
        public virtual bool ZobrazitMoznosti() 
		{
			return false;
		}
        
		public virtual void NactiDoForm(String[,] sHodnoty)
        {
        }
		
		#region designer code
		
		
		/// <summary>
		/// Each radio button sets the orientation whenever its checked state changes; ZmenRPTPath
		/// may later overwrite it from a ZmenaPathRPT control.
		/// </summary>
		private void avrbPortrail_CheckedChanged(object sender, System.EventArgs e)
		{
                paperOrientation =  ReportUtility.ReportPaperOrientations.Portrait;
		}

		private void avrbLandscape_CheckedChanged(object sender, System.EventArgs e)
		{
                paperOrientation =  ReportUtility.ReportPaperOrientations.Landscape;
		}
		
		public string[,] SetDataSetting
		{ 
            get{ return setDataSetting;}
            set{ setDataSetting = value;}
        }

        public bool IsMultiDataReport
        {
            get { return this.isMultiDataReport; }
            set { this.isMultiDataReport = value; }
        }
		
		public string RptPath 
		{ 
            get { return rptPath;}
            set { rptPath = value;}
        }

        public string JmenaSloupcu
        {
            get { return jmenaSloupcu; }
            set { jmenaSloupcu = value; }
        }
				
		public ReportUtility.ReportPaperOrientations PaperOrientation
        {
             get { return paperOrientation;}
             set { paperOrientation = value;}
        }				
		
        public bool ZobrazitSortNaSestave
        {
            get { return zobrazitSortNaSestave;}
            set { zobrazitSortNaSestave = value;}
        }
        		
        public bool ZobrazitFiltrNaSestave
        {
            get { return zobrazitFiltrNaSestave;}
            set { zobrazitFiltrNaSestave = value;}
        }
        
		public string[,] ReadOptionFromXML(string uid)
		{
			string cesta = @"AvSestavySettings\" + uid;
			string ret = AvClientUserConfigSingl.GetProperty(cesta + "\\" + "Filter", null);

			if (ret != null)
			{
				string[] strVals = ret.Split('|');
				// The column count equals the number of pipe-separated entries, empty ones
				// included.
				string[,] vals = new string[2, strVals.Length];

				for (int i = 0; i < strVals.Length; i++)
				{
					if (strVals[i] != null)
					{
						if (strVals[i].Length > 0)
						{
							if (strVals[i].IndexOf("=") > 0)
							{
								string strName = strVals[i].Substring(0, strVals[i].IndexOf("="));
								string strValue = strVals[i].Substring(strVals[i].IndexOf("=") + 1);
								vals[0, i] = strName;
								vals[1, i] = strValue;
							}
						}
					}
				}

				return vals;
			}
			else return null;
		}
		
		/// <summary>
		/// Stores sHodnota under the key ReadOptionFromXML reads; to read back as pairs it must use
		/// the name=value|name=value form.
		/// </summary>
		public void SaveOptionToXML(string uid, string sHodnota)
        {
            string cesta = @"AvSestavySettings\" + uid;

            AvClientUserConfigSingl.SetProperty(cesta + "\\" + "Filter", sHodnota, true, false);
        }
		
		public string[] CheckBoxColumns
		{
            get { return this.checkBoxColumns; }
            set { this.checkBoxColumns = value;}
		}
		#endregion designer code

		#region vcetne standartu...
		
		/// <summary>
		/// Default hooks: nothing to save, and criteria are always accepted.
		/// </summary>
		public virtual String SetSaveFilterValues() 
        { 
            return null;
        }
        
        public virtual bool CriteriaValidated()
        { 
            return true;
		}

        /// <summary>
        /// Walks tpg's children, looking inside report group boxes at their first child, hands the
        /// collected values to each filter source and calls ZpracujZmenuPriZadani. It recurses only
        /// into where-capable controls, not into other containers.
        /// </summary>
        private void vyvolejUdalostZpracujZmenuPriZadani(Control tpg, VyplneneHodnoty hodnoty)
        {
            for (int i = 0; i < tpg.Controls.Count; i++)
            {
                Control item = tpg.Controls[i];
                if (tpg.Controls[i] is AvGroupBoxProReport)
                {
                    AvGroupBox groupBox = (AvGroupBox)tpg.Controls[i];
                    if (groupBox.Controls.Count > 0) item = groupBox.Controls[0];
                }

                if (item is ISourceProFiltry)
                {
                    ((ISourceProFiltry)item).ObjektVyplneneHodnoty = hodnoty;
                    ((ISourceProFiltry)item).ZpracujZmenuPriZadani();
                }
                if (item is IWhereAbleControl)
                {
                    vyvolejUdalostZpracujZmenuPriZadani(item, hodnoty);
                }
            }
        }

        /// <summary>
        /// Any filter value change collects the current values in quick mode into a new
        /// VyplneneHodnoty and lets every source react to them; this also rewrites Where and
        /// AdditionalParms.
        /// </summary>
        private void frmFilter_AfterValueChange(object sender, EventArgs e)
        {
            VyplneneHodnoty hodnoty = new VyplneneHodnoty();
            this.SetProcedureParams(true, hodnoty);
            this.vyvolejUdalostZpracujZmenuPriZadani(this.HorniPanel, hodnoty);
        }

        /// <summary>
        /// Full run: temp-table calls included, no value collector.
        /// </summary>
        public virtual void SetProcedureParams() 
		{
            SetProcedureParams(false, null);
		}

        /// <summary>
        /// Builds the report inputs from the current filter controls: Where with its parameters,
        /// and a readable Czech criteria text. When pospichej is true, the temp-table calls are
        /// skipped and the flag is passed on to the where builder; hodnoty is filled only in the
        /// SQL pass. Nothing happens before a definition has been built.
        /// </summary>
        public virtual void SetProcedureParams(bool pospichej, VyplneneHodnoty hodnoty)
        {
            if (this.definiceSestavy != null)
            {
                // Before a full run of a filter with temp-table sources, a temp table object is
                // loaded for the session under a new Guid and then deleted by the session id.
                if (!pospichej && this.pouzivaSeNekdeTempTabulka)
                {
                    cTempTabulka tempTabulka = new cTempTabulka(Session.Current.ID);
                    tempTabulka = (cTempTabulka)tempTabulka.ClientLoad(Guid.NewGuid().ToString());
                    tempTabulka.ClientDelete(Session.Current.ID.ToString());
                }

                Hashtable htForParamRpt = new Hashtable(),
                    htAllParams = new Hashtable();
                // The same panel is walked twice: first for SQL and report parameters, then, with
                // the last flag true, for the readable form.
                this.Where = CYVETO.WinControls.Filter.frmFilterProGrid.SetavWhere(this.HorniPanel, ref htForParamRpt, " and ", pospichej, false, hodnoty);
                this.ceskyWhere = CYVETO.WinControls.Filter.frmFilterProGrid.SetavWhere(this.HorniPanel, ref htAllParams, " and ", pospichej, true);
                // The fixed condition from the definition is always appended, joined with "and"
                // when filter conditions exist; "A=1" with PevnyWhere "B=2" gives "A=1 and  B=2".
                if (this.definiceSestavy.PevnyWhere != null)
                {
                    if (Where.Length > 0)
                        Where = Where + " and ";

                    Where = Where + " " + this.definiceSestavy.PevnyWhere;
                }

                this.additionalParms = htForParamRpt;
                if (this.definiceSestavy.SloupeckySestavy != null)
                {
                    // Pairs each database column name with its user name, so VratCSSynataxi can
                    // show user names in the readable criteria.
                    string[,] columnVals = new string[this.definiceSestavy.SloupeckySestavy.Length, 2];
                    int ite = 0;
                    foreach (SloupecekProSestavu sloupDef in this.definiceSestavy.SloupeckySestavy)
                    {
                        columnVals[ite, 0] = sloupDef.JmenoVDatabazi;
                        columnVals[ite, 1] = sloupDef.UzivatelskeJmeno;
                        ite++;
                    }

                    string vAllPipe = "";
                    this.ZobrazitFiltrNaSestave = true;

                    this.filtrKriteriaCzech = CYVETO.WinControls.Filter.FilterSluzby.VratCSSynataxi(ceskyWhere + vAllPipe, columnVals);
                    // A leading " a zároveň " is cut off so the summary starts with the first
                    // condition.
                    if (this.FiltrKriteriaCzech.StartsWith(" a zároveň "))
                    {
                        this.FiltrKriteriaCzech = this.FiltrKriteriaCzech.Substring(" a zároveň ".Length);

                    }
                    if (this.txtProFiltr != null)
                    {
                        this.txtProFiltr.Text = this.filtrKriteriaCzech;
                    }
                    // Hashtable.Add throws if the parameters already contain a cSestavySeznam_id
                    // key.
                    if (this.definiceSestavy.PosilatParametr)
                        this.additionalParms.Add("cSestavySeznam_id", this.definiceSestavy.ID);
                }
                // Runs even when the definition has no columns.
                ZmenRPTPath();
            }
		}

        /// <summary>
        /// For a user-modified definition, each ZmenaPathRPT control directly in HorniPanel
        /// replaces the file name of rptPath while keeping its folder, and may change the
        /// orientation; group-boxed ones are not examined. For example, "R\a.rpt" with "b.rpt"
        /// gives "R\b.rpt"; a path with no backslash is replaced entirely, since LastIndexOf
        /// returns -1.
        /// </summary>
        public void ZmenRPTPath()
        {
            if (this.definiceSestavy != null && this.definiceSestavy.UserModified)
            {
                foreach (Control item in this.HorniPanel.Controls)
                {
                    if (item is CiselnikyWhere.ZmenaPathRPT)
                    {
                        this.rptPath = this.rptPath.Substring(0, this.rptPath.LastIndexOf(@"\") + 1) +
                            ((CiselnikyWhere.ZmenaPathRPT)item).VratCestuRPT();
                        this.jmenoRPTFajlu = this.rptPath;
                        this.paperOrientation = ((CiselnikyWhere.ZmenaPathRPT)item).VratOrientaciPapiru(this.paperOrientation);
                    }
                }

            }
        }

        /// <summary>
        /// Hook for derived filters; it does nothing here.
        /// </summary>
        public virtual void SestavFiltr()
        { }

        public string FiltrKriteria
        {
            get { return this.filtrKriteria; }
            set { this.filtrKriteria = value; }
        }
        
        public string FiltrKriteriaCzech
        {
            get { return this.filtrKriteriaCzech; }
            set { this.filtrKriteriaCzech = value; }
        }
        
        public string Titulek
        {
            get { return this.titulek; }
            set { this.titulek = value; }
        }
        
        public string JmenoSestavy
        {
            get { return this.jmenoSestavy; }
            set { this.jmenoSestavy = value; }
        }
        
        public string ProceduraSestavy
        {
            get { return this.idProc; }
            set { this.idProc = value; }
        }
        
        public string Vypracoval
        {
            get { return this.vypracoval; }
            set { this.vypracoval = value; }
        }
        
        public string Schvalil
        {
            get { return this.schvalil; }
            set { this.schvalil = value; }
        }
        
        public string Sestavil
        {
            get { return this.sestavil; }
            set { this.sestavil = value; }
        }
        
        [System.ComponentModel.DefaultValue(null)]
        public string[,] Polozky
        {
            get { return this.polozky; }
            set { this.polozky = value; }
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowItemCount
        {
            get { return this.showItemCount; }
            set { this.showItemCount = value; }
        }
        
        [System.ComponentModel.DefaultValue(false)]
        public bool SporivejTisk
        {
            get { return this.sporivejTisk; }
            set { this.sporivejTisk = value; }
        }
        
        /// <summary>
        /// Set together with rptPath; both change in ZmenRPTPath.
        /// </summary>
        public string JmenoRPTFajlu
        {
            get { return this.jmenoRPTFajlu; }
            set { this.jmenoRPTFajlu = value; }
        }
        
        public string CSestavaSeznam_id
        {
            get { return this.cSestavaSeznam_id; }
            set { this.cSestavaSeznam_id = value; }
        }
        
		public virtual void SaveFilter()
		{
		}


        public EventHandler AfterPrint
        {
            get { return this.afterPrint; }
            set { this.afterPrint = value; }
        }
        
        public System.ComponentModel.CancelEventHandler BeforePrint
        {
            get { return this.beforePrint; }
            set { this.beforePrint = value; }
        }

        /// <summary>
        /// Load marks the form as loaded and retries a pending build; AfterLayout is normally still
        /// false here, so the retry parks the definition again and the build happens on the next
        /// SizeChanged.
        /// </summary>
        void frmFilter_Load(object sender, EventArgs e)
        {
            this.afterLoad = true;
            if (NactiSeZDefiniceSestavyRequest) NactiSeZDefiniceSestavy(definiceBackUp);
        }

        /// <summary>
        /// The first size change after Load marks the layout as ready and runs a pending build;
        /// later ones find no request and do nothing.
        /// </summary>
        void frmFilter_SizeChanged(object sender, EventArgs e)
        {
            if (afterLoad)
            {
                this.AfterLayout = true;
                if (NactiSeZDefiniceSestavyRequest) NactiSeZDefiniceSestavy(definiceBackUp);
            }
        }
        #endregion

        /// <summary>
        /// Two-character report code prefixes that enable PokudNeniVybranoVratVsechnyZaznamy in
        /// setPokudNeniVybranoVratVsechnyZaznamy.
        /// </summary>
        private List<string> _list_kodySestavy = new List<string>()
        {
            "40","42"
        };

        /// <summary>
        /// Nametod, který rozhodne, u jakých sestav a jakých ciselniku se bude nastavovat parametr "PokudNeniVybranoVratVsechnyZaznamy"
        /// </summary>
        private bool setPokudNeniVybranoVratVsechnyZaznamy(DefiniceSestavy definice, Control whereKontrol)
        {
            bool ret;
            ret = false;

            // Normalises the code to its first two characters, padding a one-character code with
            // '0': code 4 gives "40" and code 421 gives "42", and both match the list.
            string kodSestavy = definice.Kod.ToString().PadRight(2, '0').Substring(0, 2);
            // Only CiselnikUTUcetAnalMulti and CiselnikStrediskoMulti sources qualify, and only
            // for the listed codes.
            if (_list_kodySestavy.Contains(kodSestavy) 
                && (whereKontrol is CiselnikUTUcetAnalMulti || whereKontrol is CiselnikStrediskoMulti ) )
            {
                ret = true;
            }
            return ret;
        }
	}
}
