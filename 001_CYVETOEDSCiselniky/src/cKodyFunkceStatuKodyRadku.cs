using System;

namespace CYVETO.EDS.Ciselniky
{
	#region Generated class for table [isp_eKodyFunkceStatuKodyRadku]
	/// <summary>
	/// Generated class for table 'isp_eKodyFunkceStatuKodyRadku'.
	/// </summary>
    [Serializable]
    public class cKodyFunkceStatuKodyRadku : CYVETO.EDS.Base.cIsprofinCommunication

    {
		#region Properties
		/// <summary>
		/// These members name the fields for the rights checks; Povinny is the per-link flag stored
		/// in the povinny column.
		/// </summary>
		public enum Properties
		{
			ID,
			EKodyFunkceStatu_id,
			EKodyRadku_id,
			Povinny		}
		#endregion


		#region Private variables
		private CYVETOFramework.DBGuid eKodyFunkceStatu_id;
		private CYVETOFramework.DBGuid eKodyRadku_id;
		/// <summary>
		/// Povinny starts as false, so a new link that is saved before the flag is set is stored as
		/// not required.
		/// </summary>
		private CYVETOFramework.DBBool povinny = false;

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="cKodyFunkceStatuKodyRadku"/> class.
		/// </summary>
		public cKodyFunkceStatuKodyRadku(CYVETOFramework.DBGuid sId): base(sId)
        {
		}

		#endregion

		#region Overriden Methods


        /// <summary>
        /// Sets the properties from data row.
        /// </summary>
        /// <param name="dr">Dr.</param>
        /// <param name="propertiesToSet">Properties to set.</param>
        public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        /// <summary>
		/// Gets the name of the SQL object used in database
		/// </summary>
		/// <value>The name of the SQL object.</value>
		public override string SQLObjectName
		{
			get
			{
				return "_eKodyFunkceStatuKodyRadku";
			}
		}

		/// <summary>
		/// Fills the properties dr row after load MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
			eKodyFunkceStatu_id = (CYVETOFramework.DBGuid) (dr["eKodyFunkceStatu_id"].ToString());
			eKodyRadku_id = (CYVETOFramework.DBGuid) (dr["eKodyRadku_id"].ToString());
			// The flag is parsed from the column's string form through the DBBool cast, so the
			// column must hold something that cast accepts.
			povinny = (CYVETOFramework.DBBool) (dr["povinny"].ToString());
		}

		/// <summary>
		/// Fills the data row from properties before save MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodyRadku_id"] = eKodyRadku_id.Value;
			// Column names here must stay in step with the load method above, or the flag and both
			// link ids will not round-trip.
			dr["povinny"] = povinny.Value;
		}

        /// <summary>
        /// Gets a value indicating whether this instance is to modelovany object.
        /// </summary>
        /// <value><c>true</c> if this instance is to modelovany object; otherwise, <c>false</c>.</value>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Static Methods


        /// <summary>
        /// Loads to list.
        /// </summary>
        /// <param name="sId">Identifier of the security.</param>
        /// <param name="_where">Where.</param>
        /// <param name="_addp">Addp.</param>
        public static System.Collections.Generic.List<cKodyFunkceStatuKodyRadku> LoadToList(CYVETOFramework.DBGuid sId, string _where = null, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Builds a throwaway instance only to carry sId into the generic base loader.
            return new cKodyFunkceStatuKodyRadku(sId).LoadToList<cKodyFunkceStatuKodyRadku>(_where, _addp);
        }
        
        /// <summary>
        /// Loads to list.
        /// </summary>
        /// <param name="sId">Identifier of the security.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="_addp">Addp.</param>
        public static System.Collections.Generic.List<cKodyFunkceStatuKodyRadku> LoadToList(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuKodyRadku, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The sId goes into the WHERE translation as well as the load, so filters are built
            // under the same rights context.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cKodyFunkceStatuKodyRadku(sId).LoadToList<cKodyFunkceStatuKodyRadku>(where, _addp);
        }


        #endregion

		#region Columns names region
		#endregion
		#region Public properties

		/// <summary>
		/// eKodyFunkceStatu_id. 
		/// </summary>
		public CYVETOFramework.DBGuid EKodyFunkceStatu_id 
		{
			set
			{
				// Denied writes throw with the table and property named in the message, which
				// identifies the failing field without a stack trace.
				if (!IsAccessWrite(cKodyFunkceStatuKodyRadku.Properties.EKodyFunkceStatu_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyRadku/EKodyFunkceStatu_id)");
				
				// Always true when reached, since the denied case threw just above.
				if (IsAccessWrite(cKodyFunkceStatuKodyRadku.Properties.EKodyFunkceStatu_id))
						eKodyFunkceStatu_id = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuKodyRadku.Properties.EKodyFunkceStatu_id))
				    return eKodyFunkceStatu_id;
				else
				    return CYVETOFramework.DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// eKodyRadku_id. 
		/// </summary>
		public CYVETOFramework.DBGuid EKodyRadku_id 
		{
			set
			{
				if (!IsAccessWrite(cKodyFunkceStatuKodyRadku.Properties.EKodyRadku_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyRadku/EKodyRadku_id)");
				
				if (IsAccessWrite(cKodyFunkceStatuKodyRadku.Properties.EKodyRadku_id))
						eKodyRadku_id = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuKodyRadku.Properties.EKodyRadku_id))
				    return eKodyRadku_id;
				else
				    return CYVETOFramework.DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// povinny. 
		/// </summary>
		public CYVETOFramework.DBBool Povinny 
		{
			set
			{
				if (!IsAccessWrite(cKodyFunkceStatuKodyRadku.Properties.Povinny))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyRadku/Povinny)");
				
				if (IsAccessWrite(cKodyFunkceStatuKodyRadku.Properties.Povinny))
						povinny = value;
			}
			get
			{
				// Without read rights the flag comes back as AccessDeny, not as false, so callers
				// must not treat it as a plain boolean.
				if (IsAccessRead(cKodyFunkceStatuKodyRadku.Properties.Povinny))
				    return povinny;
				else
				    return CYVETOFramework.DBBool.AccessDeny;
			}
		}

		#endregion
	}
	#endregion
}
