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
    public class cKodyKapitolaExt : cIsprofinCommunication 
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
          /// eKodyKapitola_id
          ///</summary>
          EKodyKapitola_id = 1,
          ///<summary>
          /// integraceIISSP
          ///</summary>
          IntegraceIISSP = 2,
          ///<summary>
          /// integraceEKIS
          ///</summary>
          IntegraceEKIS = 3,
      }

      #region PRIVATE ITEMS

      #region PRIVATE PARAMETERS

      /// <summary>
      /// eKodyKapitola_id je references s eKodyKapitola_id
      /// </summary>
      private DBGuid eKodyKapitola_id;
      /// <summary>
      /// integraceIISSP
      /// </summary>
      private DBBool integraceIISSP = false;
      /// <summary>
      /// integraceEKIS
      /// </summary>
      private DBBool integraceEKIS = false;
      #endregion

      #region PRIVATE METHODS

      /// <summary>
      /// Využívá se pro přednosičtení neserializovatelných ale serializovanémho objektu
      /// </summary>
      private cKodyKapitolaExt()
      {
      }

      #endregion
      #endregion
      #region Constructors

      /// <summary>
      /// Konstruktor, využívá se zpravidla pro načítaní dat z databáze
      /// </summary>
      /// <param name="sId"> GUID záznamu v databázi </param>
      public cKodyKapitolaExt(DBGuid sId)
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
        // Name of the database table that rows of this class are loaded from and saved to; the
        // static count query also passes this name to the data store.
        get { return "_eKodyKapitolaExt"; }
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
          // Only the fields listed in propertiesToSet are filled from the row, and they are named
          // by the Properties enum of this class, so the enum members must keep matching the
          // columns.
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
          // Every column is read through ToString and converted by the DB wrapper types, so a
          // database null arrives as an empty string and the conversion of that is left to DBGuid
          // and DBBool.
          this.eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
          this.integraceIISSP = dr["integraceIISSP"].ToString();
          this.integraceEKIS = dr["integraceEKIS"].ToString();
      }
      
      /// <summary>
      /// Implementuj na pred masterem, na tabulku
      /// </summary>
      protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
      {
          // Writes the raw Value of each wrapper into the row before the save, bypassing the
          // access checks of the public properties; the column names here must match the ones read
          // on load.
          dr["eKodyKapitola_id"] = this.eKodyKapitola_id.Value;
          dr["integraceIISSP"] = this.integraceIISSP.Value;
          dr["integraceEKIS"] = this.integraceEKIS.Value;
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
              // Always true, so the framework treats this class as a modelled object.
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
      public static List<cKodyKapitolaExt> LoadToList(DBGuid sId, string _where = default(string), CYVETODataProviderParameters _addp = default(CYVETODataProviderParameters))
      {
          // A throwaway instance carries the sId, so the base LoadToList knows which data source
          // and table to query.
          return new cKodyKapitolaExt(sId).LoadToList<cKodyKapitolaExt>(_where, _addp);
      }

      /// <summary>
      /// Overload that turns a lambda filter into an SQL WHERE text for the given sId and then
      /// reuses the string overload, so both paths run the same load.
      /// </summary>
      public static List<cKodyKapitolaExt> LoadToList(
        DBGuid sId,
        Expression<Func<cKodyKapitolaExt, bool>> expression,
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
      public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyKapitolaExt, bool>> expression, CYVETODataProviderParameters parameters = null)
      {
          // The row count is taken with a SELECT COUNT on the table name, without loading the rows
          // themselves.
          var _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyKapitolaExt(sId).SQLObjectName, sId, _where, parameters);
      }

      /// <summary>
      /// Zjišťuje, zda-li existují nějaké záznamy v tabulce
      /// </summary>
      /// <param name="sId">GUID odkazu na databázi</param>
      /// <param name="expression">Lambda výraz předaný do provideru</param>
      /// <param name="parameters">Parametry pro CYVETODataProvider</param>
      public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyKapitolaExt, bool>> expression, CYVETODataProviderParameters parameters = null)
      {
          // True as soon as at least one row matches; an empty result gives false.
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
      public static cKodyKapitolaExt GetSingleOrNull(
          DBGuid sId,
          Expression<Func<cKodyKapitolaExt, bool>> expression,
          CYVETODataProviderParameters parameters = null,
          string textProViceZaznamuOnlyMessageBoxException = null)
      {
          string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          // Returns null when nothing matches; the text is passed on for the case where more than
          // one row matches.
          return new cKodyKapitolaExt(sId).GetSingleOrNull<cKodyKapitolaExt>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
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
      public static cKodyKapitolaExt GetSingle(
          DBGuid sId,
          Expression<Func<cKodyKapitolaExt, bool>> expression,
          CYVETODataProviderParameters parameters = null,
          string textProViceZaznamuOnlyMessageBoxException = null,
          string textProNullOnlyMessageBoxException = null)
      {
          string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
          // Unlike GetSingleOrNull, both an empty result and more than one row end in an error,
          // each with its own optional message text.
          return new cKodyKapitolaExt(sId).GetSingle<cKodyKapitolaExt>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      }
      #endregion

      #region PUBLIC PROPERTIES
      /// <summary>
      /// eKodyKapitola_id
      /// </summary>
      public DBGuid EKodyKapitola_id
      {
          set
          {
              // Throws only when write access is missing, the value is not the AccessDeny marker
              // and it differs from the current one, so writing back an unchanged or denied value
              // stays silent.
              if ((!this.IsAccessWrite("eKodyKapitola_id") && (value != DBGuid.AccessDeny)) && (!this.eKodyKapitola_id.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaExt/eKodyKapitola_id)"); }
              // Without write access the assignment is skipped, so a denied or unchanged value
              // leaves the field as it was.
              if (this.IsAccessWrite("eKodyKapitola_id"))
              {
                  this.eKodyKapitola_id = value;
              }
          }
          get
          {
              // Without read access the AccessDeny marker is returned instead of the stored value,
              // so callers must not take it for real data.
              if (this.IsAccessRead("eKodyKapitola_id")) return this.eKodyKapitola_id; else return DBGuid.AccessDeny;
          }
      }
      
      /// <summary>
      /// integraceIISSP
      /// </summary>
      public DBBool IntegraceIISSP
      {
          set
          {
              // Same rule as the other setters: a changed value without write access throws, while
              // an equal value or AccessDeny is ignored.
              if ((!this.IsAccessWrite("integraceIISSP") && (value != DBBool.AccessDeny)) && (!this.integraceIISSP.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaExt/integraceIISSP)"); }
              if (this.IsAccessWrite("integraceIISSP"))
              {
                  this.integraceIISSP = value;
              }
          }
          get
          {
              // A reader without rights gets DBBool.AccessDeny, not the stored flag.
              if (this.IsAccessRead("integraceIISSP")) return this.integraceIISSP; else return DBBool.AccessDeny;
          }
      }
      
      /// <summary>
      /// integraceEKIS
      /// </summary>
      public DBBool IntegraceEKIS
      {
          set
          {
              // A changed value without write access throws; an unchanged value or the AccessDeny
              // marker passes without error.
              if ((!this.IsAccessWrite("integraceEKIS") && (value != DBBool.AccessDeny)) && (!this.integraceEKIS.Equals(value)))
              { throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaExt/integraceEKIS)"); }
              if (this.IsAccessWrite("integraceEKIS"))
              {
                  this.integraceEKIS = value;
              }
          }
          get
          {
              // Without read access DBBool.AccessDeny comes back in place of the stored flag.
              if (this.IsAccessRead("integraceEKIS")) return this.integraceEKIS; else return DBBool.AccessDeny;
          }
      }
      #endregion

    } // end of class CYVETO.EDS.Ciselniky.cKodyKapitolaExt
} // end of namespace CYVETO.EDS.Ciselniky
