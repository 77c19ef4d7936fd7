/*
 * Holds one record of the _eKodyTypuProjektu data store object as ten typed fields, with the
 * identifier left to the base class, and puts a per-column read and write check in front of every
 * field. The two protected overrides copy the fields from a DataRow and back under the same column
 * names, while the public properties read and write them through the access checks. Each static
 * helper builds a temporary instance from sId only to reach the base query methods and
 * SQLObjectName, first turning a lambda filter into SQL where text when one is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;



namespace CYVETO.EDS.Ciselniky
{

  [Serializable]
  public class cKodyTypuProjektu : cIsprofinCommunication, CYVETO.CYVETOFramework.IPlatnostOdDo    
  {
    private DBString kodTypProjektu;
    private DBString popis;
    private DBString dotace;
    private DBString statniRozpocet;
    private DBString typ;
    private DBDateTime platnostOd;
    private DBDateTime platnostDo;
    /// <summary>
    /// The three flags start as false, so an instance never loaded from a row still holds a defined
    /// value in each of them.
    /// </summary>
    private DBBool uzivatelsky = (DBBool)false;
    private DBBool limitka = (DBBool)false;
    private DBBool prikaz = (DBBool)false;

    /// <summary>
    /// Code outside the class cannot create an instance without an sId; every public path, the
    /// static helpers included, goes through the constructor below.
    /// </summary>
    private cKodyTypuProjektu() {}
  
    public cKodyTypuProjektu(CYVETO.CYVETOFramework.DBGuid sId) : base(sId)
    {
    }
  
  
  
    /// <summary>
    /// GetRecordsCount reads this name to choose what the select-count call queries.
    /// </summary>
    public override string SQLObjectName
    {
      get
      {
        return "_eKodyTypuProjektu";
      }
    }

    /// <summary>
    /// ID comes first, then one member per field, each named like the field with a capital first
    /// letter; SetPropertiesFromDataRow takes members of this enum to say which properties to fill.
    /// </summary>
    public enum Properties
    {
      ID,
      KodTypProjektu,
      Popis,
      Dotace,
      Uzivatelsky,
      Limitka,
      Prikaz,
      StatniRozpocet,
      Typ,
      PlatnostOd,
      PlatnostDo
    }
    

    #region Load

    /// <summary>
    /// Only narrows the parameter type to this class's Properties enum before handing the array to
    /// the base method; called with no arguments, the array passed on is empty.
    /// </summary>
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
      base.SetPropertiesFromDataRow(dr, propertiesToSet);
    }
    

    /// <summary>
    /// Every column goes through ToString and then the explicit cast of its DB type from string, so
    /// the text form is what gets converted: a bit column holding true reaches DBBool as the text
    /// True, and a date column is formatted by DateTime.ToString under the current culture before
    /// the DBDateTime cast. A column name missing from the row makes the DataRow indexer throw.
    /// </summary>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      this.kodTypProjektu = (DBString)dr["kodTypProjektu"].ToString();

      this.popis = (DBString)dr["popis"].ToString();

      this.dotace = (DBString)dr["dotace"].ToString();

      this.uzivatelsky = (DBBool)dr["uzivatelsky"].ToString();

      this.limitka = (DBBool)dr["limitka"].ToString();

      this.prikaz = (DBBool)dr["prikaz"].ToString();

      this.statniRozpocet = (DBString)dr["statniRozpocet"].ToString();

      this.typ = (DBString)dr["typ"].ToString();

      this.platnostOd = (DBDateTime)dr["platnostOd"].ToString();

      this.platnostDo = (DBDateTime)dr["platnostDo"].ToString();
    }
    

    /// <summary>
    /// Writes each field's Value directly, bypassing the access checks the public properties apply;
    /// the column names match those read on load, so a load followed by a save keeps each value in
    /// its own column.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      dr["kodTypProjektu"] = this.kodTypProjektu.Value;

      dr["popis"] = this.popis.Value;

      dr["dotace"] = this.dotace.Value;

      dr["uzivatelsky"] = this.uzivatelsky.Value;

      dr["limitka"] = this.limitka.Value;

      dr["prikaz"] = this.prikaz.Value;

      dr["statniRozpocet"] = this.statniRozpocet.Value;

      dr["typ"] = this.typ.Value;

      dr["platnostOd"] = this.platnostOd.Value;

      dr["platnostDo"] = this.platnostDo.Value;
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

    /// <summary>
    /// The where text goes to the base LoadToList unchanged, null included, and the third argument
    /// is always null.
    /// </summary>
    public static List<cKodyTypuProjektu> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
    {
      return new cKodyTypuProjektu(sId).LoadToList<cKodyTypuProjektu>(_where, _addp, null);
    }

    /// <summary>
    /// Same load as the string overload once GetSQLWhere has turned the lambda into where text
    /// using sId.
    /// </summary>
    public static List<cKodyTypuProjektu> LoadToList(DBGuid sId, Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cKodyTypuProjektu(sId).LoadToList<cKodyTypuProjektu>(singleObjectWhere, _addp, null);
    }
    #endregion


    #region Static

    /// <summary>
    /// Asks the data store for a row count instead of loading rows; the new instance exists only to
    /// supply SQLObjectName.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cKodyTypuProjektu(sId)).SQLObjectName, sId, singleObjectWhere, parameters);
    }

    /// <summary>
    /// Runs one count query and compares it with zero: a count of 0 gives false, a count of 3 gives
    /// true.
    /// </summary>
    public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      return cKodyTypuProjektu.GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// Builds the where text as GetRecordsCount does and forwards the optional message text
    /// unchanged to the base GetSingleOrNull.
    /// </summary>
    public static cKodyTypuProjektu GetSingleOrNull(DBGuid sId, Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cKodyTypuProjektu(sId).GetSingleOrNull<cKodyTypuProjektu>(singleObjectWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
    }


    /// <summary>
    /// Like GetSingleOrNull, but hands both optional message texts to the base GetSingle unchanged.
    /// </summary>
    public static cKodyTypuProjektu GetSingle(DBGuid sId, Expression<Func<cKodyTypuProjektu, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      string singleObjectWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
      return new cKodyTypuProjektu(sId).GetSingle<cKodyTypuProjektu>(singleObjectWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    public bool CYVETOExpressionIsAktual()
    {
      return true;
    }

    #endregion


    #region CYVETOOrm

    /// <summary>
    /// Setter rule shared by every property below: without write access on the column, assigning
    /// the AccessDeny marker or a value equal to the current one is ignored, so a value just read
    /// back can be written again without error, while any other value throws
    /// OnlyInformationException; with write access the value is stored. Without read access the
    /// getter returns the AccessDeny marker instead of the field.
    /// </summary>
    public DBString KodTypProjektu
    {
      set
      {
        // Equals compares against the field itself rather than the getter, so the comparison still
        // sees the real value when read access is denied.
        if (!this.IsAccessWrite("kodTypProjektu") && (value != DBString.AccessDeny) && !this.kodTypProjektu.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/kodTypProjektu)");
        }
        else if (this.IsAccessWrite("kodTypProjektu"))
        {
          this.kodTypProjektu = value;
        }
      }
      get
      {
        if (this.IsAccessRead("kodTypProjektu"))
          return this.kodTypProjektu;
        else
          return DBString.AccessDeny;
      }
    }

    /// <summary>
    /// Guarded by the popis column key: without write access, setting the current text again does
    /// nothing, and setting a different text throws.
    /// </summary>
    public DBString Popis
    {
      set
      {
        if (!this.IsAccessWrite("popis") && (value != DBString.AccessDeny) && !this.popis.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/popis)");
        }
        else if (this.IsAccessWrite("popis"))
        {
          this.popis = value;
        }
      }
      get
      {
        if (this.IsAccessRead("popis"))
          return this.popis;
        else
          return DBString.AccessDeny;
      }
    }

    public DBString Dotace
    {
      set
      {
        if (!this.IsAccessWrite("dotace") && (value != DBString.AccessDeny) && !this.dotace.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/dotace)");
        }
        else if (this.IsAccessWrite("dotace"))
        {
          this.dotace = value;
        }
      }
      get
      {
        if (this.IsAccessRead("dotace"))
          return this.dotace;
        else
          return DBString.AccessDeny;
      }
    }

    /// <summary>
    /// Same guard with DBBool.AccessDeny as the marker; without write access, setting false on a
    /// field that holds false is ignored, while setting true throws.
    /// </summary>
    public DBBool Uzivatelsky
    {
      set
      {
        if (!this.IsAccessWrite("uzivatelsky") && (value != DBBool.AccessDeny) && !this.uzivatelsky.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/uzivatelsky)");
        }
        else if (this.IsAccessWrite("uzivatelsky"))
        {
          this.uzivatelsky = value;
        }
      }
      get
      {
        if (this.IsAccessRead("uzivatelsky"))
          return this.uzivatelsky;
        else
          return DBBool.AccessDeny;
      }
    }

    public DBBool Limitka
    {
      set
      {
        if (!this.IsAccessWrite("limitka") && (value != DBBool.AccessDeny) && !this.limitka.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/limitka)");
        }
        else if (this.IsAccessWrite("limitka"))
        {
          this.limitka = value;
        }
      }
      get
      {
        if (this.IsAccessRead("limitka"))
          return this.limitka;
        else
          return DBBool.AccessDeny;
      }
    }

    public DBBool Prikaz
    {
      set
      {
        if (!this.IsAccessWrite("prikaz") && (value != DBBool.AccessDeny) && !this.prikaz.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/prikaz)");
        }
        else if (this.IsAccessWrite("prikaz"))
        {
          this.prikaz = value;
        }
      }
      get
      {
        if (this.IsAccessRead("prikaz"))
          return this.prikaz;
        else
          return DBBool.AccessDeny;
      }
    }

    public DBString StatniRozpocet
    {
      set
      {
        if (!this.IsAccessWrite("statniRozpocet") && (value != DBString.AccessDeny) && !this.statniRozpocet.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/statniRozpocet)");
        }
        else if (this.IsAccessWrite("statniRozpocet"))
        {
          this.statniRozpocet = value;
        }
      }
      get
      {
        if (this.IsAccessRead("statniRozpocet"))
          return this.statniRozpocet;
        else
          return DBString.AccessDeny;
      }
    }

    public DBString Typ
    {
      set
      {
        if (!this.IsAccessWrite("typ") && (value != DBString.AccessDeny) && !this.typ.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/typ)");
        }
        else if (this.IsAccessWrite("typ"))
        {
          this.typ = value;
        }
      }
      get
      {
        if (this.IsAccessRead("typ"))
          return this.typ;
        else
          return DBString.AccessDeny;
      }
    }

    /// <summary>
    /// Both the read and the write check use the lowercase key platnostOd, the same string as the
    /// row column name.
    /// </summary>
    public DBDateTime PlatnostOd
    {
      set
      {
        if (!this.IsAccessWrite("platnostOd") && (value != DBDateTime.AccessDeny) && !this.platnostOd.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/platnostOd)");
        }
        else if (this.IsAccessWrite("platnostOd"))
        {
          this.platnostOd = value;
        }
      }
      get
      {
        if (this.IsAccessRead("platnostOd"))
          return this.platnostOd;
        else
          return DBDateTime.AccessDeny;
      }
    }

    /// <summary>
    /// Nothing here compares PlatnostDo with PlatnostOd, so an end earlier than the start is stored
    /// as given.
    /// </summary>
    public DBDateTime PlatnostDo
    {
      set
      {
        if (!this.IsAccessWrite("platnostDo") && (value != DBDateTime.AccessDeny) && !this.platnostDo.Equals(value))
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyTypuProjektu/platnostDo)");
        }
        else if (this.IsAccessWrite("platnostDo"))
        {
          this.platnostDo = value;
        }
      }
      get
      {
        if (this.IsAccessRead("platnostDo"))
          return this.platnostDo;
        else
          return DBDateTime.AccessDeny;
      }
    }
    #endregion

  }
}
