using System;

namespace CYVETO.EDS.Ciselniky
{
	#region Generated class for table [isp_eKodyFunkceStatuPoznamka]
	/// <summary>
	/// Generated class for table 'isp_eKodyFunkceStatuPoznamka'.
	/// </summary>
    [Serializable]
    public class cKodyFunkceStatuPoznamka : CYVETO.EDS.Base.cIsprofinCommunication

    {
		#region Properties
		/// <summary>
		/// The enum members are the keys passed to IsAccessRead and IsAccessWrite, so renaming or
		/// removing one changes which field a rights check refers to; ID has no backing field in
		/// this class.
		/// </summary>
		public enum Properties
		{
			ID,
			PoradoveCislo,
			Poznamka,
			EKodyFunkceStatu_id		}
		#endregion
		private CYVETOFramework.DBInt poradoveCislo;
		private CYVETOFramework.DBString poznamka;
		private CYVETOFramework.DBGuid eKodyFunkceStatu_id;

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="cKodyFunkceStatuPoznamka"/> class.
		/// </summary>
		public cKodyFunkceStatuPoznamka(CYVETOFramework.DBGuid sId): base(sId)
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
				// Loading and saving go through this object name; it has to match the database
				// object for this table.
				return "_eKodyFunkceStatuPoznamka";
			}
		}

		/// <summary>
		/// Fills the properties dr row after load MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
        {
			// Every column is read through ToString and converted by the DBInt, DBString and
			// DBGuid casts, so a column missing from the row throws here and a database null
			// arrives as its string form rather than as a CLR null.
			poradoveCislo = (CYVETOFramework.DBInt) (dr["poradoveCislo"].ToString());
			poznamka = (CYVETOFramework.DBString) (dr["poznamka"].ToString());
			eKodyFunkceStatu_id = (CYVETOFramework.DBGuid) (dr["eKodyFunkceStatu_id"].ToString());
		}

		/// <summary>
		/// Fills the data row from properties before save MDA.
		/// </summary>
		/// <param name="dr">Dr.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
        {
			// Column names must match those read in FillPropertiesFromDataRowAfterLoadMDA, or a
			// saved value will not round-trip on the next load.
			dr["poradoveCislo"] = poradoveCislo.Value;
			dr["poznamka"] = poznamka.Value;
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
		}

        /// <summary>
        /// Gets a value indicating whether this instance is to modelovany object.
        /// </summary>
        /// <value><c>true</c> if this instance is to modelovany object; otherwise, <c>false</c>.</value>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                // Returning true marks every instance as a modelled object for the base class.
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
        public static System.Collections.Generic.List<cKodyFunkceStatuPoznamka> LoadToList(CYVETOFramework.DBGuid sId, string _where = null, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // A null _where is passed on unchanged, leaving the base class to decide what an
            // unfiltered load returns.
            return new cKodyFunkceStatuPoznamka(sId).LoadToList<cKodyFunkceStatuPoznamka>(_where, _addp);
        }
        
        /// <summary>
        ///Loads to list.
        /// </summary>
        /// <param name="sId">Identifier of the security.</param>
        /// <param name="expression">Expression.</param>
        /// <param name="_addp">Addp.</param>
        public static System.Collections.Generic.List<cKodyFunkceStatuPoznamka> LoadToList(CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyFunkceStatuPoznamka, bool>> expression, CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into SQL text with the caller's sId, so only expressions the
            // visitor can translate are usable here.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);
            return new cKodyFunkceStatuPoznamka(sId).LoadToList<cKodyFunkceStatuPoznamka>(where, _addp);
        }


        #endregion

		#region Columns names region
		#endregion
		#region Public properties

		/// <summary>
		/// poradoveCislo. 
		/// </summary>
		public CYVETOFramework.DBInt PoradoveCislo 
		{
			set
			{
				// Writing without the right throws rather than silently ignoring the value, so
				// callers learn the assignment did not happen.
				if (!IsAccessWrite(cKodyFunkceStatuPoznamka.Properties.PoradoveCislo))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuPoznamka/PoradoveCislo)");
				
				// This repeats the check above and is always true when reached, because the throw
				// has already handled the denied case.
				if (IsAccessWrite(cKodyFunkceStatuPoznamka.Properties.PoradoveCislo))
						poradoveCislo = value;
			}
			get
			{
				// Without read rights the getter returns the AccessDeny value instead of throwing,
				// so callers must test for it before using the number.
				if (IsAccessRead(cKodyFunkceStatuPoznamka.Properties.PoradoveCislo))
				    return poradoveCislo;
				else
				    return CYVETOFramework.DBInt.AccessDeny;
			}
		}

		/// <summary>
		/// poznamka. 
		/// </summary>
		public CYVETOFramework.DBString Poznamka 
		{
			set
			{
				if (!IsAccessWrite(cKodyFunkceStatuPoznamka.Properties.Poznamka))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuPoznamka/Poznamka)");
				
				if (IsAccessWrite(cKodyFunkceStatuPoznamka.Properties.Poznamka))
						poznamka = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuPoznamka.Properties.Poznamka))
				    return poznamka;
				else
				    return CYVETOFramework.DBString.AccessDeny;
			}
		}

		/// <summary>
		/// eKodyFunkceStatu_id. 
		/// </summary>
		public CYVETOFramework.DBGuid EKodyFunkceStatu_id 
		{
			set
			{
				if (!IsAccessWrite(cKodyFunkceStatuPoznamka.Properties.EKodyFunkceStatu_id))
				    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuPoznamka/EKodyFunkceStatu_id)");
				
				if (IsAccessWrite(cKodyFunkceStatuPoznamka.Properties.EKodyFunkceStatu_id))
						eKodyFunkceStatu_id = value;
			}
			get
			{
				if (IsAccessRead(cKodyFunkceStatuPoznamka.Properties.EKodyFunkceStatu_id))
				    return eKodyFunkceStatu_id;
				else
				    return CYVETOFramework.DBGuid.AccessDeny;
			}
		}

		#endregion
	}
	#endregion
}
