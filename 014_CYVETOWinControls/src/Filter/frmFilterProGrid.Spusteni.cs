/*
 * Runs a saved or edited data filter from a WinForms filter dialog: it turns the chosen criteria,
 * sub-list joins and history conditions into SQL where and join text for an IDataSource,
 * optionally counts the matching rows first and asks the user to confirm large or empty results,
 * then normally closes the dialog with OK. It also saves criteria under a name and sets up the
 * grid that lists saved criteria. spustit is the central path: it resets the history temp-table
 * flag, collects extra parameters from the tab controls, builds the where through
 * VratSqlWhereSimplDetailHist and pridejParametryPodSeznamu, and records counts and timings.
 * upravUserActivityLogPredDokoncenim later writes those counts and timings into the activity log.
 * The history part of a where fills a server temp table at most once per run, guarded by
 * tablaUzNaplnena.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Utils;
using System.Windows.Forms;
using System.Collections;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework.Exceptions;
namespace CYVETO.WinControls.Filter
{
    public partial class frmFilterProGrid : frmUlozAPridej, CYVETO.Sys.Interfaces.IfrmFilterProGrid
    {
        /// <summary>
        /// Concatenates one join clause per sub-list that has its own syntax, or returns null when
        /// there is none. On the criteria tab the sub-lists come from the saved criterion; on other
        /// tabs they come from the current sub-list controls. Each join links the sub-list's parent
        /// id column to the id column of the base list.
        /// </summary>
        private string getJoinSyntax()
        {
            string retval = null;
            AvSeznamSCudlyWhere[] avSeznamySCudlyWhere;
            // The source of the sub-lists depends on the active tab, in the same way as in
            // getPodseznamyWhere, so the joins and the where conditions always refer to the same
            // sub-lists.
            if (tabFilter.SelectedTab == tpgKriteria)
                avSeznamySCudlyWhere = getAvSeznamySCudlyWhereCriteria(true, null, null, null);
            else
                avSeznamySCudlyWhere = getAvSeznamySCudlyWhere(false, null);
            if (avSeznamySCudlyWhere == null)
                return retval;
            foreach (AvSeznamSCudlyWhere avssw in avSeznamySCudlyWhere)
            {
                // A sub-list with no syntax adds no join, and it also adds no "is not null"
                // condition in getPodseznamyWhere.
                if (avssw.Syntax == null || avssw.Syntax.Length < 1)
                    continue;
                string sqlSyntax;
                string alias;
                string idParentColumn;
                string idColumn;
                string singleJoin;

                string syntax = avssw.GetSqlSyntax();
                // Doubles single quotes, then collapses four quotes back to two, so text that was
                // already doubled is not doubled again: a'b becomes a''b, and a''b goes through
                // a''''b and ends as a''b.
                syntax = syntax.Replace("'", "''").Replace("''''", "''");
                sqlSyntax = avssw.SeznamSCudlyObject.GetSQLSyntax(syntax);
                alias = avssw.SeznamSCudlyObject.GetAlias();
                idParentColumn = avssw.SeznamSCudlyObject.SeznamSCudly.IdParentSQLColumnName;
                idColumn = predanaDefinice.BaseSeznam.IdSqlColumnMaping;
                singleJoin = getSingleJoinSyntax(sqlSyntax, alias, idParentColumn, idColumn);

                retval += singleJoin;
            }
            // The same quote step is applied again to the whole joined text. Because retval starts
            // as null, the result stays null when every sub-list was skipped.
            if (retval != null)
                retval = retval.Replace("'", "''").Replace("''''", "''");
            return retval;
        }

        /// <summary>
        /// Builds a parenthesised condition that requires a joined row from each sub-list with
        /// syntax, written as alias.id is not null. The conditions are linked by the form's logic
        /// operator, and an empty string means no condition.
        /// </summary>
        private string getPodseznamyWhere()
        {
            string retval = "(";
            AvSeznamSCudlyWhere[] avSeznamySCudlyWhere;
            if (tabFilter.SelectedTab == tpgKriteria)
                avSeznamySCudlyWhere = getAvSeznamySCudlyWhereCriteria(true, null, null, null);
            else
                avSeznamySCudlyWhere = getAvSeznamySCudlyWhere(false, null);
            if (avSeznamySCudlyWhere == null)
                return "";
            foreach (AvSeznamSCudlyWhere avssw in avSeznamySCudlyWhere)
            {
                if (avssw.Syntax == null || avssw.Syntax.Length < 1)
                    continue;

                string alias = avssw.SeznamSCudlyObject.GetAlias();
                retval = retval + alias + ".id is not null " + this.getLogicOperator() + " ";

            }
            // When no sub-list added anything, only the opening parenthesis is left, so the method
            // returns an empty string instead of "(".
            if (retval == "(")
                return "";
            // Cuts off the trailing operator. With " and " each entry ends in "  and  ", so the
            // five-character cut turns "(a.id is not null  and  " into "(a.id is not null  ",
            // which then gets the closing parenthesis.
            retval = retval.Substring(0, retval.Length - 5);
            retval += ")";
            return retval;
        }

        /// <summary>
        /// Adds the sub-list join under the "join" key of the data source's additional parameters
        /// and appends the sub-list condition to its Where. spustit calls it after Where already
        /// holds the main filter.
        /// </summary>
        private void pridejParametryPodSeznamu(IDataSource pra)
        {
            string joinSyntax = null;
            string podseznamyWhere = null;

            Hashtable htAdditional = new Hashtable();
            htAdditional = pra.AdditionalParms;
            // Any "join" entry already present is removed first, because Hashtable.Add would throw
            // on a duplicate key.
            if (htAdditional.Contains("join"))
                htAdditional.Remove("join");

            if (joinSyntax == null || joinSyntax == "|")
                joinSyntax = getJoinSyntax();
            if (joinSyntax != null && joinSyntax.Length > 0)
                htAdditional.Add("join", joinSyntax);

            if (podseznamyWhere == null || podseznamyWhere == "")
                podseznamyWhere = getPodseznamyWhere();
            // The connector is dropped when there is no sub-list condition, so an existing Where
            // is left unchanged and does not end in " and ".
            string pridaniAnd = " and ";
            if (podseznamyWhere == null || podseznamyWhere.Length < 1)
                pridaniAnd = "";
            if (pra.Where != null && pra.Where.Length > 0)
                pra.Where = pra.Where + pridaniAnd + podseznamyWhere;
            else
                pra.Where = podseznamyWhere;
            // An empty Where is stored as null, so the data source gets either real condition text
            // or nothing at all.
            if (pra.Where != null && pra.Where.Length < 1)
                pra.Where = null;
            pra.AdditionalParms = htAdditional;
        }

        /// <summary>
        /// Copies the load object's additional parameters into hash, skipping "select" in any
        /// letter case. Each key is prefixed with the SQL object name and "$", so object dbo.X with
        /// key idA is stored as "dbo.X$idA".
        /// </summary>
        private void addParametrsToHash(AvSeznamSCudlyWhere sez, Hashtable hash)
        {
            string presnyNazevObjektu = sez.SeznamSCudlyObject.SeznamSCudly.ObjektProLoad.SQLObjectName;
            Hashtable parametry = sez.SeznamSCudlyObject.SeznamSCudly.ObjektProLoad.AdditionalParms;
            // Hashtable documents that Keys and Values list their entries in the same order, so
            // index i in klice and hodnoty refers to one pair. The values must be strings to fit
            // into the string array.
            string[] klice = new string[parametry.Keys.Count];
            parametry.Keys.CopyTo(klice, 0);
            string[] hodnoty = new string[parametry.Keys.Count];
            parametry.Values.CopyTo(hodnoty, 0);
            string key = "";
            string value = "";
            for (int i = 0; i < klice.Length; i++)
            {
                if (klice[i].ToLower() == "select")
                    continue;
                key = klice[i];
                value = hodnoty[i];
                // Hashtable.Add throws if hash already holds the same prefixed key.
                hash.Add(presnyNazevObjektu + "$" + key, value);
            }
        }

        /// <summary>
        /// Runs the filter when OK is pressed. On the criteria tab a current grid row is required,
        /// and if several rows are selected, all except the current row are unselected so that only
        /// one criterion runs.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            bool ok = true;
            try {
                if (tabFilter.SelectedTab == tpgKriteria) {
                    DataRow dr = grid.CurrentDataRow;
                    int[] selriadky = grid.GetSelectedRowsNumbers();
                    if (selriadky != null && dr != null) {
                        if (selriadky.Length > 1) {
                            int currentRowNumber = grid.CurrentRowNumber;
                            foreach (int riadok in selriadky) {
                                if (riadok != currentRowNumber) {
                                    grid.UnselectRow(riadok);
                                }
                            }
                        }
                    } else {
                        // Without a selection the warning is shown and ok stays false, so nothing
                        // runs.
                        ok = false;
                        AvMessageBox.Show("Nejprve vyberte kriterium, které chcete spustit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception Ex) {
                // Exceptions from the grid checks are reported only when
                // Enviroment.JsemNaProseku() returns true; otherwise they are ignored and the run
                // goes ahead.
                if (Enviroment.JsemNaProseku())
                    CYVETOErrors.UserErrors(Ex);
            }
            if (ok) {
                // The expert and history tabs run only if their editor accepts its where text.
                // Every other tab, the criteria tab included, runs directly.
                switch (tabFilter.SelectedTab.Name) {
                    case "tpgExpert":
                        if (eP_Sol_Exp.ValidujWhere())
                            spustit();
                        break;
                    case "tpgHistorie":
                        if (eP_Sol_Hist.ValidujWhere())
                            spustit();
                        break;
                    default:
                        spustit();
                        break;
                }
            }
        }

        /// <summary>
        /// Name of the stored procedure that VratSqlWhereHist calls to fill the history temp table.
        /// It must be non-empty once a history condition is used.
        /// </summary>
        public string NazevProcProNaplneniTmpHist
        {
            get
            { return this.nazevProcProNaplneniTmpHist; }
            set
            {
                this.nazevProcProNaplneniTmpHist = value;
            }
        }

        /// <summary>
        /// Id under which the history temp rows are written. The generated subquery also selects
        /// rows by this id.
        /// </summary>
        public string IdProTempHist
        {
            get
            { return this.idProTempHist; }
            set
            {
                this.idProTempHist = value;
            }
        }

        /// <summary>
        /// Object name passed to the history procedure. It is required when the filter has a
        /// history part.
        /// </summary>
        public string PrimaryTableName
        {
            get { return primaryTableName; }
            set { primaryTableName = value; }
        }

        /// <summary>
        /// Optional alias placed before id in the history subquery condition, for example t.id in
        /// (...).
        /// </summary>
        public string PrimaryTablePrefix
        {
            get { return primaryTablePrefix; }
            set { primaryTablePrefix = value; }
        }

        /// <summary>
        /// Builds the where text from the form's current state. The fill flag is passed by ref, so
        /// the temp table is not refilled when the where is built a second time in the same run.
        /// </summary>
        string vratSqlWhereSimplDetailHist()
        {
            string histWhere = VratSqlWhereSimplDetailHist(this.filterDB, predanaDefinice, this.getLogicOperator(), ref tablaUzNaplnena, primaryTableName, primaryTablePrefix, nazevProcProNaplneniTmpHist, idProTempHist, filterProPodSeznam);
            // Once the temp table has been filled, PromaznoutCTempFiltrHistorie is set to true.
            if (tablaUzNaplnena)
                this.PromaznoutCTempFiltrHistorie = true;
            return histWhere;
        }

        /// <summary>
        /// Gives acceptance tests the same where text that a normal run sends.
        /// </summary>
        public string VratWhereProAkceptTest()
        {
            return vratSqlWhereSimplDetailHist();
        }

        /// <summary>
        /// Converts the stored filter string into a SQL where. When the string contains
        /// OddelovacHistWheru, the text before it is the ordinary grid filter and the text after it
        /// is a history filter. For a sub-list filter (podSeznam), an empty result written as 1=1
        /// becomes null.
        /// </summary>
        public static string VratSqlWhereSimplDetailHist(string filterDB, cDefiniceFiltru predanaDefinice, string logicOperator, ref bool tablaUzNaplnena, string primaryTableName, string primaryTablePrefix, string nazevProcProNaplneniTmpHist, string idProTempHist, bool podSeznam)
        {
            string by = "";
            string histWhere = null;

            if (filterDB != null && filterDB.IndexOf(OddelovacHistWheru) > -1)
            {
                // Every separator is replaced by one character so that String.Split(char) can
                // split on it. Only the first two parts are read, and part 1 always exists because
                // the separator was found.
                string[] histWheres = filterDB.Replace(OddelovacHistWheru, ((char)17).ToString()).Split((char)17);
                by = FilterSluzby.ConvertGridSyntaxToSQLWhere(histWheres[0], predanaDefinice.ColumnNames, predanaDefinice.Types, predanaDefinice.SQLColumnNames, !podSeznam);
                // Spaces are removed before the comparison, so "1 = 1" also counts as an empty
                // condition and turns into null.
                if (podSeznam && by != null && by.Replace(" ", "") == "1=1")
                    by = null;
                if (histWheres[1] != null && histWheres[1] != "")
                {
                    histWhere = VratSqlWhereHist(histWheres[1], ref tablaUzNaplnena, primaryTableName, primaryTablePrefix, nazevProcProNaplneniTmpHist, idProTempHist);
                    // When both parts are present they are joined with the logic operator inside
                    // parentheses. For example, a=1 with " and " and history H gives " (a=1 and
                    // H)". Without a grid part, only the history condition is kept.
                    if (by != null && by != "")
                        by = " (" + by + logicOperator + histWhere + ")";
                    else
                        by = histWhere;
                }
            }
            else
            {
                by = FilterSluzby.ConvertGridSyntaxToSQLWhere(filterDB, predanaDefinice.ColumnNames, predanaDefinice.Types, predanaDefinice.SQLColumnNames, !podSeznam);
                if (podSeznam && by != null && by.Replace(" ", "") == "1=1")
                    by = null;
            }
            return by;
        }

        /// <summary>
        /// Returns a condition that keeps only ids listed in the history temp table for
        /// idProTempHist. The first call in a run fills that table through the given procedure and
        /// sets tablaUzNaplnena, so later calls only build the text.
        /// </summary>
        public static string VratSqlWhereHist(string histWhere, ref bool tablaUzNaplnena, string primaryTableName, string primaryTablePrefix, string nazevProcProNaplneniTmpHist, string idProTempHist)
        {
            if (!tablaUzNaplnena)
            {
                // Both the object name and the procedure name are required before the temp table
                // can be filled. If either is missing, an OnlyInformationException stops the run.
                if (primaryTableName == null || primaryTableName == "")
                    throw new OnlyInformationException("Není specifikován název tabulky pro vyhledávání dle historie.");
                if (nazevProcProNaplneniTmpHist == null || nazevProcProNaplneniTmpHist == "")
                    throw new OnlyInformationException("Není specifikován název procedury pro vyhledávání dle historie.");
                // The history grid syntax is converted with the same history column list for both
                // the column names and the SQL names.
                string by = FilterSluzby.ConvertGridSyntaxToSQLWhere(histWhere, columnNamesHist, columnTypesHist, columnNamesHist);
                Hashtable additionalParams = new Hashtable();
                additionalParams.Add("object", primaryTableName);
                additionalParams.Add("idProTemp", idProTempHist);
                // The procedure receives the session id, the converted where, and the object and
                // idProTemp parameters. It is expected to fill cTempFiltrHistorie before the query
                // uses the subquery.
                cBaseDataCommunication.VratTabulkuZSQL(nazevProcProNaplneniTmpHist, Session.Current.ID, by, additionalParams);
                tablaUzNaplnena = true;
            }
            string fSql = " (";

            if (primaryTablePrefix != null && primaryTablePrefix != "")
                fSql = fSql + primaryTablePrefix + ".";
            // Quotes in the id are doubled, and a null id becomes ''. With prefix t and id abc the
            // result is " (t.id in (select idObjektu from dbo.cTempFiltrHistorie (nolock) where id
            // = 'abc')) ".
            fSql = fSql + "id in (select idObjektu from dbo.cTempFiltrHistorie (nolock) where id = '" + (idProTempHist ?? "").Replace("'", "''") + "')) ";
            return fSql;
        }

        /// <summary>
        /// Fills the activity log entry before it is finished. It records the parent agenda name,
        /// or a fallback text, with the definition UID in parentheses, the result text, and timings
        /// measured from CasOd, the moment the form opened.
        /// </summary>
        protected override void upravUserActivityLogPredDokoncenim(CYVETO.LanbeVan.Servis.cUserActivity userActivityLog)
        {
            userActivityLog.Objekt = (DBString)("Filtr SQL dat agendy '" + (((predanaDefinice == null) || (predanaDefinice.BaseSeznam == null) || string.IsNullOrWhiteSpace(predanaDefinice.BaseSeznam.NazevNadrizAgendy)) ? "nezjištěno" : predanaDefinice.BaseSeznam.NazevNadrizAgendy) + "'" + (((predanaDefinice == null) || string.IsNullOrWhiteSpace(predanaDefinice.UID)) ? "" : (" (" + predanaDefinice.UID + ")")));
            userActivityLog.TypAkce = (DBString)"Filtr SQL dat (WinForms)";
            userActivityLog.Detail = (DBString)this.upravUserActivityLog_vysledek;
            // Run statistics are added only after at least one run. For example, a last run 2500
            // ms after CasOd gives "2500 [ms]", since F0 rounds to whole milliseconds.
            if (upravUserActivityLog_pocetSpusteni > 0)
            {
                userActivityLog.Detail += (DBString)": " + (DBString)(upravUserActivityLog_posledniSpusteni.HasValue ? ((upravUserActivityLog_posledniSpusteni.Value - userActivityLog.CasOd.ToDateTime()).TotalMilliseconds.ToString("F0") + " [ms] od otevření formu") : "-");
                userActivityLog.Detail += (DBString)", počet spuštění: " + (DBString)upravUserActivityLog_pocetSpusteni.ToString();
                userActivityLog.Detail += (DBString)", počet dotazů na uživatele: " + (DBString)upravUserActivityLog_pocetDotazu.ToString();
                userActivityLog.Detail += (DBString)", celková doba čekání na dotaz: " + (DBString)upravUserActivityLog_casDotazu.ToString() + (DBString)" [ms]";
            }
            // The load times of the simple tab and the detail tab are always appended, with "-"
            // when a tab never started loading.
            userActivityLog.Detail += (DBString)", začátek načítání zjednodušené záložky za: " + (DBString)(upravUserActivityLog_nacteniSimple_dt.HasValue ? ((upravUserActivityLog_nacteniSimple_dt.Value - userActivityLog.CasOd.ToDateTime()).TotalMilliseconds.ToString("F0") + " [ms] od otevření formu (doba načítání: " + upravUserActivityLog_nacteniSimple_ts.ToString() + " [ms])") : "-");
            userActivityLog.Detail += (DBString)", začátek načítání detailní záložky za: " + (DBString)(upravUserActivityLog_nacteniFull_dt.HasValue ? ((upravUserActivityLog_nacteniFull_dt.Value - userActivityLog.CasOd.ToDateTime()).TotalMilliseconds.ToString("F0") + " [ms] od otevření formu (doba načítání: " + upravUserActivityLog_nacteniFull_ts.ToString() + " [ms])") : "-");
        }

        /// <summary>
        /// Runs the filter. For definitions read from SQL Server, it may first count the matching
        /// rows and ask the user to confirm a result that is over the limit or empty. It then
        /// closes the dialog with OK, unless an acceptance-test where is set. All errors are
        /// reported here, and the window title is always reset at the end.
        /// </summary>
        private void spustit()
        {
            try
            {
                NastavWorkingNadpisOkna("probíhá výběr dat...");

                // The time and count of this run feed the activity log detail written by
                // upravUserActivityLogPredDokoncenim.
                upravUserActivityLog_posledniSpusteni = DateTime.Now;
                upravUserActivityLog_pocetSpusteni++;

                // Reset at the start of every run, so the history temp table is filled again with
                // the current conditions.
                tablaUzNaplnena = false;
                // Sub-list filters skip counting and confirmation and go straight to closing.
                if (!filterProPodSeznam)
                {
                    if (predanaDefinice.ReadFromSQLServer)
                    {
                        bool count = true;
                        DataRow dr = null;
                        if (tabFilter.SelectedTab == tpgKriteria)
                        {
                            // The exception thrown here is caught by the outer handler below,
                            // which reports it to the user.
                            if (grid.CurrentDataRow == null)
                                throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Nejprve vyberte kriterium, které chcete spustit.");
                            int i = -1;
                            try
                            {
                                // An exception whose message contains the filter-list not-found
                                // text counts as no match and leaves i at -1. Any other exception
                                // is rethrown.
                                i = seznamKriterii.FindIndex(txtNazev.Text.Trim());
                            }
                            catch (Exception ex)
                            {
                                if (ex.Message.IndexOf("v seznamu filtru nenalezen") == -1)
                                    throw ex;
                            }
                            // A saved criterion's count flag decides whether the count query runs.
                            // A criterion that is not found keeps counting on.
                            if (i != -1)
                                count = Convert.ToBoolean(seznamKriterii.IsCounts[i]);
                            dr = grid.CurrentDataRow;
                            if (dr != null)
                            {
                                // Loads the filter from the selected row. If the row names
                                // sub-lists, they are rebuilt on the detail tab with redrawing
                                // suspended. The finally block clears editclick and resumes
                                // redrawing even when rebuilding fails.
                                nastavFilterPodleDR(dr, true);
                                string vyrazyPodseznamu = dr["nazvyPodseznamu"].ToString();
                                if (vyrazyPodseznamu != null && vyrazyPodseznamu.Length > 0) {
                                    try {
                                        if (pannaDetailFiltr) poTabChangeNastavVyskuOkna = true;
                                        editclick = true;
                                        vypniPrekreslovani("tpgKriteria", true, "Probíhá vytváření a nastavování podseznamů...", false);
                                        this.rozeberVyraz("tpgDetail", "tpgKriteria", true);
                                    } catch (Exception) {
                                        throw;
                                    } finally {
                                        editclick = false;
                                        vypniPrekreslovani("tpgKriteria", false, null, true);
                                    }
                                }
                            }
                        }
                        // Controls add their extra parameters to the definition before the count
                        // query, which clones those parameters.
                        sestavAdditionalFiltrPredNactenim();

                        if (count && !NoCount) {
                            NastavWorkingNadpisOkna("probíhá zjišťování počtu záznamů...");
                            int pocet = 1;
                            try {
                                DataTable d;
                                // A fresh data source of the same runtime type as the load object
                                // is created from the SQL object name and session id, so the count
                                // query does not disturb the object used for the real load.
                                IDataSource pra = (IDataSource)Activator.CreateInstance(seznamSCudly.ObjektProLoad.GetType(), new object[] { seznamSCudly.ObjektProLoad.SQLObjectName, Session.Current.ID });
                                pra.PermanentConnection = false;
                                Hashtable ht = new Hashtable();
                                ht = pra.AdditionalParms;
                                // A clone of the definition's parameters is used, so replacing
                                // "select" with the count select does not change the parameters
                                // used for the real load.
                                ht = (Hashtable)predanaDefinice.AdditionalParms.Clone();
                                if (ht.Contains("select"))
                                    ht.Remove("select");
                                ht.Add("select", "select count(*) as pocet");
                                pra.SessionId = Session.Current.ID;
                                pra.AdditionalParms = ht;
                                string w = null;
                                // A where set for an acceptance test replaces the where built from
                                // the form.
                                if (!string.IsNullOrEmpty(AkceptTestWhere)) {
                                    w = AkceptTestWhere;
                                } else {
                                    w = vratSqlWhereSimplDetailHist();
                                }
                                pra.Where = w.Replace("''", "''''"); // z MS SQL serveru dostavam 1 ' pri jedne ' odeslane odtud, takze jsem to udelal symetricky
                                // Adds the sub-list joins and conditions, so the count matches
                                // what the real load would return.
                                pridejParametryPodSeznamu(pra);
                                try {
                                    d = pra.LoadTable(null);
                                    if (d == null)
                                        throw new Exception("Procedura vraci null");
                                    // The count is read from the pocet column of the first row,
                                    // the alias given in the count select.
                                    pocet = Convert.ToInt32(d.Rows[0]["pocet"]);
                                } catch (System.Runtime.Remoting.RemotingException ex) {
                                    if (ex.Message.ToLower().IndexOf("requested service not found") == -1)
                                        CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                                } catch (Exception Ex) {
                                    // The last argument is true when the Where text is longer than
                                    // 7000 characters.
                                    CYVETOErrors.UserErrors(Ex, Session.Current.ID, Session.Current.LoginName, null, true, 0, true, false, pra.Where.Length > 7000);
                                    Thisform.DialogResult = DialogResult.None;
                                }
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                            finally
                            {
                                NastavWorkingNadpisOkna("probíhá výběr dat...");
                            }
                            // Over the limit: with no filter text and no sub-lists, the user is
                            // asked whether to load all rows. This prompt is skipped when a memory
                            // test is defined.
                            if (pocet > thisFormMaxRecordCount)
                            {
                                int pocetPodseznamu = 0;
                                AvSeznamSCudlyWhere[] podseznamy = getAvSeznamySCudlyWhere(true, null);
                                if (podseznamy != null)
                                {
                                    pocetPodseznamu = podseznamy.Length;
                                }
                                if ((filterDB == null || filterDB.Length < 1) && pocetPodseznamu == 0)
                                {
                                    if (!MemoryTestLauncher.IsMemoryTestDefined)
                                    {
                                        var swf = System.Diagnostics.Stopwatch.StartNew();
                                        DialogResult dr1 = AvMessageBox.Show("Nebyla zadána žádná kriteria, opravdu chcete načíst všechny záznamy?\n\nPočet všech záznamů: " + pocet, "Výběr z databáze", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                                        // Each prompt adds its waiting time and one to the prompt
                                        // count for the activity log.
                                        upravUserActivityLog_casDotazu += swf.ElapsedMilliseconds;
                                        upravUserActivityLog_pocetDotazu++;
                                        // Cancel sets DialogResult.None, which keeps the dialog
                                        // open so the criteria can be changed.
                                        if (DialogResult.OK != dr1) {
                                            Thisform.DialogResult = DialogResult.None;
                                            NastavWorkingNadpisOkna(null);
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // When Vyber is false only OK and Cancel are offered. When it
                                    // is true, Yes continues, Cancel keeps the dialog open, and No
                                    // closes it with DialogResult.Cancel.
                                    if (!predanaDefinice.Vyber)
                                    {
                                        var swf = System.Diagnostics.Stopwatch.StartNew();
                                        DialogResult dr1 = AvMessageBoxDetail.Show("Tento výběr vrací příliš velké množství dat.\nChcete ho přesto použít?\n\nNázev výběr: \"" + txtNazev.Text + "\"" + 
                                                                                   "\nPočet záznamů: " + pocet, NadpisNadForm, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                                                                   true, txtFilter.Text, "Výběrová kritéria: ", false);
                                        upravUserActivityLog_casDotazu += swf.ElapsedMilliseconds;
                                        upravUserActivityLog_pocetDotazu++;
                                        if (DialogResult.OK != dr1) {
                                            Thisform.DialogResult = DialogResult.None;
                                            NastavWorkingNadpisOkna(null);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        var swf = System.Diagnostics.Stopwatch.StartNew();
                                        DialogResult dr1 = AvMessageBoxDetail.Show("Tento výběr vrací příliš velké množství dat.\nChcete ho přesto použít?\n\nNázev výběru: \"" + txtNazev.Text + "\"" + 
                                                                                   "\nPočet záznamů: " + pocet, NadpisNadForm, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxDefaultButton.Button1, 
                                                                                   true, txtFilter.Text, "Výběrová kritéria: ", false);
                                        upravUserActivityLog_casDotazu += swf.ElapsedMilliseconds;
                                        upravUserActivityLog_pocetDotazu++;
                                        if (DialogResult.Yes != dr1) {
                                            if (DialogResult.Cancel == dr1) {
                                                Thisform.DialogResult = DialogResult.None;
                                                NastavWorkingNadpisOkna(null);
                                                return;
                                            } else {
                                                // No ends the whole filter dialog as cancelled and
                                                // records that result in the activity log text.
                                                Thisform.DialogResult = DialogResult.Cancel;
                                                NastavWorkingNadpisOkna(null);
                                                upravUserActivityLog_vysledek = "Načítání spuštěno, zrušeno uživatelem";
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty result gets the same two prompt variants as an
                                // over-limit result. Any count between 1 and the limit runs
                                // without a prompt.
                                if (pocet == 0)
                                {
                                    if (!predanaDefinice.Vyber)
                                    {
                                        var swf = System.Diagnostics.Stopwatch.StartNew();
                                        DialogResult dr2 = AvMessageBoxDetail.Show("Tento výběr nevrací žádné záznamy.\nChcete ho přesto použít?\n\nNázev výběru: \"" + txtNazev.Text + "\"" +
                                                                                   "\nPočet záznamů: " + pocet, NadpisNadForm, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                                                                   true, txtFilter.Text, "Výběrová kritéria: ", false);
                                        upravUserActivityLog_casDotazu += swf.ElapsedMilliseconds;
                                        upravUserActivityLog_pocetDotazu++;
                                        if (DialogResult.OK != dr2) {
                                            Thisform.DialogResult = DialogResult.None;
                                            NastavWorkingNadpisOkna(null);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        var swf = System.Diagnostics.Stopwatch.StartNew();
                                        DialogResult dr2 = AvMessageBoxDetail.Show("Tento výběr nevrací žádné záznamy.\nChcete ho přesto použít?\n\nNázev výběru: \"" + txtNazev.Text + "\"" +
                                                                                   "\nPočet záznamů: " + pocet, NadpisNadForm, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                                                                   true, txtFilter.Text, "Výběrová kritéria: ", false);
                                        upravUserActivityLog_casDotazu += swf.ElapsedMilliseconds;
                                        upravUserActivityLog_pocetDotazu++;
                                        if (DialogResult.Yes != dr2) {
                                            if (DialogResult.Cancel == dr2) {
                                                Thisform.DialogResult = DialogResult.None;
                                                NastavWorkingNadpisOkna(null);
                                                return;
                                            } else {
                                                Thisform.DialogResult = DialogResult.Cancel;
                                                NastavWorkingNadpisOkna(null);
                                                upravUserActivityLog_vysledek = "Načítání spuštěno, zrušeno uživatelem";
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(AkceptTestWhere) && Thisform != null) {
                    // posunem druhe okno pryc 
                    Thisform.Top = -50 - Thisform.Height;
                    // Moving the form by more than its own size, for example Top = -450 for Height
                    // 400, puts it fully off screen before it closes.
                    Thisform.Left = -50 - Thisform.Width;
                    upravUserActivityLog_vysledek = "Načítání úspěšně spuštěno";
                    // Setting DialogResult.OK signals the caller that data should be loaded with
                    // the filter now stored on the form.
                    Thisform.DialogResult = DialogResult.OK;
                    Thisform.Close();

                }
                // Lets pending window messages run, so the close and the off-screen move take
                // effect at once.
                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
            }
            catch (Exception Ex)
            {
                CYVETOErrors.UserErrors(Ex);
            }
            finally {
                NastavWorkingNadpisOkna(null);
            }
        }

        /// <summary>
        /// Entry point for acceptance tests. With AkceptTestWhere set, it counts and prompts using
        /// that where and leaves the form open.
        /// </summary>
        public void SpustAkceptTest()
        {
            spustit();
        }

        /// <summary>
        /// Lets each control placed directly on the detail tab, then on the simple tab, build its
        /// complete filter. Controls with ModAddParams set write extra parameters into the
        /// definition's table. The table is stored back after each control, so later controls see
        /// what earlier ones added.
        /// </summary>
        private void sestavAdditionalFiltrPredNactenim()
        {
            Hashtable parametry = null;

            try
            {

                Control obj;
                foreach (object foCtr in tpgDetail.Controls)
                {
                    obj = (Control)foCtr;
                    if (obj != null)
                    {
                        if (obj is CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)
                        {
                            ((CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)obj).SestavKompletniFiltr();
                            // The same control is cast to IWhereAbleControl here. A failing cast
                            // or call ends both loops and is reported below.
                            if (((CYVETO.WinControls.Interfaces.IWhereAbleControl)obj).ModAddParams) {
                                parametry = predanaDefinice.AdditionalParms;
                                ((CYVETO.WinControls.Interfaces.IWhereAbleControl)obj).PridejAddParams(ref parametry, false);
                                predanaDefinice.AdditionalParms = parametry;
                            }
                        }
                    }
                }
                foreach (object foCtr in this.tpgSimple.Controls)
                {
                    obj = (Control)foCtr;
                    if (obj != null)
                    {
                        if (obj is CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)
                        {
                            ((CYVETO.WinControls.Interfaces.IWhereAbleControlAdditional)obj).SestavKompletniFiltr();
                            if (((CYVETO.WinControls.Interfaces.IWhereAbleControl)obj).ModAddParams) {
                                parametry = predanaDefinice.AdditionalParms;
                                ((CYVETO.WinControls.Interfaces.IWhereAbleControl)obj).PridejAddParams(ref parametry, false);
                                predanaDefinice.AdditionalParms = parametry;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CYVETOErrors.UserErrors(Ex);
            }
        }

        /// <summary>
        /// Saves the criterion and then runs it. cmdAddSimple_Click reports its own errors, so the
        /// run goes ahead even when saving fails or is cancelled.
        /// </summary>
        private void cmdAddOK_Click(object sender, EventArgs e)
        {
            try
            {
                cmdAddSimple_Click(sender, e);
                spustit();
            }
            catch (Exception Ex)
            {
                CYVETOErrors.UserErrors(Ex);
            }
        }

        /// <summary>
        /// Saves the current filter under the name in txtNazev. A matching name is overwritten
        /// after confirmation, keeping its default and count flags. A new name is added with
        /// default "False" and count "True".
        /// </summary>
        private void cmdAddSimple_Click(object sender, EventArgs e)
        {
            try
            {
                string filterDBa;
                string andOrOperator;
                // In expert mode the expert editor text is stored with "-" as the operator.
                // Otherwise the filter string is stored, with the separator and the history editor
                // text appended when it already has a history part, together with the form's logic
                // operator.
                if (expertMode == 2)
                {
                    filterDBa = eP_Sol_Exp.SaveToString();
                    andOrOperator = "-";
                }
                else
                {
                    if (filterDB != null && filterDB.IndexOf(OddelovacHistWheru) > -1)
                        filterDBa = filterDB + OddelovacHistWheru + eP_Sol_Hist.SaveToString();
                    else
                        filterDBa = filterDB;
                    andOrOperator = GetLogicOperator();
                }
                string txtTmp = "";
                // 0 = nenalezeno, 1 = ulozeno, 2 = ulozeni selhalo, 3 = zruseno uzivatelem
                byte stav = 0;
                // Names are compared after trimming, and every matching entry prompts. stav ends
                // with the outcome of the last match.
                for (int i = 0; i < seznamKriterii.Nazvy.Count; i++)
                    if (txtNazev.Text.Trim() == seznamKriterii.Nazvy[i].ToString().Trim())
                        if (DialogResult.OK == AvMessageBoxDetail.Show("Opravdu si přejete přepsat tento výběr?\n\nNázev výběru: \"" + txtNazev.Text + "\"", NadpisNadForm, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1, true, txtFilter.Text, "Nová výběrová kritéria: ", false))
                        {
                            if (seznamKriterii.UlozFilter(txtNazev.Text.Trim(), filterDBa, txtTmp + txtFilter.Text, seznamKriterii.IsDefaults[i].ToString(), predanaDefinice.UID, andOrOperator, seznamKriterii.IsCounts[i].ToString(), getAvSeznamySCudlyWhere(true, null)))
                                stav = 1;
                            else
                                stav = 2;
                        }
                        else
                            stav = 3;
                if (stav == 0) {
                    if (DialogResult.OK == AvMessageBoxDetail.Show("Opravdu si přejete přidat do výběrových kritérií tento výběr?\n\nNázev výběru: \"" + txtNazev.Text + "\"", NadpisNadForm, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1, true, txtFilter.Text, "Výběrová kritéria: ", false)) {
                        if (seznamKriterii.UlozFilter(txtNazev.Text.Trim(), filterDBa, txtTmp + txtFilter.Text, "False", predanaDefinice.UID, andOrOperator, "True", getAvSeznamySCudlyWhere(true, null)))
                            stav = 1;
                        else
                            stav = 2;
                    } else
                        stav = 3;
                }
                // After a successful save, the sender is disabled, so it must be an AvMenuItem.
                // The tab's edit text is cleared, the grid is refilled with the new name, and the
                // criteria tab is shown.
                if (stav == 1)
                {
                    ((AvMenuItem)sender).Enabled = false;
                    this.btnUloz.RefreshMenu();
                    if (this.tabFilter.SelectedTab == this.tpgSimple)
                        this.editingSimpleFilter = "";
                    else
                        this.editingDetailFilter = "";
                    fillGridDataTable(this.txtNazev.Text.Trim());
                    this.tpgKriteria.Focus();
                    this.tabFilter.SelectedTab = this.tpgKriteria;
                    AvMessageBox.Show("Výběrová kritéria byla uložena.", NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                if (stav == 2)
                    AvMessageBox.Show("Uložení výběrových kritérií selhalo!", NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception Ex)
            {
                CYVETOErrors.UserErrors(Ex);
            }
        }

        /// <summary>
        /// Selects the grid rows whose name column equals the given name.
        /// </summary>
        private void selectGridRow(string name)
        {
            grid.SelectRows("name", name);
        }

        /// <summary>
        /// Turns an internal operator into the text shown in the grid: " and " and " or " get
        /// labels, "-" and "--" stay as they are, and any other value gives an empty string.
        /// </summary>
        private string getCZLogicOperator(string op)
        {
            string retval = "";
            switch (op)
            {
                case " and ":
                    retval += "A zároveň (AND)";
                    break;
                case " or ":
                    retval += "Nebo (OR)";
                    break;
                case "-":
                    retval += "-";
                    break;
                case "--":
                    retval += "--";
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Creates the criteria table with name as the primary key, so duplicate or null names are
        /// rejected. The table is attached to the grid before fillGridDataTable(null) loads the
        /// saved criteria into it.
        /// </summary>
        private void naplnGrid()
        {
            DataTable flt = new DataTable("criteria");
            flt.Columns.Add("name", typeof(string));
            flt.Columns.Add("criteria", typeof(string));
            flt.Columns.Add("criteriaCZ", typeof(string));
            flt.Columns.Add("vyrazyPodseznamu", typeof(string));
            flt.Columns.Add("nazvyPodseznamu", typeof(string));
            flt.Columns.Add("logicOperator", typeof(string));
            flt.Columns.Add("logicOperatorCZ", typeof(string));
            flt.Columns.Add("implicit", typeof(bool));
            flt.Columns.Add("count", typeof(bool));
            flt.Constraints.Add("PK", flt.Columns["name"], true);
            flt.Columns["name"].AllowDBNull = false;
            flt.Columns["logicOperator"].AllowDBNull = false;
            flt.Columns["logicOperatorCZ"].AllowDBNull = false;
            grid.SetDataTable(flt);
            fillGridDataTable(null);
        }
    }
}
