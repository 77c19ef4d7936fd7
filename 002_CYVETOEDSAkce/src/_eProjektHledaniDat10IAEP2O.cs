/*
 * Adds the loading API for this type to the query description in the generated partial file. Every
 * static entry point turns enum-keyed parameters into string keys. Where one is given, it
 * translates an expression-tree predicate into SQL text plus parameters, using the column mapping
 * read from the property attributes. It then fills a fresh instance with LoadDataFromDataStore and
 * returns its list, or for GetRecordsCount, asks for a row count under the procedure name instead.
 * The nested CYVETOWhereParamsDef composes further WHERE text from an id or a current-year flag.
 * The ordering dictionary is turned into an ORDER BY list with None entries left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Net.Mail;

using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
  public partial class _eProjektHledaniDat10IAEP2O : Base4P2O<_eProjektHledaniDat10IAEP2O, SmallBaseObject>
  {
    /// <summary>
    /// The same procedure name is also written as a literal in GetRecordsCount, so the two must be
    /// kept equal.
    /// </summary>
    protected override string ProcedureName
    {
      get { return "_eProjektHledaniDat10IAE"; }
    }

    public static List<_eProjektHledaniDat10IAEP2O> GetListFromDBStore(DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      string _where = null)
    {
      // Enum keys are converted with ToString, so AdditionalParamsEnum.aktualniRok becomes the key
      // "aktualniRok". A null dictionary stays null, and no parameters are set.
      return getListFromDBStore(sId, _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value), _where);
    }
    private static List<_eProjektHledaniDat10IAEP2O> getListFromDBStore(DBGuid sId,
      Dictionary<string, object> _addParams = null,
      string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
      string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      // A new instance is used for every call, so parameters and the WHERE text never carry over
      // from an earlier load.
      var lth = new _eProjektHledaniDat10IAEP2O();
      if (_addParams != null)
      {
        foreach (KeyValuePair<string, object> addParam in _addParams)
          lth.SetAdditionalParam(addParam.Key, addParam.Value);
      }
      // Where is assigned after the parameters so that the load sees both. A null _where leaves
      // the instance without a caller filter.
      lth.Where = _where;
      // The message texts are passed on with loadToListDefinition. GetSingle and GetSingleOrNull
      // rely on this to reject empty or multiple results.
      lth.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      return lth.GetList();
    }

    public static List<_eProjektHledaniDat10IAEP2O> GetListFromDBStore(DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression = null)
    {
      // Passing the enum-keyed dictionary selects the expression-based private overload below
      // rather than the string-keyed one.
      return getListFromDBStore(sId, _addParams, expression);
    }
    private static List<_eProjektHledaniDat10IAEP2O> getListFromDBStore(DBGuid sId,
      Dictionary<AdditionalParamsEnum, object> _addParams = null,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
      string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      var mapping = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat10IAEP2O));
      var providerParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
      // The translator receives providerParameters by ref. Values it lifts out of the expression
      // end up in that object alongside the caller's additional parameters.
      var wherePart = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref providerParameters, mapping, false);
      // The cast relies on the provider parameters object being a Dictionary<string, object>. The
      // string-keyed overload then writes each entry into the instance's additional parameters and
      // sets the translated text as Where.
      return getListFromDBStore(sId, (Dictionary<string, object>)providerParameters, wherePart, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    /// <summary>
    /// Ukladani parametru do AddParams s konverzi z enum na string
    /// </summary>
    /// <param name="_param"></param>
    /// <param name="_value"></param>
    public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
    {
      // Stores under the enum's name, so a value set here can be read back with the string-keyed
      // base method under that same name.
      base.SetAdditionalParam(_param.ToString(), _value);
    }

    /// <summary>
    /// Vracení parametru do AddParams s konverzí z enum na string
    /// </summary>
    /// <param name="_param"></param>
    /// <returns></returns>
    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
      return base.GetAdditionalParam(_param.ToString());
    }

    #region Metody GetFromDBNew pro nove nacitani (MDA/Expression trees) tridy CYVETO.CYVETOFramework.SSWSQLFromAndJoinsDetails

    private static List<_eProjektHledaniDat10IAEP2O> GetListFromDBStoreNew(DBGuid sId,
      CYVETOWhereParamsDef whereParams = null,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression = null,
      Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
    )
    {
      // sessionId is assigned before SetWhereStringFromExpressinTree because the translation
      // passes sessionId to GetSQLWhere. The ordering dictionary goes into the field that
      // GetOrderByString reads.
      var instance = new _eProjektHledaniDat10IAEP2O();
      instance.sessionId = sId;
      instance.cyvetoOrderByColumns = orderByColumns;
      instance.SetWhereStringFromExpressinTree(expression);
      instance.CYVETOWhereParams = whereParams;
      instance.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
      return instance.GetList();
    }


    public static int GetRecordsCount(DBGuid sId,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression = null,
      Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      var mapping = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat10IAEP2O));
      var providerParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
      var wherePart = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref providerParameters, mapping, false);

      // Unlike the list loaders, this sends the WHERE text and parameters straight to a count call
      // and never creates an instance.
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektHledaniDat10IAE", sId, wherePart, providerParameters);
    }

    public static bool ExistsRecords(DBGuid sId,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression,
      Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      // Counts every matching row and then tests for more than zero; a null predicate counts all
      // rows passing the fixed condition.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    public static _eProjektHledaniDat10IAEP2O GetSingleOrNull(DBGuid sId,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression,
      Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      // SingleOrDefault returns null for an empty list and throws InvalidOperationException if the
      // list holds more than one item.
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }

    public static _eProjektHledaniDat10IAEP2O GetSingle(DBGuid sId,
      System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression,
      Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      // Single throws InvalidOperationException when the list is empty or holds more than one
      // item.
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.NenullNenasobny, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }

    #endregion

    public override bool UkladatPrimoPresSQL
    {
      get
      {
        return false;
      }
    }
    public override bool GetCYVETOUseUcetniRok()
    {
      return false;
    }

    public override bool GetCYVETOUseSelectDistinct()
    {
      // With DISTINCT off, a project joined to several KFMS rows is returned once per match.
      return false;
    }

    /// <summary>
    /// WHERE parametry, nejoptimálnì z expression, vždy potomek SSWSQLWhereParamsBase
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams
    {
      get
      {
        // Created lazily so callers can set filter properties without building the object first.
        // The cast on return requires any object assigned through the setter to be a
        // CYVETOWhereParamsDef.
        if (cyvetoWhereParams == null)
          cyvetoWhereParams = new CYVETOWhereParamsDef();
        return (CYVETOWhereParamsDef)cyvetoWhereParams;
      }
      set
      {
        cyvetoWhereParams = value;
      }
    }

    /// <summary>
    /// Sloupce pro řazení a směr řazení
    /// </summary>
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
    {
      get
      {
        // The getter never returns null, but GetOrderByString reads the field directly, so an
        // untouched property means no ORDER BY.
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
    /// Nastavení WHERE z expression stromu, parametry se uloží do AddParams
    /// </summary>
    protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eProjektHledaniDat10IAEP2O, bool>> expression)
    {
      var mapping = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat10IAEP2O));
      CYVETODataCommunication.CYVETODataProviderParameters providerParameters = null;
      // providerParameters starts as null, so any parameters present after the call come only from
      // the expression. The result is kept in whereFromExpression and also returned.
      whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref providerParameters, mapping, false);
      if (providerParameters != null)
      {
        // Each translated parameter is copied into the additional parameters so the load can bind
        // it by name.
        foreach (KeyValuePair<string, object> providerParameter in (Dictionary<string, object>)providerParameters)
          base.SetAdditionalParam(providerParameter.Key, providerParameter.Value);
      }
      return whereFromExpression;
    }

    protected override string GetOrderByString()
    {
      string orderBy = null;
      // Entries keyed None are dropped and Asc/Desc become "asc"/"desc"; any other direction uses
      // its enum name. Example: {nazev: Desc, None: Asc} yields {"nazev": "desc"}.
      if (cyvetoOrderByColumns != null)
        orderBy = base.getOrderByString(cyvetoOrderByColumns
          .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
          .ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
      return orderBy;
    }

    #region LOKALNI VLASTNOSTI

    /// <summary>
    /// Pole v rámci tohoto objektu pouzvaných sloupcù a Alias pro ozmezení
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;


    /// <summary>
    /// Tøída implementující WHERE parametry ve stylu Expression stromù, vždy potomek SSWSQLWhereParamsBase
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
      /// <summary>
      /// All three filters start unset, so GetComposedWhere adds nothing until a caller assigns Id
      /// or AktualniRok.
      /// </summary>
      public CYVETOWhereParamsDef()
      {
        NenastavovatViditelnost = false;
        AktualniRok = null;
        CUzivatel_id_pouzeProViditelnost = null;
      }

      [System.ComponentModel.DefaultValue(false)]
      public DBBool NenastavovatViditelnost { get; set; }

      /// <summary>
      /// Je projekt v aktuálním roce (datum konce projektu >= rok kapitoly)
      /// </summary>
      [System.ComponentModel.DefaultValue(null)]
      public DBBool AktualniRok { get; set; }

      private string aktualniRok_expression
      {
        get
        {
          // Keeps projects whose Konec is not earlier than the year fnc__eGetRokKapitola returns
          // for their chapter. The text refers to HL, so it needs the main table's alias.
          return "HL.konec >= dbo.fnc__eGetRokKapitola(HL.eKodyKapitola_id)";
        }
      }

      private string id_expression
      {
        get
        {
          // Matches exactly one project by primary key through the @id parameter.
          return "HL.[id] = @id";
        }
      }

      /// <summary>
      /// Uživatel pro omezení viditelnosti z následujících parametrù - je-li zadán, použijí se příslušné zpùsoby filtorování (vhodné, požadují-li se další zpùsoby filtorování, které nelze zaøadit do následujících parametrù)
      /// </summary>
      [DefaultValue(null)]
      public DBGuid CUzivatel_id_pouzeProViditelnost { get; set; }


      /// <summary>
      /// Název sloupce pro omezení viditelnosti
      /// </summary>
      protected override string viditelnostColumnExpression
      {
        get
        {
          // Visibility is limited by the project's cost centre column on HL.
          return "HL.[cStredisko_id]";
        }
      }

      public override string GetComposedWhere()
      {
        string part = null;
        // An Id filter wins: when Id is set, only the key condition is added and AktualniRok is
        // ignored. The value is wrapped in single quotes, giving '<guid text>'.
        if (!Id.IsNull)
          part = addWhereParamToWhere(part, id_expression, "@id", "'" + Id + "'");
        else
        {
            // When Id is null and AktualniRok has a value, the year condition is added with
            // @aktualniRok passed as "1" for true and "0" otherwise. With both unset the method
            // returns null.
            if (!AktualniRok.IsNull) part = addWhereParamToWhere(part, aktualniRok_expression, "@aktualniRok", AktualniRok.IsTrue ? "1" : "0");            
        }
        return part;
      }
      /// <summary>
      /// Deklarace proměnných týkajících se všech Where parametrů v tomto objektu - vždy pouze tato proměnná pro omezení viditelnosti
      /// </summary>
      /// <returns></returns>
      public override string GetViditelnostDeclaration()
      {
        // Passes "EDS" with the optional user. A null CUzivatel_id_pouzeProViditelnost is passed
        // through as is.
        return getViditelnostDeclaration("EDS", CUzivatel_id_pouzeProViditelnost);
      }
    }


    /// <summary>
    /// Další parametry - vždy enum
    /// </summary>
    public enum AdditionalParamsEnum
    {
      /// <summary>
      /// Names double as parameter keys through ToString, so renaming a member changes the key
      /// written to and read from the additional parameters.
      /// </summary>
      None, aktualniRok, orderby, join, nenastavovatViditelnost, cUzivatel_id_pouzeProViditelnost
    }

    /// <summary>
    /// Sloupce z databáze - výscky z GetSQLExpressinMapping
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
      /// <summary>
      /// Member names must equal the ColumnName values in GetSSWSQLSelectColumns, since
      /// GetOrderByString sends them to SQL as text. None is the default value and is never used
      /// for ordering.
      /// </summary>
      None, id, lastVersion, eKodyKapitola_id, typ, eKodyPrioritaProjektu_id, eKodyFunkceStatu_id_1u, eKodyFunkceStatu_id, eKodyCinnost_id, cisloZadosti, cisloEDS, strukturalniFond, rok, priorita, prioritaII, eKodyKapitola_id_trankap, dispBilance, cStredisko_id_trankap, nazev, typDokumentu, ulice, cisloEvidencni, cisloPopisne, cisloOrientacni, obec, dorucovaciPosta, eKodyUzemi_id, linie, psc, cStat_id, formaDotace, eKodyOdvetvoveTrideni_id, datumVypracovani, datumZapisu, vypracoval, vstupNaZaklade, individualni, eKodySKP_id, vychoziRokIndikatoru, cilovyRokIndikatoru, cStredisko_id, cMena_id, kurzPrijeti, kurzPrislibu, kurzRozhodnuti, kurzVyhodnoceni, deMinimis, eKodyTypuProjektu_id, zacatek, konec, projektEDS, cUzivatel_id_zamkl, evidCis, rezervaUni1, rezerva1, rezerva2, eProjektUcastnik_id_noFK, kamarad_id, eRozpoctoveOpatreni_id, stav, unqCisloEDS, hashIISSP, hashbyteCol, cRSPKodyZaznamovaJednotka_id, kodKapitola, kodTypProjektu, eKodyFunkceStatuKod, cRSPKodyFinancniMisto_id, cRSPKodyFinancniMistoKod
    }

    #endregion
  }

}
