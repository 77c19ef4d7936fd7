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
public class cKodyFunkceStatuKodyHarmonogram : cIsprofinCommunication
{
  private DBGuid eKodyFunkceStatu_id;
  private DBGuid eKodyHarmonogram_id;
  private DBBool povinny;

  public cKodyFunkceStatuKodyHarmonogram( DBGuid sId )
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
      return "_eKodyFunkceStatuKodyHarmonogram";
    }
  }

  /// <summary>
  /// Přenese data z datasetu do privatnich promených.
  /// </summary>
  public override void ServerLoad( string Guid ) // Přenese data z datasetu do privatnich promených.
  {
    DataSet ObjDataSet = LoadDataset( Guid );

    // This link record keeps its key in the inherited ID, read from the lowercase "id" column.
    // Only the first row is used, and an empty result throws on Rows[0].
    this.ID = ObjDataSet.Tables[0].Rows[0]["id"].ToString();
    eKodyFunkceStatu_id = ObjDataSet.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
    eKodyHarmonogram_id = ObjDataSet.Tables[0].Rows[0]["eKodyHarmonogram_id"].ToString();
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
    objRow["eKodyHarmonogram_id"] = eKodyHarmonogram_id.Value;
    objRow["povinny"] = povinny.Value;

    // No code-list version bump follows this save, unlike the state-function record. A cache keyed
    // on version will not notice changes to this link.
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
  /// Gets/Sets eKodyHarmonogram_id
  /// </summary>
  public DBGuid EKodyHarmonogram_id
  {
    get
    {
      if ( IsAccessRead( "eKodyHarmonogram_id" ) ) return eKodyHarmonogram_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyHarmonogram_id" ) ) eKodyHarmonogram_id = value;
    }
  }

  /// <summary>
  /// Gets/Sets povinny
  /// </summary>
  public DBBool Povinny
  {
    get
    {
      if ( IsAccessRead( "povinny" ) ) return povinny;
      else return ( DBBool ) DBBool.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "povinny" ) ) povinny = value;
    }
  }
}
}
