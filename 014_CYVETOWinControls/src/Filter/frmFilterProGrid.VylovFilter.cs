/*
 * Builds, fills and shows the grid filter dialog, then writes the user's result back into a filter
 * definition (cDefiniceFiltru). The VylovFilter overloads keep the definition in predanaDefinice
 * and build input controls on the simple or detail tab with sestavFilter. When the filter reads
 * from the SQL server, they also load the list of saved criteria into grid. Unless showDialog is
 * false, they then show the dialog, and on OK rewrite the definition's Vyraz, LogicOperator and
 * Nazev. rozeberVyraz splits an existing expression into conditions and hands them to the built
 * controls, swapping filter column names for grid column names; mapujNaFiltrovaciSloupce swaps
 * them back on the way out. The VylovFilterProImplicit methods run the same preparation with
 * showDialog set to false, so the form is populated without being shown.
 */
namespace CYVETO.WinControls.Filter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using CYVETO.Sys;
    using CYVETO.Sys.Interfaces;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
 
    public partial class frmFilterProGrid :  frmUlozAPridej, IfrmFilterProGrid    
    {
        /// <summary>
        /// Event, který nastane před zobrazením filtru.
        /// </summary>
        public event EventHandler PredZobrazenimFiltruEvent;

        /// <param name="forTpgName">Do ktereho tab (simple, detail) se ma vlozit prvek</param>
        /// <param name="tpgProNevidim">Do ktereho tabu se ma vlozit neviditelny prvek</param>
        /// <returns>vratí název formátu syntaxe, který zařídil
        /// (tpgSimple, tpgDetail)</returns>
        private string rozeberVyraz(string forTpgName, string tpgProNevidim, bool kontrolujPodseznamy)
        {			
		    //Pozor, metoda nemusi a nemuze nutne doporucit stejna syntax.
            string returnVal = "tpgSimple";
            // A non-empty forTpgName only decides the result when predanaDefinice.Vyraz is null;
            // otherwise returnVal is reassigned below to "tpgSimple" or "tpgDetail".
            if(forTpgName != null && forTpgName != "")
            {
                returnVal = forTpgName;
            }
            string logicOprtr = predanaDefinice.LogicOperator ;
            // The radio buttons are set from the stored operator before parsing; only " and " and
            // " or ", with their spaces, check a button.
            setLogicOperatorOnForm(logicOprtr);
            if (predanaDefinice.Vyraz != null) // kvůli tomu,že u filtru bez syntaxe je null
            {
                // Spaces are added at both ends so that a column name at the very start or end
                // still matches the " name " patterns used in the replacement loop.
                string syntax = " " + predanaDefinice.Vyraz + " ";
                // Only the part before the first OddelovacHistWheru separator is parsed. The
                // separator string is first replaced by a single character so that Split(char) can
                // cut on it.
                if (syntax.IndexOf(OddelovacHistWheru) > -1)
                {
                    string[] tempSyntaxArray = syntax.Replace(
                        OddelovacHistWheru, Convert.ToChar(17).ToString()).Split(
                        Convert.ToChar(17));
                    syntax = tempSyntaxArray[0];
                }
                // The loop runs over ColumnNames but indexes FilterColumnNames with the same i, so
                // the two arrays are treated as parallel. For example, with FilterColumnNames[i] =
                // "cena_f" and ColumnNames[i] = "Cena", the text " cena_f > 5 " becomes " Cena > 5
                // ".
                for (int i = 0; i < predanaDefinice.ColumnNames.Length; i++)
                {
                    if (predanaDefinice.FilterColumnNames[i] != null)
                    {
                        syntax = syntax.Replace(" " + predanaDefinice.FilterColumnNames[i] + " ", 
                            " " + predanaDefinice.ColumnNames[i] + " ");
                        syntax = syntax.Replace("(" + predanaDefinice.FilterColumnNames[i] + " ",
                            "(" + predanaDefinice.ColumnNames[i] + " ");
                    }
                }
                syntax = syntax.Trim();
                // The expression is cut at every occurrence of the logic operator. For example, "A
                // = 1 and B = 2" with " and " gives ["A = 1", "B = 2"]. A literal "|" inside a
                // value would also split.
                string[] arrayOfExpression  = syntax.Replace(logicOprtr,"|").Split('|');
                if (arrayOfExpression == null || arrayOfExpression.Length == 0)
                {
                    arrayOfExpression = new string[] { "" };
                }
                // names is the list against which each condition's first token and each sublist
                // name are checked to decide whether everything fits the simple tab.
                ArrayList names = vratSimple(null,false);

                bool seVejdeSimple = true;
                string[] podseznamyNazvy = null;
                string[] podseznamyVyrazy = null;
                DataRow currentDataRow = null;
                if (kontrolujPodseznamy)
                {
                    currentDataRow = grid.CurrentDataRow;

                    if (currentDataRow != null)
                    {
                        try
                        {
                            string nazvyPodseznamu = currentDataRow["nazvyPodseznamu"].ToString();
                            string vyrazyPodseznamu = currentDataRow["vyrazyPodseznamu"].ToString();
                            if (nazvyPodseznamu != null && nazvyPodseznamu.Length > 0)
                            {
                                nazvyPodseznamu = nazvyPodseznamu.Replace("/**/", "|");
                                vyrazyPodseznamu = vyrazyPodseznamu.Replace("/**/", "|");

                                podseznamyNazvy = nazvyPodseznamu.Split(
                                    new char[] { '|' });
                                podseznamyVyrazy = vyrazyPodseznamu.Split(
                                    new char[] { '|' });
                                if (podseznamyNazvy != null && podseznamyNazvy.Length > 0)
                                {
                                    foreach (string podseznamyNazev in podseznamyNazvy)
                                    {
                                        // A single sublist name missing from names is enough to
                                        // send the whole filter to the detail tab.
                                        if (!(names.Contains(podseznamyNazev)))
                                        {
                                            seVejdeSimple = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (RowNotInTableException)
                        {
                            // A null return never equals "tpgSimple", so callers comparing the
                            // result fall through to selecting the detail tab.
                            return null; // kvuli sidu, kde querka vrací 1 prázdný řádek
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }

                // Each condition's column is the text before its first space with "(" removed; for
                // example, "(Cena > 5" gives "Cena". A condition with no space is accepted without
                // a check.
                if (seVejdeSimple)
                {
                    foreach (string syntaxStr in arrayOfExpression)
                    {
                        string str = syntaxStr;
                        bool seVejde = true;
                        if (str.IndexOf(" ") > -1)
                        {
                            if (!(names.Contains(
                                    str.Substring(0, str.IndexOf(" ")).Replace("(",""))))
                            {
                                seVejde = false;
                            }
                        }
                        if (!seVejde)
                        {
                            seVejdeSimple = false; 
                            break;
                        }

                    }
                }

                TabPage synTpg;
                // The chosen tab is built again here. tpgProNevidim defaults to that same tab when
                // the caller passes null or an empty string.
                if (seVejdeSimple)
                {
                    if (tpgProNevidim == null || tpgProNevidim == "")
                    {
                        tpgProNevidim = "tpgSimple";
                    }
                    sestavFilter("tpgSimple", names, tpgProNevidim);
                    synTpg = this.tpgSimple;
                    returnVal = "tpgSimple";
                }
                else
                {
                    if (tpgProNevidim == null || tpgProNevidim == "")
                    {
                        tpgProNevidim = "tpgDetail";
                    }
                    sestavFilter("tpgDetail", names, tpgProNevidim);
                    synTpg = this.tpgDetail;
                    returnVal = "tpgDetail";
                }

                // odstranění vnějších závorek
                bool tohleJePrvni = true;
                // Only one pair of outer brackets is removed, and only when the condition both
                // starts with "(" and ends with ")"; for example, "(A = 1)" gives "A = 1", but
                // "((A = 1))" gives "(A = 1)".
                try
                {
                    for (int i = 0; i < arrayOfExpression.Length; i++)
                    {
                        if (arrayOfExpression[i] != null
                            && arrayOfExpression[i].Length > 1
                            && arrayOfExpression[i][arrayOfExpression[i].Length - 1].ToString() == ")"
                            && arrayOfExpression[i][0].ToString() == "(")
                        {
                            arrayOfExpression[i] = arrayOfExpression[i].Remove(
                                arrayOfExpression[i].Length - 1);
                            arrayOfExpression[i] = arrayOfExpression[i].Remove(0, 1);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors are reported through CYVETOErrors.UserErrors only when
                    // Enviroment.JsemNaProseku() is true; otherwise they are ignored and parsing
                    // goes on with whatever was stripped so far.
                    if (Enviroment.JsemNaProseku())
                        CYVETOErrors.UserErrors(e,Session.Current.ID,Session.Current.LoginName);
                }

                // Every condition is offered to every control on the chosen tab. continue moves on
                // to the next control, not the next condition, so several controls can receive the
                // same condition. A control with VsechnyVyrazy set receives all conditions,
                // regardless of its UID.
                foreach (string syntaxStr in arrayOfExpression)
                {
                    string str = syntaxStr;
                    foreach (Control item in synTpg.Controls)
                    {
                        if (item is IWhereAbleControl && str.IndexOf(" ") > 0)
                        {
                            if (((IWhereAbleControl)item).VsechnyVyrazy)
                            {
                                ((IWhereAbleControl)item).RozeberVyraz(str);
                                continue;
                            }
                            else
                            {
                                // The column is compared with the control's UID after dropping any
                                // prefix up to the first dot; for example, "t.Cena > 5" is matched
                                // against UID "Cena".
                                string itemUid = str.Substring(0, str.IndexOf(" ")).Replace("(", "");
                                //pro custom skládačky
                                if (itemUid.Contains("."))
                                    itemUid = itemUid.Substring(itemUid.IndexOf(".") + 1);
                                if (((IWhereAbleControl)item).UID == itemUid)
                                {
                                    ((IWhereAbleControl)item).RozeberVyraz(str);
                                    continue;
                                }
                            }
                        }

                        // nastavení podseznamu, pouze jednou
                        if (tohleJePrvni && item is CiselnikyWhere.AvSeznamSCudlyWhere
                            && podseznamyNazvy != null
                            && podseznamyNazvy.Length > 0
                            )
                        {
                            for (int i = 0; i < podseznamyNazvy.Length; i++)
                            {
                                if (podseznamyNazvy[i] == ((CiselnikyWhere.AvSeznamSCudlyWhere)item).UID)
                                {
                                    ((CiselnikyWhere.AvSeznamSCudlyWhere)item).Syntax = podseznamyVyrazy[i];
                                    // Overwriting the matched name stops a later control with the
                                    // same UID from receiving the same sublist expression.
                                    podseznamyNazvy[i] = "!!!"; // zneplatneni pro dalsi iterace
                                    break;
                                }
                            }
                        }
                    }
                    tohleJePrvni = false;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Prepares the form from definice, shows it, and returns true only when the dialog ends
        /// with OK and definice has been rewritten. A null guidProFrmWorking turns off
        /// nahoditWorkingOkno; otherwise the guid is passed to CekaciOkno.ShodOkno just before the
        /// dialog is shown.
        /// </summary>
        public bool VylovFilter(ref cDefiniceFiltru definice, string guidProFrmWorking)
        {
            bool returnVal = false;
            try
            {
                if (guidProFrmWorking == null)
                {
                    this.nahoditWorkingOkno = false;
                }
                else
                {
                    this.nahoditWorkingOkno = true;
                }
                predanaDefinice = definice;
                int maxUzivatelskaPodminka = FilterSluzby.FormMaxRecordCount();
                // The record limit for this form is derived from the global limit and the
                // definition's UID.
                thisFormMaxRecordCount = FilterSluzby.ThisFormMaxRecordCount(definice.UID, maxUzivatelskaPodminka);
                // filterDB is assigned from definice.Vyraz again right before sestavVyraz, so
                // sestavVyraz starts from the definition's expression whatever the steps in
                // between did.
                filterDB = definice.Vyraz;
                if (definice.Nazev != null)
                    txtNazev.Text = definice.Nazev.Trim();
                

                
                maxHeightForWControl = 0;
                maxLeftForWControl = 0;
                
                // A server-read filter gets the saved-criteria list and its grid. A local filter
                // loses the criteria tab, which is removed and disposed, and has saving disabled.
                if(definice.ReadFromSQLServer)
                {
                    this.NadpisNadForm = "Výběrové podmínky - výběr ze serveru";
                    tpgSimple.Text = this.tpgSimple.Text + "výběr";
                    seznamKriterii = new cSeznamKriterii(definice.UID);
                    gridProperties();
                }
                else
                {
                    this.NadpisNadForm = "Výběrové podmínky - filtr";
                    tpgSimple.Text = this.tpgSimple.Text + "filtr";
                    this.ItemUlozEnabled = false;
                    this.ItemUlozEnabled= false;
                    tabFilter.TabPages.Remove(tpgKriteria);
                    tpgKriteria.Dispose();
                }

                // filtrDruh picks the tab to build: 1 (detail) by default, 0 (simple) when names
                // is non-empty, 2 when the filter reads from the server and saved criteria exist.
                // In sublist mode it stays 1. With 2, neither tab is built here; for example, 3
                // names and 2 saved criteria give 2.
                ArrayList names = vratSimple(null,true);
                // vyber typu filtru
                byte filtrDruh = 1;
                if (! filterProPodSeznam)
                {
                    
                    // 0 - jednoduchy
                    if (names.Count > 0)
                        filtrDruh = 0;
                    if (definice.ReadFromSQLServer && seznamKriterii.Nazvy.Count > 0)
                        filtrDruh = 2;
                }
                if (filtrDruh == 0)
                {
                    sestavFilter("tpgSimple", names, "tpgSimple");
                    // If the simple tab ended up with no controls, the detail tab is built
                    // instead.
                    if (tpgSimple.Controls.Count == 0)
                        filtrDruh = 1;
                }
                if (filtrDruh == 1)
                    sestavFilter("tpgDetail", names, "tpgDetail");
                // When saved criteria exist, the name box is locked and, outside sublist mode, the
                // criteria tab is opened. Otherwise the simple tab is opened only when it has
                // controls.
                if (definice.ReadFromSQLServer)
                {
                    naplnGrid();
                    if (grid.GetDataTable().Rows.Count > 0)
                    {
                        txtNazev.Enabled = false;
                        if (!filterProPodSeznam)
                            this.tabFilter.SelectedTab = tpgKriteria;
                    }
                    else
                    {
                        // proPodSeznam se nevybira tab, zůstane se v tom, co bude
                        if (!filterProPodSeznam)
                        {
                            if(tpgSimple.Controls.Count > 0)
                                this.tabFilter.SelectedTab = tpgSimple;
                            else
                                this.tabFilter.SelectedTab = tpgDetail;
                        }
                    }
                }
                else
                {
                    if (!filterProPodSeznam)
                    {
                        // For a local filter, the stored expression is parsed into controls now;
                        // this may rebuild a tab and decides which one is shown.
                        if (rozeberVyraz(null, null, false) == "tpgSimple" && tpgSimple.Controls.Count > 0)
                            this.tabFilter.SelectedTab = tpgSimple;
                        else
                            this.tabFilter.SelectedTab = tpgDetail;
                    }
                }
                // With showDialog false (the implicit path), the method stops here and returns
                // false, before readOptionFromXMLGrid and saveToXML.
                if (!showDialog)
                    return returnVal = false;
                readOptionFromXMLGrid();

                if (filterProPodSeznam)
                {
                    // provadejSelIxCh is false only while the criteria tab is removed and
                    // disposed.
                    provadejSelIxCh = false ;
                    tabFilter.TabPages.Remove(tpgKriteria);
                    tpgKriteria.Dispose();
                    provadejSelIxCh = true;
                    txtNazev.Enabled = false;
                    this.NadpisNadForm = definice.Nazev;
                    // In sublist mode, parsing also checks the sublists of the selected criteria
                    // row; a null or "tpgDetail" result selects the detail tab.
                    if (rozeberVyraz(null, null, true) == "tpgSimple" && tpgSimple.Controls.Count > 0)
                        this.tabFilter.SelectedTab = tpgSimple;
                    else
                        this.tabFilter.SelectedTab = tpgDetail;
                }

                filterDB = definice.Vyraz;
                sestavVyraz();
                btnUloz.RefreshMenu();

                AvTrace.WriteToTrace("Begin filter.ShowAsDialog()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                this.TopMost = true;
                // Subscribers run after the controls are built and the expression is set, and just
                // before the dialog appears.
                if( PredZobrazenimFiltruEvent != null)
                    PredZobrazenimFiltruEvent(this, new EventArgs());
                
                NastavWorkingNadpisOkna(null);
                CekaciOkno.ShodOkno(guidProFrmWorking);

                DateTime date1 = DateTime.Now;
                DialogResult dialogResult = DialogResult.Cancel;
                // runAkceptTestBranch returns OK without showing anything for the DurobPlus user
                // type, and only that type skips ShowAsDialog below.
                dialogResult = this.runAkceptTestBranch(dialogResult);

                if (AvTrace.UserType != AvTrace.UserTypeEnum.DurobPlus)
                {
                    dialogResult = this.ShowAsDialog();
                }
                if (dialogResult == DialogResult.OK)
                {
                    // The display time is measured from just before the dialog and stored in both
                    // branches.
                    CYVETO.Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - date1;
                    AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult = OK", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                    textChanged(null, null);
               
                    if (definice.ReadFromSQLServer)
                    {
                        // A non-empty AkceptTestWhere set by the acceptance-test branch takes
                        // precedence over the condition built from the tabs.
                        if (!string.IsNullOrEmpty(AkceptTestWhere)) { 
                            definice.Vyraz = this.AkceptTestWhere;
                        }
                        else{ 
                            definice.Vyraz = vratSqlWhereSimplDetailHist();                        
                        }
                        this.FilterExpression = definice.Vyraz;
                    }
                    else
                    {
                        // FilterExpression gets filterDB before the date/time conversion, while
                        // definice.Vyraz gets the converted text.
                        definice.Vyraz = filterDB;
                        this.FilterExpression = filterDB;
                        if (filterDB != null && filterDB.Length > 0)
                            definice.Vyraz = CYVETO.WinControls.Filter.FilterSluzby.ConvertToDateTimeGridSyntax(
                                    definice.Vyraz, definice.ColumnNames, definice.Types);
                    }

                    // Column mapping runs after FilterExpression is set, so FilterExpression keeps
                    // grid column names while definice.Vyraz gets filter column names.
                    mapujNaFiltrovaciSloupce(definice);
                    definice.LogicOperator = getLogicOperator();
                    definice.Nazev = txtNazev.Text.Trim();
                    // An empty name is replaced with "Filtr".
                    if (string.IsNullOrEmpty(definice.Nazev)) definice.Nazev = "Filtr";
                    returnVal = true;
                }
                else
                {
                    CYVETO.Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - date1;
                    AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult != OK", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                }

                // The options are saved whether the dialog ended with OK or not.
                saveToXML(definice.UID);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // After the abort is reset, the method returns whatever returnVal held at that
                // moment.
                SharedFramework.ResetAbort();
            }
            catch (Exception)
            {
                throw;
            }
            return returnVal;
        }

        /// <summary>
        /// Grid column names are mapped back to filter column names, reversing the mapping done in
        /// rozeberVyraz. It only matches a whole name preceded by a space or '(' and followed by a space.
        /// </summary>
        private static void mapujNaFiltrovaciSloupce(cDefiniceFiltru definice)
        {
            if (definice.FilterColumnNames != null)
            {
                if (definice.Vyraz != null && definice.Vyraz.Length > 0)
                {
                    // The padding lets names at the ends match. Substring then removes exactly the
                    // two added spaces; for example, "Cena > 5" becomes " cena_f > 5 " and then
                    // "cena_f > 5".
                    string vyraz = " " + definice.Vyraz + " ";
                    // Here the loop runs over FilterColumnNames and indexes ColumnNames with the
                    // same i.
                    for (int i = 0; i < definice.FilterColumnNames.Length; i++)
                        if (definice.FilterColumnNames[i] != null)
                        {
                            vyraz = vyraz.Replace(
                                " " + definice.ColumnNames[i] + " ",
                                " " + definice.FilterColumnNames[i] + " ");
                            vyraz = vyraz.Replace(
                                "(" + definice.ColumnNames[i] + " ",
                                "(" + definice.FilterColumnNames[i] + " ");
                        }
                    definice.Vyraz = vyraz.Substring(1, vyraz.Length - 2);
                }
            }
        }

        private DialogResult runAkceptTestBranch(DialogResult dialogResult)
        {
            // Only for the DurobPlus user type: the session's test agenda, if there is one,
            // supplies the where text through GetParametrsForFilter into AkceptTestWhere and
            // starts SpustAkceptTest. OK is returned even when no agenda is found; other user
            // types get dialogResult back unchanged.
            if (AvTrace.UserType == AvTrace.UserTypeEnum.DurobPlus)
            {
                CYVETO.LanbeVan.GlobalniCiselniky.cSVTestProtokolDetail testAgenda = AkceptTestUtilsSingl_Proxy.GetTestAgenda(Session.Current.ID);
                if (testAgenda != null)
                {
                    CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters cyvetoDataProviderParameters = new CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters();

                    string filAkceptTestWhere = "";
                    CYVETO.LanbeVan.GlobalniCiselniky.AkceptTestUtils.GetParametrsForFilter(testAgenda.VyberovaKriteria.ToString(),
                        ref cyvetoDataProviderParameters, ref filAkceptTestWhere);
                    AkceptTestWhere = filAkceptTestWhere;
                    SpustAkceptTest();
                }
                dialogResult = DialogResult.OK;
            }
            return dialogResult;
        }

        /// <summary>
        /// Po dokončení práce s metodou nesmí kód sahat zpět na
        /// predanaDefinice, protože ji možná již konec.
        /// </summary>
        public bool VylovFilter(cDefiniceFiltru definice, bool noCount)
        {
            bool returnVal = false;
            try
            {
                // This overload always builds the server-read form, including the criteria grid,
                // whatever the definition's source.
                NoCount = noCount;
            predanaDefinice = definice;
            PredanaDefinice.ReadFromSQLServer = true;

            filterDB = definice.Vyraz;

            // definice.Nazev must be non-null here, because Trim is called on it directly.
            txtNazev.Text = definice.Nazev.Trim();
            maxHeightForWControl = 0;
            maxLeftForWControl = 0;
            this.ItemUlozEnabled = true;
            btnUloz.RefreshMenu();

            
                this.NadpisNadForm = "Výběrové podmínky - výběr ze serveru";
                tpgSimple.Text = this.tpgSimple.Text + "výběr";
                seznamKriterii = new cSeznamKriterii(definice.UID);
                gridProperties();
                naplnGrid();
            
            ArrayList names = vratSimple(null,true);
            byte filtrDruh = 1;
            if (filtrDruh == 0)
            {
                sestavFilter("tpgSimple", names, "tpgSimple");
                if (tpgSimple.Controls.Count == 0)
                    filtrDruh = 1;
            }
            // Definitions with UID "cRoRozpadNG" get their controls on the simple tab; all others
            // get them on the detail tab.
            if (filtrDruh == 1)
                if (definice.UID == "cRoRozpadNG")
                    sestavFilter("tpgSimple", names, "tpgSimple");
                else
                    sestavFilter("tpgDetail", names, "tpgDetail");
            
            // With showDialog false, the method returns false after building, without saving
            // options; VylovFilterProImplicit(cDefiniceFiltru) relies on this.
            if (!showDialog)
                return returnVal = false;

            readOptionFromXMLGrid();
            filterDB = definice.Vyraz;

            sestavVyraz();
            btnUloz.RefreshMenu();
            AvTrace.WriteToTrace("Begin filter.ShowAsDialog()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            this.TopMost = true;
            if (PredZobrazenimFiltruEvent != null)
                PredZobrazenimFiltruEvent(this, new EventArgs());
            NastavWorkingNadpisOkna(null);

            // When the simple tab is empty, the detail tab is selected and the selection handler
            // is called directly.
            if (tpgSimple.Controls.Count == 0)
            {
                tabFilter.SelectedTab = tpgDetail;
                tabFilter_SelectedIndexChanged(null, null);
            }
            DateTime date1 = DateTime.Now;
            // Unlike the ref overload, the dialog is always shown here; there is no
            // acceptance-test branch and no "Filtr" default for an empty name.
            if (this.ShowAsDialog() == DialogResult.OK)
            {
                CYVETO.Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - date1;
                AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult = OK", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                textChanged(null, null);

                if (definice.ReadFromSQLServer)
                {
                    definice.Vyraz = vratSqlWhereSimplDetailHist();
                    this.FilterExpression = definice.Vyraz;
                }
                else
                {
                    definice.Vyraz = filterDB;
                    this.FilterExpression = filterDB;
                    if (filterDB != null && filterDB.Length > 0)
                        definice.Vyraz = CYVETO.WinControls.Filter.FilterSluzby.ConvertToDateTimeGridSyntax(
                                definice.Vyraz, definice.ColumnNames, definice.Types);
                }

                mapujNaFiltrovaciSloupce(definice);
                definice.LogicOperator = getLogicOperator();
                definice.Nazev = txtNazev.Text.Trim();
                returnVal = true;
            }
            else
            {
                CYVETO.Client.Agendy.DobaZobrazeniFiltru = DateTime.Now - date1;
                AvTrace.WriteToTrace("End filter.ShowAsDialog(), DialogResult != OK", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            }
                // Options are saved after both OK and cancel, but not after the early return
                // above.
                saveToXML(definice.UID);
            }
            catch (System.Threading.ThreadAbortException)
            {
                SharedFramework.ResetAbort();
            }
            catch (Exception)
            {
                throw;
            }
            return returnVal;
        }

        public void VylovFilterProImplicit(ref cDefiniceFiltru definice)
        {
            // VylovFilter returns at its showDialog check without displaying anything, leaving the
            // form populated; its result is discarded.
            this.showDialog = false;
            VylovFilter(ref definice, null);
        }

        /// <summary>
        /// Vrací cs syntax pro načtení subseznamů. Pokud se v daném filtru vyskytuje jeden z subseznamů, zbytek zahodí.
        /// </summary>
        public string GetCSSyntaxProImplicitSPodsez(string nazevImpFiltru)
        {
            string returnVal = "";

            // The empty string is returned when SelectRows finds no row whose "name" column equals
            // nazevImpFiltru, that is, when it returns -1.
            if (this.grid.SelectRows("name", nazevImpFiltru) > -1)
                returnVal = this.txtFilter.Text;
            return returnVal;
        }

        public void VylovFilterProImplicit(cDefiniceFiltru definice)
        {
            this.showDialog = false;
            // showDialog is restored to true afterwards, so later VylovFilter calls show the
            // dialog again.
            VylovFilter(definice, true);
            this.showDialog = true;
        }

        public string GetFilterName()
        {
            string returnVal = "";
            if (this.grid != null)
            {
                DataRow currentDataRow = this.grid.CurrentDataRow;

                if (currentDataRow != null)
                {
                    try
                    {
                        // Reading a column checks whether the current row still belongs to its
                        // table; a RowNotInTableException sets currentDataRow to null so no name
                        // is returned.
                        string name = currentDataRow["name"].ToString();
                    }
                    catch (RowNotInTableException)
                    {
                        currentDataRow = null;
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // A name is returned only while the criteria tab is selected; it is looked up in
                // seznamKriterii by the row's "name" value. Otherwise the result is the empty
                // string.
                if(tabFilter.SelectedTab == tpgKriteria && currentDataRow != null)
                {
                    int index = seznamKriterii.FindIndex(currentDataRow["name"].ToString());
                    returnVal = seznamKriterii.Nazvy[index].ToString();
                }
            }
            return returnVal;        
        }

        /// <param name="logicOperator"></param>
        private void setLogicOperatorOnForm(string logicOperator)
        {
            // Only " and " and " or ", with their surrounding spaces, check a radio button; "-",
            // "--" and any other value leave both buttons as they were.
            switch (logicOperator)
            {
                case " and ":
                    this.rbtAnd.CYVETOChecked = true;
                    break;
                case " or ":
                    this.rbtOr.CYVETOChecked = true;
                    break;
                // pokd neni vybrana ani jedna z rb vyrazu -- default
                case "-":
                case "--":
                default:
                    break;
            }
        }
    }
}
