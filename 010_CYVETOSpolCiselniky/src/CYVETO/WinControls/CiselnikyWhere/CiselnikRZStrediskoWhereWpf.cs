/*
 * Wraps one or more CiselnikRZStredisko lookups as a single filter field and builds its WHERE
 * text, either as SQL or as Czech wording, adding an organisation-structure condition next to the
 * selected item. initCtrl registers each lookup once in assignedCiselniks. After that, most
 * properties read the first registered lookup, while setters and actions are repeated on every
 * registered one. VratVyrazWhere starts from the base expression and changes it only in Vse mode:
 * for a single Key it appends a structure clause. When Key is null and the operator is VSeznamu,
 * it replaces the expression with one built from the rows selected in txtVycet. The structure
 * column is chosen by DefiniceSestavy.IDProc, and Czech text shows structure names from a lazily
 * loaded cache instead of ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using CYVETO.XAMLControls.Filtr;
using CYVETO.SpolCiselniky.RZ;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Most interface members index assignedCiselniks[0], so they throw ArgumentOutOfRangeException
    /// until initCtrl has registered a lookup; setters go through doItForAll, so values set before
    /// registration reach no lookup and are not replayed later.
    /// </summary>
    public class CiselnikRZStrediskoWhereWpf: CYVETOCiselnikWhere, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry, CYVETO.CYVETOFramework.IVratVsechnyKdyzNeniVybranZadny, CYVETO.WinControls.Interfaces.AvICiselnik
    {
        /// <summary>
        /// Cache pro organizacni strukturu. Pro rychlost praci s ni. Stávalo se, že se na stránce nad jedním číselníkem posílala spousta true na číselník střediska
        /// Pak se to zasekávalo a nezobrazovaly se správně např. výsledky
        /// </summary>
        public Dictionary<string, string> OrganizacniStrukturaCache
        {
            get
            {
                // Loading happens whenever the dictionary is empty, so an empty or missing table
                // leaves it empty and the data store is queried again on the next read.
                if (organizacniStrukturaCache.Count == 0)
                {
                    DataTable struktury = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cOrganizacniStruktura", CYVETOFramework.Session.Current.ID);

                    if (struktury != null && struktury.Rows.Count > 0)
                    {
                        foreach (DataRow row in struktury.Rows)
                        {
                            // Keys are the id as text and values are nazevStruktury; a repeated id
                            // overwrites the earlier name instead of throwing.
                            organizacniStrukturaCache[row["id"].ToString()] = row.Field<string>("nazevStruktury");
                        }
                    }
                }

                return organizacniStrukturaCache;
            }
            set
            {
                // A non-empty dictionary assigned here is served as is, without loading; an empty
                // one triggers a load on the next read.
                organizacniStrukturaCache = value;
            }
        }

        /// <summary>
        /// Cache pro organizacni strukturu. Pro rychlost praci s ni. Stávalo se, že se na stránce nad jedním číselníkem posílala spousta true na číselník střediska
        /// Pak se to zasekávalo a nezobrazovaly se správně např. výsledky
        /// </summary>
        private Dictionary<string, string> organizacniStrukturaCache = new Dictionary<string, string>();

        /// <summary>
        /// Resi zda to uz bylo pridano do seznamu
        /// </summary>
        private List<CiselnikRZStredisko> assignedCiselniks = new List<CiselnikRZStredisko>();

        /// <summary>
        /// Musí být false, jelikož v dotahovaném číselníku pro rozpočtový strom by se provedlo vymazání původního stromu a nahrazení
        /// nového stromu.
        /// </summary>
        bool isRozpoctovyStromStredisek = false;

        public CiselnikRZStrediskoWhereWpf()
            : base( new CiselnikRZStredisko())
        {
        }


        protected override void AdjustControls()
        {
            base.AdjustControls();
            // Set after base.AdjustControls so this label replaces whatever the base set; the
            // Czech list expression also uses PolozkaCZ as its left-hand side.
            PolozkaCZ = "Středisko";
        }



        protected override void initCtrl(CYVETO.XAMLControls.Basic.CYVETOUserControl ctrl, bool isCtrlOd, CYVETOFilterPanel.FilterTypeEnum filterType, CYVETOWhereOperators.OperatorsEnum op)
        {
            // The Contains guard keeps repeated initCtrl calls for the same lookup from adding it
            // twice and from subscribing the key-change handler more than once.
            if (!assignedCiselniks.Contains(ctrl as CiselnikRZStredisko))
            {
                assignedCiselniks.Add(ctrl as CiselnikRZStredisko);
                (ctrl as CiselnikRZStredisko).JsemVeFiltru = true;
                (ctrl as CiselnikRZStredisko).AfterKeyChangeEvent += new KeyChangeEventHandler(CiselnikStredisekWhereWpf_AfterKeyChangeEvent);

                // For the non-Od lookup, when ctrlOd has already loaded and this one has not, it
                // is filled from ctrlOd's table instead of loading its own data.
                if (!isCtrlOd)
                    if ((ctrlOd as CiselnikRZStredisko).NacteniDatProbehlo && !(ctrl as CiselnikRZStredisko).NacteniDatProbehlo)
                        (ctrl as CiselnikRZStredisko).LoadSeznam((ctrlOd as CiselnikRZStredisko).CurrentDataView.Table);
            }
        }

        void CiselnikStredisekWhereWpf_AfterKeyChangeEvent(object sender, string newKey)
        {
            // A key change in any registered lookup is reported as a value change of this whole
            // filter field.
            zavolejAfterValueChange();
        }

        /// <summary>
        /// Pokud je potřeba upravit iterní sql pro číselník středisek ve filtru, je to tady
        /// </summary>
        /// <param name="cesky"></param>
        /// <returns></returns>
        public override string VratVyrazWhere(bool cesky)
        {
            string ret = base.VratVyrazWhere(cesky);
            // In every other mode the base expression is returned unchanged.
            if (CoMamVracetDoFiltruEnum == CYVETO.XAMLControls.Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum.Vse)
            {
                // Key and DataProCiselnik both come from the first registered lookup.
                if (Key != null)
                {
                    //Načtu data pro ciselnik
                    if (DataProCiselnik.Table.Columns.Contains("cOrganizacniStruktura_id"))
                    {
                        // Rows.Find needs a primary key, so the id column is made the key when the
                        // table has none; this changes the shared table of the first lookup.
                        if (DataProCiselnik.Table.PrimaryKey.GetLength(0) == 0)
                        {
                            DataProCiselnik.Table.PrimaryKey = new DataColumn[] { DataProCiselnik.Table.Columns["id"] };
                        }

                        DataRow row = DataProCiselnik.Table.Rows.Find(Key);
                        if (row != null)
                        {
                            string organizacniStrukturaID = row["cOrganizacniStruktura_id"].ToString();
                            // A row with a blank structure id adds nothing, so ret stays the base
                            // expression.
                            if (!string.IsNullOrWhiteSpace(organizacniStrukturaID))
                            {
                                CYVETO.XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum op = cmbOperators.VratOperatorZComboBoxu();
                                string operatorSpojek = cesky ? "a zároveň" : "AND";
                                string column = vratNazevSloupceOrgStrukturaId(cesky);
                                string sloupecRovno = "=";
                                // Only the Czech text uses the name, for example id "3" becomes
                                // its nazevStruktury; an id missing from the cache is shown as is,
                                // and SQL always keeps the id.
                                if (cesky && OrganizacniStrukturaCache.ContainsKey(organizacniStrukturaID))
                                {//zjistim extra nastaveni pro cesky text
                                    organizacniStrukturaID = OrganizacniStrukturaCache[organizacniStrukturaID];
                                }
                                // The column name is empty when DefiniceSestavy is missing or its
                                // IDProc is not handled in SQL mode, and then no structure clause
                                // is added.
                                if (!string.IsNullOrWhiteSpace(column))
                                {
                                    string str = vratVyrazWhere(cesky, op, sloupecRovno, column, organizacniStrukturaID, null, null);
                                    bool add = true;
                                    // VSeznamu adds an explicit equality on the structure column,
                                    // Nerovna and ObsahujeZacatek add no structure clause, and
                                    // every other operator appends str unchanged.
                                    switch (op)
                                    {
                                        case CYVETO.XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum.VSeznamu:
                                            // Example in SQL: str "X", column
                                            // s.cOrganizacniStruktura_id and id 3 give " (X AND
                                            // s.cOrganizacniStruktura_id=''3'') ", with the id
                                            // between doubled apostrophes.
                                            if (!cesky)
                                                str = string.Format(" ({0} {1} {2}{3}''{4}'') ", str, operatorSpojek, column, sloupecRovno, organizacniStrukturaID);
                                            else
                                                str = string.Format("{0} {1} {2}{3}{4} ", str, operatorSpojek, column, sloupecRovno, organizacniStrukturaID);
                                            break;
                                        case CYVETO.XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum.Nerovna:
                                            add = false;
                                            break;
                                        case CYVETO.XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum.ObsahujeZacatek:
                                            bool odstranitPomlcky = false;
                                            if (odstranitPomlcky)
                                                str = str.Replace("%", "");
                                            else
                                                add = false; //pokud by mel operator povolit pomlcky, ale nejsou tam, musim vratit false
                                            break;
                                        default:
                                            break;
                                    }
                                    if (add)
                                    {
                                        // Example: ret "A" becomes "A AND <str> ", so the
                                        // structure clause always joins the base expression with
                                        // AND.
                                        ret += string.Format(" {0} {1} ", operatorSpojek, str);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {//Pokud je key = null, vratim u operatoru V seznamu vsechna organizacni struktura id vybrana ve filtru
                    // When no single key is set, only the VSeznamu operator gets a structure-aware
                    // expression; any other operator returns the base text.
                    if (cmbOperators.VratOperatorZComboBoxu() == CYVETO.XAMLControls.Filtr.CYVETOWhereOperators.OperatorsEnum.VSeznamu)
                    {
                        if (DataProCiselnik.Table.Columns.Contains("cOrganizacniStruktura_id"))
                        {
                            var ouString = vratVyrazWhereVycetOrganizacniStruktura(cesky);
                            if (!string.IsNullOrWhiteSpace(ouString))
                            {
                                // The list expression already contains every selected number, so
                                // it replaces the base text; a null or blank result keeps the base
                                // text.
                                ret = ouString;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Vrátí where klauzuli pro střediska, ale vezme všechny vybraná střediska tj. ve zjednodušení vrací: (Střediska = 510 AND cOrganizační struktura ID = 3;Střediska = 520 AND cOrganizační struktura ID = 4)
        /// Vrátí toto: (VN2012 RZ; Střediska = 000, 510; VN2005 I; Střediska = 000)
        /// </summary>
        /// <param name="cesky"></param>
        /// <returns></returns>
        protected string vratVyrazWhereVycetOrganizacniStruktura(bool cesky)
        {
            // Returns null when there are no selected rows. It returns an empty string when the
            // structure column name is empty or no rows produce output.
            string newWhere = string.Empty;

            if (txtVycet.CYVETOSelectedRows != null)
            {
                // The left-hand side is the PolozkaCZ label in Czech and the SQL column expression
                // from the base otherwise.
                string operatorEquals = cesky ? base.PolozkaCZ : base.GetRightSQLColumnExpression();
                string operatorSpojek = cesky ? "a zároveň" : "AND";
                string organizacniStrukturaIdColumn = vratNazevSloupceOrgStrukturaId(cesky);
                if (!string.IsNullOrWhiteSpace(organizacniStrukturaIdColumn))
                {
                    string sloupecCislo = DisplayField; //vraci 'cislo', div by casem mohlo vracet i 'kod' nebo 'zkratka'
                    string sloupecRovno = "=";
                    // Values are wrapped in apostrophes only for SQL and only when DoApostrofu is
                    // set.
                    string sloupecApostrof = !cesky && DoApostrofu ? "'" : "";

                    if (cesky)
                    {
                        // Example: selected rows (510, structure 3), (520, 3) and (000, 4) give
                        // {"3": [510, 520], "4": [000]}.
                        Dictionary<string, List<string>> mappingOU = new Dictionary<string, List<string>>();
                        //udelam si Dictionary ve kterem budou OU o ktere se jedna a a prirazena k nim seznam "cisel"
                        var ous = from table in txtVycet.CYVETOSelectedRows.AsEnumerable()
                                  group table by new { ouColumn = table["cOrganizacniStruktura_id"].ToString() } into groupby
                                  select groupby.Key;

                        // Each distinct structure id comes from one group, so the Add below can
                        // never meet a duplicate key.
                        foreach (var ou in ous)
                        {
                            var rows = from table in txtVycet.CYVETOSelectedRows.AsEnumerable()
                                       where table["cOrganizacniStruktura_id"].ToString() == ou.ouColumn
                                       select table[sloupecCislo].ToString();

                            mappingOU.Add(ou.ouColumn, new List<string>(rows.AsEnumerable()));
                        }

                        foreach (var ouEntry in mappingOU)
                        {//na konec iteruji pres celou dictionary a vytvorim z toho textovou podobu vyrazu ve filtru
                            // Shows the raw structure id when it is missing from the cache.
                            string OUName;
                            if (!OrganizacniStrukturaCache.TryGetValue(ouEntry.Key, out OUName))
                                OUName = ouEntry.Key;
                            // Every entry, including the last, ends with ";" because the count is
                            // non-zero whenever the loop runs; for example " (Name3; Střediska =
                            // 510, 520); (Name4; Střediska = 000);".
                            newWhere += string.Format(" ({0}; Střediska = {1}){2}", OUName, string.Join(", ", ouEntry.Value.ToList()), mappingOU.Count > 0 ? ";" : "");
                        }
                    }
                    else
                    { //Anglická verze filtru
                        // Each selected row becomes its own parenthesised number-and-structure
                        // pair, and the pairs are joined with OR.
                        foreach (System.Data.DataRow row in txtVycet.CYVETOSelectedRows.Rows)
                        {
                            // Apostrophes are doubled so that values placed inside quoted SQL
                            // literals keep their text.
                            string columnCislo = row[sloupecCislo].ToString().Replace("'", "''");
                            string organizacniStrukturaId = row["cOrganizacniStruktura_id"].ToString().Replace("'", "''");

                            // Example: left side S.cislo with apostrophes, number 510, column
                            // s.cOrganizacniStruktura_id and id 3 give "(S.cislo='510' AND
                            // s.cOrganizacniStruktura_id='3') OR ".
                            newWhere += string.Format("({0}{1}{2}{3}{2} {4} {5}{1}{2}{6}{2}) OR ", operatorEquals, sloupecRovno, sloupecApostrof, columnCislo, operatorSpojek, organizacniStrukturaIdColumn, organizacniStrukturaId); //skladam temporary klauzuli
                        }

                        if (newWhere.Length > 0)
                        {
                            // Cutting 4 characters removes the final " OR ", and the whole
                            // disjunction is then wrapped in one pair of parentheses.
                            newWhere = newWhere.Substring(0, newWhere.Length - 4); //odstranim posledni OR a mezeru
                            newWhere = string.Format("({0})", newWhere);
                        }
                    }
                }
            }
            else
                newWhere = null;

            return newWhere;
        }

        /// <summary>
        /// Returns an empty string when DefiniceSestavy is missing or its IDProc is null. In SQL
        /// mode it also returns an empty string for any IDProc not listed. Czech mode always
        /// returns the fixed label once IDProc is set.
        /// </summary>
        protected string vratNazevSloupceOrgStrukturaId(bool cesky)
        {
            string sloupecOrgStruktury = string.Empty;
            if (DefiniceSestavy != null && !DefiniceSestavy.IDProc.IsNull)
            {
                if (!cesky)
                {
                    // The table alias in front of cOrganizacniStruktura_id differs per IDProc
                    // value.
                    switch (DefiniceSestavy.IDProc.ToString())
                    {
                        case "cFA13":
                        case "cFA12":
                        case "cFA14":
                        case "cFA18":
                        case "cFA15":
                        case "cFA11":
                            sloupecOrgStruktury = "s.cOrganizacniStruktura_id";
                            break;
                        case "cFA11_01":
                        case "cFA11_02":
                            sloupecOrgStruktury = "CS.cOrganizacniStruktura_id"; //musi byt na vazbu na cisIdString, protoze ta se nachazi v hleavn tabulce
                            break;
                        case "cFA20":
                            sloupecOrgStruktury = "FA.cOrganizacniStruktura_id";
                            break;
                        case "cFA35":
                        case "cFA34":
                            sloupecOrgStruktury = "STR.cOrganizacniStruktura_id";
                            break;
                        case "cFA32":
                        case "cFA33":
                            // Coalesce takes the first non-null structure id among the five joined
                            // sources, in the order listed.
                            sloupecOrgStruktury = "Coalesce(STR_P.[cOrganizacniStruktura_id],STR_V.[cOrganizacniStruktura_id],STR_POK.[cOrganizacniStruktura_id],STR_PK.[cOrganizacniStruktura_id],STR_INT.[cOrganizacniStruktura_id])";
                            break;
                    }
                }
                else
                {
                    sloupecOrgStruktury = "OrganizačníStruktura";
                }
            }

            return sloupecOrgStruktury;
        }

        /// <summary>
        /// Same as the parameterless constructor, except the wrapped lookup receives the given
        /// CoMamVracetDoFiltru mode.
        /// </summary>
        public CiselnikRZStrediskoWhereWpf(CYVETO.XAMLControls.Custom.CYVETOCiselnik.CoMamVracetDoFiltruEnum _coMamVracetDoFiltru)
            : base(new CiselnikRZStredisko(_coMamVracetDoFiltru))
        {

        }


        public CiselnikRZStrediskoWhereWpf(string procedura) : this() { throw new Exception("TODO> tohoto se potřebuju zbavit."); }

        /// <summary>
        /// Vrati povolene operatory
        /// </summary>
        /// <returns></returns>
        protected override CYVETOWhereOperators.OperatorsEnum vratPovoleneOperatory()
        {
            // VSeznamuBezKontroly is added only after SetAsRozpoctovyStromStredisek has set the
            // flag.
            CYVETOWhereOperators.OperatorsEnum ret = CYVETOWhereOperators.OperatorsEnum.Pomlcky | CYVETOWhereOperators.OperatorsEnum.Null | CYVETOWhereOperators.OperatorsEnum.NullPomlcka | CYVETOWhereOperators.OperatorsEnum.Podrovna |
                                                    CYVETOWhereOperators.OperatorsEnum.Rovna | CYVETOWhereOperators.OperatorsEnum.ObsahujeZacatek | CYVETOWhereOperators.OperatorsEnum.ObsahujeObsahuje |
                                                    CYVETOWhereOperators.OperatorsEnum.ObsahujeConcat | CYVETOWhereOperators.OperatorsEnum.VSeznamu; //Pokud se nacita rozpocotovy strom nekontroluje se

            if (isRozpoctovyStromStredisek)
                ret |= CYVETOWhereOperators.OperatorsEnum.VSeznamuBezKontroly;

            return ret;
        }

        #region ISSWCiselnikWhere

        /// <summary>
        /// Metoda provede danou akci pro všechny číselníky, které byly uloženy do listu assignedCiselniks
        /// </summary>
        void doItForAll(Action<CiselnikRZStredisko> action)
        {
            // Runs in registration order; with no registered lookups nothing happens, unlike the
            // getters that index the first one.
            foreach (CiselnikRZStredisko cis in assignedCiselniks)
                action(cis);
        }

        public bool Aktual
        {
            get
            {
                return assignedCiselniks[0].Aktual;
            }
            set
            {
                doItForAll((cis) => cis.Aktual = value);
            }
        }

        public void SetAsRO()
        {
            doItForAll((cis) => cis.SetAsRO());
        }

        public void Modul(string modul)
        {
            doItForAll((cis) => cis.Modul = modul);
        }

        public void SetOrganizacniStrukturaStav(CYVETOFramework.VyberPodleOrgStrukturaStav organizacniStrukturaStav)
        {
            doItForAll((cis) => cis.OrganizacniStrukturaStav = organizacniStrukturaStav);
        }

        /// <summary>
        /// The flag is set first, so vratPovoleneOperatory includes VSeznamuBezKontroly even if no
        /// lookup is registered yet.
        /// </summary>
        public void SetAsRozpoctovyStromStredisek()
        {
            isRozpoctovyStromStredisek = true;
            doItForAll((cis) => cis.SetAsRozpoctovyStromStredisek());
        }

        public string Key
        {
            get { return assignedCiselniks[0].Key; }
        }

        /// <summary>
        /// VratVyrazWhere reads and may set the primary key on this view's Table, which belongs to
        /// the first registered lookup.
        /// </summary>
        public DataView DataProCiselnik
        {
            get { return assignedCiselniks[0].DataProCiselnik; }
        }

        public string[] DataSetNames
        {
            get { return assignedCiselniks[0].DataSetNames; }
        }

        /// <summary>
        /// The value read here also decides which structure column vratNazevSloupceOrgStrukturaId
        /// returns.
        /// </summary>
        public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return assignedCiselniks[0].DefiniceSestavy;
            }
            set
            {
                doItForAll((cis) => cis.DefiniceSestavy = value);
            }
        }

        public string DetailField
        {
            get { return assignedCiselniks[0].DetailField; }
        }
        /// <summary>
        /// Used as the column name that supplies the numbers in both list expressions.
        /// </summary>
        public string DisplayField
        {
            get { return assignedCiselniks[0].DisplayField; }
        }

        public string GuidProXML
        {
            get { return assignedCiselniks[0].GuidProXML; }
        }

        public string HodnotaKPredvyplneni
        {
            get { return assignedCiselniks[0].HodnotaKPredvyplneni; }
        }

        public string KeyField
        {
            get { return assignedCiselniks[0].KeyField; }
        }

        public bool Multiselect
        {
            get { return assignedCiselniks[0].Multiselect; }
        }

        public bool NewWindow
        {
            get { return assignedCiselniks[0].NewWindow; }
        }

        public CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get
            {
                return assignedCiselniks[0].ObjektVyplneneHodnoty;
            }
            set
            {
                doItForAll((cis) => cis.ObjektVyplneneHodnoty = value);
            }
        }

        public string[] PovoleneOperatory
        {
            get { return assignedCiselniks[0].PovoleneOperatory; }
        }

        public string PrednastavitOperator
        {
            get { return assignedCiselniks[0].PrednastavitOperator; }
        }

        public string[] PublicNames
        {
            get { return assignedCiselniks[0].PublicNames; }
        }

        public bool UseTempTable
        {
            get { return assignedCiselniks[0].UseTempTable; }
        }

        public void ZpracujZmenuPriZadani()
        {
            doItForAll((cis) => cis.ZpracujZmenuPriZadani());
        }
        #endregion


        #region ISSWCiselnik
        /// <summary>
        /// Zajistuje cachovani prideleneho ctrl pro pouziti v ve wherovem ciselniku
        /// </summary>
        public void DoReadData()
        {
            ReadData();
        }

        /// <summary>
        /// FromCache, Loaded and NoWait are stored on this wrapper only and are not passed to the
        /// registered lookups.
        /// </summary>
        public bool FromCache { get; set; }

        public string IdentString
        {
            get
            {
                return assignedCiselniks[0].IdentString;
            }
        }

        /// <summary>
        /// Ve WHERE ciselniku se kontroluje, ne je vse loaded
        /// </summary>
        public bool Loaded { get; set; }

        public bool NoWait { get; set; }

        public void ReadData()
        {
            // Only the first registered lookup loads data here; the others get data only through
            // the copy in initCtrl.
            assignedCiselniks[0].LoadSeznam(false, true);
        }

        /// <summary>
        /// Metoda for cased CiselnikWhere, intenrnally transfers to the child ctrl
        /// </summary>
        public bool ReadLookupsProbehlo
        {
            get { return assignedCiselniks[0].ReadLookupsProbehlo; }
        }
        /// <summary>
        /// Metoda for cased CiselnikWhere, intenrnally transfers to the child ctrl
        /// </summary>
        public void SetReadLookupsProbehlo()
        {
            // Marks every registered lookup, while ReadLookupsProbehlo reports only the first
            // one's state.
            doItForAll((cis) => cis.SetReadLookupsProbehlo());
        }

        public bool ThreadingRead
        {
            get
            {
                return assignedCiselniks[0].ThreadingRead;
            }
            set
            {
                // Reading returns the first lookup's value, so it matches what was written only
                // after a lookup has been registered.
                doItForAll((cis) => cis.ThreadingRead = value);
            }
        }

        #endregion
    }
}
