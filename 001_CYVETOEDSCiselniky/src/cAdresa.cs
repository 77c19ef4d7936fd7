namespace CYVETO.EDS.Ciselniky
{
	#region using
	using System;
	using System.Linq.Expressions;
	using System.Data;
	
	using System.Collections.Generic;
	
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Exceptions;
	using static CYVETO.CYVETOFramework.CYVETODataCommunication;
	using CYVETO.EDS.Base;

	using CYVETO.Sys.SQLUtils;
	#endregion
	
	/// <summary>
	/// Common Library: CYVETO.EDSCiselniky
	/// CYVETO.EDS.Ciselniky.Ciselniky
	/// isp_eAdresa
	/// <para />
	/// CYVETO.EDS.Ciselniky
	/// </summary>
	[Serializable()]
	public class cAdresa : CYVETO.EDS.Base.cIsprofinCommunication
	{  
		#region Properties and types

		public enum Properties {

			#region ID		

			/// <summary>ID</summary>
			ID,			
		
			#endregion ID		

			#region cStat_id		

			/// <summary>cStat_id</summary>
			CStat_id,			
		
			#endregion cStat_id		

			#region cisloPopisne		

			/// <summary>cisloPopisne</summary>
			CisloPopisne,			
		
			#endregion cisloPopisne		

			#region cisloEvidencni		

			/// <summary>cisloEvidencni</summary>
			CisloEvidencni,			
		
			#endregion cisloEvidencni		

			#region cisloOrientacni		

			/// <summary>cisloOrientacni</summary>
			CisloOrientacni,			
		
			#endregion cisloOrientacni		

			#region ulice		

			/// <summary>ulice</summary>
			Ulice,			
		
			#endregion ulice		

			#region obec		

			/// <summary>obec</summary>
			Obec,			
		
			#endregion obec		

			#region postaDorucovaci		

			/// <summary>postaDorucovaci</summary>
			PostaDorucovaci,			
		
			#endregion postaDorucovaci		

			#region psc		

			/// <summary>psc</summary>
			Psc,			
		
			#endregion psc		

		} // enum Properties
		#endregion Properties and types 
	
		#region Fields

		private CYVETO.CYVETOFramework.DBGuid	cStat_id;

		private CYVETO.CYVETOFramework.DBString	cisloPopisne;

		private CYVETO.CYVETOFramework.DBString	cisloEvidencni;

		private CYVETO.CYVETOFramework.DBString	cisloOrientacni;

		private CYVETO.CYVETOFramework.DBString	ulice;

		private CYVETO.CYVETOFramework.DBString	obec;

		private CYVETO.CYVETOFramework.DBString	postaDorucovaci;

		private CYVETO.CYVETOFramework.DBString	psc;

		#endregion Fields
		
		#region Private constructors

		/// <summary>
		/// Private constructor for auxiliary function UpcastSupportedObject
		/// </summary>
		private cAdresa()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public cAdresa(CYVETO.CYVETOFramework.DBGuid sId) : 
				base(sId)
		{
			
		}
		#endregion Private constructors

		#region MDA functions

		/// <summary>
		/// Provide auxiliary info for CheckBeforeSave function of Base Layer
		/// </summary>
		public override string SQLObjectName
		{
			get
			{
				// This is the database object name that the counting, loading and save checks
				// address. It must stay in step with the row columns used in the fill methods.
				return "_eAdresa";			
			}
		}

		/// <summary>
		/// set properties of the object from a data row
		/// </summary>
		/// <param name="dr">dr as DataRow</param>
		
		/// <param name="propertiesToSet">properties to be set from the DataRow</param>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr,
									params cAdresa.Properties[] propertiesToSet)
		{
			// The properties are passed as values of this class's own enum, so callers can only
			// name fields that the enum lists.
			base.SetPropertiesFromDataRow<cAdresa.Properties>(dr, propertiesToSet);
		}
		
		/// <summary>
		/// Fill fields in the object from data row read from database
		/// </summary>
		/// <param name="dr">datarow</param>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(
			System.Data.DataRow dr)
		{
			// Every column is read through ToString before conversion. A database null therefore
			// arrives as an empty string, and the DB type's conversion decides whether that counts
			// as null. The column names must match the row schema exactly, or the indexer throws.
			this.cStat_id = (CYVETO.CYVETOFramework.DBGuid)dr["cStat_id"].ToString();
			this.cisloPopisne = (CYVETO.CYVETOFramework.DBString)dr["cisloPopisne"].ToString();
			this.cisloEvidencni = (CYVETO.CYVETOFramework.DBString)dr["cisloEvidencni"].ToString();
			this.cisloOrientacni = (CYVETO.CYVETOFramework.DBString)dr["cisloOrientacni"].ToString();
			this.ulice = (CYVETO.CYVETOFramework.DBString)dr["ulice"].ToString();
			this.obec = (CYVETO.CYVETOFramework.DBString)dr["obec"].ToString();
			this.postaDorucovaci = (CYVETO.CYVETOFramework.DBString)dr["postaDorucovaci"].ToString();
			this.psc = (CYVETO.CYVETOFramework.DBString)dr["psc"].ToString();		}

		/// <summary>
		/// 	Fill data row (record in database) from fieds in the object before save
		/// </summary>
		/// <param name="dr">target datarow</param>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(
			System.Data.DataRow dr)
		{
			// This writes each field's Value straight into the row. Any change to the column set
			// has to be mirrored here, in the load method above, and in the Properties enum.
			dr["cStat_id"] = this.cStat_id.Value;
			dr["cisloPopisne"] = this.cisloPopisne.Value;
			dr["cisloEvidencni"] = this.cisloEvidencni.Value;
			dr["cisloOrientacni"] = this.cisloOrientacni.Value;
			dr["ulice"] = this.ulice.Value;
			dr["obec"] = this.obec.Value;
			dr["postaDorucovaci"] = this.postaDorucovaci.Value;
			dr["psc"] = this.psc.Value;
		}

		/// <summary>
		/// is the class modelding class
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			// This marks the class as a modelled object for the base layer.
			get { return true; }
		}			
		#endregion
		#region LoadToList
		/// <summary>
		/// 	Helper Static: LoadToList(sId, whereExpression)
		/// 	Load infos from database to list of isp_eAdresa (CYVETO.EDS.Ciselniky._eAdresa)
		/// </summary>	
		
		/// <param name="_where">
		/// string after the FROM statement in select 
		/// (for example to create a join of several tables
		/// and/or a where clause of isp_eAdresa
		/// </param>
		/// <param name="_addp"></param>
		public static List<cAdresa> LoadToList(CYVETO.CYVETOFramework.DBGuid sId , 
				string _where = null 
				,CYVETODataProviderParameters _addp = null )
		{			
			// A null where string means no filter is given beyond whatever the base method itself
			// applies.
			return new cAdresa(sId).LoadToList<cAdresa>(_where, _addp, null);
		}

		/// <summary>
		/// 	Helper Static: LoadToList(sId, whereExpression)
		/// 	Load infos from database to list of isp_eAdresa (CYVETO.EDS.Ciselniky._eAdresa)
		/// </summary>	
		
		/// <param name="expression">
		/// lambda expression for generating where clause of isp_eAdresa
		/// </param>
		/// <param name="_addp"></param>
		public static List<cAdresa> LoadToList(CYVETO.CYVETOFramework.DBGuid sId , 
				Expression<Func<cAdresa, bool>> expression 
				,CYVETODataProviderParameters _addp = null )
		{
			#region Create sql where clause
			

			// The lambda is turned into a SQL where fragment for this object. No name translation
			// dictionary is given, so property names in the expression are used as they stand.
			// They must therefore correspond to columns of the object.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
				expression, sId, propertyNameTranslationDict: null);
			
			#endregion Create sql where clause

			return new cAdresa(sId).LoadToList<cAdresa>(_where, _addp, null);
		}
		#endregion LoadToList
				
		#region GetRecordsCount, ExistsRecords		
		/// <summary>
		/// Helper static function for counting records with lambda expression
		/// </summary>
		public static Int32 GetRecordsCount(
			CYVETO.CYVETOFramework.DBGuid sId,
			Expression<Func<cAdresa, bool>> expression, 
			CYVETODataProviderParameters parameters = null
			)
		{
			#region Create sql where clause
			

			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
				expression, sId, propertyNameTranslationDict: null);
			
			#endregion Create sql where clause
			
			// Only a count is fetched, and no rows are loaded. A throwaway instance is built just
			// to obtain the SQL object name.
			return CYVETO.CYVETOFramework.CYVETODataCommunication
				.GetResultRowCountFromDataStoreViaSelectCountParametr(
					new cAdresa(sId).SQLObjectName, sId, _where: _where,
					parameters: parameters);
		}

		/// <summary>
		/// Helper static function for "Exists" with lambda expression
		/// </summary>		
		public static Boolean ExistsRecords(
			CYVETO.CYVETOFramework.DBGuid sId,
			Expression<Func<cAdresa, bool>> expression,
			CYVETODataProviderParameters parameters = null
			)
		{
			// This is true for any count of one or more. It costs a full count query; the query
			// does not stop at the first match.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		#endregion GetRecordsCount, ExistsRecords	

		#region GetSingle, GetSingleOrNull
		
		/// <summary>
		/// 	Helper Static: GetSingleOrNull(sId, whereExpression)
		/// 	Load infos from database to list of isp_eAdresa (CYVETO.EDS.Ciselniky._eAdresa)
		/// </summary>	
		/// <param name="expression">
		/// lambda expression for generating where clause of isp_eAdresa
		/// </param>
		/// <param name="parameters"></param>		
		/// <param name="textProViceZaznamuOnlyMessageBoxException">text pro vyhozeni vyjimky pri nalezeni viac zaznamu</param>
		public static cAdresa GetSingleOrNull(
			CYVETO.CYVETOFramework.DBGuid sId , 
			Expression<Func<cAdresa, bool>> expression
			, CYVETODataProviderParameters parameters = null
			, string textProViceZaznamuOnlyMessageBoxException = null
			)
		{
			#region Create sql where clause
			

			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
				expression, sId, propertyNameTranslationDict: null);
			
			#endregion Create sql where clause

			// The third argument is the message used when more than one row matches. Whatever the
			// base method does on zero rows decides the null result.
			return new cAdresa(sId).GetSingleOrNull<cAdresa>(
				_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// 	Helper Static: GetSingle(sId, whereExpression)
		/// 	Load infos from database to list of isp_eAdresa (CYVETO.EDS.Ciselniky._eAdresa)
		/// </summary>	
		/// <param name="expression">
		/// lambda expression for generating where clause of isp_eAdresa
		/// </param>
		/// <param name="parameters"></param>		
		/// <param name="textProViceZaznamuOnlyMessageBoxException">text pro vyhozeni vyjimky pri nalezeni viac zaznamu</param>
		/// <param name="textProNullOnlyMessageBoxException">text pro vyhozeni vyjimky pri nalezeni 0 zaznamu</param>
		public static cAdresa GetSingle(
			CYVETO.CYVETOFramework.DBGuid sId , 
			Expression<Func<cAdresa, bool>> expression
			, CYVETODataProviderParameters parameters = null
			, string textProViceZaznamuOnlyMessageBoxException = null
			, string textProNullOnlyMessageBoxException = null
			)
		{
			#region Create sql where clause
			

			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
				expression, sId, propertyNameTranslationDict: null);
			
			#endregion Create sql where clause

			// The two texts are used for the exception raised when more rows match and when no row
			// matches.
			return new cAdresa(sId).GetSingle<cAdresa>(_where, parameters,
				    textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#endregion GetSingle, GetSingleOrNull	
		#region Properties

		/// <summary>
		/// Set cStat_id to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBGuid CStat_id
		{
			
			set
			{
				// The setter throws only when three things hold together: the caller lacks write
				// right, the incoming value is not the AccessDeny marker, and it differs from the
				// stored value. So writing back the unchanged value, or the AccessDeny value
				// returned by the getter, passes silently without a write right. A round-trip copy
				// of a partly hidden object therefore does not fail.
				if ((DBBool)(this.IsAccessWrite("cStat_id") == false)
					&& value != DBGuid.AccessDeny 
					&& (DBBool)(this.cStat_id.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cStat_id)");
				}
				// The write right is checked a second time, so a tolerated assignment without that
				// right leaves the field unchanged. Without this guard, an AccessDeny value could
				// overwrite real data.
				if (this.IsAccessWrite("cStat_id")  == true)
				{
					this.cStat_id = value;
				}
			}
			get
			{
				// Without read right the caller gets the AccessDeny marker, never the stored
				// value. The setter above accepts that marker back without error.
				if (this.IsAccessRead("cStat_id"))
					return cStat_id;
				
				return DBGuid.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set cisloPopisne to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString CisloPopisne
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("cisloPopisne") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.cisloPopisne.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cisloPopisne)");
				}
				if (this.IsAccessWrite("cisloPopisne")  == true)
				{
					this.cisloPopisne = value;
				}
			}
			get
			{
				if (this.IsAccessRead("cisloPopisne"))
					return cisloPopisne;
				
				return DBString.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set cisloEvidencni to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString CisloEvidencni
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("cisloEvidencni") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.cisloEvidencni.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cisloEvidencni)");
				}
				if (this.IsAccessWrite("cisloEvidencni")  == true)
				{
					this.cisloEvidencni = value;
				}
			}
			get
			{
				if (this.IsAccessRead("cisloEvidencni"))
					return cisloEvidencni;
				
				return DBString.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set cisloOrientacni to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString CisloOrientacni
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("cisloOrientacni") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.cisloOrientacni.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/cisloOrientacni)");
				}
				if (this.IsAccessWrite("cisloOrientacni")  == true)
				{
					this.cisloOrientacni = value;
				}
			}
			get
			{
				if (this.IsAccessRead("cisloOrientacni"))
					return cisloOrientacni;
				
				return DBString.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set ulice to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString Ulice
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("ulice") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.ulice.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/ulice)");
				}
				if (this.IsAccessWrite("ulice")  == true)
				{
					this.ulice = value;
				}
			}
			get
			{
				if (this.IsAccessRead("ulice"))
					return ulice;
				
				return DBString.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set obec to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString Obec
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("obec") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.obec.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/obec)");
				}
				if (this.IsAccessWrite("obec")  == true)
				{
					this.obec = value;
				}
			}
			get
			{
				if (this.IsAccessRead("obec"))
					return obec;
				
				return DBString.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set postaDorucovaci to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString PostaDorucovaci
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("postaDorucovaci") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.postaDorucovaci.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/postaDorucovaci)");
				}
				if (this.IsAccessWrite("postaDorucovaci")  == true)
				{
					this.postaDorucovaci = value;
				}
			}
			get
			{
				if (this.IsAccessRead("postaDorucovaci"))
					return postaDorucovaci;
				
				return DBString.AccessDeny;			
			}
		}
	
		/// <summary>
		/// Set psc to new value if IsAccessWrite
		/// </summary>
		public CYVETO.CYVETOFramework.DBString Psc
		{
			
			set
			{
				if ((DBBool)(this.IsAccessWrite("psc") == false)
					&& value != DBString.AccessDeny 
					&& (DBBool)(this.psc.Equals(value) == false))
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eAdresa/psc)");
				}
				if (this.IsAccessWrite("psc")  == true)
				{
					this.psc = value;
				}
			}
			get
			{
				if (this.IsAccessRead("psc"))
					return psc;
				
				return DBString.AccessDeny;			
			}
		}
	
		#endregion Properties

		#region Check before save function
		
		/// <summary>
		/// Perform check before save, throw exception if not valid
		/// </summary>
		public override void CheckBeforeSave()
		{
			base.CheckBeforeSave();
			
			// Save needs at least one house number: the descriptive one or the registration one.
			// The orientation number alone does not satisfy this. The check reads the raw fields,
			// not the properties, so it applies whatever the caller's read rights are.
			if (cisloPopisne.IsNull &&
				cisloEvidencni.IsNull)
				throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Jedna z položek \"Číslo popisné\" nebo \"Číslo evidenční\" musí být vyplněná.");
			
			// Save also needs either the municipality or the delivery post office. Street and
			// postcode are never required here. The base checks in the line above run first, so a
			// base failure is reported before either of these messages.
			if (obec.IsNull &&
				postaDorucovaci.IsNull)
				throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Jedna z položek \"Obec\" nebo \"Doručovací pošta \" musí být vyplněná.");
		}
		#endregion Check before save function
	}
}
