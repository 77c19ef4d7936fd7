/*
 * Lists the saved filter criteria in a grid and lets the user load one back into the editing tabs,
 * delete, import or export criteria, and mark the default and count flags. All stored criteria
 * live in the parallel lists of seznamKriterii, which are keyed by predanaDefinice.UID and written
 * back with SaveAllToXML after any change. fillGridDataTable copies those lists into the grid's
 * DataTable, and every row change goes through grid_SynchronizeEvent to nastavFilterPodleDR, which
 * copies the row into txtFilter, txtNazev and filterDB. cmdEdit_Click then splits the stored
 * expression across the simple, detail, history or expert tabs. The expert-condition handlers keep
 * filterDB and txtFilter in step with the eP_Sol_Exp panel, and two small label and button
 * subclasses each carry two integer positions.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;
using System.Linq;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.BasicForms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Sys.Interfaces;
using System.Runtime.CompilerServices;

#endregion

namespace CYVETO.WinControls.Filter
{
	///<summary>
	///Filtrovani v gridu.
	///</summary>
    public partial class frmFilterProGrid : frmUlozAPridej, IfrmFilterProGrid
    {
        #region Metody

        #region Metody - Naplnění Gridu

        /// <summary>
        /// Rebuilds the grid from the seznamKriterii lists, which are read by the same index i, so
        /// they must all have the same length. A row whose text expression is missing is rebuilt
        /// and cached back into the list. Rows the table rejects are deleted from storage, and
        /// selectName picks the row to select afterwards. Example: if Rows.Add throws for the third
        /// criterion, celkVyrazy[2] receives its name, the other slots stay null, and that filter
        /// is deleted and the lists saved after the loop.
        /// </summary>
        private void fillGridDataTable(string selectName)
        {
            DataTable datatable = grid.GetDataTable();
            // Clearing the table first stops a reload from duplicating the rows that are already
            // shown.
            datatable.Clear();

            DataRow dr;
            bool aktualizovat = false;

            string vyraz = "";
            string celycsVyraz = null;
            string logOperator = "";
            // Holds names of rows that failed to add. They are deleted only after the loop because
            // SmazFilter changes the lists this loop indexes.
            string[] celkVyrazy = new string[seznamKriterii.Nazvy.Count];
            for (int i = 0; i < seznamKriterii.Nazvy.Count; i++)
            {
                dr = datatable.NewRow();
                dr["name"] = seznamKriterii.Nazvy[i].ToString();
                vyraz = seznamKriterii.Vyrazy[i].ToString();
                dr["criteria"] = vyraz;
                dr["vyrazyPodseznamu"] = seznamKriterii.VyrazyPodseznamu[i].ToString();
                dr["nazvyPodseznamu"] = seznamKriterii.NazvyPodseznamu[i].ToString();
                #region Použití starých XMLek
                logOperator = seznamKriterii.LogicOperators[i].ToString();
                // An empty stored operator falls back to " and ", spaces included, both for
                // building the text expression and for the row's operator columns.
                if (logOperator == "") logOperator = " and ";
                celycsVyraz = seznamKriterii.CeleCSVyrazy[i].ToString();
                // The criterion has no stored text expression, so one is built from the database
                // expression and the column definitions. It is written into CeleCSVyrazy, and
                // aktualizovat makes sure the lists are saved once at the end.
                if (celycsVyraz == null || celycsVyraz == "")
                {
                    AvSeznamSCudlyWhere[] avSeznamySK = getAvSeznamySCudlyWhereCriteria( true, dr, null, null);
                    celycsVyraz = FilterSluzby.VratCSSynataxi(vyraz, predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, avSeznamySK, logOperator);
                    seznamKriterii.CeleCSVyrazy[i] = celycsVyraz;
                    aktualizovat = true;
                }
                #endregion
                dr["criteriaCZ"] = celycsVyraz;
                dr["logicOperator"] = logOperator;
                dr["logicOperatorCZ"] = getCZLogicOperator(logOperator);
                dr["implicit"] = Convert.ToBoolean(seznamKriterii.IsDefaults[i]);
                dr["count"] = Convert.ToBoolean(seznamKriterii.IsCounts[i]);
                try
                {
                    datatable.Rows.Add(dr);
                }
                catch (ConstraintException constExc)
                {
                    celkVyrazy[i] = seznamKriterii.Nazvy[i].ToString();
                    CYVETOErrors.UserErrors(constExc, Session.Current.ID, Session.Current.LoginName);
                }
            }
            foreach (string nazev in celkVyrazy)
            {
                if (!string.IsNullOrEmpty(nazev))
                {
                    seznamKriterii.SmazFilter(nazev, predanaDefinice.UID);
                    aktualizovat = true;
                }
            }
            // Saves only when an expression was filled in or a filter was removed, so a plain
            // reload writes nothing.
            if (aktualizovat) seznamKriterii.SaveAllToXML(predanaDefinice.UID);
            if (selectName != null) selectGridRow(selectName);
            else
            {
                // With no name to select, the first row becomes current; an empty table leaves the
                // current row unset.
                if (datatable.Rows.Count > 0) grid.CurrentRowNumber = 0;
            }

            // Pushes the current row, which may be null, into the filter text fields. Without this
            // the fields would keep the values from before the reload.
            grid_SynchronizeEvent(null, grid.CurrentDataRow);
        }


        /// <summary>
        /// Routes edits of the checkbox columns to the same handlers the buttons use. Both handlers
        /// read the new value from the current row, so a row must be current.
        /// </summary>
        private void grid_ColumnValueChanged(object sender, AvCellValueChangedEventArgs2 e)
        {
            DataRow dr = grid.CurrentDataRow;
            if (dr == null)
            {
                AvMessageBox.Show("Nebyl označen žádný výběr!", NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (e.FieldName == "implicit")
            {
                cmdImplicitni_Click(null, null);
            }
            if (e.FieldName == "count")
            {
                cmdCount_Click(null, null);
            }

        }


        private void grid_SynchronizeEvent(string id, DataRow dr)
        {
            nastavFilterPodleDR(dr, false);
        }

        #endregion Metody - Naplnění Gridu


        #region Metody - Buttony

        #region Metody - Buttony - Pro kriteria

        /// <summary>
        /// Inicializuje btnExport a btnImport buttony 
        /// </summary>
        /// <remarks>
        /// protože jsou stejné a nechci je oběma formám do balíčku brát
        /// každý si je vytvoří navíc
        /// </remarks>
        private void inicializujBtnExportImport()
        {
            // Creates both buttons lazily and only once. The btnImport null check guards both, so
            // calling this again adds no duplicate controls or extra Click handlers.
            try
            {
                if (btnImport == null)
                {
                    #region btnImport
                    this.btnImport = new CYVETO.WinControls.Basic.AvButton();
                    this.btnImport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                    // Both buttons are anchored top-right on the criteria tab at the same x.
                    // btnExport sits 24 pixels below btnImport.
                    this.btnImport.Location = new Point(664, 66);
                    this.btnImport.Name = "btnImport";
                    this.btnImport.TabIndex = 3;
                    this.btnImport.Text = "Importovat";
                    this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
                    tpgKriteria.Controls.Add(btnImport);
                    #endregion btnImport
                    #region btnExport
                    this.btnExport = new CYVETO.WinControls.Basic.AvButton();
                    this.btnExport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                    this.btnExport.Location = new Point(664, 90);
                    this.btnExport.Name = "btnExport";
                    this.btnExport.TabIndex = 4;
                    this.btnExport.Text = "Exportovat";
                    this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
                    tpgKriteria.Controls.Add(btnExport);
                    #endregion btnExport
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc);
            }
        }


        private void btnImport_Click(object sender, EventArgs e)
        {
            // Passes prenacistGridSKrit as a callback so the grid is reloaded after the import has
            // changed the stored criteria.
            frmImportKriterii.ImportujKriteria(predanaDefinice.UID, new frmImportKriterii.EventHnadlerBezParam(prenacistGridSKrit));
        }

        /// <summary>
        /// Reloads the criteria lists from storage, then refills the grid with the first row
        /// current. The selection is cleared afterwards, so no row stays highlighted.
        /// </summary>
        private void prenacistGridSKrit()
        {
            seznamKriterii.NaplnSeznam(predanaDefinice.UID);//do seznamu kriteri
            fillGridDataTable(null);
            grid.ClearSelection();

        }


        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export sends the names of the selected rows. When nothing is selected, names stays
            // null and is passed on as null.
            DataTable dt = grid.GetSelectedRows();
            string[] names = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                names = new string[dt.Rows.Count];
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    names[i] = dr["name"].ToString();
                    i++;
                }
            }

            frmImportKriterii.ExportujKriteria(names, seznamKriterii, predanaDefinice.UID, this.seznamSCudly.NazevNadrizAgendy);


        }

        /// <summary>
        /// Deletes the selected criteria after confirmation. A single row gets a detailed prompt
        /// that shows txtFilter. Each match is removed both from storage through SmazFilter and
        /// from the grid table.
        /// </summary>
        private void cmdZrus_Click(object sender, EventArgs e)
        {
            DataTable dt = grid.GetSelectedRows();
            if (dt != null && dt.Rows.Count > 0)
            {
                bool smaz = false;
                if (dt.Rows.Count == 1)
                {
                    if (DialogResult.Yes == AvMessageBoxDetail.Show("Opravdu si přejete smazat tento výběr?" + "\n" + "\n" + "Název výběru: \"" + dt.Rows[0]["name"].ToString() + "\"", NadpisNadForm, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1, false, txtFilter.Text, "Výbirová kritéria: ", false))
                        smaz = true;
                }
                else
                {
                    if (DialogResult.Yes == AvMessageBox.Show("Opravdu si poejete smazat vybraná kriteria?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        smaz = true;
                }
                if (smaz)
                {
                    // The names are copied before the grid table is fetched again, because the
                    // selected-rows table is a separate DataTable whose rows cannot be removed
                    // from the grid's table.
                    ArrayList selJmena = new ArrayList();
                    foreach (DataRow dr in dt.Rows)
                        selJmena.Add(dr["name"].ToString());

                    dt = grid.GetDataTable();
                    int i;
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        foreach (object nazev in selJmena)
                        {
                            if (dt.Rows[i]["name"].ToString() == nazev.ToString())
                            {
                                seznamKriterii.SmazFilter(dt.Rows[i]["name"].ToString(), predanaDefinice.UID);
                                grid.GetDataTable().Rows.Remove(dt.Rows[i]);
                                // After a row is removed, the rows below it move down one index.
                                // Stepping i back makes the next pass recheck the same position,
                                // and removing the name stops it from matching again.
                                i--;
                                selJmena.Remove(nazev);
                                break;
                            }
                        }
                    }
                }
            }
            else AvMessageBox.Show("Nejprve vyberte kriteria, která chcete smazat.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Runs whether or not anything was deleted, so dependent state is refreshed after the
            // grid changed.
            textChanged(null, null);
        }


        #endregion Metody - Buttony - Pro kriteria

        #endregion Metody - Buttony

        #region Metody - Nastaveni filtru podle DR

        /// <summary>
        /// Je volána, napr. pri synchronizaci gridu s WF, pri hledani atd..
        /// </summary>
        private void nastavFilterPodleDR(DataRow dr,bool nastavPredDef)
        {
            // These defaults are used when dr is null: no criteria, the name "Vstupní výběr" and
            // the " and " operator.
            string criteria = "";
            string cz = "";
            string name = "Vstupní výběr";
            string logOper = " and ";
            if (dr != null)
            {
                criteria = dr["criteria"].ToString();
                // Expressions that contain EXPWHERE come from the expert panel and are converted
                // to plain criteria text before use.
                if (criteria != null && criteria.Length > 0 && criteria.IndexOf("EXPWHERE") > -1)
                {
                    if (criteria.IndexOf(OddelovacHistWheru) > -1)
                    {
                        // Char 17 stands in for the multi-character separator so that Split(char)
                        // can be used. Only the first two parts are kept. Example: "A<sep>B<sep>C"
                        // becomes "A<sep>B".
                        string[] tmp = dr["criteria"].ToString().Replace(OddelovacHistWheru, Convert.ToChar(17).ToString()).Split(Convert.ToChar(17));
                        criteria = tmp[0] + OddelovacHistWheru + tmp[1];
                    }
                    else criteria = eP_Sol_Exp.VratVyrazZeStringu(criteria);
                }
                cz = dr["criteriaCZ"].ToString();
                // nastavPredDef is true only from cmdEdit_Click, so selecting a row in the grid
                // fills the text fields without changing predanaDefinice.
                if (nastavPredDef) predanaDefinice.Vyraz = criteria;
                name = dr["name"].ToString();
                if (nastavPredDef) predanaDefinice.Nazev = name;
                logOper = dr["logicOperator"].ToString();
                // A missing text expression is built here and stored only in the grid row, not in
                // seznamKriterii, so it is built again after a reload.
                if (cz == null || cz == "")
                {
                    AvSeznamSCudlyWhere[] avSeznamySK = getAvSeznamySCudlyWhereCriteria( false, null, null, null);
                    cz = SestavCzFilterSimplDetailHist(criteria, addParamVyraz, predanaDefinice, logOper, avSeznamySK);

                    dr["criteriaCZ"] = cz;
                }
                if (nastavPredDef) predanaDefinice.LogicOperator = logOper;
            }
            txtFilter.Text = cz;
            txtNazev.Text = name.Trim();
			// filterDB takes the possibly trimmed criteria, not the raw column value.
			// cmdEdit_Click later checks this value for the history separator.
			filterDB = criteria;

            setLogicOperatorOnForm(logOper);
        }


        #endregion Metody - Nastaveni filtru podle DR 


        #region Metody na vyrobu vysledku a nastaveni promennych dle nacteneho kriteria

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            DataRow dr = grid.CurrentDataRow;
            int[] selRadky = grid.GetSelectedRowsNumbers();
            // Editing needs a current row and a non-null selection. Extra selected rows are
            // cleared so that only the current row stays selected.
            if (selRadky != null && dr != null)
            {
                if (selRadky.Length > 1)
                {
                    int aktualniRadek = grid.CurrentRowNumber;
                    foreach (int radek in selRadky)
                    {
                        if (radek != aktualniRadek) grid.UnselectRow(radek);
                    }
                }
                try
                {
                    try
                    {
                        // These flags are read before the edit changes any state. They decide at
                        // the end whether nastavVyskuOkna must run.
                        bool bylPannaDetail = pannaDetailFiltr;
                        bool bylPannaSimple = pannaSimpleFiltr;
                        editclick = true;
                        string zprava = "Probíhá nastavování filtru...";
                        if (dr["nazvyPodseznamu"].ToString() != null && dr["nazvyPodseznamu"].ToString() != "")
                            zprava = "Probíhá vytváření a nastavování podseznamů...";
                        // Redrawing is turned off during the load. The outer finally turns it back
                        // on even when the inner catch has handled an exception.
                        vypniPrekreslovani("tpgKriteria", true, zprava, false);
                        nastavFilterPodleDR(dr, true);
                        // Clears every editing control and both expression panels before the
                        // stored expression is spread across them.
                        vymazHodnoty();
                        // An operator shown as "-" marks an expert filter. It can be loaded only
                        // when allowExpert is set, and only EXPWHERE criteria are rendered into
                        // the expert panel.
                        if (dr["logicOperatorCZ"].ToString() == "-")
                        {
                            if (allowExpert)
                            {
                                expertMode = 2;
                                HistMode = 1;
                                if (dr["criteria"].ToString().StartsWith("EXPWHERE"))
                                {
                                    eP_Sol_Exp.LoadFromString(dr["criteria"].ToString());
                                    eP_Sol_Exp.Renderuj();
                                    tabFilter.SelectedTab = tpgExpert;
                                }
                            }
                            else AvMessageBox.Show("Pokoušíte se upravit pokročilý filtr, ten je možné upravovat\r\npouze pokuď je zapnutá položka Pokročilý výběr ve filtrech\r\nv parametrech LanbeVan", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (dr["criteria"].ToString().IndexOf(OddelovacHistWheru) > -1)
                            {
                                if (tpgHistorie != null)
                                {
                                    expertMode = 1;
                                    HistMode = 2;
                                    // The history criteria are split on the separator. casti[2]
                                    // holds the history panel's expression, so the stored value
                                    // needs at least two separators. When casti[0] is empty there
                                    // is no ordinary part, and the history tab is shown.
                                    string[] casti = dr["criteria"].ToString().Replace(OddelovacHistWheru, Convert.ToChar(17).ToString()).Split(Convert.ToChar(17));
                                    if (dr["criteria"].ToString().IndexOf("EXPWHERE") > -1)
                                    {
                                        eP_Sol_Hist.LoadFromString(casti[2]);
                                        eP_Sol_Hist.Renderuj();
                                        if (casti[0] == "") tabFilter.SelectedTab = tpgHistorie;
                                    }
                                }
                                else AvMessageBox.Show("Pokoušíte se upravit filtr dle historie, ten je možné upravovat\r\npouze pokud je zapnutá položka Vyhledávání dle historie\r\nv parametrech LanbeVan", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                expertMode = 1;
                                HistMode = 0;
                            }
                            // rozeberVyraz's result decides whether the criterion is treated as a
                            // simple or a detail filter. The name being edited is recorded for
                            // that tab, and the other tab's name is cleared.
                            if (rozeberVyraz("tpgDetail", "tpgKriteria", true) == "tpgSimple")
                            {
                                ItemUlozEnabled = false;
                                editingDetailFilter = "";
                                editingSimpleFilter = predanaDefinice.Nazev;
                                // A filter that begins with the history separator has no ordinary
                                // part, so the tab is left unchanged, which keeps the history tab
                                // selected.
                                if (filterDB == null || !filterDB.StartsWith(OddelovacHistWheru)) tabFilter.SelectedTab = tpgSimple;
                                editclick = false;
                                // editclick is reset before the window height is recalculated, and
                                // the height is recalculated only if the tab had been empty before
                                // or a tab change requires it.
                                if (bylPannaSimple || poTabChangeNastavVyskuOkna) nastavVyskuOkna();
                            }
                            else
                            {
                                ItemUlozEnabled = false;
                                editingSimpleFilter = "";
                                editingDetailFilter = predanaDefinice.Nazev;
                                if (filterDB == null || !filterDB.StartsWith(OddelovacHistWheru)) tabFilter.SelectedTab = tpgDetail;
                                editclick = false;
                                if (bylPannaDetail || poTabChangeNastavVyskuOkna) nastavVyskuOkna();
                            }
                        }
                        btnUloz.RefreshMenu();
                    }
                    catch (Exception exc)
                    {
                        CYVETOErrors.UserErrors(exc);
                    }
                }
                finally
                {
                    vypniPrekreslovani("tpgKriteria", false, null, true);
                }
            }
            else AvMessageBox.Show("Nejprve vyberte kriterium, které chcete upravit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Obnoví sadu implicitních filtrů
        /// </summary>
        private void cmdImplicitni_Click(object sender, EventArgs e)
        {
            // jsemInImplicitClick blocks re-entry, because changing the row's implicit value can
            // raise ColumnValueChanged again. The finally block resets the flag even after the
            // early return.
            try
            {
                if (!jsemInImplicitClick)
                {
                    jsemInImplicitClick = true;
                    DataRow dr = grid.CurrentDataRow;
                    if (dr == null)
                    {
                        AvMessageBox.Show("Nebyl označen žádný výběr!", this.NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // The clicked row's value is read before every row is cleared and then written
                    // back. This leaves at most one criterion marked as default. Example: ticking
                    // row B while row A is default gives A False and B True.
                    bool isImplicit = Convert.ToBoolean(dr["implicit"].ToString());
                    setImplicitFalse();
                    int iFind = seznamKriterii.FindIndex(dr["name"].ToString());
                    string isImpl = Convert.ToString(isImplicit);
                    // The flag is stored as the text "True" or "False" in the list, and the grid
                    // cell gets the bool.
                    seznamKriterii.IsDefaults[iFind] = isImpl;
                    dr["implicit"] = isImplicit;
                    seznamKriterii.SaveAllToXML(predanaDefinice.UID);
                }
            }
            finally
            {
                jsemInImplicitClick = false;
            }
        }




        /// <summary>
        /// Clears the default flag on every grid row and on its matching list entry. The entry is
        /// found by the row's name.
        /// </summary>
        private void setImplicitFalse()
        {
            DataTable dt = grid.GetDataTable();
            int iFind = -1;
            foreach (DataRow dr in dt.Rows)
            {
                iFind = seznamKriterii.FindIndex(dr["name"].ToString());
                dr["implicit"] = false;
                seznamKriterii.IsDefaults[iFind] = "False";
            }
        }

        /// <summary>
        /// Nastaví na konkrétní kriteriu zda se má zobrazovat
        /// je-li aktivováno check boxem count.
        /// </summary>
        private void cmdCount_Click(object sender, EventArgs e)
        {
            DataRow dr = grid.CurrentDataRow;
            if (dr == null)
            {
                AvMessageBox.Show("Nebyl označen žádný výběr!", this.NadpisNadForm, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Copies the count checkbox value already in the row into the list as text, then saves
            // all criteria.
            bool isCount = Convert.ToBoolean(dr["count"].ToString());
            int iFind = seznamKriterii.FindIndex(dr["name"].ToString());
            string isCnt = Convert.ToString(isCount);
            seznamKriterii.IsCounts[iFind] = isCnt;
            dr["count"] = isCount;
            seznamKriterii.SaveAllToXML(predanaDefinice.UID);
        }

        #endregion Metody na vyrobu vysledku a nastaveni promennych dle nacteneho kriteria


        #region Spolecné metody pro všechny taby

        private void txtNazev_TextChanged(object sender, EventArgs e)
        {
            if (tabFilter.SelectedTab == tpgSimple)
                ItemUlozEnabled = true;
            else ItemUlozEnabled = true;
            btnUloz.RefreshMenu();
        }

        /// <summary>
        /// Only controls that implement IWhereAbleControl are cleared. eP_Sol_Hist can be null,
        /// because the history panel is optional.
        /// </summary>
        private void vymazHodnoty()
        {
            Control ctrl2;
            foreach (Control ctrl in tpgSimple.Controls)
            {
                ctrl2 = ctrl;
                if (ctrl2 != null)
                    if (ctrl2 is IWhereAbleControl) ((IWhereAbleControl)ctrl2).Smaz();
            }
            foreach (Control ctrl in tpgDetail.Controls)
            {
                ctrl2 = ctrl;
                if (ctrl2 != null)
                    if (ctrl2 is IWhereAbleControl) ((IWhereAbleControl)ctrl2).Smaz();
            }

            eP_Sol_Exp.Clean();
            if (eP_Sol_Hist != null) eP_Sol_Hist.Clean();
        }

        private void selectFirsItem()
        {
        }

        #endregion Společné metody pro všechny taby

        #region Metody

        private void frmFilterProGrid_Load(object sender, EventArgs e)
        {
            // loadRun stays true while the load-time refreshes run, and is cleared at the end.
            loadRun = true; 
            if (tabFilter.SelectedTab == tpgKriteria) selectFirsItem();
            Thisform.ShowInTaskbar = true;
            Thisform.Select();

            textChanged(null, null);
            ReadLookups(false);
            loadRun = false;
        }
        #endregion Metody
        #endregion Metody

        #region Ciselniky

        private void btnPridejPodminkuExp_Click(object sender, EventArgs e)
		{
			// Adds one expert condition through a modal dialog. Columns of type
			// AvSeznamSCudlyWhere are left out of the choices. Each offered row keeps its original
			// index i, so the index still matches the predanaDefinice arrays.
			frmExpertPodminka eP = new frmExpertPodminka();

			for(int i = 0;i < predanaDefinice.Names.Length;i++)
			{
                if (predanaDefinice.Types[i] != "CYVETO.WinControls.CiselnikyWhere.AvSeznamSCudlyWhere")
                    eP.Kriteria.Rows.Add(new object[] { i, predanaDefinice.ColumnNames[i], predanaDefinice.Names[i] });
			}
			
			eP.Pform= this;

            eP.RefreshCiselnik();

			eP.ShowAsDialog();
			
			// An empty or null Ret means the dialog was cancelled, and nothing changes.
			if(eP.Ret!="" && eP.Ret != null)
			{
                
				histMode = 1;
				ExpertMode = 2;
				// Appends the condition to the expert panel. filterDB and the text shown are then
				// rebuilt from the whole panel, not just from the new condition.
				eP_Sol_Exp.InsertNextCondition(eP.Ret, eP.RetDb, eP.RetCol, "");
				filterDB = eP_Sol_Exp.VratWhere(false);
                txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB, predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, getAvSeznamySCudlyWhere(false, null), getLogicOperator());

                textChanged(null, null);
			}
			// The back reference to this form is cleared before the dialog is disposed.
			eP.Pform=null;
			eP.Dispose();
		}

		private void btnOdeberPodminkyExp_Click(object sender, EventArgs e)
		{
			eP_Sol_Exp.PerformDropOperation();
		}

        /// <summary>
        /// The export passes this list's parent agenda name.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma SeznamSCudly
        {
            get
            {
                return this.seznamSCudly;
            }
            set
            {
                this.seznamSCudly = value;
            }
        }

        #endregion Ciselniky


        #region Metody - EP_Solution

        private void eP_Sol_Exp_ExpressionChanged(object sender, EventArgs e)
        {
            // Keeps filterDB and txtFilter in step with every change in the expert panel.
            filterDB = eP_Sol_Exp.VratWhere(false);
            txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB, predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, getAvSeznamySCudlyWhere(false, null), getLogicOperator());
        }

        private void btnUpravPodminkuExp_Click(object sender, EventArgs e)
        {
            // Each marked condition opens its own edit dialog, one after another.
            DataRow[] drArr = eP_Sol_Exp.VratOznacenePodminky();

            if (drArr != null)
            {
                foreach (DataRow dr in drArr)
                {
                    eP_Sol_Exp_ConditionEditRequest(null, dr);
                }
            }
        }

        private void eP_Sol_Exp_ConditionEditRequest(object sender, DataRow dr)
        {
            // Unlike adding a condition, editing offers every column, including
            // AvSeznamSCudlyWhere columns.
            frmExpertPodminka eP = new frmExpertPodminka();

            for (int i = 0; i < predanaDefinice.Names.Length; i++)
            {
                eP.Kriteria.Rows.Add(new object[] { i, predanaDefinice.ColumnNames[i], predanaDefinice.Names[i] });
            }

            eP.RefreshCiselnik(); 
            eP.Pform = this;
                                                               
            eP.Nacti(dr);

            eP.ShowAsDialog(); 
                                                                                                   
            if (eP.Ret != "" && eP.Ret != null)
            { 
                // The condition is replaced at the position in its "index" column. Convert.ToByte
                // throws OverflowException for values outside 0–255.
                eP_Sol_Exp.EditCondition(eP.Ret, eP.RetDb, eP.RetCol, "", System.Convert.ToByte(dr["index"]));
                filterDB = eP_Sol_Exp.VratWhere(false); 
                txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB, predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, getAvSeznamySCudlyWhere(false, null), getLogicOperator());                                         
            }
            eP.Pform = null; 
            eP.Dispose(); 
        }
        
        private void eP_Sol_Exp_AfterDropLastCondEvent(object sender, EventArgs e)
        {
            // Removing the last expert condition turns expert mode off.
            ExpertMode = 0; 
        }

        #endregion Metody - EP_Solution

    }

    #region AvLabelProFilter

    /// <summary>
    /// A label with two stored integers and no behaviour of its own. TopProSimple starts at -1 and
    /// TopProDetail at 0.
    /// </summary>
    class AvLabelProFilter : AvLabel
    {
        private int topProSimple = -1;

        public AvLabelProFilter()
        {
            
        }

        public int TopProSimple
        {
            get
            {
                return this.topProSimple;
            }
            set
            {
                this.topProSimple = value;
            }
        }

        private int topProDetail = 0;

        public int TopProDetail
        {
            get
            {
                return this.topProDetail;
            }
            set
            {
                this.topProDetail = value;
            }
        }
    }

    #endregion AvLabelProFilter

    #region AvButtonProFilter

    /// <summary>
    /// A button with the same two integers as AvLabelProFilter and the same defaults: TopProSimple
    /// starts at -1 and TopProDetail at 0.
    /// </summary>
    class AvButtonProFilter : AvButton
    {
        private int topProSimple = -1;

        public AvButtonProFilter()
        {
            
        }

        public int TopProSimple
        {
            get
            {
                return this.topProSimple;
            }
            set
            {
                this.topProSimple = value;
            }
        }

        private int topProDetail = 0;

        public int TopProDetail
        {
            get
            {
                return this.topProDetail;
            }
            set
            {
                this.topProDetail = value;
            }
        }
    }

    #endregion AvButtonProFilter
}
