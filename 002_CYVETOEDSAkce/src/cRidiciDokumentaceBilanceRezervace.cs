/*
 * Maps one record of the "_eRidiciDokumentaceBilanceRezervace" data store object to typed fields:
 * a line number, an amount, a reservation link and five code ids. The protected overrides copy
 * every field from a DataRow after load and back into a DataRow before save. The static helpers
 * translate a lambda into an SQL where clause, build a throwaway instance for the given sId and
 * hand the work to the generic base methods. Every public property checks IsAccessRead and
 * IsAccessWrite per column name before returning or storing a value.
 */
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
    [Serializable()]
    public class cRidiciDokumentaceBilanceRezervace : CYVETO.EDS.Base.cIsprofinCommunication
    {
         /// <summary>
         /// ID is 0 and the other members count up from 1 in the same order as the private fields
         /// below, so adding a column means keeping both lists aligned.
         /// </summary>
         public enum Properties
         {
              ID = 0, 
              RadekCisloEkis, 
              ERidiciDokumentaceRezervace_id, 
              Castka, 
              CRSPKodyUcel_id, 
              CRSPKodyZdroj_id, 
              EKodyOdvetvoveTrideni_id, 
              EKodyDruhoveTrideni_id, 
              EKodyUcelovyZnak_id
         }

         private CYVETO.CYVETOFramework.DBString radekCisloEkis;
         private CYVETO.CYVETOFramework.DBGuid eRidiciDokumentaceRezervace_id;
         private CYVETO.CYVETOFramework.DBDecimal castka;
         private CYVETO.CYVETOFramework.DBGuid cRSPKodyUcel_id;
         private CYVETO.CYVETOFramework.DBGuid cRSPKodyZdroj_id;
         private CYVETO.CYVETOFramework.DBGuid eKodyOdvetvoveTrideni_id;
         private CYVETO.CYVETOFramework.DBGuid eKodyDruhoveTrideni_id;
         private CYVETO.CYVETOFramework.DBGuid eKodyUcelovyZnak_id;

         /// <summary>
         /// Private, so code outside this class has to supply an sId to get an instance.
         /// </summary>
         private cRidiciDokumentaceBilanceRezervace() : base()
         {
         }

         /// <summary>
         /// The sId goes straight to the base; each static helper below builds an instance with the
         /// caller's sId so that instance-level base methods run in that context.
         /// </summary>
         public cRidiciDokumentaceBilanceRezervace(CYVETO.CYVETOFramework.DBGuid sId) : base(sId)
         {
         }

         public override string SQLObjectName
         { 
              // GetRecordsCount passes this name as the object to count, so it must match the
              // object the load methods read.
              get { return "_eRidiciDokumentaceBilanceRezervace"; }
         }

         public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
         {
              // Forwards the typed enum array to the base overload, which narrows the accepted
              // selectors to this class's own Properties.
              base.SetPropertiesFromDataRow(dr, propertiesToSet);           
         }

         /// <summary>
         /// Each column is read as text and converted by assignment to the field's DB type; a
         /// DBNull cell yields an empty string, so how empty text converts decides what a database
         /// null becomes. A missing column name makes the DataRow indexer throw.
         /// </summary>
         protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
         {
              radekCisloEkis = dr["radekCisloEkis"].ToString();
              eRidiciDokumentaceRezervace_id = dr["eRidiciDokumentaceRezervace_id"].ToString();
              castka = dr["castka"].ToString();
              cRSPKodyUcel_id = dr["cRSPKodyUcel_id"].ToString();
              cRSPKodyZdroj_id = dr["cRSPKodyZdroj_id"].ToString();
              eKodyOdvetvoveTrideni_id = dr["eKodyOdvetvoveTrideni_id"].ToString();
              eKodyDruhoveTrideni_id = dr["eKodyDruhoveTrideni_id"].ToString();
              eKodyUcelovyZnak_id = dr["eKodyUcelovyZnak_id"].ToString();
         }

         protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
         {
              // Writes the inner Value of every field, including ones never set since load, so a
              // save always covers all eight columns.
              dr["radekCisloEkis"] = radekCisloEkis.Value;
              dr["eRidiciDokumentaceRezervace_id"] = eRidiciDokumentaceRezervace_id.Value;
              dr["castka"] = castka.Value;
              dr["cRSPKodyUcel_id"] = cRSPKodyUcel_id.Value;
              dr["cRSPKodyZdroj_id"] = cRSPKodyZdroj_id.Value;
              dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
              dr["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
              dr["eKodyUcelovyZnak_id"] = eKodyUcelovyZnak_id.Value;
         }

         public override bool JeToModelovanyObjekt
         {
              // A constant true for this class.
              get { return true; }
         }

          public static List<cRidiciDokumentaceBilanceRezervace> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
         {
              // The instance exists only to reach the generic base LoadToList; _where and _addp
              // pass through unchanged, including null.
              return new cRidiciDokumentaceBilanceRezervace(sId).LoadToList<CYVETO.EDS.Akce.cRidiciDokumentaceBilanceRezervace>(_where, _addp);
         }

          public static List<cRidiciDokumentaceBilanceRezervace> LoadToList(DBGuid sId, Expression<Func<cRidiciDokumentaceBilanceRezervace, bool>> expression, CYVETODataProviderParameters _addp = null)
          {
               // The expression is turned into SQL text with sId passed along, so only conditions
               // that CYVETOExpressionVisitorForLoadToList can translate are usable here.
               string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
               return new cRidiciDokumentaceBilanceRezervace(sId).LoadToList<CYVETO.EDS.Akce.cRidiciDokumentaceBilanceRezervace>(sqlWhere, _addp);
          }

          public static int GetRecordsCount(DBGuid sId, Expression<Func<cRidiciDokumentaceBilanceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null)
          {
               // Same translation as the LoadToList overload, so a count and a load with one
               // lambda agree on which rows match.
               string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
               var instance = new cRidiciDokumentaceBilanceRezervace(sId);
               // Counts rows in SQLObjectName through a select count call, without creating any
               // objects for the matching rows.
               return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(instance.SQLObjectName, sId, sqlWhere, parameters);
          }

          public static bool ExistsRecords(DBGuid sId, Expression<Func<cRidiciDokumentaceBilanceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null)
          {
               // Runs a full count and compares it with zero: a count of 0 gives false, a count of
               // 3 gives true.
               return GetRecordsCount(sId, expression, parameters) > 0;
          }

          public static cRidiciDokumentaceBilanceRezervace GetSingleOrNull(DBGuid sId, Expression<Func<cRidiciDokumentaceBilanceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
          {
               string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
               // The where text, the parameters and the message text all go unchanged to the base
               // method, which decides what zero or several matches produce.
               return new cRidiciDokumentaceBilanceRezervace(sId).GetSingleOrNull<cRidiciDokumentaceBilanceRezervace>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
          }

          public static cRidiciDokumentaceBilanceRezervace GetSingle(DBGuid sId, Expression<Func<cRidiciDokumentaceBilanceRezervace, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
          {
               string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
               // Like GetSingleOrNull, but also passes a second message text; both texts go
               // unchanged to the base GetSingle.
               return new cRidiciDokumentaceBilanceRezervace(sId).GetSingle<cRidiciDokumentaceBilanceRezervace>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
          }

         public CYVETOFramework.DBString RadekCisloEkis
         {
              set 
         {
              // Throws only when three things hold: no write right, the value is not the
              // AccessDeny marker, and it differs from the current field. Without the right,
              // setting "5" over "5" or setting AccessDeny does nothing; setting "6" over "5"
              // throws.
              if ((DBBool)!IsAccessWrite("radekCisloEkis") 
                  && value != DBString.AccessDeny 
                  && (DBBool)!radekCisloEkis.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/radekCisloEkis)"); 
             
              // The right is checked again, so a denied write that passed the guard above leaves
              // the field unchanged instead of storing the marker.
              if (IsAccessWrite("radekCisloEkis"))          
                  radekCisloEkis = value;
         }
              // A caller without read rights gets the AccessDeny marker; assigning that marker
              // back to the setter falls under the exemption above and does not throw.
              get { return IsAccessRead("radekCisloEkis") ? radekCisloEkis : CYVETOFramework.DBString.AccessDeny; }
         }

         public CYVETOFramework.DBGuid ERidiciDokumentaceRezervace_id
         {
              set 
         {
              // Same guard as RadekCisloEkis, compared against DBGuid.AccessDeny; setting the same
              // id again without write rights is silently ignored.
              if ((DBBool)!IsAccessWrite("eRidiciDokumentaceRezervace_id") 
                  && value != DBGuid.AccessDeny 
                  && (DBBool)!eRidiciDokumentaceRezervace_id.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/eRidiciDokumentaceRezervace_id)"); 
             
              // Only a caller with write rights changes the stored reservation link.
              if (IsAccessWrite("eRidiciDokumentaceRezervace_id"))          
                  eRidiciDokumentaceRezervace_id = value;
         }
              // Returns DBGuid.AccessDeny rather than the real id when reading is denied.
              get { return IsAccessRead("eRidiciDokumentaceRezervace_id") ? eRidiciDokumentaceRezervace_id : CYVETOFramework.DBGuid.AccessDeny; }
         }

         public CYVETOFramework.DBDecimal Castka
         {
              set 
         {
              // Same guard with DBDecimal.AccessDeny; "unchanged" is decided by castka.Equals, so
              // it follows that type's notion of equal amounts.
              if ((DBBool)!IsAccessWrite("castka") 
                  && value != DBDecimal.AccessDeny 
                  && (DBBool)!castka.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/castka)"); 
             
              // Stores the amount only with write rights, so the value written at save stays the
              // loaded one otherwise.
              if (IsAccessWrite("castka"))          
                  castka = value;
         }
              // Without read rights the caller sees DBDecimal.AccessDeny, not the amount.
              get { return IsAccessRead("castka") ? castka : CYVETOFramework.DBDecimal.AccessDeny; }
         }

         public CYVETOFramework.DBGuid CRSPKodyUcel_id
         {
              set 
         {
              // Same three-part guard as the other setters, for the cRSPKodyUcel_id column.
              if ((DBBool)!IsAccessWrite("cRSPKodyUcel_id") 
                  && value != DBGuid.AccessDeny 
                  && (DBBool)!cRSPKodyUcel_id.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/cRSPKodyUcel_id)"); 
             
              if (IsAccessWrite("cRSPKodyUcel_id"))          
                  cRSPKodyUcel_id = value;
         }
              // Read-denied callers get DBGuid.AccessDeny here.
              get { return IsAccessRead("cRSPKodyUcel_id") ? cRSPKodyUcel_id : CYVETOFramework.DBGuid.AccessDeny; }
         }

         public CYVETOFramework.DBGuid CRSPKodyZdroj_id
         {
              set 
         {
              // Same guard for cRSPKodyZdroj_id; the column name in the rights checks must match
              // the DataRow column used at load and save.
              if ((DBBool)!IsAccessWrite("cRSPKodyZdroj_id") 
                  && value != DBGuid.AccessDeny 
                  && (DBBool)!cRSPKodyZdroj_id.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/cRSPKodyZdroj_id)"); 
             
              if (IsAccessWrite("cRSPKodyZdroj_id"))          
                  cRSPKodyZdroj_id = value;
         }
              // Returns the marker instead of the id when reading is denied.
              get { return IsAccessRead("cRSPKodyZdroj_id") ? cRSPKodyZdroj_id : CYVETOFramework.DBGuid.AccessDeny; }
         }

         public CYVETOFramework.DBGuid EKodyOdvetvoveTrideni_id
         {
              set 
         {
              // Same guard for eKodyOdvetvoveTrideni_id.
              if ((DBBool)!IsAccessWrite("eKodyOdvetvoveTrideni_id") 
                  && value != DBGuid.AccessDeny 
                  && (DBBool)!eKodyOdvetvoveTrideni_id.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/eKodyOdvetvoveTrideni_id)"); 
             
              if (IsAccessWrite("eKodyOdvetvoveTrideni_id"))          
                  eKodyOdvetvoveTrideni_id = value;
         }
              // Read-denied callers get DBGuid.AccessDeny.
              get { return IsAccessRead("eKodyOdvetvoveTrideni_id") ? eKodyOdvetvoveTrideni_id : CYVETOFramework.DBGuid.AccessDeny; }
         }

         public CYVETOFramework.DBGuid EKodyDruhoveTrideni_id
         {
              set 
         {
              // Same guard for eKodyDruhoveTrideni_id.
              if ((DBBool)!IsAccessWrite("eKodyDruhoveTrideni_id") 
                  && value != DBGuid.AccessDeny 
                  && (DBBool)!eKodyDruhoveTrideni_id.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/eKodyDruhoveTrideni_id)"); 
             
              if (IsAccessWrite("eKodyDruhoveTrideni_id"))          
                  eKodyDruhoveTrideni_id = value;
         }
              // Read-denied callers get DBGuid.AccessDeny.
              get { return IsAccessRead("eKodyDruhoveTrideni_id") ? eKodyDruhoveTrideni_id : CYVETOFramework.DBGuid.AccessDeny; }
         }

         public CYVETOFramework.DBGuid EKodyUcelovyZnak_id
         {
              set 
         {
              // Same guard for eKodyUcelovyZnak_id; an attempt to change it without rights raises
              // OnlyInformationException naming this column.
              if ((DBBool)!IsAccessWrite("eKodyUcelovyZnak_id") 
                  && value != DBGuid.AccessDeny 
                  && (DBBool)!eKodyUcelovyZnak_id.Equals(value))    
                      throw new OnlyInformationException(@"Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceBilanceRezervace/eKodyUcelovyZnak_id)"); 
             
              if (IsAccessWrite("eKodyUcelovyZnak_id"))          
                  eKodyUcelovyZnak_id = value;
         }
              // Read-denied callers get DBGuid.AccessDeny for this last code id as well.
              get { return IsAccessRead("eKodyUcelovyZnak_id") ? eKodyUcelovyZnak_id : CYVETOFramework.DBGuid.AccessDeny; }
         }
    }
}
