/*
 * Maps one row of a database object with two parallel column groups, zahajeni and dokonceni. Each
 * group has two dates (X and XSkutecne) and two strings (XZavaznost and XVyhovuje), and the row
 * also holds a harmonogram code and description and a guid reference. ServerLoad fills the fields
 * from the first row that LoadDataset returns. ServerSave copies the fields into the row FillEmpty
 * supplies and passes it to SaveDataSet. The properties gate each column through IsAccessRead and
 * IsAccessWrite, using the column name as the key.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
  [Serializable()]
  public class cRidiciDokumentaceTerminy : cIsprofinCommunication
  {
    /// <summary>
    /// Passes the id on to the base constructor and sets nothing else; ServerLoad or the setters
    /// fill in the columns.
    /// </summary>
    public cRidiciDokumentaceTerminy(DBGuid sId) : base (sId) 
    {      
    }

    /// <summary>
    /// This fixed name overrides the base member, and every column name used in ServerLoad and
    /// ServerSave has to exist under it.
    /// </summary>
    public override string SQLObjectName
    {
      get
      {
        return "_eRidiciDokumentaceTerminy";
      }
    }

    public override void ServerLoad(string Guid)
    {
      // Reads only the first row of the first table: with no rows, Rows[0] throws
      // IndexOutOfRangeException, and any extra rows are ignored.
      DataSet dt = LoadDataset(Guid);
      ID = dt.Tables[0].Rows[0]["id"].ToString();
      // The four date columns go through ToString, so they reach the DBDateTime fields as
      // current-culture text, and a DBNull date arrives as an empty string.
      zahajeni = dt.Tables[0].Rows[0]["zahajeni"].ToString();
      zahajeniSkutecne = dt.Tables[0].Rows[0]["zahajeniSkutecne"].ToString();
      zahajeniZavaznost = dt.Tables[0].Rows[0]["zahajeniZavaznost"].ToString();
      zahajeniVyhovuje = dt.Tables[0].Rows[0]["zahajeniVyhovuje"].ToString();
      dokonceni = dt.Tables[0].Rows[0]["dokonceni"].ToString();
      dokonceniSkutecne = dt.Tables[0].Rows[0]["dokonceniSkutecne"].ToString();
      dokonceniZavaznost = dt.Tables[0].Rows[0]["dokonceniZavaznost"].ToString();
      dokonceniVyhovuje = dt.Tables[0].Rows[0]["dokonceniVyhovuje"].ToString();
      kodHarmonogram = dt.Tables[0].Rows[0]["kodHarmonogram"].ToString();
      popisHarmonogram = dt.Tables[0].Rows[0]["popisHarmonogram"].ToString();
      eRidiciDokumentace_id = dt.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
    }

    public override void ServerSave()
    {
      // Values go into FillEmpty's first row rather than the loaded DataSet, eleven columns in
      // all. They are read straight from the fields, so a write restriction on a column does not
      // stop an already stored value from being saved.
      DataSet dt = FillEmpty();
      DataRow dr = dt.Tables[0].Rows[0];
      
      dr["zahajeni"] = zahajeni.Value;
      dr["zahajeniSkutecne"] = zahajeniSkutecne.Value;
      dr["zahajeniZavaznost"] = zahajeniZavaznost.Value;
      dr["zahajeniVyhovuje"] = zahajeniVyhovuje.Value;
      dr["dokonceni"] = dokonceni.Value;
      dr["dokonceniSkutecne"] = dokonceniSkutecne.Value;
      dr["dokonceniZavaznost"] = dokonceniZavaznost.Value;
      dr["dokonceniVyhovuje"] = dokonceniVyhovuje.Value;
      dr["kodHarmonogram"] = kodHarmonogram.Value;
      dr["popisHarmonogram"] = popisHarmonogram.Value;
      dr["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
      
      SaveDataSet(dt);
    }    

    /// <summary>
    /// Each column needs four matching edits, all using the same name string: a line in ServerLoad,
    /// a line in ServerSave, a field and a property.
    /// </summary>
    private DBDateTime zahajeni;
    private DBDateTime zahajeniSkutecne;
    private DBString zahajeniZavaznost;
    private DBString zahajeniVyhovuje;
    private DBDateTime dokonceni;
    private DBDateTime dokonceniSkutecne;
    private DBString dokonceniZavaznost;
    private DBString dokonceniVyhovuje;
    private DBString kodHarmonogram;
    private DBString popisHarmonogram;
    private DBGuid eRidiciDokumentace_id;     

    /// <summary>
    /// The getter returns the field only if IsAccessRead approves the column name, and otherwise
    /// returns DBDateTime.AccessDeny. The setter ignores the value without error when IsAccessWrite
    /// refuses. For instance, after Zahajeni = x with write denied, the field keeps whatever
    /// ServerLoad put there.
    /// </summary>
    public DBDateTime Zahajeni
    {
      get
      { 
        return IsAccessRead("zahajeni") ? zahajeni : (DBDateTime)DBDateTime.AccessDeny;
      }
      set { if (IsAccessWrite("zahajeni")) this.zahajeni = value; }
    }

    public DBDateTime ZahajeniSkutecne
    {
      get
      { 
        return IsAccessRead("zahajeniSkutecne") ? zahajeniSkutecne : (DBDateTime)DBDateTime.AccessDeny;
      }
      set { if (IsAccessWrite("zahajeniSkutecne")) this.zahajeniSkutecne = value; }
    }

    public DBString ZahajeniZavaznost
    {
      get { 
        return IsAccessRead("zahajeniZavaznost") ? zahajeniZavaznost :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("zahajeniZavaznost")) this.zahajeniZavaznost = value; }
    }

    public DBString ZahajeniVyhovuje
    {
      get { 
        return IsAccessRead("zahajeniVyhovuje") ? zahajeniVyhovuje :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("zahajeniVyhovuje")) this.zahajeniVyhovuje = value; }
    }

    public DBDateTime Dokonceni
    {
      get
      { 
        return IsAccessRead("dokonceni") ? dokonceni : (DBDateTime)DBDateTime.AccessDeny;
      }
      set { if (IsAccessWrite("dokonceni")) this.dokonceni = value; }
    }

    public DBDateTime DokonceniSkutecne
    {
      get
      { 
        return IsAccessRead("dokonceniSkutecne") ? dokonceniSkutecne : (DBDateTime)DBDateTime.AccessDeny;
      }
      set { if (IsAccessWrite("dokonceniSkutecne")) this.dokonceniSkutecne = value; }
    }

    public DBString DokonceniZavaznost
    {
      get { 
        return IsAccessRead("dokonceniZavaznost") ? dokonceniZavaznost :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("dokonceniZavaznost")) this.dokonceniZavaznost = value; }
    }

    public DBString DokonceniVyhovuje
    {
      get { 
        return IsAccessRead("dokonceniVyhovuje") ? dokonceniVyhovuje :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("dokonceniVyhovuje")) this.dokonceniVyhovuje = value; }
    }

    public DBString KodHarmonogram
    {
      get { 
        return IsAccessRead("kodHarmonogram") ? kodHarmonogram :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("kodHarmonogram")) this.kodHarmonogram = value; }
    }

    public DBString PopisHarmonogram
    {
      get { 
        return IsAccessRead("popisHarmonogram") ? popisHarmonogram :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("popisHarmonogram")) this.popisHarmonogram = value; }
    }

    /// <summary>
    /// The same gate applies to the guid, which returns DBGuid.AccessDeny when reading is refused.
    /// </summary>
    public DBGuid ERidiciDokumentace_id
    {
      get { 
        return IsAccessRead("eRidiciDokumentace_id") ? eRidiciDokumentace_id :(DBGuid)DBGuid.AccessDeny; 
      }
      set { if (IsAccessWrite("eRidiciDokumentace_id")) this.eRidiciDokumentace_id = value; }
    }
  }
}
