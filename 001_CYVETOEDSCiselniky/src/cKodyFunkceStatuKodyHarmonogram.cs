using System;

namespace CYVETO.EDS.Ciselniky
{
	#region Generated class for table [isp_eKodyFunkceStatuKodyHarmonogram]
	/// <summary>
	/// Generated class for table 'isp_eKodyFunkceStatuKodyHarmonogram'.
	/// </summary>
    [Serializable]
    public class cKodyFunkceStatuKodyHarmonogram : CYVETO.EDS.Base.cIsprofinCommunication

    {
		#region Properties
		/// <summary>
		/// The keys for the rights checks; a column added to the table needs a member here too
		/// before its property can be checked.
		/// </summary>
		public enum Properties
		{
			ID,
			EKodyFunkceStatu_id,
			EKodyHarmonogram_id,
			Povinny		}
		#endregion


		#region Private variables
		private CYVETOFramework.DBGuid eKodyFunkceStatu_id;
		private CYVETOFramework.DBGuid eKodyHarmonogram_id;
		/// <summary>
		/// Defaults to false, so a new link saved without setting Povinny is stored as not
		/// required.
		/// </summary>
		private CYVETOFramework.DBBool povinny = false;

		#endregion
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="cKodyFunkceStatuKodyHarmonogram"/> class.
		/// </summary>
		public cKodyFunkceStatuKodyHarmonogram(CYVETOFramework.DBGuid sId): base(sId)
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
				return "_eKodyFunkceStatuKodyHarmonogram";
			}
		}

		/// <summary>
		/// Fills the properties dr row after load MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
			eKodyFunkceStatu_id = (CYVETOFramework.DBGuid) (dr["eKodyFunkceStatu_id"].ToString());
			eKodyHarmonogram_id = (CYVETOFramework.DBGuid) (dr["eKodyHarmonogram_id"].ToString());
			// Every value is read through its string form; a missing column throws here before any
			// later field is filled.
			povinny = (CYVETOFramework.DBBool) (dr["povinny"].ToString());
		}

		/// <summary>
		/// Fills the data row from properties before save MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodyHarmonogram_id"] = eKodyHarmonogram_id.Value;
			// Writes the raw Value of each wrapper; the same three column names must be used when
			// loading.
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
        public static System.Collections.Generic.List<cKodyFunkceStatuKodyHarmonogram> LoadToList(CYVETOFramework.DBGuid sId, string _where = null, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A null filter is handed to the base loader as is.
            return new cKodyFunkceStatuKodyHarmonogram(sId).LoadToList<cKodyFunkceStatuKodyHarmonogram>(_where, _addp);
        }
        
        /// <summary>
        /// Loads to list.
        /// </summary>
        /// <param name="sId">Identifier of the security.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="_addp">Addp.</param>
        public static System.Collections.Generic.List<cKodyFunkceStatuKodyHarmonogram> LoadToList(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuKodyHarmonogram, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated to SQL with the same sId used for the load, keeping the
            // filter and the rights context together.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cKodyFunkceStatuKodyHarmonogram(sId).LoadToList<cKodyFunkceStatuKodyHarmonogram>(where, _addp);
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
				// Denied writes throw an OnlyInformationException with the table and property
				// named in its text.
				if (!IsAccessWrite(cKodyFunkceStatuKodyHarmonogram.Properties.EKodyFunkceStatu_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyHarmonogram/EKodyFunkceStatu_id)");
				
				// Cannot be false when reached, because a denied write has already thrown above.
				if (IsAccessWrite(cKodyFunkceStatuKodyHarmonogram.Properties.EKodyFunkceStatu_id))
						eKodyFunkceStatu_id = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuKodyHarmonogram.Properties.EKodyFunkceStatu_id))
				    return eKodyFunkceStatu_id;
				else
				    return CYVETOFramework.DBGuid.AccessDeny;
			}
		}

		/// <summary>
		/// eKodyHarmonogram_id. 
		/// </summary>
		public CYVETOFramework.DBGuid EKodyHarmonogram_id 
		{
			set
			{
				if (!IsAccessWrite(cKodyFunkceStatuKodyHarmonogram.Properties.EKodyHarmonogram_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyHarmonogram/EKodyHarmonogram_id)");
				
				if (IsAccessWrite(cKodyFunkceStatuKodyHarmonogram.Properties.EKodyHarmonogram_id))
						eKodyHarmonogram_id = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuKodyHarmonogram.Properties.EKodyHarmonogram_id))
				    return eKodyHarmonogram_id;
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
				if (!IsAccessWrite(cKodyFunkceStatuKodyHarmonogram.Properties.Povinny))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodyHarmonogram/Povinny)");
				
				if (IsAccessWrite(cKodyFunkceStatuKodyHarmonogram.Properties.Povinny))
						povinny = value;
			}
			get
			{
				// The AccessDeny sentinel is returned when read rights are missing, so compare
				// against it before using the flag.
				if (IsAccessRead(cKodyFunkceStatuKodyHarmonogram.Properties.Povinny))
				    return povinny;
				else
				    return CYVETOFramework.DBBool.AccessDeny;
			}
		}

		#endregion
	}
	#endregion
}
