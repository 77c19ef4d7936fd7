using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using System.Xml.Serialization;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.CYVETOFramework.Interfaces;

using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;


namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Potomek IsprofinCommunications.
    /// </summary>
    [Serializable()]
    public class cKodyBanky : cIsprofinCommunication, IPlatnostOdDo
    {
      /// <summary>
      /// Enumerate vlastních vlastností v objektu
      /// <param name="Enumerate vlastních vlastností v objektu">Vypsání enumerate . </param>
      /// </summary>
      public enum Properties
      {
          /// <summary>
          /// _spId
          ///</summary>
          ID = 0,
          ///<summary>
          /// kodBanky
          ///</summary>
          KodBanky = 1,
          ///<summary>
          /// swift
          ///</summary>
          Swift = 2,
          ///<summary>
          /// nazev
          ///</summary>
          Nazev = 3,
          ///<summary>
          /// zkratka
          ///</summary>
          Zkratka = 4,
          ///<summary>
          /// platnostOd
          ///</summary>
          PlatnostOd = 5,
          ///<summary>
          /// platnostDo
          ///</summary>
          PlatnostDo = 6,
          ///<summary>
          /// cStat_id
          ///</summary>
          CStat_id = 7,
          ///<summary>
          /// smvs
          ///</summary>
          Smvs = 8,
      }

      #region PRIVATE ITEMS

      #region PRIVATE PARAMETERS

      /// <summary>
      /// kodBanky Varchar
      /// <param name="kodBanky">Varchar.</param>
      /// </summary>
      private DBString kodBanky;
      /// <summary>
      /// swift Varchar
      /// <param name="swift">Varchar.</param>
      /// </summary>
      private DBString swift;
      /// <summary>
      /// nazev Varchar
      /// <param name="nazev">Varchar.</param>
      /// </summary>
      private DBString nazev;
      /// <summary>
      /// zkratka
      /// </summary>
      private DBString zkratka;
      /// <summary>
      /// Od
      /// </summary>
      private DBDateTime platnostOd;
      /// <summary>
      /// Do
      /// </summary>
      private DBDateTime platnostDo;
      /// <summary>
      /// stat je references s Stat
      /// </summary>
      private DBGuid cStat_id;
      /// <summary>
      /// smvs
      /// </summary>
      private DBBool smvs;
      #endregion

      #region PRIVATE METHODS

      /// <summary>
      /// Metoda kontroluje nastavení Zkratky a kódu SWIFT
      /// </summary>
      public override void CheckBeforeSave()
      {
        // The base checks run first, so their errors come before the bank specific rules.
        base.CheckBeforeSave();

        // The abbreviation must have at least 4 characters, so "ABCD" passes and "ABC" stops the
        // save.
        if (this.zkratka.Length < 4)
        {
            throw new OnlyMessageBoxException("Zkratka banky musí mít minimálně 4 znaky.");
        }

        // The SWIFT code is optional: a null value passes, but any given value needs at least 8
        // characters, so "ABCDEFGH" passes and "ABCDEF" does not.
        if (!this.swift.IsNull && this.swift.Length < 8)
        {
            throw new OnlyMessageBoxException("SWIFT kód musí mít minimálně 8 znaků.");
        }
      }

      /// <summary>
      /// Využívá se pro přednosičtení neserializovatelných ale serializovanémho objektu
      /// </summary>
      private cKodyBanky()
      {
      }

      #endregion
      #endregion
      #region Constructors

      /// <summary>
      /// Konstruktor, využívá se zpravidla pro načítaní dat z databáze
      /// </summary>
      /// <param name="sId"> GUID záznamu v databázi </param>
      public cKodyBanky(DBGuid sId)
        : base(sId)
      {
      }
      #endregion

      #region Properties
      /// <summary>
      /// Vrací název databázové tabulky
      /// </summary>
      public override string SQLObjectName
      {
        // Name of the database table used for loading, saving and counting bank code rows.
        get { return "_eKodyBanky"; }
      }
      #endregion
    
      #region PUBLIC METHODS

      /// <summary>
      /// Nastavi vlasnosti objektu podle datoveho radku DataRow
      /// </summary>
      /// <param name="dr">The data row.</param>
      /// <param name="propertiesToSet">Vlasnosti k nastaveni.</param>
      public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
      {
          // Fills only the fields chosen through this class's Properties enum, so its members must
          // stay in step with the table columns.
          base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
      }

      #endregion

      #region PROTECTED METHODS

      /// <summary>
      /// Mapovani na DataRow jiz po nacteni MDA
      /// </summary>
      /// <param name="dr">DataRow</param>
      protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
      {
          // All columns come in as text through ToString and are converted by the DB wrapper
          // types, including the dates, the state reference and the flag; a database null becomes
          // an empty string.
          this.kodBanky = dr["kodBanky"].ToString();
          this.swift = dr["swift"].ToString();
          this.nazev = dr["nazev"].ToString();
          this.zkratka = dr["zkratka"].ToString();
          // Validity dates are also parsed from the text of the row, so how they are read depends
          // on how DBDateTime converts a string.
          this.platnostOd = dr["platnostOd"].ToString();
          this.platnostDo = dr["platnostDo"].ToString();
          this.cStat_id = dr["cStat_id"].ToString();
          this.smvs = dr["smvs"].ToString();
      }
      
      /// <summary>
      /// Implementuj na pred masterem, na tabulku
      /// </summary>
      protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
      {
          // The raw Values go straight into the row, bypassing the access checks of the public
          // properties; the columns must match those read in the load method.
          dr["kodBanky"] = this.kodBanky.Value;
          dr["swift"] = this.swift.Value;
          dr["nazev"] = this.nazev.Value;
          dr["zkratka"] = this.zkratka.Value;
          dr["platnostOd"] = this.platnostOd.Value;
          dr["platnostDo"] = this.platnostDo.Value;
          dr["cStat_id"] = this.cStat_id.Value;
          dr["smvs"] = this.smvs.Value;
      }
      #endregion

      
      #region MODELOVANI

      /// <summary>
      /// Overeni, ze je potomek BaseObject modelovany
      /// </summary>
      public override bool JeToModelovanyObjekt
      {
          get
          {
              // Always true, so the framework handles bank codes as a modelled object.
              return true;
          }
      }
      #endregion
      
      #region STATIC METHODS
      /// <summary>
      /// Načte zdatký ze storu
      /// </summary>
      /// <param name="sId">Guid identifikace BaseObject</param>
      /// <param name="_where">Where podminka</param>
      /// <param name="_addp">Dodatecne parametry - zpravidla nema potomek SmallBaseStorable vyuziti</param>
      public static List<cKodyBanky> LoadToList(DBGuid sId, string _where = default(string), CYVETODataProviderParameters _addp = default(CYVETODataProviderParameters))
      {
          // A temporary instance with the given sId gives the base LoadToList the data source and
          // table to query.
          return new cKodyBanky(sId).LoadToList<cKodyBanky>(_where, _addp);
      }

      /// <summary>
      /// The lambda is turned into an SQL WHERE text for this sId, then the string overload does
      /// the load, so both paths share one query.
      /// </summary>
      public static List<cKodyBanky> LoadToList(
        DBGuid sId,
        Expression<Func<cKodyBanky, bool>> expression,
        CYVETODataProviderParameters _addp = default(CYVETODataProviderParameters))
      {
          var _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          return LoadToList(sId, _where, _addp);
      }
      /// <summary>
      /// Vrací počet záznamů v tabulce pro daný guid objektu
      /// </summary>
      /// <param name="sId">GUID odkazu na databázi</param>
      /// <param name="expression">Lambda výraz předaný do provideru</param>
      /// <param name="parameters">Parametry pro CYVETODataProvider</param>
      /// <returns></returns>
      public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyBanky, bool>> expression, CYVETODataProviderParameters parameters = null)
      {
          var _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          // Counts the matching rows in the data store through SELECT COUNT instead of loading
          // them.
          return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyBanky(sId).SQLObjectName, sId, _where, parameters);
      }

      /// <summary>
      /// Zjišťuje, zda-li existují nějaké záznamy v tabulce
      /// </summary>
      /// <param name="sId">GUID odkazu na databázi</param>
      /// <param name="expression">Lambda výraz předaný do provideru</param>
      /// <param name="parameters">Parametry pro CYVETODataProvider</param>
      public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyBanky, bool>> expression, CYVETODataProviderParameters parameters = null)
      {
          // Any count above zero means that records exist; no match gives false.
          return (GetRecordsCount(sId, expression, parameters) > 0);
      }

      /// <summary>
      /// Vrací první záznam v tabulce pro daný guid objektu, pokud neexistuje, vrací se null
      /// </summary>
      /// <param name="sId">GUID odkazu na databázi</param>
      /// <param name="expression">Lambda výraz předaný do provideru</param>
      /// <param name="parameters">Parametry pro CYVETODataProvider</param>
      /// <param name="textProViceZaznamuOnlyMessageBoxException">MessagBox se zobrazí pokud je více než jeden záznam</param>
      /// <returns></returns>
      public static cKodyBanky GetSingleOrNull(
          DBGuid sId,
          Expression<Func<cKodyBanky, bool>> expression,
          CYVETODataProviderParameters parameters = null,
          string textProViceZaznamuOnlyMessageBoxException = null)
      {
          string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          // Gives null when no row matches; the message text is used only when more than one row
          // matches.
          return new cKodyBanky(sId).GetSingleOrNull<cKodyBanky>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
      }
      /// <summary>
      /// Vrací první záznam v tabulce pro daný guid objektu. Pokud neexistuje nebo existuje více než jeden, dojde k chybě
      /// </summary>
      /// <param name="sId">GUID odkazu na databázi</param>
      /// <param name="expression">Lambda výraz předaný do provideru</param>
      /// <param name="parameters">Parametry pro CYVETODataProvider</param>
      /// <param name="textProViceZaznamuOnlyMessageBoxException">MessagBox se zobrazí pokud je více než jeden záznam</param>
      /// <param name="textProNullOnlyMessageBoxException">MessagBox se zobrazí pokud není ani jeden záznam</param>
      /// <returns></returns>
      public static cKodyBanky GetSingle(
          DBGuid sId,
          Expression<Func<cKodyBanky, bool>> expression,
          CYVETODataProviderParameters parameters = null,
          string textProViceZaznamuOnlyMessageBoxException = null,
          string textProNullOnlyMessageBoxException = null)
      {
          string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          // Fails both when no row and when more than one row matches, each case with its own
          // optional message.
          return new cKodyBanky(sId).GetSingle<cKodyBanky>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      }
      #endregion
      #region Metody IPlatnostOdDo


      /// <summary>
      /// Part of IPlatnostOdDo; it returns true for every instance and does not look at platnostOd
      /// or platnostDo.
      /// </summary>
      public bool CYVETOExpressionIsAktual()
      {
          return true;
      }


      #endregion
      #region PUBLIC PROPERTIES
      /// <summary>
      /// kodBanky
      /// </summary>
      public DBString KodBanky
      {
          set
          {
              // Throws only for a real change without write access; writing the current value or
              // AccessDeny back passes silently.
              if ((!this.IsAccessWrite("kodBanky") && (value != DBString.AccessDeny)) && (!this.kodBanky.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/kodBanky)"); }
              // Without write access the field keeps its old value, even after the check above has
              // passed.
              if (this.IsAccessWrite("kodBanky"))
              {
                  this.kodBanky = value;
              }
          }
          get
          {
              // A reader without rights gets DBString.AccessDeny instead of the stored code.
              if (this.IsAccessRead("kodBanky")) return this.kodBanky; else return DBString.AccessDeny;
          }
      }
      
      /// <summary>
      /// swift
      /// </summary>
      public DBString Swift
      {
          set
          {
              // The CheckBeforeSave length rule is not applied here, so a short SWIFT code is
              // accepted by the setter and rejected only at save.
              if ((!this.IsAccessWrite("swift") && (value != DBString.AccessDeny)) && (!this.swift.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/swift)"); }
              if (this.IsAccessWrite("swift"))
              {
                  this.swift = value;
              }
          }
          get
          {
              if (this.IsAccessRead("swift")) return this.swift; else return DBString.AccessDeny;
          }
      }
      
      /// <summary>
      /// nazev
      /// </summary>
      public DBString Nazev
      {
          set
          {
              // A changed name without write access throws; an unchanged value or AccessDeny is
              // ignored.
              if ((!this.IsAccessWrite("nazev") && (value != DBString.AccessDeny)) && (!this.nazev.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/nazev)"); }
              if (this.IsAccessWrite("nazev"))
              {
                  this.nazev = value;
              }
          }
          get
          {
              if (this.IsAccessRead("nazev")) return this.nazev; else return DBString.AccessDeny;
          }
      }
      
      /// <summary>
      /// zkratka
      /// </summary>
      public DBString Zkratka
      {
          set
          {
              // The 4 character minimum for the abbreviation is checked only in CheckBeforeSave,
              // not in this setter.
              if ((!this.IsAccessWrite("zkratka") && (value != DBString.AccessDeny)) && (!this.zkratka.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/zkratka)"); }
              if (this.IsAccessWrite("zkratka"))
              {
                  this.zkratka = value;
              }
          }
          get
          {
              if (this.IsAccessRead("zkratka")) return this.zkratka; else return DBString.AccessDeny;
          }
      }
      /// <summary>
      /// Od
      /// </summary>
      public DBDateTime PlatnostOd
      {
          set
          {
              // A changed start date without write access throws; the order of the start and end
              // dates is not checked here.
              if ((!this.IsAccessWrite("platnostOd") && (value != DBDateTime.AccessDeny)) && (!this.platnostOd.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/platnostOd)"); }
              if (this.IsAccessWrite("platnostOd"))
              {
                  this.platnostOd = value;
              }
          }
          get
          {
              if (this.IsAccessRead("platnostOd")) return this.platnostOd; else return DBDateTime.AccessDeny;
          }
      }
      /// <summary>
      /// Do
      /// </summary>
      public DBDateTime PlatnostDo
      {
          set
          {
              // A changed end date without write access throws; an unchanged value or AccessDeny
              // goes through without error.
              if ((!this.IsAccessWrite("platnostDo") && (value != DBDateTime.AccessDeny)) && (!this.platnostDo.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/platnostDo)"); }
              if (this.IsAccessWrite("platnostDo"))
              {
                  this.platnostDo = value;
              }
          }
          get
          {
              if (this.IsAccessRead("platnostDo")) return this.platnostDo; else return DBDateTime.AccessDeny;
          }
      }
      /// <summary>
      /// stat
      /// </summary>
      public DBGuid CStat_id
      {
          set
          {
              // A changed state reference without write access throws; the check only compares
              // values and never looks up the state row.
              if ((!this.IsAccessWrite("cStat_id") && (value != DBGuid.AccessDeny)) && (!this.cStat_id.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/cStat_id)"); }
              if (this.IsAccessWrite("cStat_id"))
              {
                  this.cStat_id = value;
              }
          }
          get
          {
              if (this.IsAccessRead("cStat_id")) return this.cStat_id; else return DBGuid.AccessDeny;
          }
      }
      
      /// <summary>
      /// smvs
      /// </summary>
      public DBBool Smvs
      {
          set
          {
              // A changed flag without write access throws; an equal value or DBBool.AccessDeny
              // passes without error.
              if ((!this.IsAccessWrite("smvs") && (value != DBBool.AccessDeny)) && (!this.smvs.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBanky/smvs)"); }
              if (this.IsAccessWrite("smvs"))
              {
                  this.smvs = value;
              }
          }
          get
          {
              // Without read access DBBool.AccessDeny is returned instead of the stored flag.
              if (this.IsAccessRead("smvs")) return this.smvs; else return DBBool.AccessDeny;
          }
      }
      #endregion

    } // end of class CYVETO.EDS.Ciselniky.cKodyBanky
} // end of namespace CYVETO.EDS.Ciselniky
