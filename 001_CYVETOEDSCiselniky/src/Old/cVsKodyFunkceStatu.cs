/*
 * Loads one record of the "_eKodyFunkceStatu" object into typed private fields and writes them
 * back, with every public property gated by a per-column access check. ServerLoad fetches a
 * dataset by guid through LoadDataset and copies the first row's columns into the fields.
 * ServerSave takes a row from FillEmpty, copies the fields into it, persists it with SaveDataSet
 * and then changes the cache version registered under the same object name. The record ID is kept
 * in the base class, not in a field here. urovenHierarchie moves one way only: it is loaded, its
 * column is made read-only, its property has no setter and ServerSave never writes it.
 */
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
public class cVsKodyFunkceStatu : cIsprofinCommunication
{
  // Privatni ukladane proměnné
  private DBString kod;
  /// <summary>
  /// Each field below has the same name as the column it is loaded from, saved to and
  /// access-checked under, so renaming a field means changing those string keys as well.
  /// </summary>
  private DBString charakter;
  private DBString popis;
  private DBString cilVlady;
  private DBString zavaznost;
  private DBString prurezovy;
  private DBString profilujici;
  private DBString pouzitiUkazatele;
  private DBString identifikacniUdaje;
  private DBString bilance;
  private DBString indikatory;
  private DBString parametry;
  private DBString harmonogram;
  /// <summary>
  /// The Guid-typed fields mix the suffixes _id and _ID, and that exact casing is repeated in the
  /// column strings used by ServerLoad, ServerSave and the IsAccessRead/IsAccessWrite calls.
  /// </summary>
  private DBGuid eKodyKapitola_id;
  private DBString druh;
  private DBGuid eKodyCinnost_ID;
  private DBString typ;
  private DBGuid eKodyPoskytovatel_ID;
  private DBString limit;
  private DBGuid eKodyFunkceStatu_ID;
  /// <summary>
  /// Filled by ServerLoad but never copied back in ServerSave; the read-only column and the
  /// getter-only UrovenHierarchie keep it that way.
  /// </summary>
  private DBInt urovenHierarchie;
  /// <summary>
  /// The date fields are assigned from the column value's ToString text, so they rely on DBDateTime
  /// converting that text back into a date.
  /// </summary>
  private DBDateTime platnostOd;
  private DBDateTime platnostDo;
  private DBString doplnkoveInformace;
  private DBString schvalenoVladou;
  //ID se ukládá do IsprofinCommunication.ID

  public cVsKodyFunkceStatu( DBGuid sId )
    : base( sId )
  {
  }

  /// <summary>
  /// Název SQLObjektu a nazev vlastního ID pro View.
  /// </summary>
  public override string SQLObjectName
  {
    get
    {
      // The same literal is passed to ZmenVerzi at the end of ServerSave; if only one of them is
      // changed, saves will bump the version under a different name than the one this object reads
      // and writes.
      return "_eKodyFunkceStatu";
    }
  }

  /// <summary>
  /// Přenese data z datasetu do privatnich promených.
  /// </summary>
  public override void ServerLoad( string Guid ) // Přenese data z datasetu do privatnich promených.
  {
    // Every column is read from the first row of the first table, so the load assumes LoadDataset
    // returned at least one row for Guid; with no rows, Rows[0] throws before any field is set.
    DataSet ObjDataSet = LoadDataset( Guid );
    // Each value goes through ToString and is assigned to a DB-typed field, which relies on an
    // implicit conversion from string that the field's type defines.
    kod = ObjDataSet.Tables[0].Rows[0]["kod"].ToString();
    charakter = ObjDataSet.Tables[0].Rows[0]["charakter"].ToString();
    popis = ObjDataSet.Tables[0].Rows[0]["popis"].ToString();
    cilVlady = ObjDataSet.Tables[0].Rows[0]["cilVlady"].ToString();
    zavaznost = ObjDataSet.Tables[0].Rows[0]["zavaznost"].ToString();
    prurezovy = ObjDataSet.Tables[0].Rows[0]["prurezovy"].ToString();
    profilujici = ObjDataSet.Tables[0].Rows[0]["profilujici"].ToString();
    pouzitiUkazatele = ObjDataSet.Tables[0].Rows[0]["pouzitiUkazatele"].ToString();
    identifikacniUdaje = ObjDataSet.Tables[0].Rows[0]["identifikacniUdaje"].ToString();
    bilance = ObjDataSet.Tables[0].Rows[0]["bilance"].ToString();
    indikatory = ObjDataSet.Tables[0].Rows[0]["indikatory"].ToString();
    parametry = ObjDataSet.Tables[0].Rows[0]["parametry"].ToString();
    harmonogram = ObjDataSet.Tables[0].Rows[0]["harmonogram"].ToString();
    eKodyKapitola_id = ObjDataSet.Tables[0].Rows[0]["eKodyKapitola_id"].ToString();
    druh = ObjDataSet.Tables[0].Rows[0]["druh"].ToString();
    eKodyCinnost_ID = ObjDataSet.Tables[0].Rows[0]["eKodyCinnost_ID"].ToString();
    typ = ObjDataSet.Tables[0].Rows[0]["typ"].ToString();
    eKodyPoskytovatel_ID = ObjDataSet.Tables[0].Rows[0]["eKodyPoskytovatel_ID"].ToString();
    limit = ObjDataSet.Tables[0].Rows[0]["limit"].ToString();
    eKodyFunkceStatu_ID = ObjDataSet.Tables[0].Rows[0]["eKodyFunkceStatu_ID"].ToString();
    urovenHierarchie = ObjDataSet.Tables[0].Rows[0]["urovenHierarchie"].ToString();
    platnostOd = ObjDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
    platnostDo = ObjDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
    // The key is read from the "ID" column into the base class's ID rather than into a private
    // field, and ServerSave does not copy it back into the row.
    this.ID = ObjDataSet.Tables[0].Rows[0]["ID"].ToString();
    doplnkoveInformace = ObjDataSet.Tables[0].Rows[0]["doplnkoveInformace"].ToString();
    schvalenoVladou = ObjDataSet.Tables[0].Rows[0]["schvalenoVladou"].ToString();
  }

  /// <summary>
  /// Vlozeni zaznamu do datasetu.
  /// </summary>
  public override void ServerSave()
  {
    // The row is taken with Rows[0] straight away, so FillEmpty is expected to return a dataset
    // whose first table already holds one row to overwrite.
    DataSet ObjDataSet = FillEmpty();
    DataRow objRow = ObjDataSet.Tables[0].Rows[0];

    // Fields are written in declaration order, skipping urovenHierarchie, so the stored hierarchy
    // level is never overwritten from this object.
    objRow["kod"] = kod.Value;
    objRow["charakter"] = charakter.Value;
    objRow["popis"] = popis.Value;
    objRow["cilVlady"] = cilVlady.Value;
    objRow["zavaznost"] = zavaznost.Value;
    objRow["prurezovy"] = prurezovy.Value;
    objRow["profilujici"] = profilujici.Value;
    objRow["pouzitiUkazatele"] = pouzitiUkazatele.Value;
    objRow["identifikacniUdaje"] = identifikacniUdaje.Value;
    objRow["bilance"] = bilance.Value;
    objRow["indikatory"] = indikatory.Value;
    objRow["parametry"] = parametry.Value;
    objRow["harmonogram"] = harmonogram.Value;
    objRow["eKodyKapitola_id"] = eKodyKapitola_id.Value;
    objRow["druh"] = druh.Value;
    objRow["eKodyCinnost_ID"] = eKodyCinnost_ID.Value;
    objRow["typ"] = typ.Value;
    objRow["eKodyPoskytovatel_ID"] = eKodyPoskytovatel_ID.Value;
    objRow["limit"] = limit.Value;
    objRow["eKodyFunkceStatu_ID"] = eKodyFunkceStatu_ID.Value;
    objRow["platnostOd"] = platnostOd.Value;
    objRow["platnostDo"] = platnostDo.Value;
    objRow["doplnkoveInformace"] = doplnkoveInformace.Value;
    objRow["schvalenoVladou"] = schvalenoVladou.Value;

    // The save runs before the version change, so ZmenVerzi is reached only after SaveDataSet
    // returns; if the save throws, the cached version stays as it was.
    SaveDataSet( ObjDataSet );
    CiselnikCacheCislaVerzi_Proxy.ZmenVerzi( "_eKodyFunkceStatu" ); // změna verze

  }

  /// <summary>
  /// Adds urovenHierarchie to the read-only columns. This matches the missing setter on
  /// UrovenHierarchie and the column's absence from ServerSave.
  /// </summary>
  protected override void SetReadonlyColumns( DataSet ObjDataSet )
  {
    // The base call comes first, so the columns it already protects stay protected and the extra
    // flag is added on top.
    base.SetReadonlyColumns( ObjDataSet );
    // The lookup by name assumes the first table has a urovenHierarchie column;
    // DataColumnCollection returns null for an unknown name, so a renamed column fails here with a
    // NullReferenceException.
    ObjDataSet.Tables[0].Columns[ "urovenHierarchie" ].ReadOnly = true;

  }

  /// <summary>
  /// Gets/Sets kodu
  /// </summary>
  public DBString Kod
  {
    get
    {
      // When IsAccessRead refuses the column, callers get the DBString.AccessDeny marker cast to
      // DBString instead of the stored value, so callers have to check for that marker rather than
      // treat it as data.
      if ( IsAccessRead( "kod" ) ) return kod;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      // A refused write is dropped silently: the field keeps its old value, no error reaches the
      // caller, and ServerSave later stores that old value.
      if ( IsAccessWrite( "kod" ) ) kod = value;
    }
  }

  /// <summary>
  /// Gets/Sets charakter
  /// </summary>
  public DBString Charakter
  {
    get
    {
      if ( IsAccessRead( "charakter" ) ) return charakter;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "charakter" ) ) charakter = value;
    }
  }

  /// <summary>
  /// Gets/Sets popis
  /// </summary>
  public DBString Popis
  {
    get
    {
      if ( IsAccessRead( "popis" ) ) return popis;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "popis" ) ) popis = value;
    }
  }

  /// <summary>
  /// Gets/Sets cilVlady
  /// </summary>
  public DBString CilVlady
  {
    get
    {
      if ( IsAccessRead( "cilVlady" ) ) return cilVlady;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "cilVlady" ) ) cilVlady = value;
    }
  }

  /// <summary>
  /// Gets/Sets zavaznost
  /// </summary>
  public DBString Zavaznost
  {
    get
    {
      if ( IsAccessRead( "zavaznost" ) ) return zavaznost;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "zavaznost" ) ) zavaznost = value;
    }
  }

  /// <summary>
  /// Gets/Sets prurezovy
  /// </summary>
  public DBString Prurezovy
  {
    get
    {
      if ( IsAccessRead( "prurezovy" ) ) return prurezovy;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "prurezovy" ) ) prurezovy = value;
    }
  }

  /// <summary>
  /// Gets/Sets profilujici
  /// </summary>
  public DBString Profilujici
  {
    get
    {
      if ( IsAccessRead( "profilujici" ) ) return profilujici;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "profilujici" ) ) profilujici = value;
    }
  }

  /// <summary>
  /// Gets/Sets pouzitiUkazatele
  /// </summary>
  public DBString PouzitiUkazatele
  {
    get
    {
      if ( IsAccessRead( "pouzitiUkazatele" ) ) return pouzitiUkazatele;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "pouzitiUkazatele" ) ) pouzitiUkazatele = value;
    }
  }

  /// <summary>
  /// Gets/Sets identifikacniUdaje
  /// </summary>
  public DBString IdentifikacniUdaje
  {
    get
    {
      if ( IsAccessRead( "identifikacniUdaje" ) ) return identifikacniUdaje;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "identifikacniUdaje" ) ) identifikacniUdaje = value;
    }
  }

  /// <summary>
  /// Gets/Sets bilance
  /// </summary>
  public DBString Bilance
  {
    get
    {
      if ( IsAccessRead( "bilance" ) ) return bilance;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "bilance" ) ) bilance = value;
    }
  }

  /// <summary>
  /// Gets/Sets indikatory
  /// </summary>
  public DBString Indikatory
  {
    get
    {
      if ( IsAccessRead( "indikatory" ) ) return indikatory;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "indikatory" ) ) indikatory = value;
    }
  }

  /// <summary>
  /// Gets/Sets parametry
  /// </summary>
  public DBString Parametry
  {
    get
    {
      if ( IsAccessRead( "parametry" ) ) return parametry;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "parametry" ) ) parametry = value;
    }
  }

  /// <summary>
  /// Gets/Sets harmonogram
  /// </summary>
  public DBString Harmonogram
  {
    get
    {
      if ( IsAccessRead( "harmonogram" ) ) return harmonogram;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "harmonogram" ) ) harmonogram = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyKapitola_id
  /// </summary>
  public DBGuid EKodyKapitola_id
  {
    get
    {
      // Guid properties follow the same gate but return the DBGuid.AccessDeny marker when reading
      // is refused.
      if ( IsAccessRead( "eKodyKapitola_id" ) ) return eKodyKapitola_id;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyKapitola_id" ) ) eKodyKapitola_id = value;
    }
  }

  /// <summary>
  /// Gets/Sets druh
  /// </summary>
  public DBString Druh
  {
    get
    {
      if ( IsAccessRead( "druh" ) ) return druh;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "druh" ) ) druh = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyCinnost_ID
  /// </summary>
  public DBGuid EKodyCinnost_ID
  {
    get
    {
      if ( IsAccessRead( "eKodyCinnost_ID" ) ) return eKodyCinnost_ID;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyCinnost_ID" ) ) eKodyCinnost_ID = value;
    }
  }

  /// <summary>
  /// Gets/Sets typ
  /// </summary>
  public DBString Typ
  {
    get
    {
      if ( IsAccessRead( "typ" ) ) return typ;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "typ" ) ) typ = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyPoskytovatel_ID
  /// </summary>
  public DBGuid EKodyPoskytovatel_ID
  {
    get
    {
      if ( IsAccessRead( "eKodyPoskytovatel_ID" ) ) return eKodyPoskytovatel_ID;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyPoskytovatel_ID" ) ) eKodyPoskytovatel_ID = value;
    }
  }

  /// <summary>
  /// Gets/Sets limit
  /// </summary>
  public DBString Limit
  {
    get
    {
      if ( IsAccessRead( "limit" ) ) return limit;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "limit" ) ) limit = value;
    }
  }

  /// <summary>
  /// Gets/Sets eKodyFunkceStatu_ID
  /// </summary>
  public DBGuid VsKodyFunkceStatu_ID
  {
    get
    {
      // The property is named VsKodyFunkceStatu_ID, but the field and the access-check key keep
      // the column name eKodyFunkceStatu_ID, so read and write rights are looked up under the
      // column name.
      if ( IsAccessRead( "eKodyFunkceStatu_ID" ) ) return eKodyFunkceStatu_ID;
      else return ( DBGuid ) DBGuid.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "eKodyFunkceStatu_ID" ) ) eKodyFunkceStatu_ID = value;
    }
  }

  /// <summary>
  /// Gets urovenHierarchie
  /// </summary>
  public DBInt UrovenHierarchie
  {
    // Only a getter exists, so the value can change only through ServerLoad, and a refused read
    // yields DBInt.AccessDeny.
    get
    {
      if ( IsAccessRead( "urovenHierarchie" ) ) return urovenHierarchie;
      else return ( DBInt ) DBInt.AccessDeny;
    }
  }

  /// <summary>
  /// Gets/Sets schvalenoVladou
  /// </summary>
  public DBString SchvalenoVladou
  {
    get
    {
      if ( IsAccessRead( "schvalenoVladou" ) ) return schvalenoVladou;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "schvalenoVladou" ) ) schvalenoVladou = value;
    }
  }

  /// <summary>
  /// Gets/Sets platnostOd
  /// </summary>
  public DBDateTime PlatnostOd
  {
    get
    {
      // Date properties return the DBDateTime.AccessDeny marker when reading is refused, and that
      // marker must not be compared with real validity dates.
      if ( IsAccessRead( "platnostOd" ) ) return platnostOd;
      else return ( DBDateTime ) DBDateTime.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "platnostOd" ) ) platnostOd = value;
    }
  }

  /// <summary>
  /// Gets/Sets platnostDo
  /// </summary>
  public DBDateTime PlatnostDo
  {
    get
    {
      if ( IsAccessRead( "platnostDo" ) ) return platnostDo;
      else return ( DBDateTime ) DBDateTime.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "platnostDo" ) ) platnostDo = value;
    }
  }

  /// <summary>
  /// Gets/Sets doplnkoveInformace
  /// </summary>
  public DBString DoplnkoveInformace
  {
    get
    {
      if ( IsAccessRead( "doplnkoveInformace" ) ) return doplnkoveInformace;
      else return ( DBString ) DBString.AccessDeny;
    }
    set
    {
      if ( IsAccessWrite( "doplnkoveInformace" ) ) doplnkoveInformace = value;
    }
  }
}
}
