using System;

namespace CYVETO.EDS.Ciselniky
{
	#region Generated class for table [isp_eKodyFunkceStatuKodyPrioritaProjektu]
	/// <summary>
	/// Generated class for table 'isp_eKodyFunkceStatuKodyPrioritaProjektu'.
	/// </summary>
    [Serializable]
    public class cKodyFunkceStatuKodyPrioritaProjektu : CYVETO.EDS.Base.cIsprofinCommunication

    {
		#region Properties
		/// <summary>
		/// The link has only the two foreign keys besides ID, and each needs a member here for its
		/// rights checks.
		/// </summary>
		public enum Properties
		{
			ID,
			EKodyFunkceStatu_id,
			EKodyPrioritaProjektu_id		}
		#endregion
		private CYVETOFramework.DBGuid eKodyFunkceStatu_id;
		private CYVETOFramework.DBGuid eKodyPrioritaProjektu_id;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="cKodyFunkceStatuKodyPrioritaProjektu"/> class.
		/// </summary>
		public cKodyFunkceStatuKodyPrioritaProjektu(CYVETOFramework.DBGuid sId): base(sId)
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
				return "_eKodyFunkceStatuKodyPrioritaProjektu";
			}
		}

		/// <summary>
		/// Fills the properties dr row after load MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
			// Both ids are parsed from the row's string form through the DBGuid cast; a database
			// null arrives as its string form.
			eKodyFunkceStatu_id = (CYVETOFramework.DBGuid) (dr["eKodyFunkceStatu_id"].ToString());
			eKodyPrioritaProjektu_id = (CYVETOFramework.DBGuid) (dr["eKodyPrioritaProjektu_id"].ToString());
		}

		/// <summary>
		/// Fills the data row from properties before save MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
			// Save uses the same column names as load; renaming one side alone breaks the round
			// trip.
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodyPrioritaProjektu_id"] = eKodyPrioritaProjektu_id.Value;
		}

        /// <summary>
        /// Gets a value indicating whether this instance is to modelovany object.
        /// </summary>
        /// <value><c>true</c> if this instance is to modelovany object; otherwise, <c>false</c>.</value>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                // Marks instances as modelled objects for the base class.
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
        public static System.Collections.Generic.List<cKodyFunkceStatuKodyPrioritaProjektu> LoadToList(CYVETOFramework.DBGuid sId, string _where = null, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            return new cKodyFunkceStatuKodyPrioritaProjektu(sId).LoadToList<cKodyFunkceStatuKodyPrioritaProjektu>(_where, _addp);
        }
        
        /// <summary>
        /// Loads to list.
        /// </summary>
        /// <param name="sId">Identifier of the security.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="_addp">Addp.</param>
        public static System.Collections.Generic.List<cKodyFunkceStatuKodyPrioritaProjektu> LoadToList(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuKodyPrioritaProjektu, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Translates the lambda into a SQL condition under the caller's sId; expressions the
            // visitor cannot translate cannot be used here.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cKodyFunkceStatuKodyPrioritaProjektu(sId).LoadToList<cKodyFunkceStatuKodyPrioritaProjektu>(where, _addp);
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
				// Writing without rights throws rather than silently skipping the assignment.
				if (!IsAccessWrite(cKodyFunkceStatuKodyPrioritaProjektu.Properties.EKodyFunkceStatu_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyPrioritaProjektu/EKodyFunkceStatu_id)");
				
				// Always true when reached, since the denied case threw above.
				if (IsAccessWrite(cKodyFunkceStatuKodyPrioritaProjektu.Properties.EKodyFunkceStatu_id))
						eKodyFunkceStatu_id = value;
			}
			get
			{
				// Denied reads return DBGuid.AccessDeny, which must not be mistaken for a real
				// priority id.
				if (IsAccessRead(cKodyFunkceStatuKodyPrioritaProjektu.Properties.EKodyFunkceStatu_id))
				    return eKodyFunkceStatu_id;
				else
				    return CYVETOFramework.DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// eKodyPrioritaProjektu_id. 
		/// </summary>
		public CYVETOFramework.DBGuid EKodyPrioritaProjektu_id 
		{
			set
			{
				if (!IsAccessWrite(cKodyFunkceStatuKodyPrioritaProjektu.Properties.EKodyPrioritaProjektu_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyPrioritaProjektu/EKodyPrioritaProjektu_id)");
				
				if (IsAccessWrite(cKodyFunkceStatuKodyPrioritaProjektu.Properties.EKodyPrioritaProjektu_id))
						eKodyPrioritaProjektu_id = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuKodyPrioritaProjektu.Properties.EKodyPrioritaProjektu_id))
				    return eKodyPrioritaProjektu_id;
				else
				    return CYVETOFramework.DBGuid.AccessDeny;
			}
		}

		#endregion
	}
	#endregion
}
