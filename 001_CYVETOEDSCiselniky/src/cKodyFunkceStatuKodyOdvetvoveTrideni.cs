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
public class cKodyFunkceStatuKodyOdvetvoveTrideni : cIsprofinCommunication
{
  private DBGuid eKodyFunkceStatu_id;
  private DBGuid eKodyOdvetvoveTrideni_id;

  public cKodyFunkceStatuKodyOdvetvoveTrideni( DBGuid sId )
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
      return "_eKodyFunkceStatuKodyOdvetvoveTrideni";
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
    eKodyOdvetvoveTrideni_id = ObjDataSet.Tables[0].Rows[0]["eKodyOdvetvoveTrideni_id"].ToString();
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
    objRow["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;

    // No code-list version bump follows this save. Changes to this link leave cached version
    // numbers untouched.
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
      // Callers must not treat that marker as a real reference.
      if ( IsAccessRead( "eKodyFunkceStatu_id" ) ) return eKodyFunkceStatu_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyFunkceStatu_id" ) ) eKodyFunkceStatu_id = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyOdvetvoveTrideni_id
  /// </summary>
  public DBGuid EKodyOdvetvoveTrideni_id
  {
    get
    {
      if ( IsAccessRead( "eKodyOdvetvoveTrideni_id" ) ) return eKodyOdvetvoveTrideni_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyOdvetvoveTrideni_id" ) ) eKodyOdvetvoveTrideni_id = value;
    }
  }
}
}
