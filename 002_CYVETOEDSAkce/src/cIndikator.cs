using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using System.Data.SqlClient;
using CYVETO.EDS;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// Třída pro práci s objektem Indikátor
  /// </summary>
  [Serializable]
  public class cIndikator : cIsprofinCommunication
  {

    #region Proměnné

    private DBString cislo;
    private DBInt poradoveCislo;
    private DBString indikator;
    private DBString typIndikatoru;
    private DBString zdroj;
    private DBString jednotka;
    private DBDecimal vychoziHodnota;
    private DBDecimal cilovaHodnota;
    private DBDateTime datumCile;
    private DBString zavaznost;
    private DBDecimal minHodnota;
    private DBDecimal maxHodnota;
    private DBGuid eProjekt_id;
    private DBDecimal jednotkovaCena;

    #endregion

    #region Enum

    /// <summary>
    /// Výčet BO Indikátor
    /// </summary>
    public enum Properties
    {
      /// <summary>
      /// ID - ID Indikátoru
      /// </summary>
      ID
      ,
      ///<summary>
      /// Cislo - Číslo indikátoru
      ///</summary>
      Cislo
      ,
      ///<summary>
      /// PoradoveCislo - Pořadové číslo indikátoru
      ///</summary>
      PoradoveCislo
      ,
      ///<summary>
      /// Indikator - Indikátor
      ///</summary>
      Indikator
      ,
      ///<summary>
      /// TypIndikatoru - Typ indikátoru
      ///</summary>
      TypIndikatoru
      ,
      ///<summary>
      /// Zdroj - Zdroj
      ///</summary>
      Zdroj
      ,
      ///<summary>
      /// Jednotka - Jednotka
      ///</summary>
      Jednotka
      ,
      ///<summary>
      /// VychoziHodnota - Výchozí hodnota
      ///</summary>
      VychoziHodnota
      ,
      ///<summary>
      /// CilovaHodnota - Cílová hodnota
      ///</summary>
      CilovaHodnota
      ,
      ///<summary>
      /// DatumCile - Datum cíle
      ///</summary>
      DatumCile
      ,
      ///<summary>
      /// Zavaznost - Závažnost
      ///</summary>
      Zavaznost
      ,
      ///<summary>
      /// MinHodnota - Min. hodnota
      ///</summary>
      MinHodnota
      ,
      ///<summary>
      /// MaxHodnota - Max. hodnota
      ///</summary>
      MaxHodnota
      ,
      ///<summary>
      /// EProjekt_id - ID projektu Evropské fondy
      ///</summary>
      EProjekt_id
      ,
      ///<summary>
      /// JednotkovaCena - Jednotková cena
      ///</summary>
      JednotkovaCena
    }

    #endregion

    #region Název objeků a historie

    /// <summary>
    /// Jméno objektu v databázi
    /// </summary>
    public override string SQLObjectNameOfHistory
    {
      // History rows for an indicator go into the project's history object, named with the same
      // table prefix as the other objects, not into a history object of their own.
      get { return is_SQLTablePrefix + "_eProjektHistoryMDA"; }
    }

    /// <summary>
    /// Upraví pole v historii tak, že se nastaví položka msg_table a pokud jsou nastaveny i měněné objekty, je tam automaticky vyplněno pořadové číslo změny a ID měněného objektu.
    /// </summary>
    /// <param name="history"></param>
    public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
    {
      // The base call runs first so the fields set below overwrite whatever it filled in.
      // Otherwise every row would carry the project's change number and ID, not base values.
      base.UpravHistoryPredSave(ref history);
      // Without a parent business object or with no items there is nothing to relink, and the rows
      // are left as the base call set them.
      if (this.BusinessObject != null && history.Items != null)
      {
        foreach (SmallHistoricItem si in history.Items)
        {
          // The double cast through object compiles for any BusinessObject type, but at run time
          // it throws InvalidCastException unless the parent really is a cProjekt. An indicator
          // must therefore belong to a project before its history is saved.
          si.PoradoveCisloZmeny = ((cProjekt)(object)this.BusinessObject).PoradoveCisloZmeny;
          // The row is keyed by the project's ID, not the indicator's, so indicator changes appear
          // in the project's history.
          si.IDObjektu = this.BusinessObject.ID;
          // This table name must stay in step with the project's own history rows, or indicator
          // changes would not be listed with them.
          si.TableName = "isp_eProjekt";
          // The prefix tells indicator changes apart from project fields in the shared history.
          // For example, a change to "cislo" is logged as "Indikátor - cislo".
          si.Property = "Indikátor - " + si.Property;
        }
      }
    }

    /// <summary>
    /// Jméno objektu v databázi
    /// </summary>
    public override string SQLObjectName
    {
      // This is the object that loading, saving and counting read from. GetRecordsCount passes it
      // straight to the count query.
      get { return "_eIndikator"; }
    }

    #endregion

    #region Konstruktory

    #region cIndikator()
    /// <summary>
    /// bez Id - pro volání přes cBaseObject.dbCIndikator.LoadNew(...)
    /// </summary>
    private cIndikator()
      : base()
    {
    }
    #endregion

    #region cIndikator(DBguid sId)

    /// <summary>
    /// s Id
    /// </summary>
    /// <param name="sId"></param>
    public cIndikator(DBGuid sId)
      : base(sId)
    {
        
    }

    #endregion

    #endregion

    #region Metody

    #region SetPropertiesFromDataRow
    /// <summary>
    /// nastaví data na main objektu
    /// </summary>
    /// <param name="dr"></param>
    public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
    {
      // Only the listed properties are taken from the row. The work is done by the generic base
      // method, keyed by this class's Properties enum, so the enum names must match what that
      // method expects.
      base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
    }

    #endregion

    #region FillPropertiesFromDataRowAfterLoadMDA

    /// <summary>
    /// Do vlastnosti objektu naplní data.
    /// </summary>
    /// <param name="dr">Řádek, ze kterého se mají data získat.</param>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      // Every column is read as text and converted by the DB types from that string. A DBNull
      // column becomes an empty string, since DBNull.ToString returns one. Each column name must
      // exist in the row, or the indexer throws.
      this.cislo = dr["cislo"].ToString();
      this.poradoveCislo = dr["poradoveCislo"].ToString();
      this.indikator = dr["indikator"].ToString();
      this.typIndikatoru = dr["typIndikatoru"].ToString();
      this.zdroj = dr["zdroj"].ToString();
      this.jednotka = dr["jednotka"].ToString();
      this.vychoziHodnota = dr["vychoziHodnota"].ToString();
      this.cilovaHodnota = dr["cilovaHodnota"].ToString();
      this.datumCile = dr["datumCile"].ToString();
      this.zavaznost = dr["zavaznost"].ToString();
      this.minHodnota = dr["minHodnota"].ToString();
      this.maxHodnota = dr["maxHodnota"].ToString();
      this.eProjekt_id = dr["eProjekt_id"].ToString();
      this.jednotkovaCena = dr["jednotkovaCena"].ToString();
    }// protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)

    #endregion

    #region FillDataRowFromPropertiesBeforeSaveMDA

    /// <summary>
    /// Do vlastnosti nastaví data definovaná v dr.
    /// </summary>
    /// <param name="dr">Řádek, ze kterého se mají data získat.</param>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      // This writes the fields directly and skips the property getters and their read-right check.
      // The saved row therefore always holds the stored values, never AccessDeny. The column names
      // must match those read when loading.
      dr["cislo"] = cislo.Value;
      dr["poradoveCislo"] = poradoveCislo.Value;
      dr["indikator"] = indikator.Value;
      dr["typIndikatoru"] = typIndikatoru.Value;
      dr["zdroj"] = zdroj.Value;
      dr["jednotka"] = jednotka.Value;
      dr["vychoziHodnota"] = vychoziHodnota.Value;
      dr["cilovaHodnota"] = cilovaHodnota.Value;
      dr["datumCile"] = datumCile.Value;
      dr["zavaznost"] = zavaznost.Value;
      dr["minHodnota"] = minHodnota.Value;
      dr["maxHodnota"] = maxHodnota.Value;
      dr["eProjekt_id"] = eProjekt_id.Value;
      dr["jednotkovaCena"] = jednotkovaCena.Value;
    }// protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)

    #endregion

    #region JeModelovanyObjekt

    /// <summary>
    /// Marks this class as a modelled object for the framework.
    /// </summary>
    public override bool JeToModelovanyObjekt { get { return true; } }

    #endregion

    #region LoadToList
    /// <summary>
    /// Vrací List objektů třídy cIndikator, vybraných na základě zadaného filtru.
    /// Filtr je daný tímto způsobem :
    ///        primo jako where condition
    ///        ex. : dbCIndikator.LoadToList(_where: "ado_id = '3'");
    /// </summary>
    /// <param name="_where">Je to where condition pro SQL Select bez samotného "where".</param>
    /// <returns>Výsledný list.</returns>
    public static List<cIndikator> LoadToList(DBGuid sId,
      string _where = null,
      CYVETODataProviderParameters _addp = null)
    {
      // The instance built here only carries the session ID sId and runs the query. The where text
      // is passed on unchanged, without the "where" keyword.
      return new cIndikator(sId).LoadToList<cIndikator>(_where, _addp);
    }



    #endregion LoadToList

    #region LoadToList LINQ
    /// <summary>
    /// Vrací List objektů třídy cIndikator, vybraných na základě zadaného filtru.
    /// </summary>
    /// <param name="expression">LINQ where condition.</param>
    /// <returns>Výsledný list.</returns>
    public static List<cIndikator> LoadToList(DBGuid sId,
      Expression<Func<cIndikator, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
      // The LINQ expression is turned into SQL where text for the session sId, and then loaded the
      // same way as the string overload.
      string sWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

      return new cIndikator(sId).LoadToList<cIndikator>(sWhere, _addp);
    }


    #endregion LoadToList LINQ

    #region GetRecordsCount
    /// <summary>
    /// Vrací počet záznamů z databáze pro konkrétní LINQ výraz
    /// </summary>
    /// <param name="expression">LINQ where condition pro Trida</param>
    /// <param name="parameters">Parametry vlastního dotazu</param>
    /// <returns></returns>
    public static Int32 GetRecordsCount(
                DBGuid sId,
                Expression<Func<cIndikator, bool>> expression, 
                CYVETODataProviderParameters parameters = null)
    {
      // The where text is built the same way as in LoadToList, so a count and a load with the same
      // expression cover the same rows.
      string sWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                new cIndikator(sId).SQLObjectName, sId, sWhere, parameters);
    }//GetRecordsCount

    /// <summary>
    /// Vrací příznak existence záznamů v DB pro daný výraz
    /// </summary>
    /// <param name="expression">LINQ where condition pro Trida</param>
    /// <param name="parameters">Parametry vlastního dotazu</param>
    /// <returns></returns>
    public static Boolean ExistsRecords(
                DBGuid sId,
                Expression<Func<cIndikator, bool>> expression,
                CYVETODataProviderParameters parameters = null)
    {
      // This counts every matching row only to compare the total with zero. Zero rows gives false.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }//ExistsRecords
    #endregion GetRecordsCount

    #region GetSingleOrNull
    /// <summary>
    /// Vrací jednoznačně definovaný záznam objektu Trida nebo null.
    /// Výjimky :
    ///   OnlyMessageBoxException - pokud dotaz vrátí více než jeden záznam, zobrazí se textProViceZaznamuOnlyMessageBoxException
    /// </summary>
    /// <param name="expression">LINQ where condition pro Trida</param>
    /// <param name="parameters">Parametry vlastního dotazu</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException"> Text pro výjimku OnlyMessageBoxException v případě že je vrácen více než jeden záznam</param>
    /// <returns></returns>
    public static cIndikator GetSingleOrNull(
                DBGuid sId, 
                Expression<Func<cIndikator, bool>> expression, 
                CYVETODataProviderParameters parameters = null, 
                string textProViceZaznamuOnlyMessageBoxException = null)
    {
      // Per the summary, more than one matching row raises OnlyMessageBoxException with the given
      // text, and no row gives null.
      string sWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

      return new cIndikator(sId).GetSingleOrNull<cIndikator>(
                                    sWhere, 
                                    parameters, 
                                    textProViceZaznamuOnlyMessageBoxException);
    }
    #endregion

    #region GetSingle
    /// <summary>
    /// Vrací jednoznačně definovaný záznam objektu Trida nebo null.
    /// Výjimky :
    ///   OnlyMessageBoxException - pokud dotaz vrátí více než jeden záznam, zobrazí se textProViceZaznamuOnlyMessageBoxException
    /// </summary>
    /// <param name="expression">LINQ where condition pro Trida</param>
    /// <param name="parameters">Parametry vlastního dotazu</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException"> Text pro výjimku OnlyMessageBoxException v případě že je vrácen více než jeden záznam</param>
    /// <param name="textProNullOnlyMessageBoxException">Text pro výjimku OnlyMessageBoxException v případě že je vrácen null</param>
    /// <returns></returns>
    public static cIndikator GetSingle(
                            DBGuid sId, 
                            Expression<Func<cIndikator, bool>> expression, 
                            CYVETODataProviderParameters parameters = null,              
                            string textProViceZaznamuOnlyMessageBoxException = null, 
                            string textProNullOnlyMessageBoxException = null)
    {
      string sWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

      // Unlike GetSingleOrNull, the summary says a missing row also raises
      // OnlyMessageBoxException, using textProNullOnlyMessageBoxException.
      return new cIndikator(sId).GetSingle<cIndikator>(
                                      sWhere, 
                                      parameters, 
                                      textProViceZaznamuOnlyMessageBoxException, 
                                      textProNullOnlyMessageBoxException);
    }
    #endregion

    #endregion

    #region Vlastnosti BO

    ///<summary>
    /// Cislo - Číslo indikátoru
    ///</summary>
    public DBString Cislo
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("cislo");
        // Without the write right, the setter throws only when the new value is a real value that
        // differs from the current one. Passing AccessDeny, or the same value, is let through. So
        // a form can send back a value it read, even AccessDeny, without error.
        if ((boHodnotaZmenena) && (value != DBString.AccessDeny))
        {
          // The Equals comparison uses the stored field, not the getter, so a hidden value is
          // still compared with its real content.
          boHodnotaZmenena = boHodnotaZmenena && !cislo.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/cislo)");
        }
        #endregion Kontrola práva zápisu

        // Without the write right, the value is silently dropped here. Only when the right exists
        // is the field changed.
        if (IsAccessWrite("cislo")) cislo = value;
      }///set
      get
      {
        // Callers without the read right get the AccessDeny marker instead of the value. Code that
        // writes a read value back relies on the setter accepting it.
        if (IsAccessRead("cislo")) return cislo;
        else return DBString.AccessDeny;
      }///get
    }///public DBString Cislo

    ///<summary>
    /// PoradoveCislo - Pořadové číslo indikátoru
    ///</summary>
    public DBInt PoradoveCislo
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("poradoveCislo");
        // Same rule as Cislo: a missing write right throws only for a real, different value.
        // AccessDeny or an unchanged value passes.
        if ((boHodnotaZmenena) && (value != DBInt.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !poradoveCislo.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/poradoveCislo)");
        }
        #endregion Kontrola práva zápisu

        // Without the write right, the value is ignored rather than stored.
        if (IsAccessWrite("poradoveCislo")) poradoveCislo = value;
      }///set
      get
      {
        if (IsAccessRead("poradoveCislo")) return poradoveCislo;
        else return DBInt.AccessDeny;
      }///get
    }///public DBInt PoradoveCislo

    ///<summary>
    /// Indikator - Indikátor
    ///</summary>
    public DBString Indikator
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("indikator");
        // Same rule as Cislo for the right to write "indikator".
        if ((boHodnotaZmenena) && (value != DBString.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !indikator.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/indikator)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("indikator")) indikator = value;
      }///set
      get
      {
        if (IsAccessRead("indikator")) return indikator;
        else return DBString.AccessDeny;
      }///get
    }///public DBString Indikator

    ///<summary>
    /// TypIndikatoru - Typ indikátoru
    ///</summary>
    public DBString TypIndikatoru
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("typIndikatoru");
        // Same rule as Cislo for the right to write "typIndikatoru".
        if ((boHodnotaZmenena) && (value != DBString.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !typIndikatoru.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/typIndikatoru)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("typIndikatoru")) typIndikatoru = value;
      }///set
      get
      {
        if (IsAccessRead("typIndikatoru")) return typIndikatoru;
        else return DBString.AccessDeny;
      }///get
    }///public DBString TypIndikatoru

    ///<summary>
    /// Zdroj - Zdroj
    ///</summary>
    public DBString Zdroj
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("zdroj");
        // Same rule as Cislo for the right to write "zdroj".
        if ((boHodnotaZmenena) && (value != DBString.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !zdroj.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/zdroj)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("zdroj")) zdroj = value;
      }///set
      get
      {
        if (IsAccessRead("zdroj")) return zdroj;
        else return DBString.AccessDeny;
      }///get
    }///public DBString Zdroj

    ///<summary>
    /// Jednotka - Jednotka
    ///</summary>
    public DBString Jednotka
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("jednotka");
        // Same rule as Cislo for the right to write "jednotka".
        if ((boHodnotaZmenena) && (value != DBString.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !jednotka.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/jednotka)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("jednotka")) jednotka = value;
      }///set
      get
      {
        if (IsAccessRead("jednotka")) return jednotka;
        else return DBString.AccessDeny;
      }///get
    }///public DBString Jednotka

    ///<summary>
    /// VychoziHodnota - Výchozí hodnota
    ///</summary>
    public DBDecimal VychoziHodnota
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("vychoziHodnota");
        // Same rule as Cislo. For decimals, the comparison goes through DBDecimal.Equals, so a
        // value equal to the stored one does not throw.
        if ((boHodnotaZmenena) && (value != DBDecimal.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !vychoziHodnota.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/vychoziHodnota)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("vychoziHodnota")) vychoziHodnota = value;
      }///set
      get
      {
        if (IsAccessRead("vychoziHodnota")) return vychoziHodnota;
        else return DBDecimal.AccessDeny;
      }///get
    }///public DBDecimal VychoziHodnota

    ///<summary>
    /// CilovaHodnota - Cílová hodnota
    ///</summary>
    public DBDecimal CilovaHodnota
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("cilovaHodnota");
        // Same rule as Cislo for the right to write "cilovaHodnota".
        if ((boHodnotaZmenena) && (value != DBDecimal.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !cilovaHodnota.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/cilovaHodnota)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("cilovaHodnota")) cilovaHodnota = value;
      }///set
      get
      {
        if (IsAccessRead("cilovaHodnota")) return cilovaHodnota;
        else return DBDecimal.AccessDeny;
      }///get
    }///public DBDecimal CilovaHodnota

    ///<summary>
    /// DatumCile - Datum cíle
    ///</summary>
    public DBDateTime DatumCile
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("datumCile");
        // Same rule as Cislo. The date is compared through DBDateTime.Equals with the stored
        // field.
        if ((boHodnotaZmenena) && (value != DBDateTime.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !datumCile.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/datumCile)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("datumCile")) datumCile = value;
      }///set
      get
      {
        if (IsAccessRead("datumCile")) return datumCile;
        else return DBDateTime.AccessDeny;
      }///get
    }///public DBDateTime DatumCile

    ///<summary>
    /// Zavaznost - Závažnost
    ///</summary>
    public DBString Zavaznost
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("zavaznost");
        // Same rule as Cislo for the right to write "zavaznost".
        if ((boHodnotaZmenena) && (value != DBString.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !zavaznost.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/zavaznost)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("zavaznost")) zavaznost = value;
      }///set
      get
      {
        if (IsAccessRead("zavaznost")) return zavaznost;
        else return DBString.AccessDeny;
      }///get
    }///public DBString Zavaznost

    ///<summary>
    /// MinHodnota - Min. hodnota
    ///</summary>
    public DBDecimal MinHodnota
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("minHodnota");
        // Same rule as Cislo for the right to write "minHodnota". No check against maxHodnota is
        // made here.
        if ((boHodnotaZmenena) && (value != DBDecimal.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !minHodnota.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/minHodnota)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("minHodnota")) minHodnota = value;
      }///set
      get
      {
        if (IsAccessRead("minHodnota")) return minHodnota;
        else return DBDecimal.AccessDeny;
      }///get
    }///public DBDecimal MinHodnota

    ///<summary>
    /// MaxHodnota - Max. hodnota
    ///</summary>
    public DBDecimal MaxHodnota
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("maxHodnota");
        // Same rule as Cislo for the right to write "maxHodnota". No check against minHodnota is
        // made here.
        if ((boHodnotaZmenena) && (value != DBDecimal.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !maxHodnota.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/maxHodnota)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("maxHodnota")) maxHodnota = value;
      }///set
      get
      {
        if (IsAccessRead("maxHodnota")) return maxHodnota;
        else return DBDecimal.AccessDeny;
      }///get
    }///public DBDecimal MaxHodnota

    ///<summary>
    /// EProjekt_id - ID projektu Evropské fondy
    ///</summary>
    public DBGuid EProjekt_id
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("eProjekt_id");
        // Same rule as Cislo. The link to the parent project is guarded by the same write right as
        // the other values.
        if ((boHodnotaZmenena) && (value != DBGuid.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !eProjekt_id.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/eProjekt_id)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("eProjekt_id")) eProjekt_id = value;
      }///set
      get
      {
        // Without the read right, the project link is returned as DBGuid.AccessDeny, not the
        // stored ID.
        if (IsAccessRead("eProjekt_id")) return eProjekt_id;
        else return DBGuid.AccessDeny;
      }///get
    }///public DBGuid EProjekt_id

    ///<summary>
    /// JednotkovaCena - Jednotková cena
    ///</summary>
    public DBDecimal JednotkovaCena
    {
      set
      {
        #region Kontrola práva zápisu

        //Zjistím jestli je hodnota různá od původní hodnoty,
        //zjišťuje se to abychom couvaly v logování a practice
        DBBool boHodnotaZmenena = !IsAccessWrite("jednotkovaCena");
        // Same rule as Cislo for the right to write "jednotkovaCena".
        if ((boHodnotaZmenena) && (value != DBDecimal.AccessDeny))
        {
          boHodnotaZmenena = boHodnotaZmenena && !jednotkovaCena.Equals(value);
        }
        if (boHodnotaZmenena)
        {
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eIndikator/jednotkovaCena)");
        }
        #endregion Kontrola práva zápisu

        if (IsAccessWrite("jednotkovaCena")) jednotkovaCena = value;
      }///set
      get
      {
        if (IsAccessRead("jednotkovaCena")) return jednotkovaCena;
        else return DBDecimal.AccessDeny;
      }///get
    }///public DBDecimal JednotkovaCena

    #endregion

  }//cIndikatorclass

}//CYVETO.EDS.Akce
