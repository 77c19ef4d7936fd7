/*
 * Maps one row of the database object named by SQLObjectName onto typed private fields and back,
 * and offers static query helpers that return such records. Loading runs through
 * FillPropertiesFromDataRowAfterLoadMDA and saving through FillDataRowFromPropertiesBeforeSaveMDA,
 * and both address the same nine columns by name. Each static helper builds a temporary instance
 * from sId, turns an optional expression into an SQL where string and hands it to a base-class
 * loader or counter. Outside code reaches the fields only through the rights-checked properties in
 * the other part of the class.
 */
using System;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Auto Generated Class - DATABASE OBJECT -"isp_eKodyProgramHarmonogram"
    /// </summary>

    [Serializable()]
    public partial class cKodyProgramHarmonogram: cIsprofinCommunication, IPlatnostOdDo
    {

        /// <summary>
        /// Backing fields for the column values; the public properties in the other part of the
        /// class read and write them only after an access check on the column name.
        /// </summary>
        private DBString kodRadku;
        
        private DBInt urovenHierarchie;
        
        private DBString popisRadku;
        
        private DBString typ2;
        
        /// <summary>
        /// Systemovy and Opakovatelny start as false, while the other fields keep their type
        /// default until DataVychozi or a load sets them.
        /// </summary>
        private DBBool systemovy = (DBBool)false;
        
        private DBBool opakovatelny = (DBBool)false;
        
        private DBGuid eKodyOrgZarazeni_id;
        
        private DBDateTime platnostOd;
        
        private DBDateTime platnostDo;

        /// <summary>
        /// Runs the base defaults first and then gives typ2 its starting value "A"; no other field
        /// gets a default here.
        /// </summary>
        public override void DataVychozi()
        {
            base.DataVychozi();
            typ2 = "A"; 
        }

        /// <summary>
        /// Keeps outside code from creating an instance without an sId, so callers must use the sId
        /// constructor.
        /// </summary>
        private cKodyProgramHarmonogram() { }

        public cKodyProgramHarmonogram(DBGuid sId)
            : base(sId)
        { }

         /// <summary>
         /// Names the database object the base class reads and writes; GetRecordsCount also passes
         /// this name straight to the count query.
         /// </summary>
         public override string SQLObjectName
        {
            get
            {
               return "_eKodyProgramHarmonogram";
            }
        }

        /// <summary>
        /// One member per column plus ID, used as the type argument for the generic
        /// SetPropertiesFromDataRow.
        /// </summary>
        public enum Properties
        {
            ID,
            KodRadku,
            UrovenHierarchie,
            PopisRadku,
            Typ2,
            Systemovy,
            Opakovatelny,
            EKodyOrgZarazeni_id,
            PlatnostOd,
            PlatnostDo
        }

        /// <summary>
        /// Forwards the chosen members to the base generic helper, binding it to this class's
        /// Properties enum.
        /// </summary>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }


        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
            #region FillData

            // Each column is turned into text and assigned, so parsing rests on the field types'
            // conversions from string; a column name missing from dr makes the DataRow indexer
            // throw.
            kodRadku = dr["kodRadku"].ToString();
            urovenHierarchie = dr["urovenHierarchie"].ToString();
            popisRadku = dr["popisRadku"].ToString();
            typ2 = dr["typ2"].ToString();
            systemovy = dr["systemovy"].ToString();
            opakovatelny = dr["opakovatelny"].ToString();
            eKodyOrgZarazeni_id = dr["eKodyOrgZarazeni_id"].ToString();
            platnostOd = dr["platnostOd"].ToString();
            platnostDo = dr["platnostDo"].ToString();
            #endregion


        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
            #region FillData
            // Writes each field's Value into the column of the same name; the column set matches
            // the load step, so a load and save touch the same nine columns.
            dr["kodRadku"] = kodRadku.Value;
            dr["urovenHierarchie"] = urovenHierarchie.Value;
            dr["popisRadku"] = popisRadku.Value;
            dr["typ2"] = typ2.Value;
            dr["systemovy"] = systemovy.Value;
            dr["opakovatelny"] = opakovatelny.Value;
            dr["eKodyOrgZarazeni_id"] = eKodyOrgZarazeni_id.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            #endregion
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

		public static List<cKodyProgramHarmonogram> LoadToList(CYVETOFramework.DBGuid sId, string _where = null, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The temporary instance only gives access to the instance LoadToList; _where and
            // _addp are passed on unchanged.
            return new cKodyProgramHarmonogram(sId).LoadToList<cKodyProgramHarmonogram>(_where, _addp);
        }


        public static List<cKodyProgramHarmonogram> LoadToList(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Translates the expression into an SQL where string using sId, then loads the same
            // way as the string overload.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyProgramHarmonogram(sId).LoadToList<cKodyProgramHarmonogram>(_where, _addp);
        }


        public static int GetRecordsCount(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);            
            // Asks the data layer for a row count against SQLObjectName with the translated where
            // string.
            return CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyProgramHarmonogram(sId).SQLObjectName, sId, _where, parameters);
        }


        public static bool ExistsRecords(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // True when the count is 1 or more; it goes through the full count query.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }


        public static cKodyProgramHarmonogram GetSingleOrNull(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Returns whatever the base GetSingleOrNull yields for the translated where string;
            // the message text is passed on as given.
            return new cKodyProgramHarmonogram(sId).GetSingleOrNull<cKodyProgramHarmonogram>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }


        public static cKodyProgramHarmonogram GetSingle(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyProgramHarmonogram, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Same translation as GetSingleOrNull, but the base GetSingle receives both optional
            // message texts unchanged.
            return new cKodyProgramHarmonogram(sId).GetSingle<cKodyProgramHarmonogram>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Returns true whatever the record holds.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {

            return true;
        }
   
    }

}
