/*
 * Holds one row of the _eKodyTypuProjektuVazba data store object as a pair of DBGuid values,
 * eKodyTypuProjektu_id_pred and eKodyTypuProjektu_id_post, with the same load, save, query and
 * access-check pattern as cKodyTypuProjektu. The row overrides copy both GUIDs between a DataRow
 * and the fields, the properties gate them column by column, and the static helpers build a
 * temporary instance from sId to reach the base query methods. One extra LoadToList overload fills
 * objects from a DataTable already in hand instead of running a query.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;



namespace CYVETO.EDS.Ciselniky
{

  [Serializable]
  public class cKodyTypuProjektuVazba : cIsprofinCommunication
  {
    /// <summary>
    /// The two GUIDs are stored independently; nothing in this class checks that they differ or
    /// that either one is set before a save.
    /// </summary>
    private DBGuid eKodyTypuProjektu_id_pred;
    private DBGuid eKodyTypuProjektu_id_post;

    private cKodyTypuProjektuVazba() {}
  
    public cKodyTypuProjektuVazba(CYVETO.CYVETOFramework.DBGuid sId) : base(sId)
    {
    }
  
  
  
    public override string SQLObjectName
    {
      get
      {
        return "_eKodyTypuProjektuVazba";
      }
    }

    public enum Properties
    {
      ID,
      EKodyTypuProjektu_id_pred,
      EKodyTypuProjektu_id_post
    }
    

    #region Load

    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
      base.SetPropertiesFromDataRow(dr, propertiesToSet);
    }
    

    /// <summary>
    /// Both GUIDs go through ToString and the DBGuid cast from string; a column missing from the
    /// row makes the DataRow indexer throw.
    /// </summary>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      this.eKodyTypuProjektu_id_pred = (DBGuid)dr["eKodyTypuProjektu_id_pred"].ToString();

      this.eKodyTypuProjektu_id_post = (DBGuid)dr["eKodyTypuProjektu_id_post"].ToString();
    }
    

    /// <summary>
    /// Writes the raw Values without the access checks the properties apply, under the same column
    /// names read on load.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      dr["eKodyTypuProjektu_id_pred"] = this.eKodyTypuProjektu_id_pred.Value;

      dr["eKodyTypuProjektu_id_post"] = this.eKodyTypuProjektu_id_post.Value;
    }

    public override bool JeToModelovanyObjekt
    {
      get
      {
        return true;
      }
    }

    #endregion


    #region Static zakladni nacteni

    public static List<cKodyTypuProjektuVazba> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
    {
      return new cKodyTypuProjektuVazba(sId).LoadToList<cKodyTypuProjektuVazba>(_where, _addp, null);
    }

    /// <summary>
    /// Runs no query and uses no where text; the objects come only from rows of the given table,
    /// converted by the base LoadToList.
    /// </summary>
    public static List<cKodyTypuProjektuVazba> LoadToList(DBGuid sId, DataTable dataTable)
    {
      return new cKodyTypuProjektuVazba(sId).LoadToList<cKodyTypuProjektuVazba>(dataTable);
    }

    public static List<cKodyTypuProjektuVazba> LoadToList(DBGuid sId, Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cKodyTypuProjektuVazba(sId).LoadToList<cKodyTypuProjektuVazba>(singleObjectWhere, _addp, null);
    }
    #endregion


    #region Static

    /// <summary>
    /// Row count via select-count on SQLObjectName; ExistsRecords below turns a count of 0 into
    /// false and anything above it into true.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cKodyTypuProjektuVazba(sId)).SQLObjectName, sId, singleObjectWhere, parameters);
    }

    public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      return cKodyTypuProjektuVazba.GetRecordsCount(sId, expression, parameters) > 0;
    }

    public static cKodyTypuProjektuVazba GetSingleOrNull(DBGuid sId, Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cKodyTypuProjektuVazba(sId).GetSingleOrNull<cKodyTypuProjektuVazba>(singleObjectWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
    }


    public static cKodyTypuProjektuVazba GetSingle(DBGuid sId, Expression<Func<cKodyTypuProjektuVazba, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cKodyTypuProjektuVazba(sId).GetSingle<cKodyTypuProjektuVazba>(singleObjectWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    #endregion


    #region CYVETOOrm

    /// <summary>
    /// Without write access, reassigning the current GUID or DBGuid.AccessDeny is ignored and any
    /// other GUID throws; without read access the getter returns DBGuid.AccessDeny, which a caller
    /// can pass back to this setter without an error.
    /// </summary>
    public DBGuid EKodyTypuProjektu_id_pred
    {
      set
      {
        if (!this.IsAccessWrite("eKodyTypuProjektu_id_pred") && (value != DBGuid.AccessDeny) && !this.eKodyTypuProjektu_id_pred.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektuVazba/eKodyTypuProjektu_id_pred)");
        }
        else if (this.IsAccessWrite("eKodyTypuProjektu_id_pred"))
        {
          this.eKodyTypuProjektu_id_pred = value;
        }
      }
      get
      {
        if (this.IsAccessRead("eKodyTypuProjektu_id_pred"))
          return this.eKodyTypuProjektu_id_pred;
        else
          return DBGuid.AccessDeny;
      }
    }

    /// <summary>
    /// Same guard keyed on eKodyTypuProjektu_id_post, so read and write rights on the two GUIDs are
    /// checked per column and can differ.
    /// </summary>
    public DBGuid EKodyTypuProjektu_id_post
    {
      set
      {
        if (!this.IsAccessWrite("eKodyTypuProjektu_id_post") && (value != DBGuid.AccessDeny) && !this.eKodyTypuProjektu_id_post.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektuVazba/eKodyTypuProjektu_id_post)");
        }
        else if (this.IsAccessWrite("eKodyTypuProjektu_id_post"))
        {
          this.eKodyTypuProjektu_id_post = value;
        }
      }
      get
      {
        if (this.IsAccessRead("eKodyTypuProjektu_id_post"))
          return this.eKodyTypuProjektu_id_post;
        else
          return DBGuid.AccessDeny;
      }
    }
    #endregion

  }
}
