using System;
using System.Data;
using CYVETO.CYVETOFramework;
using System.Data.SqlClient;
using System.Data.OleDb;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky.Old
{
/// <summary>
/// Třída pro Komunikaci s IS Profin.
/// </summary>
[Serializable()]
public class cKodyFunkceStatuKodyRadku : cIsprofinCommunication
{
  private DBGuid eKodyFunkceStatu_id;
  private DBGuid eKodyRadku_ID;
  private DBBool povinny;

  public cKodyFunkceStatuKodyRadku( DBGuid sId )
    : base( sId )
  {
  }

  /// <summary>
  /// Název SQLObjektu a nazev vlastniho ID pro View.
  /// </summary>
  public override string SQLObjectName
  {
    get
    {
      return "_eKodyFunkceStatuKodyRadku";
    }
  }

  /// <summary>
  /// Přenese data z datasetu do privatnich promených.
  /// </summary>
  public override void ServerLoad( string Guid ) // Přenese data z datasetu do privatnich promených.
  {
    DataSet ObjDataSet = LoadDataset( Guid );

    // The key goes to the inherited ID from the lowercase "id" column. The row key column is
    // spelled "eKodyRadku_ID", and these names must match the view exactly.
    this.ID = ObjDataSet.Tables[0].Rows[0]["id"].ToString();
    eKodyFunkceStatu_id = ObjDataSet.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
    eKodyRadku_ID = ObjDataSet.Tables[0].Rows[0]["eKodyRadku_ID"].ToString();
    // The DBBool is built from the string form of the column through the type's conversion from
    // string.
    povinny = ObjDataSet.Tables[0].Rows[0]["povinny"].ToString();
  }

  /// <summary>
  /// Vlozeni zaznamu do datasetu.
  /// </summary>
  public override void ServerSave()
  {
    // FillEmpty supplies the row. Only the two keys and povinny are set here.
    DataSet ObjDataSet = FillEmpty();
    DataRow objRow = ObjDataSet.Tables[0].Rows[0];

    objRow["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
    objRow["eKodyRadku_ID"] = eKodyRadku_ID.Value;
    objRow["povinny"] = povinny.Value;

    // No code-list version bump follows this save, so changes to this link are not reflected in
    // cached version numbers.
    SaveDataSet( ObjDataSet );

  }

  /// <summary>
  /// Gets/Sets eKodyFunkceStatu_id
  /// </summary>
  public DBGuid EKodyFunkceStatu_id
  {
    get
    {
      if ( IsAccessRead( "eKodyFunkceStatu_id" ) ) return eKodyFunkceStatu_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyFunkceStatu_id" ) ) eKodyFunkceStatu_id = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyRadku_ID
  /// </summary>
  public DBGuid EKodyRadku_ID
  {
    get
    {
      if ( IsAccessRead( "eKodyRadku_ID" ) ) return eKodyRadku_ID;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyRadku_ID" ) ) eKodyRadku_ID = value;
    }
  }

  /// <summary>
  /// Gets/Sets povinny
  /// </summary>
  public DBBool Povinny
  {
    get
    {
      // When read access is missing, the DBBool AccessDeny marker is returned, so callers cannot
      // take it as a real true or false value.
      if ( IsAccessRead( "povinny" ) ) return povinny;
      else return ( DBBool ) DBBool.AccessDeny;
    }
    set
    {
      // A write without access is silently dropped, and the next save stores the previous value.
      if ( IsAccessWrite( "povinny" ) ) povinny = value;
    }
  }
}
}
