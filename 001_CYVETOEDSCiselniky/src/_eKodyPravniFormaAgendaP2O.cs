using System;
using System.Collections.Generic;

using CYVETO.Sys.SQLUtils;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Serializable also covers the nested where-parameter class, which is marked the same way, so
    /// instances can be passed across process boundaries.
    /// </summary>
    [Serializable]
    public class _eKodyPravniFormaAgendaP2O : CYVETO.CYVETOFramework.Base4P2O<_eKodyPravniFormaAgendaP2O,CYVETO.CYVETOFramework.SmallBaseObject>
    {
      protected override string ProcedureName
      {
        get
        {
          return "_eKodyPravniFormaAgenda";
        }
      }

      //Přetížení statické metody pro získání seznamu objektů z DB

      /// <summary>
      /// Funkce vrati sezname objektu tridy _eKodyPravniFormaAgendaP2O, ulozenych v datove ulozisti.
      /// </summary>
      /// <param name="sId">ID session</param>
      /// <param name="_addParams">(volitelne) Doplnujici parametry predavane do WS</param>
      /// <param name="_where">(nepovinne) WHERE podminka</param>
      /// <returns>List __eKodyPravniFormaAgendaP2O</returns>
      public static List<_eKodyPravniFormaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
      {
        return getListFromDBStore(sId, _addParams, _where);
      }


      private static List<_eKodyPravniFormaAgendaP2O> getListFromDBStore(DBGuid sId,
                                                                   Dictionary<AdditionalParamsEnum, object> _addParams = null,
                                                                   string _where = null,
                                                                   SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Default,
                                                                   string textProViceZaznamuOnlyMessageBoxException = null,
                                                                   string textProNullOnlyMessageBoxException = null)
      {
        _eKodyPravniFormaAgendaP2O value = new _eKodyPravniFormaAgendaP2O();

        // Additional parameters are copied one by one through the enum-typed setter, which stores
        // each under its enum name, for example AdditionalParamsEnum.orderby becomes the key
        // "orderby".
        if (_addParams != null)
        {
          foreach (var param in _addParams.Keys)
          {
            value.SetAdditionalParam(param, _addParams[param]);
          }
        }
        // This assigns the WHERE even when it is null, so a null _where means no caller-supplied
        // filter.
        value.Where = _where;
        // The loadToListDefinition value (Default, Single or SingleOrDefault) together with the
        // message texts controls how the base class reacts when there are too many rows or none.
        value.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

        return value.GetList();
      }

      //LINQ
      /// <summary>
      /// Nacte data zadaneho objektu filtrovane pres Expression Tree a vrati je jako seznam instanci tridy.
      /// </summary>
      /// <param name="sId">ID session</param>
      /// <param name="_addParams">(volitelne) Doplnujici parametry predavane do WS</param>
      /// <param name="expression">(ne)povinny lambda vyraz pro filtrovani</param>
      /// <returns>za pouziti WCF required fault kontract knihovny - OtherFault (od verze 4.5.15.9)</returns>
      public static List<_eKodyPravniFormaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>>expression = null)
      {
        return getListFromDBStore(sId, _addParams, expression);
      }

      //LINQ
      /// <summary>
      /// Nacte data zadaneho objektu filtrovane pres Expression Tree a vrati je jako seznam instanci tridy.
      /// </summary>
      /// <param name="sId">ID session</param>
      /// <param name="_addParams">(volitelne) Doplnujici parametry predavane do WS</param>
      /// <param name="expression">(ne)povinny lambda vyraz pro filtrovani</param>
      /// <returns>za pouziti WCF required fault kontract knihovny - OtherFault (od verze 4.5.15.9)</returns>
      private static List<_eKodyPravniFormaAgendaP2O> getListFromDBStore(DBGuid sId,
                                                                    Dictionary<AdditionalParamsEnum, object> _addParams = null,
                                                                    Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null,
                                                                    SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Default,
                                                                    string textProViceZaznamuOnlyMessageBoxException = null,
                                                                    string textProNullOnlyMessageBoxException = null)
      {
        // The column mapping comes from the MDASQLSelectColumnMapping attributes on the
        // properties. A LINQ expression that uses a property without that attribute, such as
        // SeskupeniLong, cannot be turned into SQL by this mapping.
        Dictionary<string, string> dictMDASQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyPravniFormaAgendaP2O));

        // The expression becomes a SQL WHERE string here. The result is then passed on as a raw
        // _where, so this overload and the string overload share one loading path.
        string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, dictMDASQLSelectColumnMapping);
        return getListFromDBStore(sId, _addParams, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      }

      //enum pro dodatecne parametry
      /// <summary>
      /// Setter pro dodatecne parametry
      /// </summary>
      /// <param name="_param">Nazev param.(Enum)</param>
      /// <param name="_value">Hodnota param. (value)</param>
      public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
      {
        base.SetAdditionalParam(_param.ToString(), _value);
      }


      /// <summary>
      /// Getter dodatecnych parametru
      /// </summary>
      /// <param name="_param">Nazev parametru jako Enum</param>
      /// <returns>hodnota parametru jako propertyObj</returns>
      public object GetAdditionalParam(AdditionalParamsEnum _param)
      {
        return base.GetAdditionalParam(_param.ToString());
      }

      /// <summary>
      /// This builds its query from typed where parameters, the expression and ORDER BY columns,
      /// and does not use additional parameters. The session id must be set before
      /// SetWhereStringFromExpressinTree, because that method reads this.sessionId.
      /// </summary>
      private static List<_eKodyPravniFormaAgendaP2O> GetListFromDBStoreNew(
                                                        DBGuid sId,
                                                        CYVETOWhereParamsDef whereParams = null,
                                                        Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null,
                                                        Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
      {
            _eKodyPravniFormaAgendaP2O value = new _eKodyPravniFormaAgendaP2O();
            value.sessionId = sId;
           
            value.cyvetoOrderByColumns = orderByColumns;

            // The expression is turned into SQL before the where parameters are assigned; the two
            // are stored in separate fields, so the order of these two steps does not mix them.
            value.SetWhereStringFromExpressinTree(expression);

            value.CYVETOWhereParams = whereParams;

            value.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.Default);

            return value.GetList();
      }

      /// <summary>
      /// Metoda slouzi k ziskani poctu objektu _eKodyPravniFormaAgendaP2O odpovidajcich filtru.
      /// </summary>
      /// <param name="sId">ID session</param>
      /// <param name="expression">(volitelne) DataSet pro pouziti filtrovani z Linq vyrazu pomoci Expression tree</param>
      /// <returns>Pocet zaznamu v datovem uloziti</returns>
      /// <param name="parameters">(volitelne) Parametry prislusneho procedury</param>
      static public int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
      {
        Dictionary<string, string> dictMDASQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyPravniFormaAgendaP2O));

        string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, dictMDASQLSelectColumnMapping);
        // Counting is done with a count query on the same "_eKodyPravniFormaAgenda" procedure name
        // that ProcedureName returns. Enum parameter keys are turned into strings, for example
        // idObjektu becomes "idObjektu"; null parameters are passed on as null.
        return CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyPravniFormaAgenda", sId, sqlWhere, CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
      }

      /// <summary>
      /// Metoda slouzi ke zjištění si, jestli objekt v datovém uložišti existuje.
      /// </summary>
      /// <param name="DataSetId">Id načteného datasetu</param>
      /// <param name="expression">(volitelne) DataSet pro pouziti filtrovani z Linq vyrazu pomoci Expression tree (obsahují odkazy na vnější proměnné nebude fungovat nahrávání)</param>
      /// <param name="parameters">(volitelne) Parametry predavane do WS</param>
      /// <returns>Pokud je záznam ve funkci vrátí true, pokud jej nereflektuje vrací false</returns>
      public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
      {
        // True exactly when the count is at least 1. This still runs a full count query rather
        // than stopping at the first row.
        return GetRecordsCount(sId, expression, parameters) > 0;
      }

      /// <summary>
      /// Vrati jeden (a pouze jeden) objekt zadane tridy.
      /// </summary>
      /// <param name="sId">ID session</param>
      /// <param name="expression">Lambda vyraz pro filtrovani (lze pouzit filtr pres DataSet nactenych vyrazem v Expression Tree na strane serveru)</param>
      /// <param name="parameters">(volitelne) Parametry prislusneho procedury</param>
      /// <param name="textProViceZaznamuOnlyMessageBoxException">(Volitelny) parametr predstavujici text zobrazeny v MessageBoxu v pripade pokud se ma nacist jeden radek ale vrati se vice radku (vyvola se vyjimka OnlyMessageBoxException)</param>
      /// <returns>1 objekt filtrovane tridy</returns>
      /// <returns>za pouziti WCF required fault kontract knihovny - OtherFault (od verze 4.5.15.9)</returns>
      static public _eKodyPravniFormaAgendaP2O GetSingleOrNull(DBGuid sId,
                                                  Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression,
                                                  Dictionary<AdditionalParamsEnum, object> parameters = null,
                                                  string textProViceZaznamuOnlyMessageBoxException = null
                                                  )
      {
        // SingleOrDefault lets the loader raise the "more than one row" message; no text is passed
        // for the no-row case, so zero rows give null.
        SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefault;

        // The LINQ SingleOrDefault call repeats the loader's rule on the client side: it returns
        // null for zero rows and throws for more than one.
        return getListFromDBStore(sId, parameters, expression, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, null).SingleOrDefault();
      }

      /// <summary>
      /// Vrati jeden (a pouze jeden) objekt zadane tridy.
      /// </summary>
      /// <param name="sId">ID session</param>
      /// <param name="expression">Lambda vyraz pro filtrovani (lze pouzit filtr pres DataSet nactenych vyrazem v Expression Tree na strane serveru)</param>
      /// <param name="parameters">(volitelne) Parametry prislusneho procedury</param>
      /// <param name="textProViceZaznamuOnlyMessageBoxException">(Volitelny) parametr predstavujici text zobrazeny v MessageBoxu v pripade pokud se ma nacist jeden radek ale vrati se vice radku (vyvola se vyjimka OnlyMessageBoxException)</param>
      /// <param name="textProNullOnlyMessageBoxException">(Volitelny) parametr predstavujici text zobrazeny v MessageBoxu v pripade pokud se ma nacist jeden radek ale nevrati se zadny radek (vyvola se vyjimka OnlyMessageBoxException)</param>
      /// <returns>1 objekt filtrovane tridy</returns>
      /// <returns>za pouziti WCF required fault kontract knihovny - OtherFault (od verze 4.5.15.9)</returns>
      static public _eKodyPravniFormaAgendaP2O GetSingle(DBGuid sId,
                                                  Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression,
                                                  Dictionary<AdditionalParamsEnum, object> parameters = null,
                                                  string textProViceZaznamuOnlyMessageBoxException = null,
                                                  string textProNullOnlyMessageBoxException = null)
      {

        // With the Single definition the loader may raise its own message exception first;
        // otherwise LINQ Single throws when there is not exactly one row.
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
      }


      /// <summary>
      /// These overrides return fixed values: the object is not saved directly through SQL, no
      /// accounting-year filter is added, and SELECT DISTINCT is not used.
      /// </summary>
      public override bool UkladatPrimoPresSQL { get { return false; } }

      public override bool GetCYVETOUseUcetniRok() { return false; }

      public override bool GetCYVETOUseSelectDistinct() { return false; }

      #region CYVETO sql adapter

      /// <summary>
      /// CYVETO - parametry pro Where indexu properties :-)
      /// </summary>
      [Serializable]
      public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
      {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CYVETOWhereParamsDef()
          : base()
        {
          //Pokud by se bylo default hodnota jine nez null (např. u KIJ se dotahuje default pro obsazeni objezdu, uveďte to tu v konstruktoru)
          this.IdObjektu = (DBBool)null;
        }

        #region expression for parametrs
        private String idObjektu_expression
        {
          get
          {
            // The parameter is compared against FORMA.isp_eKodyUcelovyZnak_ID, a column of the
            // left-joined FORMA table; the expression only works while the FORMA join in
            // GetSSWSQLFromAndJoins stays in place under that alias.
            return "FORMA.isp_eKodyUcelovyZnak_ID = @idObjektu";
          }
        }

        private String id_expression
        {
          get
          {
            return "HL.[id] = @id";
          }
        }
        #endregion

        #region properties
        
          [System.ComponentModel.DefaultValue(null)]
          public DBBool IdObjektu { get; set; }
        
        #endregion 

        /// <summary>
        /// CYVETO - slozi WHERE podminku z nastavenych parametru
        /// </summary>
        public override string GetComposedWhere()
        {
          string strWhere = null;

          // Id takes precedence over IdObjektu: when Id is set, IdObjektu is ignored entirely, so
          // the two filters are never combined. When neither is set the result stays null, meaning
          // no extra WHERE condition.
          if (!base.Id.IsNull)
            strWhere = base.addWhereParamToWhere(strWhere, id_expression, "@id", "'" + base.Id.ToString() + "'");
          else if (!IdObjektu.IsNull)
            strWhere = base.addWhereParamToWhere(strWhere, idObjektu_expression, "@idObjektu", IdObjektu.IsTrue ? "1" : "0");

          return strWhere;
        }
      }

      /// <summary>
      /// CYVETO - pridane parametry a jejich nazvy
      /// </summary>
      public enum AdditionalParamsEnum
      {
        /// <summary>
        /// None is 0 and is the default value, so an unset member never names a real parameter.
        /// </summary>
        None = 0,

        idObjektu, orderby, join         
      }

      /// <summary>
      /// CYVETO - pridane id sloupcu pro ORDER BY
      /// </summary>
      public enum SSWSQLSelectColumnNamesEnum
      {
        /// <summary>
        /// The member names must match the ColumnName or ColumnAlias values in
        /// GetSSWSQLSelectColumns, because GetOrderByString uses the enum name as the column name.
        /// </summary>
        None = 0,

        id, lastVersion, kodPravniForma, popis, seskupeniLong, seskupeni, platnostOd, platnostDo         
      }

      private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

      /// <summary>
      /// CYVETO - sql where params for expression ...
      /// </summary>
      public CYVETOWhereParamsDef CYVETOWhereParams
      {
        get
        {
          // Created lazily so callers can set filter properties directly. The cast is valid only
          // while the backing field holds a CYVETOWhereParamsDef, which both this getter and the
          // setter below guarantee.
          if (this.cyvetoWhereParams == null)
            this.cyvetoWhereParams = new CYVETOWhereParamsDef();

          return (CYVETOWhereParamsDef)this.cyvetoWhereParams;
        }
          set
        {
        this.cyvetoWhereParams = value;
        }
      }

      /// <summary>
      /// CYVETO - order by columns
      /// </summary>
      public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
      {
        get
        {
          // The getter creates an empty dictionary when none is set, so callers can add entries
          // without a null check. An empty dictionary and a null one produce the same ORDER BY
          // result.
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
      /// CYVETO - metoda rozparsuje expression tree pro interni potrebu (Expression tree => WHERE sql string)
      /// </summary>
      protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyPravniFormaAgendaP2O, bool>> expression)
      {
        Dictionary<string, string> dictMDASQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyPravniFormaAgendaP2O));

        whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, dictMDASQLSelectColumnMapping);
        
        return whereFromExpression;
      }

      /// <summary>
      /// CYVETO - order by podle tabulky cyvetoOrderByColumns
      /// </summary>
      protected override string GetOrderByString()
      {
        String strReturned = null;

        // Entries keyed None are dropped before the ORDER BY is built. Asc and Desc map to "asc"
        // and "desc"; any other enum value goes through as its own name. When the dictionary was
        // never set, null is returned, which means no ORDER BY. This reads the field, not the
        // property, so it does not create an empty dictionary as a side effect.
        if (this.cyvetoOrderByColumns != null)
          strReturned = this.getOrderByString(this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString())));

        return strReturned;
      }

      /// <summary>
      /// CYVETO - vraci dict primych sloupecu (prima mapovani) pro tuto tride (vyuzivano pro destinaci expression tree)
      /// </summary>
      public override System.Collections.Generic.List<CYVETOFramework.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
      {
        return new List<CYVETOFramework.SSWSQLSelectColumnDetails>()
                        {
                            
                              new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="id", ColumnExpression="HL.[id]"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="lastVersion", ColumnExpression="HL.[lastVersion]"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="kodPravniForma", ColumnExpression="HL.[kodPravniForma]"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="popis", ColumnExpression="HL.[popis]"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnAlias ="seskupeniLong", ColumnExpression="dbo.fnc_nazevZkratky(''isp_eKodyPravniForma'',''seskupeni'', HL.[seskupeni])"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="seskupeni", ColumnExpression="HL.[seskupeni]"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="platnostOd", ColumnExpression="HL.[platnostOd]"}
                             ,new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails() { ColumnName ="platnostDo", ColumnExpression="HL.[platnostDo]"}
                        };
      }

      /// <summary>
      /// CYVETO - vraci popis SQL FROM a JOINu
      /// </summary>
      public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
      {
        return new SSWSQLFromAndJoinsDetails()
        {
            FromDetails = { TableName = "isp_eKodyPravniForma", Alias = "HL" }
          , JoinsDetails = 
                            { 
                                { "FORMA", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()  /// FORMA
                                                { 
                                                    IsLeftJoin = true, 
                                                    TableName = "isp_eKodyUcelovyZnakKodyPravniForma", Alias = "FORMA", Conditions = "HL.id = FORMA.isp_eKodyPravniForma_ID"

                                                } 
                                }
                            }        
       };
      }

      /// <summary>
      /// CYVETO - vraci fixni cast where (konstantni pro datovou tridu - asi jen pro IS-KIJ muze byt jinak) ...
      /// </summary>
      public override string GetCYVETOFixedWhereCondition()
      {
          return null;
      }

      #endregion

    [MDASQLSelectColumnMappingAttribute("HL.id")]
    public DBGuid Id { get; set; }

    [MDASQLSelectColumnMappingAttribute("HL.lastVersion")]
    public DBInt LastVersion { get; set; }

    [MDASQLSelectColumnMappingAttribute("HL.kodPravniForma")]
    public DBString KodPravniForma { get; set; }

    [MDASQLSelectColumnMappingAttribute("HL.popis")]
    public DBString Popis { get; set; }

    /// <summary>
    /// There is no column-mapping attribute here because the value is computed in SQL (see
    /// seskupeniLong in GetSSWSQLSelectColumns), so LINQ expressions cannot filter on this
    /// property.
    /// </summary>
    public DBString SeskupeniLong { get; set; }

    [MDASQLSelectColumnMappingAttribute("HL.seskupeni")]
    public DBString Seskupeni { get; set; }

    [MDASQLSelectColumnMappingAttribute("HL.platnostOd")]
    public DBDateTime PlatnostOd { get; set; }

    [MDASQLSelectColumnMappingAttribute("HL.platnostDo")]
    public DBDateTime PlatnostDo { get; set; }

    public bool CYVETOExpressionIsAktual() { return true; }

    }
}
