/*
 * Loads rows of a query over the isp_eRidiciDokumentace table (alias HL), joined with its bilance
 * rows, its project and several code tables, as instances of this class. Every static loader
 * builds a fresh instance, copies additional parameters and WHERE text onto it, calls
 * LoadDataFromDataStore and returns GetList. LINQ predicates are first turned into SQL WHERE text
 * through a column mapping for this type. The SQL shape comes from GetSSWSQLSelectColumns and
 * GetSSWSQLFromAndJoins, named filters from the nested CYVETOWhereParamsDef, and sorting from a
 * dictionary keyed by the column enum. Enum names, column names and join aliases are matched as
 * text, so they must stay consistent.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1572
#pragma warning disable 1712
#pragma warning disable 0168
#pragma warning disable 0219 

using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;



namespace CYVETO.EDS.Akce
{
    /// <summary>
	/// Hledání dat řídící dokumentace.
    /// <para>Dokumentace (komentář pro vývojáře) výstupní procedury IAE 3.0 _eRidiciDokumentaceHledaniDat</para>
	/// <para>ProcedureName: </para>
	/// <para>_eRidiciDokumentaceHledaniDat30IAE</para>
	/// </summary>
	[Serializable]
    public class _eRidiciDokumentaceHledaniDat30IAEP2O 
	: 
	Base4P2O<_eRidiciDokumentaceHledaniDat30IAEP2O, SmallBaseObject>
	, IBilance 
	{
		#region IDProvider
		/// <summary>
		/// Procedure name handed to the base class for loading. GetRecordsCount repeats the same
		/// text as a literal, so renaming it means changing both places, or counting and listing
		/// will use different sources.
		/// </summary>
		protected override string ProcedureName { get {return "_eRidiciDokumentaceHledaniDat30IAE"; } }
		#endregion

		#region GetListFromDBStore
		/// <summary>
		/// Public entry for callers that already hold SQL WHERE text. A call that gives only sId,
		/// or a bare null as the third argument, fits this overload and the expression overload
		/// equally well, so C# reports the call as ambiguous; name the argument or pass a typed
		/// value.
		/// </summary>
		public static List<_eRidiciDokumentaceHledaniDat30IAEP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}
		/// <summary>
		/// Core loader behind every list and single-record method. Because each call builds its own
		/// instance, WHERE text, parameters and loaded rows are never shared between calls. The
		/// row-count rule and the two message texts are passed unchanged to LoadDataFromDataStore;
		/// all three default to no check and null texts.
		/// </summary>
		private static List<_eRidiciDokumentaceHledaniDat30IAEP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NoListCheck, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// A new instance per call keeps this static method free of shared state.
			_eRidiciDokumentaceHledaniDat30IAEP2O _eRidiciDokumentaceHledaniDat30IAEP2O=new _eRidiciDokumentaceHledaniDat30IAEP2O();		    			
			// Copies each additional parameter onto the instance under its enum member's name. A
			// null dictionary skips the copy, and no key can repeat because the source is a
			// dictionary.
			if (_addParams != null) { foreach (AdditionalParamsEnum p in _addParams.Keys) {_eRidiciDokumentaceHledaniDat30IAEP2O.SetAdditionalParam(p, _addParams[p]); } }
            // Assigned even when null, so a call without WHERE text leaves Where null on the fresh
            // instance.
            _eRidiciDokumentaceHledaniDat30IAEP2O.Where = _where;
            // The load has to come after the parameter and Where assignments above, because it
            // runs with whatever the instance holds at this point.
            _eRidiciDokumentaceHledaniDat30IAEP2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            // Returns the list filled by the load on this same instance.
            return _eRidiciDokumentaceHledaniDat30IAEP2O.GetList();					
		}

		/// <summary>
		/// Pomoci QueryParser se volá typově bezpečná metoda vracející seznam objektů.
		/// </summary>
		/// <param name="expression">Seznam parametrů pro vytvoření where v SQL, pokládá se jako AND condition</param>
		/// <returns>List Výstupní list</returns>	
		public static List<_eRidiciDokumentaceHledaniDat30IAEP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<_eRidiciDokumentaceHledaniDat30IAEP2O, bool>> expression = null)
		{
		    // Delegates with the default NoListCheck, so no rule on the number of rows is applied.
		    return getListFromDBStore(sId, _addParams, expression);
		}

		/// <summary>
		/// Translates a LINQ predicate into SQL WHERE text and then reuses the string-based loader,
		/// so both paths end in the same load. The properties of this class carry
		/// MDASQLSelectColumnMapping attributes naming their SQL expressions, for example HL.rok on
		/// Rok and KFM.kod on CRSPKodyFinancniMisto_kod.
		/// </summary>
		private static List<_eRidiciDokumentaceHledaniDat30IAEP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression< Func< _eRidiciDokumentaceHledaniDat30IAEP2O, bool > > expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NoListCheck, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// The mapping is built for this type on every call and handed to the expression
			// visitor together with the session id.
			Dictionary<string, string> columnsMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat30IAEP2O));
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnsMapping);
            // Row-count rule and message texts pass through unchanged, so GetSingle and
            // GetSingleOrNull reach LoadDataFromDataStore with their own rule.
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

        #region Additional params

        /// <summary>
        /// Stores the value in the base class under the enum member's name, for example
        /// AdditionalParamsEnum.zpravaTyp under the key "zpravaTyp"; renaming an enum member
        /// therefore changes the key.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);        
        }
                                   
        /// <summary>
        /// Reads with the same ToString key as SetAdditionalParam, so a value stored under the
        /// matching string name through the base overload is found as well.
        /// </summary>
        public  Object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }

        /// <summary>
        /// Variant driven by CYVETOWhereParamsDef and typed sort columns instead of a parameter
        /// dictionary.
        /// </summary>
        private static List<_eRidiciDokumentaceHledaniDat30IAEP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eRidiciDokumentaceHledaniDat30IAEP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // Builds a fresh instance per call, like the dictionary-based loader.
            _eRidiciDokumentaceHledaniDat30IAEP2O _eRidiciDokumentaceHledaniDat30IAEP2O=new _eRidiciDokumentaceHledaniDat30IAEP2O();		    
            // The session id has to be set before the next line, because
            // SetWhereStringFromExpressinTree passes sessionId to the expression visitor.
            _eRidiciDokumentaceHledaniDat30IAEP2O.sessionId = sId;
            // Stored as given; a null dictionary stays null here, and GetOrderByString handles
            // that through its null-conditional call.
            _eRidiciDokumentaceHledaniDat30IAEP2O.cyvetoOrderByColumns = orderByColumns;
            // The resulting WHERE text is kept on the instance in whereFromExpression rather than
            // in Where.
            _eRidiciDokumentaceHledaniDat30IAEP2O.SetWhereStringFromExpressinTree(expression);
            // Assigning null here makes the CYVETOWhereParams getter create default parameters,
            // with visibility for module EDS.
            _eRidiciDokumentaceHledaniDat30IAEP2O.CYVETOWhereParams = whereParams;
            // Always loads with NoListCheck, so this path enforces no rule on the number of rows.
            _eRidiciDokumentaceHledaniDat30IAEP2O.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.NoListCheck);
            return _eRidiciDokumentaceHledaniDat30IAEP2O.GetList();					
        }

        /// <summary>
	    /// Nalezení platných záznamů STORE pro daný where.
	    /// </summary>		
	    /// <returns>Počet platných uložených záznamů v daném storu pro zadané filtrovací pravidlo</returns>
	    public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eRidiciDokumentaceHledaniDat30IAEP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, Object> parameters = null)
	    {
            // Builds the WHERE text the same way as the expression loader, from the same column
            // mapping and session id.
            Dictionary<string, string> columnsMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat30IAEP2O));
			string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnsMapping);			
			// Additional parameters are converted to string keys by enum name, for example
			// zpravaTyp to "zpravaTyp". With a null dictionary the null-conditional call yields
			// null, and that null is passed on. The procedure name here is a literal that must
			// match ProcedureName.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eRidiciDokumentaceHledaniDat30IAE", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters?.ToDictionary(k => k.Key.ToString(), v => v.Value)));
	    }
		

		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eRidiciDokumentaceHledaniDat30IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null)
		{
		    // True for a count of one or more and false for zero. Unlike in GetRecordsCount, the
		    // expression has no default here and must be given.
		    return GetRecordsCount(sId, expression, parameters) > 0;
		}

		public static _eRidiciDokumentaceHledaniDat30IAEP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eRidiciDokumentaceHledaniDat30IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
		    // Asks the loader for the ForceException_OnlyOneRecord_OrNull rule, then
		    // SingleOrDefault produces the result: an empty list gives null, one row gives that
		    // row, and a list of two or more makes SingleOrDefault throw
		    // InvalidOperationException.
		    return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ForceException_OnlyOneRecord_OrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		public static _eRidiciDokumentaceHledaniDat30IAEP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eRidiciDokumentaceHledaniDat30IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
		    // Same path as GetSingleOrNull but with the ForceException_OnlyOneRecord rule and
		    // Single, which throws InvalidOperationException on an empty list as well as on a list
		    // of two or more; both message texts go to the loader.
		    return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ForceException_OnlyOneRecord, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
        #endregion

        #endregion

        #region Overrides

        /// <summary>
        /// Constant false for this entity; nothing in this class changes it.
        /// </summary>
        public override bool UkladatPrimoPresSQL
		{
			get
			{
                return false;
			}
		}

        /// <summary>
        /// Zda se pro danou entitu používá účetní rok
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        /// <summary>
        /// Zda se pro danou entitu používá Select Distinct při dotazování na data
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        #endregion																   

        #region Fields
        /// <summary>
        /// Generování where
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Sets the starting value of every filter. The optional filters get a null string, so
            /// GetComposedWhere skips them until a caller assigns a value. ModulViditelnost starts
            /// as "EDS" to agree with its DefaultValue attribute, and NenastavovatViditelnost
            /// starts as false.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                NenastavovatViditelnost = false;
                IntegraceEkis = (string)null;
                ZpravaTyp = (string)null;
                NeexistujeRezervace = (string)null;
                AktualniRok = (string)null;
                NeexistujeJinyRidiciDokument = (string)null;
                ModulViditelnost = "EDS";
                CUzivatel_id_pouzeProViditelnost = (string)null;
            }
            /// <summary>
            /// Nenastavovat viditelnost.
            /// </summary>
            [System.ComponentModel.DefaultValue(false)]
            public DBBool NenastavovatViditelnost { get; set; }

            /// <summary>
            /// The SQL fragments below refer to aliases from GetSSWSQLFromAndJoins. This one needs
            /// KKE, the left join on isp_eKodyKapitolaExt, so renaming or dropping that join breaks
            /// the filter.
            /// </summary>
            private string integraceEkis_expression
            {
                get
                {
                    return "KKE.integraceEkis = @integraceEkis";
                }
            }
            /// <summary>
            /// Filtr dokumentů podle příznaku integrace u rozšíření kapitoly (isp_eKodyKapitolaExt).
            /// </summary>
            [System.ComponentModel.DefaultValue((string)null)]
            public DBBool IntegraceEkis { get; set; }

            private string zpravaTyp_expression
            { 
                get
                {
                    return "dbo.fnc_IsIAEZpravaOdberatelFinancniMisto(@zpravaTyp, KFM.kod) = 1";
                }
            }
            /// <summary>
            /// Zobrazit dokumenty, jejichž finanční místo je odběratelem zprávy daného typu.
            /// </summary>
            [System.ComponentModel.DefaultValue((string)null)]
            public DBString ZpravaTyp { get; set; }

            /// <summary>
            /// Correlated on HL.id, so it depends on HL staying the alias of the main table.
            /// </summary>
            private string neexistujeRezervace_expression
            {
                get
                {
                    return "NOT EXISTS(select * from isp_eRidiciDokumentaceRezervace RDR where RDR.eRidiciDokumentace_id = HL.id)";
                }
            }
            /// <summary>
            /// Hodnota true vyfiltruje dokumenty, na ktere existuji navazane rezervace.
            /// </summary>
            [System.ComponentModel.DefaultValue((string)null)]
            public DBBool NeexistujeRezervace { get; set; }

            /// <summary>
            /// Compares HL.rok with the year that the database function returns for the project's
            /// kapitola, which needs P, the inner join on isp_eProjekt.
            /// </summary>
            private string aktualniRok_expression
            {
                get
                {
                    return "HL.rok = dbo.fnc__eGetRokKapitola(P.eKodyKapitola_id)";
                }
            }
            /// <summary>
            /// Jednoduse dokumenty pro aktualni rok kapitoly.
            /// </summary>
            [System.ComponentModel.DefaultValue((string)null)]
            public DBBool AktualniRok { get; set; }

            /// <summary>
            /// Correlated on HL.eProjekt_id and HL.poradi. For example, with three documents of one
            /// project at poradi 1, 2 and 3, only the one at 3 has no later row, so only it
            /// remains. The inner join to isp_eKodyTypuProjektu means a later document counts only
            /// if its type row exists.
            /// </summary>
            private string neexistujeJinyRidiciDokument_expression
            {
                get
                {
                    return "NOT EXISTS(select * from isp_eRidiciDokumentace as RD inner join isp_eKodyTypuProjektu as KT on (RD.eKodyTypuProjektu_id = KT.id) where RD.eProjekt_id = HL.eProjekt_id and RD.poradi > HL.poradi)";
                }
            }
            /// <summary>
            /// Pokud je true, tak se vyfiltruji ridici dokumenty, ke kterym existuje pro stejny projekt dalsi ridici dokument s vyssim poradim.
            /// </summary>
            [System.ComponentModel.DefaultValue((string)null)]
            public DBBool NeexistujeJinyRidiciDokument { get; set; }

            /// <summary>
            /// Pro kterou verzi modulu bude zjišťována viditelnost
            /// </summary>
            [System.ComponentModel.DefaultValue("EDS")]
            public DBString ModulViditelnost { get; set; }

            /// <summary>
            /// Used only when Id is set, and then as the only condition. Id is not declared in this
            /// nested class, so it comes from SSWSQLWhereParamsBase.
            /// </summary>
            private string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }
            /// <summary>
            /// Uživatel, pro kterého se zjišťuje viditelnost.
            /// </summary>
            [System.ComponentModel.DefaultValue((string)null)]
            public DBGuid CUzivatel_id_pouzeProViditelnost { get; set; }

            /// <summary>
            /// Column expression the base class receives under the viditelnost name; it uses HL, so
            /// it relies on the main table alias.
            /// </summary>
            protected override string viditelnostColumnExpression
            {
                get
                {
                    return "HL.[kod]";
                }
            }

            /// <summary>
            /// Metoda sestaví klauzuli where z nastavených parametrů
            /// </summary>
            /// <returns>Retezec obsahující Where klauzuli</returns>
            public override string GetComposedWhere()
            {
                // Starts from null, so when nothing is set the method returns null rather than an
                // empty string. Each set value goes to addWhereParamToWhere with its fragment,
                // placeholder and SQL literal text, and the running result is fed back in.
                string paramsWhere = null;
                // Id takes precedence: when it is set, only the id fragment is used and every
                // other filter is ignored. The GUID is wrapped in single quotes as an SQL string
                // literal.
                if (!this.Id.IsNull)
                    paramsWhere = addWhereParamToWhere(paramsWhere, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    // Boolean filters become the literal text 1 or 0; for example IntegraceEkis
                    // true pairs @integraceEkis with 1 and false with 0.
                    if (!this.IntegraceEkis.IsNull)
                        paramsWhere = addWhereParamToWhere(paramsWhere, integraceEkis_expression, "@integraceEkis", IntegraceEkis.IsTrue?"1":"0");
                    // The type text is wrapped in single quotes with every inner single quote
                    // doubled, so a value ab'c is passed as 'ab''c' and stays a single SQL
                    // literal.
                    if (!this.ZpravaTyp.IsNull)
                        paramsWhere = addWhereParamToWhere(paramsWhere, zpravaTyp_expression, "@zpravaTyp", "'" + ZpravaTyp.ToString().Replace("'", "''") + "'");
                    // The remaining flags follow the same pattern and are added in the order of
                    // these checks, each only when its value is set.
                    if (!this.NeexistujeRezervace.IsNull)
                        paramsWhere = addWhereParamToWhere(paramsWhere, neexistujeRezervace_expression, "@neexistujeRezervace", NeexistujeRezervace.IsTrue?"1":"0");
                    if (!this.AktualniRok.IsNull)
                        paramsWhere = addWhereParamToWhere(paramsWhere, aktualniRok_expression, "@aktualniRok", AktualniRok.IsTrue?"1":"0");
                    if (!this.NeexistujeJinyRidiciDokument.IsNull)
                        paramsWhere = addWhereParamToWhere(paramsWhere, neexistujeJinyRidiciDokument_expression, "@neexistujeJinyRidiciDokument", NeexistujeJinyRidiciDokument.IsTrue?"1":"0");
                }
                return paramsWhere;
            }

            /// <summary>
            /// Vraci retezec reprezentujici deklaraci promennych do SQL.
            /// </summary>
            public override string GetViditelnostDeclaration()
            {
                // Passes the module name, "EDS" unless a caller changed it, and the user id, which
                // may be null, to the base helper that builds the declaration text.
                return getViditelnostDeclaration(ModulViditelnost.ToString(), CUzivatel_id_pouzeProViditelnost);
            }
        }

        /// <summary>
        /// Keys for SetAdditionalParam, GetAdditionalParam and the parameter dictionary of
        /// GetRecordsCount. Only the member names matter there, because each is turned into its
        /// string key with ToString; None is 0 by default.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None, integraceEkis = 1, zpravaTyp = 2, neexistujeRezervace = 3, aktualniRok = 4, neexistujeJinyRidiciDokument = 5, orderby = 6, join = 7, nenastavovatViditelnost = 8, modulViditelnost = 9, cUzivatel_id_pouzeProViditelnost = 10
        }
        /// <summary>
        /// One member per select column; every name apart from None equals a ColumnName in
        /// GetSSWSQLSelectColumns. GetOrderByString sends these names as text, so a renamed member
        /// must be renamed in the select list as well.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None = 0, id = 1, lastVersion = 2, cisloJednaci = 3, datumSchvaleni = 4, datumUlozeni = 5, podminky = 6, poradi = 7, poskytovatel = 8, rok = 9, rozhodnutiHodnoceni = 10, schvalil = 11, schvalilFunkce = 12, typRD = 13, typRDNazev = 14, vypracovalUtvar = 15, vypracoval = 16, vypracovalEmail = 17, vypracovalTelefon = 18, platnyProVyhodnoceni = 19, typFinancovani = 20, tiskPodminky = 21, cStredisko_id = 22, eKodyPoskytovatel_id = 23, eKodyTypuProjektu_id = 24, eProjekt_id = 25, hashbyteCol = 26, polozkaRozpoctovaID = 27, paragrafID = 28, znakUcelovyID = 29, ucelID = 30, zdrojID = 31, castkaR = 32, kodTypProjektu = 33, polozkaRozpoctova = 34, paragraf = 35, zdroj = 36, ucel = 37, znakUcelovy = 38, cisloEDS = 39, pvsID = 40, jednotkaUzemniID = 41, jednotkaZaznamovaID = 42, cRSPKodyFinancniMisto_kod = 43, pvs = 44, jednotkaUzemni = 45, kodKapitola = 46, jednotkaZaznamova = 47, rozpocetDruh = 48, rozpocetDruhID = 49       };

        /// <summary>
        /// Sort columns and directions; null means no entries. GetOrderByString reads this field
        /// directly, so sorting never triggers the lazy creation in CYVETOOrderByColumns.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Vrátí nebo nastaví přepravku s návěstími
        /// </summary>
        public _eRidiciDokumentaceHledaniDat30IAEP2O.CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Lazy creation means this getter never returns null. The backing field is not
                // declared in this class and is read through a cast, so anything stored in it by
                // another path must be a CYVETOWhereParamsDef, or the cast throws
                // InvalidCastException.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new _eRidiciDokumentaceHledaniDat30IAEP2O.CYVETOWhereParamsDef();
                return (_eRidiciDokumentaceHledaniDat30IAEP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Same lazy pattern: reading the property creates an empty dictionary, which
                // GetOrderByString then passes on as an empty dictionary rather than null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Nastaví se where string z expression
        /// </summary>
        /// <param name="expression">Expression, která se převede na SQL where klauzuli</param>
        /// <returns>Where klauzule,</returns>
        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression< Func< _eRidiciDokumentaceHledaniDat30IAEP2O, bool > > expression)
        {
			// Reads the sessionId field, so the session id must be set first, as
			// GetListFromDBStoreNew does. The result is stored in whereFromExpression and also
			// returned to the caller.
			Dictionary<string, string> columnsMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat30IAEP2O));
			whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnsMapping);
			return whereFromExpression;
        }

        /// <summary>
        /// Metoda složí string obsahující sloupce podle kterých se bude řadit
        /// </summary>
        /// <returns>Retezec obsahující sloupce podle kterých se bude řadit a směr řazení</returns>
        protected override string GetOrderByString()
        {
            // Drops any None key, maps asc and desc to their SQL words and passes any other
            // direction by its enum name. For example {rok: desc, None: asc} becomes {"rok":
            // "desc"}. A null field makes the whole chain null, and that null is passed on.
            // ToDictionary meets no duplicate keys, because the source is already keyed by
            // distinct enum values.
            return getOrderByString(cyvetoOrderByColumns?.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.desc ? "desc" : v.Value.ToString()));
        }

	    /// <summary>
        /// Definuje jak se skládá selekt
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Main-table columns keep their own names, so ColumnAlias is null. Joined columns get
            // an alias when the source column name differs from ColumnName, such as
            // RDB.eKodyDruhoveTrideni_id as polozkaRozpoctovaID, and none when the names already
            // match, as with RDB.castkaR, KTP.kodTypProjektu, P.cisloEDS and KK.kodKapitola. Every
            // prefix must be a join alias from GetSSWSQLFromAndJoins.
            return new List<SSWSQLSelectColumnDetails>() {
                new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "cisloJednaci", ColumnExpression = "HL.[cisloJednaci]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "datumSchvaleni", ColumnExpression = "HL.[datumSchvaleni]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "datumUlozeni", ColumnExpression = "HL.[datumUlozeni]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "podminky", ColumnExpression = "HL.[podminky]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "poradi", ColumnExpression = "HL.[poradi]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "poskytovatel", ColumnExpression = "HL.[poskytovatel]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "rok", ColumnExpression = "HL.[rok]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "rozhodnutiHodnoceni", ColumnExpression = "HL.[rozhodnutiHodnoceni]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "schvalil", ColumnExpression = "HL.[schvalil]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "schvalilFunkce", ColumnExpression = "HL.[schvalilFunkce]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "typRD", ColumnExpression = "HL.[typRD]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "typRDNazev", ColumnExpression = "HL.[typRDNazev]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "vypracovalUtvar", ColumnExpression = "HL.[vypracovalUtvar]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "vypracoval", ColumnExpression = "HL.[vypracoval]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "vypracovalEmail", ColumnExpression = "HL.[vypracovalEmail]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "vypracovalTelefon", ColumnExpression = "HL.[vypracovalTelefon]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "platnyProVyhodnoceni", ColumnExpression = "HL.[platnyProVyhodnoceni]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "typFinancovani", ColumnExpression = "HL.[typFinancovani]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "tiskPodminky", ColumnExpression = "HL.[tiskPodminky]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "cStredisko_id", ColumnExpression = "HL.[cStredisko_id]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "eKodyPoskytovatel_id", ColumnExpression = "HL.[eKodyPoskytovatel_id]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "eKodyTypuProjektu_id", ColumnExpression = "HL.[eKodyTypuProjektu_id]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "hashbyteCol", ColumnExpression = "HL.[hashbyteCol]", ColumnAlias = null },
				new SSWSQLSelectColumnDetails() { ColumnName = "polozkaRozpoctovaID", ColumnExpression = "RDB.eKodyDruhoveTrideni_id", ColumnAlias = "polozkaRozpoctovaID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "paragrafID", ColumnExpression = "RDB.eKodyOdvetvoveTrideni_id", ColumnAlias = "paragrafID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "znakUcelovyID", ColumnExpression = "RDB.eKodyUcelovyZnak_id", ColumnAlias = "znakUcelovyID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "ucelID", ColumnExpression = "RDB.cRSPKodyUcel_id", ColumnAlias = "ucelID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "zdrojID", ColumnExpression = "RDB.cRSPKodyZdroj_id", ColumnAlias = "zdrojID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "castkaR", ColumnExpression = "RDB.castkaR", ColumnAlias = null },
				new SSWSQLSelectColumnDetails() { ColumnName = "kodTypProjektu", ColumnExpression = "KTP.kodTypProjektu", ColumnAlias = null },
				new SSWSQLSelectColumnDetails() { ColumnName = "polozkaRozpoctova", ColumnExpression = "KDT.kodPolozky", ColumnAlias = "polozkaRozpoctova" },
				new SSWSQLSelectColumnDetails() { ColumnName = "paragraf", ColumnExpression = "KOT.kodOdvetvi", ColumnAlias = "paragraf" },
				new SSWSQLSelectColumnDetails() { ColumnName = "zdroj", ColumnExpression = "RSPKZ.kod", ColumnAlias = "zdroj" },
				new SSWSQLSelectColumnDetails() { ColumnName = "ucel", ColumnExpression = "RSPKU.kod", ColumnAlias = "ucel" },
				new SSWSQLSelectColumnDetails() { ColumnName = "znakUcelovy", ColumnExpression = "KUZ.kodUcelovyZnak", ColumnAlias = "znakUcelovy" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cisloEDS", ColumnExpression = "P.cisloEDS", ColumnAlias = null },
				new SSWSQLSelectColumnDetails() { ColumnName = "pvsID", ColumnExpression = "P.eKodyCinnost_id", ColumnAlias = "pvsID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "jednotkaUzemniID", ColumnExpression = "P.eKodyUzemi_id", ColumnAlias = "jednotkaUzemniID" },
				new SSWSQLSelectColumnDetails() { ColumnName = "jednotkaZaznamovaID", ColumnExpression = "P.cRSPKodyZaznamovaJednotka_id", ColumnAlias = "jednotkaZaznamovaID" },
                new SSWSQLSelectColumnDetails() { ColumnName = "cRSPKodyFinancniMisto_kod", ColumnExpression = "KFM.kod", ColumnAlias = "cRSPKodyFinancniMisto_kod" },
                new SSWSQLSelectColumnDetails() { ColumnName = "pvs", ColumnExpression = "KC.kod", ColumnAlias = "pvs" },
                new SSWSQLSelectColumnDetails() { ColumnName = "jednotkaUzemni", ColumnExpression = "KU.kodUzemi", ColumnAlias = "jednotkaUzemni" },
                new SSWSQLSelectColumnDetails() { ColumnName = "kodKapitola", ColumnExpression = "KK.kodKapitola", ColumnAlias = null },
                new SSWSQLSelectColumnDetails() { ColumnName = "jednotkaZaznamova", ColumnExpression = "RSPKZJ.kod", ColumnAlias = "jednotkaZaznamova" },
                new SSWSQLSelectColumnDetails() { ColumnName = "rozpocetDruh", ColumnExpression = "KDR.kod", ColumnAlias = "rozpocetDruh" },
                new SSWSQLSelectColumnDetails() { ColumnName = "rozpocetDruhID", ColumnExpression = "KDR.id", ColumnAlias = "rozpocetDruhID" }
            };
        }

        /// <summary>
        /// Definuje FROM a jednotlive JOINy. 
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // Joins are keyed by alias, and those aliases are used by the select list and by the
            // filter fragments of CYVETOWhereParamsDef. An inner join drops a document when no
            // matching row exists, for example without a cIAEDataHash row for its project or
            // without a code row reached from P. Left joins such as RDB keep the document with
            // null values. A document yields one row per bilance row and per financial-place row
            // of its středisko. KDR has no link to HL, so each row repeats once per
            // cRSPKodyDruhRozpoctu row with kod RZ.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eRidiciDokumentace", Alias = "HL" },
                JoinsDetails = {
					{ "RDB",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eRidiciDokumentaceBilance", Alias = "RDB", Conditions = "HL.id = RDB.eRidiciDokumentace_id" } },
					{ "KR",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyRadku", Alias = "KR", Conditions = "RDB.eKodyRadku_id = KR.id" } },
					{ "DHE",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "cIAEDataHash", Alias = "DHE", Conditions = "DHE.objektRadekID = HL.eProjekt_id and DHE.objekt = ''isp_eProjekt''" } },
					{ "DHN",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cIAEDataHash", Alias = "DHN", Conditions = "DHN.objektRadekID = HL.id and DHN.objekt = ''RezervaceZalozeni''" } },
					{ "KTP",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyTypuProjektu", Alias = "KTP", Conditions = "HL.eKodyTypuProjektu_id = KTP.id" } },
					{ "KDT",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyDruhoveTrideni", Alias = "KDT", Conditions = "RDB.eKodyDruhoveTrideni_id = KDT.id" } },
					{ "KOT",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyOdvetvoveTrideni", Alias = "KOT", Conditions = "RDB.eKodyOdvetvoveTrideni_id = KOT.id" } },
					{ "RSPKZ",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cRSPKodyZdroj", Alias = "RSPKZ", Conditions = "RDB.cRSPKodyZdroj_id = RSPKZ.id" } },
					{ "RSPKU",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cRSPKodyUcel", Alias = "RSPKU", Conditions = "RDB.cRSPKodyUcel_id = RSPKU.id" } },
					{ "KUZ",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyUcelovyZnak", Alias = "KUZ", Conditions = "RDB.eKodyUcelovyZnak_id = KUZ.id" } },
					{ "P",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eProjekt", Alias = "P", Conditions = "HL.eProjekt_id = P.id" } },
					{ "KFMS",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyFinancniMistoStredisko", Alias = "KFMS", Conditions = "HL.cStredisko_id = KFMS.cStredisko_id" } },
					{ "KFM",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "cRSPKodyFinancniMisto", Alias = "KFM", Conditions = "KFMS.cRSPKodyFinancniMisto_id = KFM.id" } },
					{ "KC",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyCinnost", Alias = "KC", Conditions = "P.eKodyCinnost_id = KC.id" } },
					{ "KU",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyUzemi", Alias = "KU", Conditions = "P.eKodyUzemi_id = KU.id" } },
					{ "KK",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyKapitola", Alias = "KK", Conditions = "P.eKodyKapitola_id = KK.id" } },
					{ "KKE",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyKapitolaExt", Alias = "KKE", Conditions = "KK.id = KKE.eKodyKapitola_id" } },
					{ "RSPKZJ",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cRSPKodyZaznamovaJednotka", Alias = "RSPKZJ", Conditions = "P.cRSPKodyZaznamovaJednotka_id = RSPKZJ.id" } },
					{ "KDR",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "cRSPKodyDruhRozpoctu", Alias = "KDR", Conditions = "KDR.kod = ''RZ''" } }
				}
            };
        }

        /// <summary>
        /// Pevná podmínka where; pro tuto entitu žádná.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
		}	 

		/// <summary>
		/// Backing fields for the row properties below, declared in the same order as the select
		/// list and the column enum.
		/// </summary>
		private DBGuid _id;
		private DBInt _lastVersion;
		private DBString _cisloJednaci;
		private DBDateTime _datumSchvaleni;
		private DBDateTime _datumUlozeni;
		private DBString _podminky;
		private DBInt _poradi;
		private DBString _poskytovatel;
		private DBInt _rok;
		private DBString _rozhodnutiHodnoceni;
		private DBString _schvalil;
		private DBString _schvalilFunkce;
		private DBString _typRD;
		private DBString _typRDNazev;
		private DBString _vypracovalUtvar;
		private DBString _vypracoval;
		private DBString _vypracovalEmail;
		private DBString _vypracovalTelefon;
		private DBBool _platnyProVyhodnoceni;
		private DBString _typFinancovani;
		private DBBool _tiskPodminky;
		private DBGuid _cStredisko_id;
		private DBGuid _eKodyPoskytovatel_id;
		private DBGuid _eKodyTypuProjektu_id;
		private DBGuid _eProjekt_id;
		/// <summary>
		/// A plain byte array rather than a framework wrapper, so code that reads it checks for
		/// null instead of calling IsNull.
		/// </summary>
		private byte[] _hashbyteCol;
		private DBGuid _polozkaRozpoctovaID;
		private DBGuid _paragrafID;
		private DBGuid _znakUcelovyID;
		private DBGuid _ucelID;
		private DBGuid _zdrojID;
		private DBDecimal _castkaR;
		private DBString _kodTypProjektu;
		private DBString _polozkaRozpoctova;
		private DBString _paragraf;
		private DBString _zdroj;
		private DBString _ucel;
		private DBString _znakUcelovy;
		private DBString _cisloEDS;
		private DBGuid _pvsID;
		private DBGuid _jednotkaUzemniID;
		private DBGuid _jednotkaZaznamovaID;
		private DBString _cRSPKodyFinancniMisto_kod;
		private DBString _pvs;
		private DBString _jednotkaUzemni;
		private DBString _kodKapitola;
		private DBString _jednotkaZaznamova;
		private DBString _rozpocetDruh;
		private DBGuid _rozpocetDruhID;

		/// <summary>
		/// GUID prvku
		/// <para>Typ: Primární klíč</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get => _id; set => _id = value; }

		/// <summary>
		/// Poslední verze.
		/// <para>Typ: Celé číslo, 32 bit, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get => _lastVersion; set => _lastVersion = value; }

		/// <summary>
		/// Interní číslo jednací dokumentace
		/// <para>Typ: Řetězec.</para>
		/// <para>Nemůže být null. Maximální délka 50 znaků.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloJednaci")]
		public DBString CisloJednaci { get => _cisloJednaci; set => _cisloJednaci = value; }

		/// <summary>
		/// Datum schválení.
		/// <para>Typ: Datum a čas, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumSchvaleni")]
		public DBDateTime DatumSchvaleni { get => _datumSchvaleni; set => _datumSchvaleni = value; }

		/// <summary>
		/// Datum uložení dokumentace
		/// <para>Typ: Datum a čas.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumUlozeni")]
		public DBDateTime DatumUlozeni { get => _datumUlozeni; set => _datumUlozeni = value; }

		/// <summary>
		/// Podmínky
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.podminky")]
		public DBString Podminky { get => _podminky; set => _podminky = value; }

		/// <summary>
		/// Interní pořadí vzniku dokumentace pro konkrétní projekt
		/// <para>Typ: Celé číslo, 32 bit.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.poradi")]
		public DBInt Poradi { get => _poradi; set => _poradi = value; }

		/// <summary>
		/// Poskytovatel
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.poskytovatel")]
		public DBString Poskytovatel { get => _poskytovatel; set => _poskytovatel = value; }

		/// <summary>
		/// Rok.
		/// <para>Typ: Celé číslo, 32 bit.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.rok")]
		public DBInt Rok { get => _rok; set => _rok = value; }

		/// <summary>
		/// Rozhodnutí o hodnocení
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.rozhodnutiHodnoceni")]
		public DBString RozhodnutiHodnoceni { get => _rozhodnutiHodnoceni; set => _rozhodnutiHodnoceni = value; }

		/// <summary>
		/// Jméno.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.schvalil")]
		public DBString Schvalil { get => _schvalil; set => _schvalil = value; }

		/// <summary>
		/// Funkce.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.schvalilFunkce")]
		public DBString SchvalilFunkce { get => _schvalilFunkce; set => _schvalilFunkce = value; }

		/// <summary>
		/// Typ řídící dokumentace
		/// <para>Typ: Řetězec.</para>
		/// <para>Nemůže být null. Maximální délka 20 znaků.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.typRD")]
		public DBString TypRD { get => _typRD; set => _typRD = value; }

		/// <summary>
		/// Název typu řídící dokumentace.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.typRDNazev")]
		public DBString TypRDNazev { get => _typRDNazev; set => _typRDNazev = value; }

		/// <summary>
		/// Útvar.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.vypracovalUtvar")]
		public DBString VypracovalUtvar { get => _vypracovalUtvar; set => _vypracovalUtvar = value; }

		/// <summary>
		/// Jméno.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.vypracoval")]
		public DBString Vypracoval { get => _vypracoval; set => _vypracoval = value; }

		/// <summary>
		/// E-mail.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.vypracovalEmail")]
		public DBString VypracovalEmail { get => _vypracovalEmail; set => _vypracovalEmail = value; }

		/// <summary>
		/// Telefon.
		/// <para>Typ: Řetězec, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.vypracovalTelefon")]
		public DBString VypracovalTelefon { get => _vypracovalTelefon; set => _vypracovalTelefon = value; }

		/// <summary>
		/// Příznak platnosti řídící dokumentace pro vyhodnocení.
		/// <para>Typ: Logická hodnota, true nebo false.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnyProVyhodnoceni")]
		public DBBool PlatnyProVyhodnoceni { get => _platnyProVyhodnoceni; set => _platnyProVyhodnoceni = value; }

		/// <summary>
		/// Typ financování.
		/// <para>Typ: Řetězec.</para>
		/// <para>Nemůže být null. Maximální délka 20 znaků.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.typFinancovani")]
		public DBString TypFinancovani { get => _typFinancovani; set => _typFinancovani = value; }

		/// <summary>
		/// Příznak tisku podmínek
		/// <para>Typ: Logická hodnota, true nebo false.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.tiskPodminky")]
		public DBBool TiskPodminky { get => _tiskPodminky; set => _tiskPodminky = value; }

		/// <summary>
		/// ID střediska.
		/// <para>Typ: GUID prvku.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cStredisko_id")]
		public DBGuid CStredisko_id { get => _cStredisko_id; set => _cStredisko_id = value; }

		/// <summary>
		/// ID poskytovatele.
		/// <para>Typ: GUID prvku.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
		public DBGuid EKodyPoskytovatel_id { get => _eKodyPoskytovatel_id; set => _eKodyPoskytovatel_id = value; }

		/// <summary>
		/// ID typu projektu.
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id")]
		public DBGuid EKodyTypuProjektu_id { get => _eKodyTypuProjektu_id; set => _eKodyTypuProjektu_id = value; }

		/// <summary>
		/// @Link:isp_eProjekt@@eProjekt_id@[eProjekt]
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eProjekt_id")]
		public DBGuid EProjekt_id { get => _eProjekt_id; set => _eProjekt_id = value; }

		/// <summary>
		/// Hash záznamu.
		/// <para>Typ: Binární data.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.hashbyteCol")]
		public byte[] HashbyteCol { get => _hashbyteCol; set => _hashbyteCol = value; }

		/// <summary>
		/// eKodyDruhoveTrideni_id
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RDB.eKodyDruhoveTrideni_id")]
		public DBGuid PolozkaRozpoctovaID { get => _polozkaRozpoctovaID; set => _polozkaRozpoctovaID = value; }

		/// <summary>
		/// eKodyOdvetvoveTrideni_id
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RDB.eKodyOdvetvoveTrideni_id")]
		public DBGuid ParagrafID { get => _paragrafID; set => _paragrafID = value; }

		/// <summary>
		/// eKodyUcelovyZnak_id
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RDB.eKodyUcelovyZnak_id")]
		public DBGuid ZnakUcelovyID { get => _znakUcelovyID; set => _znakUcelovyID = value; }

		/// <summary>
		/// cRSPKodyUcel_id
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RDB.cRSPKodyUcel_id")]
		public DBGuid UcelID { get => _ucelID; set => _ucelID = value; }

		/// <summary>
		/// cRSPKodyZdroj_id
		/// <para>Typ: GUID prvku.</para>
		/// <para>Nemůže být null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RDB.cRSPKodyZdroj_id")]
		public DBGuid ZdrojID { get => _zdrojID; set => _zdrojID = value; }

		/// <summary>
		/// Částka.
		/// <para>Typ: Desetinné číslo, lze uložit null.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RDB.castkaR")]
		public DBDecimal CastkaR { get => _castkaR; set => _castkaR = value; }

		/// <summary>
		/// Kód typu projektu.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KTP.kodTypProjektu")]
		public DBString KodTypProjektu { get => _kodTypProjektu; set => _kodTypProjektu = value; }

		/// <summary>
		/// Kód položky rozpočtové.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KDT.kodPolozky")]
		public DBString PolozkaRozpoctova { get => _polozkaRozpoctova; set => _polozkaRozpoctova = value; }

		/// <summary>
		/// Kód paragrafu.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KOT.kodOdvetvi")]
		public DBString Paragraf { get => _paragraf; set => _paragraf = value; }

		/// <summary>
		/// Zdroj
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RSPKZ.kod")]
		public DBString Zdroj { get => _zdroj; set => _zdroj = value; }

		/// <summary>
		/// Účel
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RSPKU.kod")]
		public DBString Ucel { get => _ucel; set => _ucel = value; }

		/// <summary>
		/// Kód účelového znaku.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KUZ.kodUcelovyZnak")]
		public DBString ZnakUcelovy { get => _znakUcelovy; set => _znakUcelovy = value; }

		/// <summary>
		/// EDS číslo projektu
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("P.cisloEDS")]
		public DBString CisloEDS { get => _cisloEDS; set => _cisloEDS = value; }

		/// <summary>
		/// eKodyCinnost_id
		/// <para>Typ: GUID prvku.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("P.eKodyCinnost_id")]
		public DBGuid PvsID { get => _pvsID; set => _pvsID = value; }

		/// <summary>
		/// eKodyUzemi_id
		/// <para>Typ: GUID prvku.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("P.eKodyUzemi_id")]
		public DBGuid JednotkaUzemniID { get => _jednotkaUzemniID; set => _jednotkaUzemniID = value; }

		/// <summary>
		/// cRSPKodyZaznamovaJednotka_id
		/// <para>Typ: GUID prvku.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("P.cRSPKodyZaznamovaJednotka_id")]
		public DBGuid JednotkaZaznamovaID { get => _jednotkaZaznamovaID; set => _jednotkaZaznamovaID = value; }

		/// <summary>
		/// Kód finančního místa.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KFM.kod")]
		public DBString CRSPKodyFinancniMisto_kod { get => _cRSPKodyFinancniMisto_kod; set => _cRSPKodyFinancniMisto_kod = value; }

		/// <summary>
		/// Kód činnosti.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KC.kod")]
		public DBString Pvs { get => _pvs; set => _pvs = value; }

		/// <summary>
		/// Kód územní jednotky.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KU.kodUzemi")]
		public DBString JednotkaUzemni { get => _jednotkaUzemni; set => _jednotkaUzemni = value; }

		/// <summary>
		/// Kód kapitoly.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KK.kodKapitola")]
		public DBString KodKapitola { get => _kodKapitola; set => _kodKapitola = value; }

		/// <summary>
		/// Kód záznamové jednotky.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("RSPKZJ.kod")]
		public DBString JednotkaZaznamova { get => _jednotkaZaznamova; set => _jednotkaZaznamova = value; }

		/// <summary>
		/// Kód druhu rozpočtu.
		/// <para>Typ: Řetězec.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KDR.kod")]
		public DBString RozpocetDruh { get => _rozpocetDruh; set => _rozpocetDruh = value; }

		/// <summary>
		/// ID druhu rozpočtu.
		/// <para>Typ: GUID prvku.</para>
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KDR.id")]
		public DBGuid RozpocetDruhID { get => _rozpocetDruhID; set => _rozpocetDruhID = value; }
        #endregion
	}
}
