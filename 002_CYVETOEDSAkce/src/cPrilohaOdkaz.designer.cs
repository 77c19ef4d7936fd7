namespace CYVETO.EDS.Akce{
	using System;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Data;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	using CYVETO.Sys;
	using CYVETO.CYVETOFramework;
	using CYVETO.Sys.SQLUtils;
	using CYVETO.CYVETOFramework.Exceptions;
	using CYVETODataProviderParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters;

	[Serializable]
	public class cPrilohaOdkaz
		: CYVETO.EDS.Base.cIsprofinCommunication
	{
	 	private DBString odkazKodIS;
		private DBString odkazIdentifikatorDotace;
		private DBInt odkazCisloPriloha;
		private DBGuid ePrilohaDokument_id;
		private DBDateTime exportovano;

		private cPrilohaOdkaz()
		{
		}
		public cPrilohaOdkaz(DBGuid sId) : base(sId)
        {
		}
        public override string SQLObjectName
        {
            get
            {
                return "_ePrilohaOdkaz";
            }
        }
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
 		    odkazKodIS = (DBString)dr["odkazKodIS"].ToString();
 		    odkazIdentifikatorDotace = (DBString)dr["odkazIdentifikatorDotace"].ToString();
 		    odkazCisloPriloha = (DBInt)dr["odkazCisloPriloha"].ToString();
 		    ePrilohaDokument_id = (DBGuid)dr["ePrilohaDokument_id"].ToString();
 		    exportovano = (DBDateTime)dr["exportovano"].ToString();
        }
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
 		    dr["odkazKodIS"] = odkazKodIS.Value;
 		    dr["odkazIdentifikatorDotace"] = odkazIdentifikatorDotace.Value;
 		    dr["odkazCisloPriloha"] = odkazCisloPriloha.Value;
 		    dr["ePrilohaDokument_id"] = ePrilohaDokument_id.Value;
 		    dr["exportovano"] = exportovano.Value;
        }
		public override bool JeToModelovanyObjekt
		{
			get
			{
				return true;
			}
		}
       	public static List<cPrilohaOdkaz> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			return new cPrilohaOdkaz(sId).LoadToList<cPrilohaOdkaz>(_where, _addp);
		}
        /// <summary>
        /// Loads existing records into list. The object properties are filled with values from the given data table
        /// </summary>
       	public static List<cPrilohaOdkaz> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, DataTable dataTable)
        {
            return new cPrilohaOdkaz(sId).LoadToList<cPrilohaOdkaz>(dataTable);
        }
        /// <summary>
        /// Loads existing records into list.
        /// </summary>
		public static List<cPrilohaOdkaz> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cPrilohaOdkaz, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, includesOnlyActiveRecords: false);
			return new cPrilohaOdkaz(sId).LoadToList<cPrilohaOdkaz>(_where, _addp);
        }

        /// <summary>
        /// Returns how many rows would be returned for the given parameters
        /// </summary>
        public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cPrilohaOdkaz, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, includesOnlyActiveRecords:false);
            return CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPrilohaOdkaz(sId).SQLObjectName, sId, where, parameters);
        }
        /// <summary>
        /// Checks whether any records for given parameters exist
        /// </summary>
        public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cPrilohaOdkaz, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        /// <summary>
        /// Returns null object if record with given expression does not exist. If there are more than one records matching the condition,
        /// it throws an exception
        /// </summary>
        public static cPrilohaOdkaz GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cPrilohaOdkaz, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, includesOnlyActiveRecords: false);
            return new cPrilohaOdkaz(sId).GetSingleOrNull<cPrilohaOdkaz>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Throws exception if record with given expression does not exists. If there are more than one records matching the condition,
        /// it throws an exception
        /// </summary>
        public static cPrilohaOdkaz GetSingle(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<cPrilohaOdkaz, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, includesOnlyActiveRecords: false);
            return new cPrilohaOdkaz(sId).GetSingle<cPrilohaOdkaz>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

		public enum Properties
		{
			ID,
			OdkazKodIS,
			OdkazIdentifikatorDotace,
			OdkazCisloPriloha,
			EPrilohaDokument_id,
			Exportovano,
		}

		public DBString OdkazKodIS
		{
			set
			{	
				if ((DBBool)!this.IsAccessWrite("odkazKodIS") && value != DBString.AccessDeny
					&& (DBBool)!this.odkazKodIS.Equals(value))
						throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePrilohaOdkaz/odkazKodIS)");

				if (!this.IsAccessWrite("odkazKodIS")) 
					return;
    			this.odkazKodIS = value;
			}
			get
			{
				if (this.IsAccessRead("odkazKodIS")) return this.odkazKodIS;
				return DBString.AccessDeny;
			}
		}
		public DBString OdkazIdentifikatorDotace
		{
			set
			{	
				if ((DBBool)!this.IsAccessWrite("odkazIdentifikatorDotace") && value != DBString.AccessDeny
					&& (DBBool)!this.odkazIdentifikatorDotace.Equals(value))
						throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePrilohaOdkaz/odkazIdentifikatorDotace)");

				if (!this.IsAccessWrite("odkazIdentifikatorDotace")) 
					return;
    			this.odkazIdentifikatorDotace = value;
			}
			get
			{
				if (this.IsAccessRead("odkazIdentifikatorDotace")) return this.odkazIdentifikatorDotace;
				return DBString.AccessDeny;
			}
		}
		public DBInt OdkazCisloPriloha
		{
			set
			{	
				if ((DBBool)!this.IsAccessWrite("odkazCisloPriloha") && value != DBInt.AccessDeny
					&& (DBBool)!this.odkazCisloPriloha.Equals(value))
						throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePrilohaOdkaz/odkazCisloPriloha)");

				if (!this.IsAccessWrite("odkazCisloPriloha")) 
					return;
    			this.odkazCisloPriloha = value;
			}
			get
			{
				if (this.IsAccessRead("odkazCisloPriloha")) return this.odkazCisloPriloha;
				return DBInt.AccessDeny;
			}
		}
		public DBGuid EPrilohaDokument_id
		{
			set
			{	
				if ((DBBool)!this.IsAccessWrite("ePrilohaDokument_id") && value != DBGuid.AccessDeny
					&& (DBBool)!this.ePrilohaDokument_id.Equals(value))
						throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePrilohaOdkaz/ePrilohaDokument_id)");

				if (!this.IsAccessWrite("ePrilohaDokument_id")) 
					return;
    			this.ePrilohaDokument_id = value;
			}
			get
			{
				if (this.IsAccessRead("ePrilohaDokument_id")) return this.ePrilohaDokument_id;
				return DBGuid.AccessDeny;
			}
		}
		public DBDateTime Exportovano
		{
			set
			{	
				if ((DBBool)!this.IsAccessWrite("exportovano") && value != DBDateTime.AccessDeny
					&& (DBBool)!this.exportovano.Equals(value))
						throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePrilohaOdkaz/exportovano)");

				if (!this.IsAccessWrite("exportovano")) 
					return;
    			this.exportovano = value;
			}
			get
			{
				if (this.IsAccessRead("exportovano")) return this.exportovano;
				return DBDateTime.AccessDeny;
			}
		}
}
}
