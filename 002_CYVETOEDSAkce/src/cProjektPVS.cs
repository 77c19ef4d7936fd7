using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Data;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
  [Serializable]
  public class cProjektPvs : cIsprofinCommunication, IPlatnostOdDo
  {
    protected DBInt rok;
    protected DBDateTime platnostOd;
    protected DBDateTime platnostDo;

    protected DBGuid eKodyCinnost_id;
    protected DBGuid eProjekt_id;
    protected DBGuid eBilance_id;



    /// <summary>
    /// Parameterless constructor kept private. Instances are built with a session id through the
    /// public constructor.
    /// </summary>
    private cProjektPvs()
    {
    }

    public cProjektPvs(DBGuid sId)
      : base(sId)
    {

    }

    #region Properties

    public override string SQLObjectName
    {
      // Data store object name used by every static query helper in this class.
      get { return "_eProjektPvs"; }
    }

    /// <summary>
    /// Naplní vlastnosti objektu z DataRow. Pokud metoda neobsahuje název vlastnosti jako parametr, není tato vlastnost z DataRow naplněna, ale použije se její existující hodnota.
    /// </summary>
    /// <param name="dr">DataRow, z něhož se budou vlastnosti objektu plnit</param>
    /// <param name="propertiesToSet">seznam vlastností objektu, které se mají naplnit z DataRow</param>
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
      base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
    }

    ///<summary>
    /// Slouží k plnění hodnot vlastností objektu bezprostředně po načtení objektu.
    /// Tuto metodu obvykle přetěžujeme v klasifikačních třídách, aby tyto načetly svoji charakteristickou hodnotu GUID.
    ///</summary> 
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      // These fields are filled directly and bypass the access checks in the property setters. A
      // row load therefore fills every field whatever the caller's rights are.
      rok = (DBInt)dr["rok"].ToString();
      platnostOd = (DBDateTime)dr["platnostOd"].ToString();
      platnostDo = (DBDateTime)dr["platnostDo"].ToString();
      eKodyCinnost_id = (DBGuid)dr["eKodyCinnost_id"].ToString();
      eProjekt_id = (DBGuid)dr["eProjekt_id"].ToString();
      eBilance_id = (DBGuid)dr["eBilance_id"].ToString();
    }


    /// <summary>
    /// Umožní budoucím potomkům model dat s OnBeforeSaveMDA()
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      // Writes the raw fields, not the properties, so the AccessDeny marker from a getter never
      // reaches the row. Each column name here must match the one read in
      // FillPropertiesFromDataRowAfterLoadMDA.
      dr["rok"] = rok.Value;
      dr["platnostOd"] = platnostOd.Value;
      dr["platnostDo"] = platnostDo.Value;
      dr["eKodyCinnost_id"] = eKodyCinnost_id.Value;
      dr["eProjekt_id"] = eProjekt_id.Value;
      dr["eBilance_id"] = eBilance_id.Value;
    }

    public override bool JeToModelovanyObjekt
    {
      get { return true; }
    }

    #endregion

    #region Standard procedures

    /// <summary>
    /// má knihovna používat standardní procedury (LOAD, LOADFIRST, SAVE, DELETE)?
    /// </summary>
    public override bool UseStandard4Procedures
    {
      get { return true; }
    }

    ///<summary>
    /// Metoda vrací generickou kolekci objektů
    ///</summary>
    ///<param name="sId">Session identifikátor</param>
    ///<param name="_where">Podmínka pro výběr záznamů</param>
    ///<param name="_addp">Dodatečné parametry</param>
    ///<param name="top">Vrací jen prvních 'top' záznamů</param>
    public static List<cProjektPvs> LoadToList(DBGuid sId, String _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
    {
      // Loads through the standard procedures enabled by UseStandard4Procedures. A null _where and
      // top apply no filter and no row limit in this call.
      return new cProjektPvs(sId).LoadToList<cProjektPvs>(_where, _addp, top);
    }

    ///<summary>
    /// Metoda vrací generickou kolekci objektů
    ///</summary>
    ///<param name="sId">Session identifikátor</param>
    ///<param name="dataTable">Data tabulka</param>
    public static List<cProjektPvs> LoadToList(DBGuid sId, DataTable dataTable)
    {
      return new cProjektPvs(sId).LoadToList<cProjektPvs>(dataTable);
    }

    ///<summary>
    /// Metoda vrací generickou kolekci objektů
    ///</summary>
    ///<param name="sId">Session identifikátor</param>
    ///<param name="expression">Lambda expression pro výběr záznamů</param>
    ///<param name="_addp">Dodatečné parametry</param>
    ///<param name="top">Vrací jen prvních 'top' záznamů</param>
    public static List<cProjektPvs> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters _addp = null, int? top = null)
    {
      // GetSQLWhere takes _addp by ref and may create or extend it with query parameters. It must
      // run before the load so the same parameter set goes out with the where text.
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref _addp);
      return new cProjektPvs(sId).LoadToList<cProjektPvs>(where, _addp, top);
    }

    #endregion

    #region GetListFromDataStore/GetValueFromDataStore

    public static List<T> LoadToListColumn<T>(DBGuid sId, cProjektPvs.Properties column, String _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
    {
      // A throwaway instance is created only to read SQLObjectName. The column name is the enum
      // member's text, so Properties members must keep the same spelling as the data store
      // columns.
      return CYVETODataCommunication.GetListFromDataStore<T>(new cProjektPvs(sId).SQLObjectName, sId, column.ToString(), _where, _addp: _addp, top: top);
    }

    public static List<T> LoadToListColumn<T>(DBGuid sId, cProjektPvs.Properties column, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters _addp = null, int? top = null)
    {
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref _addp);
      return CYVETODataCommunication.GetListFromDataStore<T>(new cProjektPvs(sId).SQLObjectName, sId, column.ToString(), where, _addp: _addp, top: top);
    }

    public static T LoadValue<T>(DBGuid sId, cProjektPvs.Properties column, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref _addp);
      return CYVETODataCommunication.GetValueFromDataStore<T>(new cProjektPvs(sId).SQLObjectName, sId, column.ToString(), where, _addp: _addp);
    }

    public static T LoadValue<T>(DBGuid sId, cProjektPvs.Properties column, String _where = null, CYVETODataProviderParameters _addp = null)
    {
      return CYVETODataCommunication.GetValueFromDataStore<T>(new cProjektPvs(sId).SQLObjectName, sId, column.ToString(), _where, _addp: _addp);
    }

    /// <summary>
    /// Same query as LoadValue, but reads through GetValueOrDefaultFromDataStore rather than
    /// GetValueFromDataStore.
    /// </summary>
    public static T LoadValueOrDefault<T>(DBGuid sId, cProjektPvs.Properties column, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref _addp);
      return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cProjektPvs(sId).SQLObjectName, sId, column.ToString(), where, _addp: _addp);

    }

    public static T LoadValueOrDefault<T>(DBGuid sId, cProjektPvs.Properties column, String _where = null, CYVETODataProviderParameters _addp = null)
    {
      return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cProjektPvs(sId).SQLObjectName, sId, column.ToString(), _where, _addp: _addp);

    }

    public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      // Counts through a select count on the data store instead of loading rows, so ExistsRecords
      // stays cheap for large matches.
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref parameters);
      return CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cProjektPvs(sId).SQLObjectName, sId, where, parameters);
    }

    ///<summary> Metoda vrací TRUE nebo FALSE pokud existuje nějaký záznam</summary>
    public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      // True for any count of one or more. Zero matches gives false rather than an exception.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    ///<summary>
    ///Metoda vrací jeden prvek a je-li prvků více, dojde k vyvolání chybové hlášky
    ///</summary>
    ///<param name="sId">Session identifikátor</param>
    ///<param name="expression">Lambda expression pro výběr záznamů</param>
    ///<param name="parameters">Další parametry dotazu</param>
    ///<param name="textProViceZaznamuOnlyMessageBoxException">Vlastní text zprávy v MessageBoxException</param>
    public static cProjektPvs GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref parameters);
      // Returns null when nothing matches. More than one match raises the message exception, with
      // the custom text if one is given.
      return new cProjektPvs(sId).GetSingleOrNull<cProjektPvs>(where, parameters, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException);
    }

    ///<summary>
    ///Metoda vrací jeden prvek a je-li prvků více, dojde k vyvolání chybové hlášky
    ///</summary>
    ///<param name="sId">Session identifikátor</param>
    ///<param name="expression">Lambda expression pro výběr záznamů</param>
    ///<param name="parameters">Další parametry dotazu</param>
    ///<param name="textProViceZaznamuOnlyMessageBoxException">Vlastní text zprávy v MessageBoxException</param>
    ///<param name="textProNullOnlyMessageBoxException">Vlastní text zprávy v MessageBoxException</param>
    public static cProjektPvs GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cProjektPvs, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _addp: ref parameters);
      // Unlike GetSingleOrNull, no match also raises the message exception, using
      // textProNullOnlyMessageBoxException if set.
      return new cProjektPvs(sId).GetSingle<cProjektPvs>(where, parameters, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException);
    }

    #endregion

    #region ExpressionIsAktual

    /// <summary>
    /// Always true. No expression is treated as out of date for this record type.
    /// </summary>
    public bool CYVETOExpressionIsAktual()
    {
      return true;
    }

    #endregion

    #region Vlastnosti databrowsers

    /// <summary>
    /// Member names double as column names in LoadToListColumn, LoadValue and LoadValueOrDefault
    /// and as keys for the access checks. Renaming one changes both.
    /// </summary>
    public enum Properties
    {
      ID,
      Rok,
      PlatnostOd,
      PlatnostDo,
      EKodyCinnost_id,
      EProjekt_id,
      EBilance_id
    }



    ///<summary>
    ///Společná charakteristická hodnota z pohledu isp_eProjektPvs - eKódy činnost
    ///<para/>DBType=[Guid]
    ///</summary>
    public DBGuid EKodyCinnost_id
    {
      // Particular types have the same set their property method 
      set
      {
        // Same access rule as Rok. An unchanged value or the AccessDeny marker is accepted even
        // without write rights.
        if ((!this.IsAccessWrite(Properties.EKodyCinnost_id) && value != DBGuid.AccessDeny) && !eKodyCinnost_id.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektPvs/eKodyCinnost_id).");

        if (IsAccessWrite(Properties.EKodyCinnost_id))
          eKodyCinnost_id = value;
      }
      // Returns the AccessDeny marker when read rights are missing, never the stored id.
      get { if (IsAccessRead(Properties.EKodyCinnost_id)) return eKodyCinnost_id; else return DBGuid.AccessDeny; }
    }


    ///<summary>
    ///Společná charakteristická hodnota z pohledu isp_eProjektPvs - Projekt (jedno z PVS)
    ///<para/>DBType=[Guid].
    ///</summary>
    public DBGuid EProjekt_id
    {
      // Particular types have the same set their property method 
      set
      {
        if ((!this.IsAccessWrite(Properties.EProjekt_id) && value != DBGuid.AccessDeny) && !eProjekt_id.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektPvs/eProjekt_id).");

        if (IsAccessWrite(Properties.EProjekt_id))
          eProjekt_id = value;
      }
      get { if (IsAccessRead(Properties.EProjekt_id)) return eProjekt_id; else return DBGuid.AccessDeny; }
    }
    /// <summary>
    /// Společná charakteristická hodnota z pohledu isp_eProjektPvs - Bilance (jedno z PVS)
    /// <para/>DBType=[Guid].
    /// </summary>
    public DBGuid EBilance_id
    {
      // Particular types have the same set their property method 
      set
      {
        if ((!this.IsAccessWrite(Properties.EBilance_id) && value != DBGuid.AccessDeny) && !eBilance_id.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektPvs/eBilance_id).");

        if (IsAccessWrite(Properties.EBilance_id))
          eBilance_id = value;
      }
      get { if (IsAccessRead(Properties.EBilance_id)) return eBilance_id; else return DBGuid.AccessDeny; }
    }
    /// <summary>
    /// Rok, kdy byla doba udržitelnosti sledována Typ=[int](4)
    /// </summary>
    public DBInt Rok
    {
      // Particular types have the same set their property method 
      set
      {
        // Every setter follows this rule. It throws only when the field lacks write rights, the
        // value is not the AccessDeny marker and it differs from the stored value. So writing back
        // the same value, or the marker the getter returns, passes silently without rights.
        if ((!this.IsAccessWrite(Properties.Rok) && value != DBInt.AccessDeny) && !rok.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektPvs/rok).");

        // Without write rights a value that passed the check above is dropped, not stored, so the
        // field keeps its old value.
        if (IsAccessWrite(Properties.Rok))
          rok = value;
      }
      // Without read rights the getter returns the AccessDeny marker instead of the field. The
      // setter ignores that marker, so copying one record's values into another does not throw.
      get { if (IsAccessRead(Properties.Rok)) return rok; else return DBInt.AccessDeny; }
    }

    /// <summary>
    /// Doba udržitelnosti od Typ=[datetime](8)
    /// </summary>
    public DBDateTime PlatnostOd
    {
      // Particular types have the same set their property method 
      set
      {
        if ((!this.IsAccessWrite(Properties.PlatnostOd) && value != DBDateTime.AccessDeny) && !platnostOd.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektPvs/platnostOd).");

        if (IsAccessWrite(Properties.PlatnostOd))
          platnostOd = value;
      }
      get { if (IsAccessRead(Properties.PlatnostOd)) return platnostOd; else return DBDateTime.AccessDeny; }
    }

    /// <summary>
    /// Doba udržitelnosti do Typ=[datetime](8)
    /// </summary>
    public DBDateTime PlatnostDo
    {
      // Particular types have the same set their property method 
      set
      {
        if ((!this.IsAccessWrite(Properties.PlatnostDo) && value != DBDateTime.AccessDeny) && !platnostDo.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektPvs/platnostDo).");

        if (IsAccessWrite(Properties.PlatnostDo))
          platnostDo = value;
      }
      get { if (IsAccessRead(Properties.PlatnostDo)) return platnostDo; else return DBDateTime.AccessDeny; }
    }




    #endregion
  }
}
