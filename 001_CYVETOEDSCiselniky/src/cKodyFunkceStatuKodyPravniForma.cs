using System;
using System.Data;
using CYVETO.CYVETOFramework;
using System.Data.SqlClient;
using System.Data.OleDb;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
/// <summary>
/// Třída pro Komunikaci s IS Profin.
/// </summary>
[Serializable()]
public class cKodyFunkceStatuKodyPravniForma : cIsprofinCommunication
{
  private DBGuid eKodyFunkceStatu_id;
  private DBGuid eKodyPravniForma_id;

  public cKodyFunkceStatuKodyPravniForma( DBGuid sId )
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
      return "_eKodyFunkceStatuKodyPravniForma";
    }
  }

  /// <summary>
  /// Přenese data z datasetu do privatnich promených.
  /// </summary>
  public override void ServerLoad( string Guid ) // Přenese data z datasetu do privatnich promených.
  {
    DataSet ObjDataSet = LoadDataset( Guid );

    // The key goes to the inherited ID from the "id" column of the first row. A missing record
    // makes Rows[0] throw.
    this.ID = ObjDataSet.Tables[0].Rows[0]["id"].ToString();
    eKodyFunkceStatu_id = ObjDataSet.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
    eKodyPravniForma_id = ObjDataSet.Tables[0].Rows[0]["eKodyPravniForma_id"].ToString();
  }

  /// <summary>
  /// Vlozeni zaznamu do datasetu.
  /// </summary>
  public override void ServerSave()
  {
    // FillEmpty provides the target row. Only the two foreign keys are written, and the pair is
    // stored as given without any check here.
    DataSet ObjDataSet = FillEmpty();
    DataRow objRow = ObjDataSet.Tables[0].Rows[0];

    objRow["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
    objRow["eKodyPravniForma_id"] = eKodyPravniForma_id.Value;

    // No code-list version bump follows this save, so cached version numbers do not change when
    // this link changes.
    SaveDataSet( ObjDataSet );

  }

  /// <summary>
  /// Gets/Sets eKodyFunkceStatu_id
  /// </summary>
  public DBGuid EKodyFunkceStatu_id
  {
    get
    {
      // When read access is missing, the DBGuid AccessDeny marker is returned instead of the key.
      if ( IsAccessRead( "eKodyFunkceStatu_id" ) ) return eKodyFunkceStatu_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyFunkceStatu_id" ) ) eKodyFunkceStatu_id = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyPravniForma_id
  /// </summary>
  public DBGuid EKodyPravniForma_id
  {
    get
    {
      if ( IsAccessRead( "eKodyPravniForma_id" ) ) return eKodyPravniForma_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyPravniForma_id" ) ) eKodyPravniForma_id = value;
    }
  }
}
}
