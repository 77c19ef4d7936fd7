using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;

using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.Interfaces;

using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : BasicForms.frmUlozAPridej, CYVETO.Sys.Interfaces.IfrmFilterProGrid
    {
        #region Members

        #region Props

        #region Font

        /// <summary>
        /// Lazily creates the bold label font and caches it in a static field, so the user's
        /// font-enlargement setting is read only on the first access: 8.25 pt by default, or 11
        /// pixels when the setting is anything other than E100. A later change of the setting does
        /// not affect the cached font.
        /// </summary>
        public static Font bold
        {
            get
            {
                if (bold_cache == null)
                {
                    bold_cache = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
                    // zjisteni predvolby uzivatele, jestli chce zvetsene fonty
                    UserFunction.ZvetseniFontuEnum zvetseniFontu = UserFunction.GetZvetseniFontu();
                    if (zvetseniFontu != UserFunction.ZvetseniFontuEnum.E100)
                    {
                        // GraphicsUnit.Pixel fixes the size in device pixels, while the default
                        // font is sized in points and scales with screen DPI.
                        System.Drawing.Font font = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
                        bold_cache = font;
                    }
                }
                return bold_cache;
            }
        }

        /// <summary>
        /// Regular-weight counterpart of bold with the same caching and enlargement rule;
        /// setavWhere uses it to reset labels of criteria that produced no condition.
        /// </summary>
        public static Font nonbold
        {
            get
            {
                if (nobold_cache == null)
                {
                    nobold_cache = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    // zjisteni predvolby uzivatele, jestli chce zvetsene fonty
                    UserFunction.ZvetseniFontuEnum zvetseniFontu = UserFunction.GetZvetseniFontu();
                    if (zvetseniFontu != UserFunction.ZvetseniFontuEnum.E100)
                    {
                        System.Drawing.Font font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
                        nobold_cache = font;
                    }
                }
                return nobold_cache;
            }
        }

        #endregion Font

        /// <summary>
        /// Private accessor over the predDef field; PredanaDefinice exposes the same definition
        /// read-only to callers.
        /// </summary>
        private cDefiniceFiltru predanaDefinice
        {
            get { return predDef; }
            set { predDef = value; }
        }

        public cDefiniceFiltru PredanaDefinice
        {
            get { return predanaDefinice; }
        }

        #endregion Props

        #endregion Members

        #region Methods

        #region Public

        /// <summary>
        /// Only sets filterProPodSeznam to true; this method never resets it.
        /// </summary>
        public void SetFilterProPodSeznam()
        {
            filterProPodSeznam = true;
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Returns the AvSeznamSCudlyWhere controls that are direct children of curTpg, or only
        /// those with a non-empty Syntax when onlyFilled is true. A null page means the selected
        /// tab; the criteria and history tabs are redirected to the detail page (rebuilt from
        /// vratSimple first) when pannaDetailFiltr is false, otherwise to the simple page.
        /// </summary>
        private CiselnikyWhere.AvSeznamSCudlyWhere[] getAvSeznamySCudlyWhere(bool onlyFilled, TabPage curTpg)
        {
            Hashtable sbirkaSSeznamySCudlyWhere = new Hashtable();
            if (curTpg == null)
            {
                curTpg = tabFilter.SelectedTab;
                if (curTpg == tpgKriteria || curTpg == tpgHistorie)
                {
                    if (!pannaDetailFiltr)
                    {
                        sestavDetailFiltr(vratSimple(null, true));
                        curTpg = tpgDetail;
                    }
                    else
                    {
                        curTpg = tpgSimple;
                    }
                }
            }
            int atrsCount = 0;
            foreach (Control ctrl in curTpg.Controls)
            {
                if (ctrl is CiselnikyWhere.AvSeznamSCudlyWhere)
                {
                    if (onlyFilled)
                    {
                        if (((CiselnikyWhere.AvSeznamSCudlyWhere)ctrl).Syntax != null && ((CiselnikyWhere.AvSeznamSCudlyWhere)ctrl).Syntax.Length > 0)
                        {
                            sbirkaSSeznamySCudlyWhere.Add(ctrl, null);
                            atrsCount++;
                        }
                    }
                    else
                    {
                        sbirkaSSeznamySCudlyWhere.Add(ctrl, null);
                        atrsCount++;
                    }
                }
            }
            // The array is sized by the counter because the controls were gathered into a
            // Hashtable. Hashtable enumeration order is unspecified, so the result order need not
            // match the order of the controls on the page.
            CiselnikyWhere.AvSeznamSCudlyWhere[] rc = new CiselnikyWhere.AvSeznamSCudlyWhere[atrsCount];
            atrsCount = 0;
            foreach (CiselnikyWhere.AvSeznamSCudlyWhere avss in sbirkaSSeznamySCudlyWhere.Keys)
            {
                rc[atrsCount] = avss;
                atrsCount++;
            }
            return rc;
        }

        /// <summary>
        /// Vrati zalozku, na ktere jsou kriteria vztahujici se k podseznamu
        /// </summary>      
        /// <param name="dr"></param>Null pro aktualni radek v gridu
        /// <returns></returns>
        private TabPage getTabPageForPodSeznamCriteria(DataRow dr)
        {
            // Falls back to the grid's current row and throws when neither a row is passed nor one
            // is selected.
            if (dr == null) dr = grid.CurrentDataRow;
            if (dr == null) throw new Exception("Ze seznamu ktiterii nebyl vybran zadny zaznam!");

            string sAllUIDsMasterSource = dr["nazvyPodseznamu"].ToString();

            sAllUIDsMasterSource = sAllUIDsMasterSource.Replace("/**/", "|");
            string[] aUID = sAllUIDsMasterSource.Split('|');


            // Returns tpgDetail as soon as any UID has no AvSeznamSCudlyWhere control on the
            // simple page; tpgSimple is returned only when every UID is found there.
            TabPage tabWithCrit = tpgSimple;

            CiselnikyWhere.AvSeznamSCudlyWhere[] aCrit = getAvSeznamySCudlyWhere(false, tabWithCrit);
            bool finded = false;
            foreach (string uid in aUID)
            {
                finded = false;
                foreach (CiselnikyWhere.AvSeznamSCudlyWhere avs in aCrit)
                {
                    if (avs.UID == uid)
                    {
                        finded = true;
                        break;
                    }
                }
                if (!finded)
                {
                    return tpgDetail;
                }
            }
            return tpgSimple;
        }

        /// <summary>
        /// Ziska kriteria vztahujici se k podseznamu
        /// </summary>
        /// <param name="cloneControls">Zda se maji otevrit puvodni kriteria nebo jejich kopie</param>
        /// <param name="dr"></param>Pokud je null, tak je brano v ch radek vybrany v gridu
        /// <param name="aPodseznamNazvy"></param>Pokud je null, tak se natahne z gridu (je to pak master), v detail filtru
        /// <param name="aPodseznamSyntax"></param>Pokud je null, tak se natahne z gridu (je to pak master)
        /// <returns></returns>
        private CiselnikyWhere.AvSeznamSCudlyWhere[] getAvSeznamySCudlyWhereCriteria(bool cloneControls, DataRow dr, string[] aPodseznamNazvy, string[] aPodseznamSyntax)
        {
            // The result array has one slot per UID, in UID order. A slot stays null when no
            // control on the chosen page has that UID. If several controls share a UID, the last
            // one checked wins.
            string[] aPodseznamUID;
            string[] aPodseznamSyntx;
            TabPage curTpg = null;

            if (aPodseznamNazvy == null)
            {
                if (dr == null) dr = grid.CurrentDataRow;
                // Returns null without throwing when there is no row, when the UID list is empty,
                // or when the row is no longer in its table.
                if (dr == null) return null;
                try
                {
                    string sPodseznamUIDs = dr["nazvyPodseznamu"].ToString();
                    string sPodseznamy = dr["vyrazyPodseznamu"].ToString();

                    if (sPodseznamUIDs == null || sPodseznamUIDs.Length < 1) return null;

                    sPodseznamUIDs = sPodseznamUIDs.Replace("/**/", "|");
                    sPodseznamy = sPodseznamy.Replace("/**/", "|");

                    aPodseznamUID = sPodseznamUIDs.Split('|');
                    aPodseznamSyntx = sPodseznamy.Split('|');
                    // With row data, the page comes from getTabPageForPodSeznamCriteria, so the
                    // simple page is used only when it holds every listed UID.
                    curTpg = getTabPageForPodSeznamCriteria(dr);
                }
                catch (RowNotInTableException)
                {
                    return null;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                aPodseznamUID = aPodseznamNazvy;
                aPodseznamSyntx = aPodseznamSyntax;
                // Explicitly passed name and syntax arrays are always matched against the detail
                // page.
                curTpg = tpgDetail;
            }

            CiselnikyWhere.AvSeznamSCudlyWhere[] sbirkaSCudly = getAvSeznamySCudlyWhere(false, curTpg);

            CiselnikyWhere.AvSeznamSCudlyWhere[] rc = new CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[aPodseznamUID.Length];
            for (int i = 0; i < aPodseznamUID.Length; i++)
            {
                foreach (CiselnikyWhere.AvSeznamSCudlyWhere avsw in sbirkaSCudly)
                {
                    if (avsw.UID == aPodseznamUID[i])
                    {
                        // Cloning lets the caller set Syntax without altering the controls on the
                        // form; without it, the live control is returned and its Syntax is
                        // overwritten.
                        if (cloneControls)
                            rc[i] = (CiselnikyWhere.AvSeznamSCudlyWhere)avsw.Clone();
                        else
                            rc[i] = avsw;

                        // Syntax is taken from the parallel expression list at the same index, so
                        // that list must have at least as many entries as the UID list.
                        rc[i].Syntax = aPodseznamSyntx[i];
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Vrati vyraz filtru
        /// </summary>
        /// <returns></returns>
        private string sestavVyraz()
        {
            // Only the history tab is redirected here. Unlike getAvSeznamySCudlyWhere, the
            // criteria tab is passed to setavWhere as it is.
            string rcVyraz = null;
            TabPage curTpg = tabFilter.SelectedTab;
            if (curTpg == tpgHistorie)
            { // je to v historickem filtru, pouzij detailni vyraz
                if (!pannaDetailFiltr)
                { // ikdyz je to tam, tak neni naplnen
                    sestavDetailFiltr(vratSimple(null, true));
                    curTpg = tpgDetail;
                }
                else
                {
                    curTpg = tpgSimple;
                }
            }


            // The open flag limits this block to the first call, plus every call for a definition
            // not read from SQL Server; such definitions get both save menu items hidden.
            // RefreshMenu runs on every call.
            if (open || !predanaDefinice.ReadFromSQLServer)
            {
                if (!predanaDefinice.ReadFromSQLServer)
                {
                    btnUloz.ItemUloz.Visible = false;
                    btnUloz.ItemUlozAPridej.Visible = false;
                }
                open = false;
            }
            btnUloz.RefreshMenu();


            string logicOperator = getLogicOperator();
            Hashtable additionalParams = predanaDefinice.AdditionalParms;
            // The additional-parameter table passed by ref is the definition's own
            // AdditionalParms, so entries setavWhere adds to addp go into that table. The Czech
            // add-param text is written to the addParamVyraz field.
            rcVyraz = SetavWhere(curTpg, ref additionalParams, logicOperator, out addParamVyraz);
            return rcVyraz;
        }

        /// <summary>
        /// Vrati vyraz Where
        /// </summary>
        /// <param name="tpg"></param>
        /// <returns></returns>
        public static string SetavWhere(Control tpg)
        {
            // The simplest overload uses a fresh table, joins with " and ", skips nothing and
            // produces the non-Czech text. Any additional parameters it collects are discarded
            // with the local table.
            Hashtable additionalParams = new Hashtable();
            return SetavWhere(tpg, ref additionalParams, " and ", false, false);
        }
        /// <summary>
        /// Vrati vyraz Where
        /// </summary>
        /// <param name="tpg"></param>
        /// <param name="addp"></param>
        /// <param name="logicOperator"></param>
        /// <param name="addParamVyraz"></param>
        /// <returns></returns>
        public static string SetavWhere(Control tpg, ref Hashtable addp, string logicOperator, out string addParamVyraz)
        {
            // This is the only overload that asks setavWhere to build the Czech add-param text as
            // well.
            return setavWhere(tpg, ref addp, logicOperator, false, false, null, out addParamVyraz, true);
        }
        /// <summary>
        /// Vrati vyraz Where
        /// </summary>
        /// <param name="tpg"></param>
        /// <param name="addp"></param>
        /// <param name="logicOperator"></param>
        /// <param name="pospichej">Zda se vynechaji controlky, ktere pouzivaji TempTable</param>
        /// <param name="cesky">Zda se vratit vyraz v cestine</param>
        /// <returns></returns>
        public static string SetavWhere(Control tpg, ref Hashtable addp, string logicOperator, bool pospichej, bool cesky)
        {
            return SetavWhere(tpg, ref addp, logicOperator, pospichej, cesky, null);
        }
        /// <summary>
        /// Vrati vyraz Where
        /// </summary>
        /// <param name="tpg"></param>
        /// <param name="addp"></param>
        /// <param name="logicOperator"></param>
        /// <param name="pospichej">Zda se vynechaji controlky, ktere pouzivaji TempTable</param>
        /// <param name="cesky">Zda se vratit vyraz v cestine</param>
        /// <param name="hodnoty"></param>
        /// <returns></returns>
        public static string SetavWhere(Control tpg, ref Hashtable addp, string logicOperator, bool pospichej, bool cesky, VyplneneHodnoty hodnoty)
        {
            string whatever = null;
            // The add-param text is always discarded here because iCeskAddParam is false.
            return setavWhere(tpg, ref addp, logicOperator, pospichej, cesky, hodnoty, out whatever, false);
        }

        private static string setavWhere(Control tpg, ref Hashtable addp, string logicOperator, bool pospichej, bool cesky, VyplneneHodnoty hodnoty, out string addParamVyraz, bool iCeskAddParam)
        {
            string rcVyraz = null;
            addParamVyraz = null;
            string tmpAddParamVyraz = null;
            // Iterates by index over direct children only. An AvGroupBoxProReport is replaced by
            // its first child, so a group box without children is skipped, since the box itself is
            // not IWhereAbleControl.
            for (int i = 0; i < tpg.Controls.Count; i++)
            {
                Control ctrl = tpg.Controls[i];
                if (tpg.Controls[i] is AvGroupBoxProReport)
                {
                    AvGroupBox gb = (AvGroupBox)tpg.Controls[i];
                    if (gb.Controls.Count > 0)
                        ctrl = gb.Controls[0];
                }

                if (ctrl is IWhereAbleControl)
                {
                    IWhereAbleControl wact = (IWhereAbleControl)ctrl;
                    // With pospichej set, controls whose source uses a temp table are left out
                    // entirely, and their labels are not touched.
                    if (pospichej && wact is ISourceProFiltry && ((ISourceProFiltry)wact).UseTempTable)
                    {
                        continue;
                    }

                    string vyraz = null;
                    tmpAddParamVyraz = null;
                    string dalsiWhere;
                    // For non-Czech output, a control with DalsiWhere does not add to the returned
                    // expression. Its condition is appended to addp under the DalsiWhere key,
                    // joined with " and " whatever logicOperator is. For example, two controls
                    // with DalsiWhere "X" returning "a=1" and "b=2" leave addp["X"] = "a=1 and
                    // b=2".
                    if (!cesky && !string.IsNullOrEmpty(wact.DalsiWhere))
                    {
                        string dwVyraz = wact.VratVyrazWhere(cesky);
                        dalsiWhere = wact.DalsiWhere;

                        if (!string.IsNullOrEmpty(dwVyraz))
                        {
                            if (!addp.ContainsKey(dalsiWhere))
                                addp.Add(dalsiWhere, "");
                            if (addp[dalsiWhere].ToString().Length > 0)
                                addp[dalsiWhere] += " and ";
                            addp[dalsiWhere] += dwVyraz;
                        }
                    }
                    else
                    {
                        // When iCeskAddParam is set and cesky is false, PridejAddParams runs a
                        // second time with cesky true on a copy of addp, and its result becomes
                        // the Czech add-param text while vyraz keeps the condition.
                        if (wact.ModAddParams && addp != null)
                        {// Tato vetev je pro detail filtry - jde o modifikaci vyrazu, ale pridani parametru
                            //bude jen jednou
                            if (wact is CiselnikyWhere.ObecnyCiselnikWhere && pospichej)
                            {
                                // In pospichej mode, ObecnyCiselnikWhere controls use the
                                // three-argument PridejAddParams with true as the last argument;
                                // every other case uses the two-argument form.
                                vyraz = ((CiselnikyWhere.ObecnyCiselnikWhere)wact).PridejAddParams(ref addp, cesky, true);
                                if (!cesky && iCeskAddParam)
                                {
                                    // Hashtable.Clone makes a shallow copy, so the parameters
                                    // added by the second, Czech pass go into the copy and addp
                                    // receives them only once.
                                    Hashtable ceskAddp = (Hashtable)addp.Clone();
                                    tmpAddParamVyraz = ((CiselnikyWhere.ObecnyCiselnikWhere)wact).PridejAddParams(ref ceskAddp, true, true);
                                }
                            }
                            else
                            {
                                vyraz = wact.PridejAddParams(ref addp, cesky);
                                if (!cesky && iCeskAddParam)
                                {
                                    Hashtable ceskAddp = (Hashtable)addp.Clone();
                                    tmpAddParamVyraz = wact.PridejAddParams(ref ceskAddp, true);
                                }
                            }
                            // When the whole walk is already Czech, the condition text itself
                            // serves as the add-param text.
                            if (iCeskAddParam && cesky)
                                tmpAddParamVyraz = vyraz;
                        }
                        else
                            vyraz = wact.VratVyrazWhere(cesky);
                    }

                    if (!string.IsNullOrEmpty(vyraz) || !string.IsNullOrEmpty(tmpAddParamVyraz))
                    {
                        // AvSeznamSCudlyWhere conditions are not joined into the result or the
                        // add-param text, but their labels are still set bold and their values
                        // still go to hodnoty.
                        if (!(wact is CiselnikyWhere.AvSeznamSCudlyWhere))
                        {
                            if (!string.IsNullOrEmpty(vyraz))
                                rcVyraz = rcVyraz == null ? vyraz : rcVyraz + logicOperator + vyraz;
                            if (!string.IsNullOrEmpty(tmpAddParamVyraz))
                                addParamVyraz = addParamVyraz == null ? tmpAddParamVyraz : addParamVyraz + logicOperator + tmpAddParamVyraz;
                        }
                        // Every AvLabel among the page's direct children whose UID equals the
                        // control's UID is set bold. For a group box, the inner control's UID is
                        // compared. Both casts to IUID require that these controls implement it.
                        for (int j = 0; j < tpg.Controls.Count; j++)
                            if (tpg.Controls[j] is CYVETO.WinControls.Basic.AvLabel && ((IUID)tpg.Controls[j]).UID == ((IUID)ctrl).UID)
                                tpg.Controls[j].Font = bold;
                        // hodnoty receives a value under the control's UID only when a condition
                        // was produced, not when only add-param text was.
                        if (!string.IsNullOrEmpty(vyraz))
                            if (hodnoty != null)
                                hodnoty.PridejHodnotuFiltru(((IUID)ctrl).UID, vyraz);
                    }
                    else
                    {
                        for (int j = 0; j < tpg.Controls.Count; j++)
                            if (tpg.Controls[j] is CYVETO.WinControls.Basic.AvLabel && ((IUID)tpg.Controls[j]).UID == ((IUID)ctrl).UID)
                                tpg.Controls[j].Font = nonbold;
                    }
                }
            }
            // Every addp entry is copied to hodnoty, including entries that were already in the
            // table before this call.
            if (hodnoty != null)
                if (addp != null)
                    foreach (DictionaryEntry de in addp)
                    {
                        hodnoty.PridejHodnotuFiltru(de.Key.ToString(), de.Value);
                    }
            // Returns null when no control contributed a joined condition.
            return rcVyraz;
        }

        public string GetLogicOperator()
        {
            return getLogicOperator();
        }
        /// <summary>
        /// Vrati logicky operator
        /// </summary>
        /// <returns></returns>
        private string getLogicOperator()
        {
            // The operators carry surrounding spaces, so setavWhere can concatenate them directly
            // between conditions.
            if (rbtOr.CYVETOChecked)
                return " or ";
            else
                return " and ";
        }

        #endregion Private

        #endregion Methods

        /// <summary>
        /// Vraci controlku pro filter
        /// </summary>
        /// <param name="i">index definice filtru, ktera se ma hledat</param>
        /// <returns></returns>
        public Control VratControlkuProFilter(int i)
        {
            // Delegates to the two-argument overload with a null primary table name.
            return VratControlkuProFilter(i, null);
        }

        /// <summary>
        /// Vraci controlku pro filter
        /// </summary>
        /// <param name="i">index definice filtru, ktera se ma hledat</param>
        /// <param name="primaryTableName"></param>
        /// <returns></returns>
        public Control VratControlkuProFilter(int i, string primaryTableName)
        {
            // Casts the result of vratControlProFilter to Control; a result that is not a Control
            // makes this cast throw.
            return (Control)vratControlProFilter(i, primaryTableName);
        }
    }
}
