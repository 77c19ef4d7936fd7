/*
 * Maps two kinds of database rows, each identified by a Guid, onto serializable objects with
 * access-checked properties. ServerLoad fetches one row by id through LoadDataset and copies every
 * column, in its string form, into a typed field. ServerSave builds a one-row DataSet with
 * FillEmpty, copies each field's Value into the matching column and passes the set to SaveDataSet.
 * Each public property checks IsAccessRead or IsAccessWrite with its column name before touching
 * the field. Usual order: construct with an id, then ServerLoad or set properties, then
 * ServerSave.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{

  /// <summary>
  /// Holds one row of _eRidiciDokumentaceIndikator: text fields, two decimal values, a date and a
  /// Guid column, with no logic beyond load, save and access checks.
  /// </summary>
  [Serializable]
  public class cRidiciDokumentaceIndikatorOld : CYVETO.EDS.Base.cIsprofinCommunication
  {
    /// <summary>
    /// Each private field matches a column of the same name. ServerLoad and ServerSave copy them by
    /// those literal names, so renaming a field does not rename its column.
    /// </summary>
    private DBString kodRadku;

    private DBString indikatorNazev;

    private DBString indikatorTyp;

    private DBString mernaJednotka;

    private DBString zdroj;

    private DBDecimal vychoziHodnota;

    private DBDecimal cilovaHodnota;

    private DBDateTime datumCiloveHodnoty;

    /// <summary>
    /// Guid column shared with cRidiciDokumentaceParametr, which has a column of the same name.
    /// </summary>
    private DBGuid eRidiciDokumentace_id;

    /// <summary>
    /// Passes the id to the base class only. No field is filled until ServerLoad runs or a setter
    /// is called.
    /// </summary>
    public cRidiciDokumentaceIndikatorOld(DBGuid sId) : base(sId)
    {
    }

    /// <summary>
    /// Database object name for this class. The two classes differ only in this string and in their
    /// column lists.
    /// </summary>
    public override string SQLObjectName
    {
      get
      {
        return "_eRidiciDokumentaceIndikator";
      }
    }

    /// <summary>
    /// Reads only the first row of the first table. If the query returns no rows, Rows[0] throws
    /// IndexOutOfRangeException. Each value goes through ToString before it is assigned, so the
    /// field types must accept a string form of their column type.
    /// </summary>
    public override void ServerLoad(string Guid)
    {
      System.Data.DataSet Data = this.LoadDataset(Guid);
      // Overwrites the base ID with the stored id, so after loading, the object's identity comes
      // from the row.
      base.ID = Data.Tables[0].Rows[0]["id"].ToString();
      this.kodRadku = Data.Tables[0].Rows[0]["kodRadku"].ToString();
      this.indikatorNazev = Data.Tables[0].Rows[0]["indikatorNazev"].ToString();
      this.indikatorTyp = Data.Tables[0].Rows[0]["indikatorTyp"].ToString();
      this.mernaJednotka = Data.Tables[0].Rows[0]["mernaJednotka"].ToString();
      this.zdroj = Data.Tables[0].Rows[0]["zdroj"].ToString();
      this.vychoziHodnota = Data.Tables[0].Rows[0]["vychoziHodnota"].ToString();
      this.cilovaHodnota = Data.Tables[0].Rows[0]["cilovaHodnota"].ToString();
      this.datumCiloveHodnoty = Data.Tables[0].Rows[0]["datumCiloveHodnoty"].ToString();
      this.eRidiciDokumentace_id = Data.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
    }

    /// <summary>
    /// Writes only the columns listed here. The base class decides whether FillEmpty and
    /// SaveDataSet insert or update the row.
    /// </summary>
    public override void ServerSave()
    {
      System.Data.DataSet Data = this.FillEmpty() ;
      System.Data.DataRow Row = Data.Tables[0].Rows[0];
      // Reads the private fields directly, so no access check applies on save. A field a caller
      // could not write still keeps and saves its loaded value.
      Row["kodRadku"] = this.kodRadku.Value;
      Row["indikatorNazev"] = this.indikatorNazev.Value;
      Row["indikatorTyp"] = this.indikatorTyp.Value;
      Row["mernaJednotka"] = this.mernaJednotka.Value;
      Row["zdroj"] = this.zdroj.Value;
      Row["vychoziHodnota"] = this.vychoziHodnota.Value;
      Row["cilovaHodnota"] = this.cilovaHodnota.Value;
      Row["datumCiloveHodnoty"] = this.datumCiloveHodnoty.Value;
      Row["eRidiciDokumentace_id"] = this.eRidiciDokumentace_id.Value;
      // Nothing reaches the database before this call.
      this.SaveDataSet(Data);
    }
    /// <summary>
    /// Every property follows the same pattern, keyed by the column name. A denied read returns the
    /// type's AccessDeny value instead of throwing. A denied write is dropped silently: if
    /// IsAccessWrite("kodRadku") is false, setting KodRadku leaves the loaded value, and ServerSave
    /// writes that old value back.
    /// </summary>
    public DBString KodRadku
    {
      get
      {
        if (this.IsAccessRead("kodRadku"))
          return this.kodRadku;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("kodRadku"))
          this.kodRadku = value;
      }
    }
    public DBString IndikatorNazev
    {
      get
      {
        if (this.IsAccessRead("indikatorNazev"))
          return this.indikatorNazev;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("indikatorNazev"))
          this.indikatorNazev = value;
      }
    }
    public DBString IndikatorTyp
    {
      get
      {
        if (this.IsAccessRead("indikatorTyp"))
          return this.indikatorTyp;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("indikatorTyp"))
          this.indikatorTyp = value;
      }
    }
    public DBString MernaJednotka
    {
      get
      {
        if (this.IsAccessRead("mernaJednotka"))
          return this.mernaJednotka;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("mernaJednotka"))
          this.mernaJednotka = value;
      }
    }
    public DBString Zdroj
    {
      get
      {
        if (this.IsAccessRead("zdroj"))
          return this.zdroj;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("zdroj"))
          this.zdroj = value;
      }
    }
    /// <summary>
    /// Returns DBDecimal.AccessDeny when reading is not allowed. Callers should check for this
    /// value before doing arithmetic.
    /// </summary>
    public DBDecimal VychoziHodnota
    {
      get
      {
        if (this.IsAccessRead("vychoziHodnota"))
          return this.vychoziHodnota;
        else
          return DBDecimal.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("vychoziHodnota"))
          this.vychoziHodnota = value;
      }
    }
    public DBDecimal CilovaHodnota
    {
      get
      {
        if (this.IsAccessRead("cilovaHodnota"))
          return this.cilovaHodnota;
        else
          return DBDecimal.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("cilovaHodnota"))
          this.cilovaHodnota = value;
      }
    }
    /// <summary>
    /// The date is loaded from its string form, like every other column.
    /// </summary>
    public DBDateTime DatumCiloveHodnoty
    {
      get
      {
        if (this.IsAccessRead("datumCiloveHodnoty"))
          return this.datumCiloveHodnoty;
        else
          return DBDateTime.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("datumCiloveHodnoty"))
          this.datumCiloveHodnoty = value;
      }
    }
    /// <summary>
    /// Guarded by the same column-name check as the other properties, so a caller without rights
    /// cannot move the record to another parent id.
    /// </summary>
    public DBGuid ERidiciDokumentace_id
    {
      get
      {
        if (this.IsAccessRead("eRidiciDokumentace_id"))
          return this.eRidiciDokumentace_id;
        else
          return DBGuid.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("eRidiciDokumentace_id"))
          this.eRidiciDokumentace_id = value;
      }
    }
  }

  /// <summary>
  /// Holds one row of _eRidiciDokumentaceParametr. It works like the indicator class: load from the
  /// first row by id, save a filled one-row set, and gate every property by column name.
  /// </summary>
  [Serializable]
  public class cRidiciDokumentaceParametr : CYVETO.EDS.Base.cIsprofinCommunication
  {
    private DBString parametrNazev;

    private DBString mernaJednotka;

    private DBString mernaJednotkaSkutecne;

    private DBDecimal hodnota;

    private DBDecimal hodnotaSkutecne;

    private DBString zavaznost;

    private DBDecimal minHodnota;

    private DBDecimal maxHodnota;

    private DBString hodnotaVyhovuje;

    private DBString mernaJednotkaVyhovuje;

    /// <summary>
    /// Guid column with the same name as in the indicator class.
    /// </summary>
    private DBGuid eRidiciDokumentace_id;

    /// <summary>
    /// Integer column. It is loaded from a string like the others, so its text must convert to
    /// DBInt.
    /// </summary>
    private DBInt poradoveCislo;

    /// <summary>
    /// Only stores the id. ServerLoad or the setters must fill the fields before ServerSave reads
    /// their Value.
    /// </summary>
    public cRidiciDokumentaceParametr(DBGuid sId) : base(sId)
    {
    }

    public override string SQLObjectName
    {
      get
      {
        return "_eRidiciDokumentaceParametr";
      }
    }

    /// <summary>
    /// Throws IndexOutOfRangeException when no row comes back, as the indicator class does.
    /// </summary>
    public override void ServerLoad(string Guid)
    {
      System.Data.DataSet Data = this.LoadDataset(Guid);
      base.ID = Data.Tables[0].Rows[0]["id"].ToString();
      this.parametrNazev = Data.Tables[0].Rows[0]["parametrNazev"].ToString();
      this.mernaJednotka = Data.Tables[0].Rows[0]["mernaJednotka"].ToString();
      this.mernaJednotkaSkutecne = Data.Tables[0].Rows[0]["mernaJednotkaSkutecne"].ToString();
      this.hodnota = Data.Tables[0].Rows[0]["hodnota"].ToString();
      this.hodnotaSkutecne = Data.Tables[0].Rows[0]["hodnotaSkutecne"].ToString();
      this.zavaznost = Data.Tables[0].Rows[0]["zavaznost"].ToString();
      this.minHodnota = Data.Tables[0].Rows[0]["minHodnota"].ToString();
      this.maxHodnota = Data.Tables[0].Rows[0]["maxHodnota"].ToString();
      this.hodnotaVyhovuje = Data.Tables[0].Rows[0]["hodnotaVyhovuje"].ToString();
      this.mernaJednotkaVyhovuje = Data.Tables[0].Rows[0]["mernaJednotkaVyhovuje"].ToString();
      // Loaded before eRidiciDokumentace_id, unlike the field order. Each assignment is
      // independent, so the order has no effect.
      this.poradoveCislo = Data.Tables[0].Rows[0]["poradoveCislo"].ToString();
      this.eRidiciDokumentace_id = Data.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
    }

    /// <summary>
    /// Writes twelve columns and never writes id. Adding a field needs matching lines in
    /// ServerLoad, here and a new property.
    /// </summary>
    public override void ServerSave()
    {
      System.Data.DataSet Data = this.FillEmpty() ;
      System.Data.DataRow Row = Data.Tables[0].Rows[0];
      Row["parametrNazev"] = this.parametrNazev.Value;
      Row["mernaJednotka"] = this.mernaJednotka.Value;
      Row["mernaJednotkaSkutecne"] = this.mernaJednotkaSkutecne.Value;
      Row["hodnota"] = this.hodnota.Value;
      Row["hodnotaSkutecne"] = this.hodnotaSkutecne.Value;
      Row["zavaznost"] = this.zavaznost.Value;
      Row["minHodnota"] = this.minHodnota.Value;
      Row["maxHodnota"] = this.maxHodnota.Value;
      Row["hodnotaVyhovuje"] = this.hodnotaVyhovuje.Value;
      Row["mernaJednotkaVyhovuje"] = this.mernaJednotkaVyhovuje.Value;
      Row["poradoveCislo"] = this.poradoveCislo.Value;
      Row["eRidiciDokumentace_id"] = this.eRidiciDokumentace_id.Value;
      this.SaveDataSet(Data);
    }
    /// <summary>
    /// Same read and write gating as the indicator properties. A denied read returns
    /// DBString.AccessDeny.
    /// </summary>
    public DBString ParametrNazev
    {
      get
      {
        if (this.IsAccessRead("parametrNazev"))
          return this.parametrNazev;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("parametrNazev"))
          this.parametrNazev = value;
      }
    }
    public DBString MernaJednotka
    {
      get
      {
        if (this.IsAccessRead("mernaJednotka"))
          return this.mernaJednotka;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("mernaJednotka"))
          this.mernaJednotka = value;
      }
    }
    public DBString MernaJednotkaSkutecne
    {
      get
      {
        if (this.IsAccessRead("mernaJednotkaSkutecne"))
          return this.mernaJednotkaSkutecne;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("mernaJednotkaSkutecne"))
          this.mernaJednotkaSkutecne = value;
      }
    }
    /// <summary>
    /// Decimal column, gated by the column name "hodnota".
    /// </summary>
    public DBDecimal Hodnota
    {
      get
      {
        if (this.IsAccessRead("hodnota"))
          return this.hodnota;
        else
          return DBDecimal.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("hodnota"))
          this.hodnota = value;
      }
    }
    public DBDecimal HodnotaSkutecne
    {
      get
      {
        if (this.IsAccessRead("hodnotaSkutecne"))
          return this.hodnotaSkutecne;
        else
          return DBDecimal.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("hodnotaSkutecne"))
          this.hodnotaSkutecne = value;
      }
    }
    public DBString Zavaznost
    {
      get
      {
        if (this.IsAccessRead("zavaznost"))
          return this.zavaznost;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("zavaznost"))
          this.zavaznost = value;
      }
    }
    /// <summary>
    /// MinHodnota and MaxHodnota are plain stored values. Nothing here compares them with Hodnota
    /// or HodnotaSkutecne.
    /// </summary>
    public DBDecimal MinHodnota
    {
      get
      {
        if (this.IsAccessRead("minHodnota"))
          return this.minHodnota;
        else
          return DBDecimal.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("minHodnota"))
          this.minHodnota = value;
      }
    }
    public DBDecimal MaxHodnota
    {
      get
      {
        if (this.IsAccessRead("maxHodnota"))
          return this.maxHodnota;
        else
          return DBDecimal.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("maxHodnota"))
          this.maxHodnota = value;
      }
    }
    /// <summary>
    /// Stored as a string rather than a boolean. Nothing here computes it from the other values, so
    /// it holds whatever was loaded or set.
    /// </summary>
    public DBString HodnotaVyhovuje
    {
      get
      {
        if (this.IsAccessRead("hodnotaVyhovuje"))
          return this.hodnotaVyhovuje;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("hodnotaVyhovuje"))
          this.hodnotaVyhovuje = value;
      }
    }
    public DBString MernaJednotkaVyhovuje
    {
      get
      {
        if (this.IsAccessRead("mernaJednotkaVyhovuje"))
          return this.mernaJednotkaVyhovuje;
        else
          return DBString.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("mernaJednotkaVyhovuje"))
          this.mernaJednotkaVyhovuje = value;
      }
    }
    public DBGuid ERidiciDokumentace_id
    {
      get
      {
        if (this.IsAccessRead("eRidiciDokumentace_id"))
          return this.eRidiciDokumentace_id;
        else
          return DBGuid.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("eRidiciDokumentace_id"))
          this.eRidiciDokumentace_id = value;
      }
    }
    /// <summary>
    /// A denied read returns DBInt.AccessDeny. A denied write keeps the current value.
    /// </summary>
    public DBInt PoradoveCislo
    {
      get
      {
        if (this.IsAccessRead("poradoveCislo"))
          return this.poradoveCislo;
        else
          return DBInt.AccessDeny;
      }
      set
      {
        if (this.IsAccessWrite("poradoveCislo"))
          this.poradoveCislo = value;
      }
    }
  }
}
