/*
 * Maps one row of a database object, named by SQLObjectName, to typed fields and back. ServerLoad
 * copies the first row of the first table from LoadDataset into the fields. ServerSave writes
 * those fields into the first row of the DataSet that FillEmpty returns and hands it to
 * SaveDataSet. Both methods use the private fields directly, so they skip the per-column checks
 * that the public properties make through IsAccessRead and IsAccessWrite. Each value uses one
 * string as both its column name and its access-check key.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
  [Serializable()]
  public class cRidiciDokumentaceSouhlasMF : cIsprofinCommunication
  {
    /// <summary>
    /// Only forwards the id to the base constructor; the column fields get their values when
    /// ServerLoad runs or a setter assigns them.
    /// </summary>
    public cRidiciDokumentaceSouhlasMF(DBGuid sId) : base(sId) 
    {      
    }

    /// <summary>
    /// The fixed name overrides the base member; the column names used below must exist in the rows
    /// that the base methods load and fill for it.
    /// </summary>
    public override string SQLObjectName
    {
      get
      {
        return "_eRidiciDokumentaceSouhlasMF";
      }
    }

    public override void ServerLoad(string Guid)
    {
      // Only row 0 of table 0 is read: an empty result makes Rows[0] throw
      // IndexOutOfRangeException, and any further rows are ignored.
      DataSet dt = LoadDataset(Guid);
      // Each cell goes through ToString before it reaches a typed field, so a DBNull cell arrives
      // as an empty string and the date column arrives as text in the current culture's format.
      ID = dt.Tables[0].Rows[0]["id"].ToString();
      cisloMF = dt.Tables[0].Rows[0]["cisloMF"].ToString();
      pozadavek = dt.Tables[0].Rows[0]["pozadavek"].ToString();
      datumSchvaleni = dt.Tables[0].Rows[0]["datumSchvaleni"].ToString();
      poskytovatel = dt.Tables[0].Rows[0]["poskytovatel"].ToString();
      schvalil = dt.Tables[0].Rows[0]["schvalil"].ToString();
      schvalilFunkce = dt.Tables[0].Rows[0]["schvalilFunkce"].ToString();
      vypracoval = dt.Tables[0].Rows[0]["vypracoval"].ToString();
      vypracovalTelefon = dt.Tables[0].Rows[0]["vypracovalTelefon"].ToString();
      vypracovalUtvar = dt.Tables[0].Rows[0]["vypracovalUtvar"].ToString();
      vypracovalEmail = dt.Tables[0].Rows[0]["vypracovalEmail"].ToString();
      eRidiciDokumentace_id = dt.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
    }

    public override void ServerSave()
    {
      // The row comes from FillEmpty rather than from the loaded DataSet, and the eleven data
      // columns below are copied into it from each field's Value.
      DataSet dt = FillEmpty();
      DataRow dr = dt.Tables[0].Rows[0];

      dr["cisloMF"] = cisloMF.Value;
      dr["pozadavek"] = pozadavek.Value;
      dr["datumSchvaleni"] = datumSchvaleni.Value;
      dr["poskytovatel"] = poskytovatel.Value;
      dr["schvalil"] = schvalil.Value;
      dr["schvalilFunkce"] = schvalilFunkce.Value;
      dr["vypracoval"] = vypracoval.Value;
      dr["vypracovalTelefon"] = vypracovalTelefon.Value;
      dr["vypracovalUtvar"] = vypracovalUtvar.Value;
      dr["vypracovalEmail"] = vypracovalEmail.Value;
      dr["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
      
      SaveDataSet(dt);
    }    

    private DBString cisloMF;
    private DBString pozadavek;
    private DBDateTime datumSchvaleni;
    private DBString poskytovatel;
    private DBString schvalil;
    private DBString schvalilFunkce;
    private DBString vypracoval;
    private DBString vypracovalTelefon;
    private DBString vypracovalUtvar;
    private DBString vypracovalEmail; 
    private DBGuid eRidiciDokumentace_id;

    /// <summary>
    /// Each property follows one pattern. The getter returns the field only when IsAccessRead
    /// allows the column, and otherwise returns DBString.AccessDeny. The setter silently drops the
    /// value when IsAccessWrite refuses, with no exception. For example, if read is denied on
    /// cisloMF, CisloMF returns AccessDeny even after ServerLoad stored a number, and ServerSave
    /// still writes the stored number.
    /// </summary>
    public DBString CisloMF
    {
      get { 
        return IsAccessRead("cisloMF") ? cisloMF :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("cisloMF")) this.cisloMF = value; }
    }

    public DBString Pozadavek
    {
      get { 
        return IsAccessRead("pozadavek") ? pozadavek :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("pozadavek")) this.pozadavek = value; }
    }

    public DBDateTime DatumSchvaleni
    {
      get
      { 
        return IsAccessRead("datumSchvaleni") ? datumSchvaleni : (DBDateTime)DBDateTime.AccessDeny;
      }
      set { if (IsAccessWrite("datumSchvaleni")) this.datumSchvaleni = value; }
    }

    public DBString Poskytovatel
    {
      get { 
        return IsAccessRead("poskytovatel") ? poskytovatel :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("poskytovatel")) this.poskytovatel = value; }
    }

    public DBString Schvalil
    {
      get { 
        return IsAccessRead("schvalil") ? schvalil :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("schvalil")) this.schvalil = value; }
    }

    public DBString SchvalilFunkce
    {
      get { 
        return IsAccessRead("schvalilFunkce") ? schvalilFunkce :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("schvalilFunkce")) this.schvalilFunkce = value; }
    }

    public DBString Vypracoval
    {
      get { 
        return IsAccessRead("vypracoval") ? vypracoval :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("vypracoval")) this.vypracoval = value; }
    }

    public DBString VypracovalTelefon
    {
      get { 
        return IsAccessRead("vypracovalTelefon") ? vypracovalTelefon :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("vypracovalTelefon")) this.vypracovalTelefon = value; }
    }

    public DBString VypracovalUtvar
    {
      get { 
        return IsAccessRead("vypracovalUtvar") ? vypracovalUtvar :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("vypracovalUtvar")) this.vypracovalUtvar = value; }
    }

    public DBString VypracovalEmail
    {
      get { 
        return IsAccessRead("vypracovalEmail") ? vypracovalEmail :(DBString)DBString.AccessDeny; 
      }
      set { if (IsAccessWrite("vypracovalEmail")) this.vypracovalEmail = value; }
    }

    public DBGuid ERidiciDokumentace_id
    {
      get { 
        return IsAccessRead("eRidiciDokumentace_id") ? eRidiciDokumentace_id :(DBGuid)DBGuid.AccessDeny; 
      }
      set { if (IsAccessWrite("eRidiciDokumentace_id")) this.eRidiciDokumentace_id = value; }
    }

  }
}
