/*
 * Represents one balance record, identified by a row code plus optional purpose-mark,
 * type-classification, sector-classification and co-financing values, together with the year rows
 * that belong to it. Loading fills the protected fields from a DataRow, and saving writes them
 * back into one. Each public property checks read and write rights per column before touching its
 * field. Year rows are queued through AddRok or VynulujNepouzite, and ServerSave then persists
 * this record first, so that ID exists, and each queued row after it. A unique-index violation is
 * rewritten into a message that names the record's dimensions, and history entries are redirected
 * to the owning project before they are saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CYVETO.EDS;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Akce
{
		/// <summary>
		/// Bilance - rozklad na pomocny EKodyRadku~EKodyUcelovyZnak~EKodyDruhoveTrideni~Spolufinancovani
		/// </summary>
		[Serializable()]
		public class cBilance : cIsprofinCommunication
		{   
		/// <summary>
		/// Backing fields, one per database column. The properties below guard them with access
		/// checks, while the DataRow fill methods read and write them directly without any check.
		/// </summary>
		protected DBGuid eKodyRadku_id;
		protected DBGuid eKodyUcelovyZnak_id;
		protected DBGuid eKodyDruhoveTrideni_id;
		protected DBString spolufinancovani;
		protected DBString nnpv;
		protected DBDecimal skutecnostProjektu;
		protected DBDecimal prevodDoAgregace;
		protected DBDecimal odvodDoSR;
		protected DBString zavaznost;
		protected DBDecimal minHodnota;
		protected DBDecimal maxHodnota;
		protected DBInt min;
		protected DBInt max;
		protected DBDateTime datzap;
		protected DBGuid eProjekt_id;
		protected DBString poznamka;
		/// <summary>
		/// Filled on load, but FillDataRowFromPropertiesBeforeSaveMDA does not write it back. Its
		/// public property has only a getter.
		/// </summary>
		protected DBString hashbyteCol;
		protected DBGuid eKodyOdvetvoveTrideni_id;
		protected DBGuid cRSPKodyZdroj_id;
		protected DBGuid cRSPKodyUcel_id;

		#region extended

		/// <summary>
		/// Must be set to a non-zero year before VynulujNepouzite runs, which passes it to every
		/// year row it zeroes.
		/// </summary>
		public int AktualniRok
		{
			get { return aktualniRok; }
			set { aktualniRok = value; }
		}

		//vynuluje radky v DD Bilance kromě aktualního roku
		public void VynulujNepouzite()
		{
			// Zero is the field's initial value, so the method refuses to run until a caller has
			// set the year explicitly.
			if (AktualniRok == 0) throw new OnlyMessageBoxException("Není nastaven aktuální rok v bilanci!");
			string where = string.Empty;
			string[] pole;
			if (listBilanceRoky.Count > 0)
			{
				// Doubles each single quote so that an ID stays inside its SQL string literal, and
				// a null ID becomes an empty literal. For example, IDs a and b give " HL.id not
				// in('a','b') ".
				pole = this.listBilanceRoky.ConvertAll(cBR => (cBR.ID ?? string.Empty).Replace("'", "''")).ToArray();
				where = string.Format(" HL.id not in({0}) ", "'" + String.Join("','", pole) + "'");
			}
			// The AND is added only when the NOT IN clause exists, so an empty queue yields just
			// the eBilance_id filter.
			if (where.Length > 0) where += " AND ";
			where += string.Format(" eBilance_id ='{0}' ", (ID ?? string.Empty).Replace("'", "''"));
			// Selects this record's year rows that are not already queued. If ID is null, the
			// filter compares eBilance_id with an empty string.
			List<cBilanceRoky> listToZero = cBilanceRoky.LoadToList(this.SessionId, where, null);
			// Each row zeroes itself for AktualniRok; what Vynuluj keeps or clears is decided
			// inside cBilanceRoky.
			listToZero.ForEach(cBR => cBR.Vynuluj(AktualniRok));
			// Queuing the zeroed rows makes ServerSave persist them. Because they are now in the
			// list, a second call excludes them through the NOT IN clause, as long as they have
			// IDs.
			listToZero.ForEach(cBR => listBilanceRoky.Add(cBR));
		}

		#endregion

		/// <summary>
		/// Zero means "not set"; VynulujNepouzite throws while the field still holds zero.
		/// </summary>
		private int aktualniRok = 0;
		/// <summary>
		/// Year rows waiting to be saved by ServerSave. Nothing in this class removes items, so
		/// rows stay queued after a save.
		/// </summary>
		private List<cBilanceRoky> listBilanceRoky = new List<cBilanceRoky>();

		/// <summary>
		/// default private constructor (used by DataStorage)
		/// </summary>
		private cBilance() { }
		/// <summary>
		/// contructor with SessionId only
		/// </summary>
		public cBilance(DBGuid sId) : base(sId) { }

		/// <summary>
		/// The static helpers read this through a throwaway instance to name the data source they
		/// query.
		/// </summary>
		public override string SQLObjectName { get { return "_eBilance"; } }

		#region Set properties from DataRow 
		/// <summary>
		/// Sets only the listed columns, using the Properties enum names as column keys.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		#endregion

		/// <summary>
		/// Each column goes through ToString and then into the DB wrapper type, so the parsing
		/// rules belong to DBGuid, DBString, DBDecimal, DBInt and DBDateTime.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			eKodyRadku_id = dr["eKodyRadku_id"].ToString();
			eKodyUcelovyZnak_id = dr["eKodyUcelovyZnak_id"].ToString();
			eKodyDruhoveTrideni_id = dr["eKodyDruhoveTrideni_id"].ToString();
			spolufinancovani = dr["spolufinancovani"].ToString();
			nnpv = dr["nnpv"].ToString();
			skutecnostProjektu = dr["skutecnostProjektu"].ToString();
			prevodDoAgregace = dr["prevodDoAgregace"].ToString();
			odvodDoSR = dr["odvodDoSR"].ToString();
			zavaznost = dr["zavaznost"].ToString();
			minHodnota = dr["minHodnota"].ToString();
			maxHodnota = dr["maxHodnota"].ToString();
			min = dr["min"].ToString();
			max = dr["max"].ToString();
			datzap = dr["datzap"].ToString();
			eProjekt_id = dr["eProjekt_id"].ToString();
			poznamka = dr["poznamka"].ToString();
			hashbyteCol = dr["hashbyteCol"].ToString();
			eKodyOdvetvoveTrideni_id = dr["eKodyOdvetvoveTrideni_id"].ToString();
			cRSPKodyZdroj_id = dr["cRSPKodyZdroj_id"].ToString();
			cRSPKodyUcel_id = dr["cRSPKodyUcel_id"].ToString();
		}
		/// <summary>
		/// Writes each wrapper's Value into the row before saving. hashbyteCol is left out, so a
		/// save never overwrites that column from this object.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			dr["eKodyRadku_id"] = eKodyRadku_id.Value;
			dr["eKodyUcelovyZnak_id"] = eKodyUcelovyZnak_id.Value;
			dr["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
			dr["spolufinancovani"] = spolufinancovani.Value;
			dr["nnpv"] = nnpv.Value;
			dr["skutecnostProjektu"] = skutecnostProjektu.Value;
			dr["prevodDoAgregace"] = prevodDoAgregace.Value;
			dr["odvodDoSR"] = odvodDoSR.Value;
			dr["zavaznost"] = zavaznost.Value;
			dr["minHodnota"] = minHodnota.Value;
			dr["maxHodnota"] = maxHodnota.Value;
			dr["min"] = min.Value;
			dr["max"] = max.Value;
			dr["datzap"] = datzap.Value;
			dr["eProjekt_id"] = eProjekt_id.Value;
			dr["poznamka"] = poznamka.Value;
			dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
			dr["cRSPKodyZdroj_id"] = cRSPKodyZdroj_id.Value;
			dr["cRSPKodyUcel_id"] = cRSPKodyUcel_id.Value;
		}

		public override bool JeToModelovanyObjekt { get { return true; } }

	#region override SmallBaseObject		
	public override bool UseStandard4Procedures { get { return true; } }
	#endregion

	/// <summary>
	/// The row's EBilance_id and BusinessObject are overwritten during ServerSave, so callers need
	/// not set them.
	/// </summary>
	public void AddRok(cBilanceRoky cR)
	{
		listBilanceRoky.Add(cR);
	}
	/// <summary>
	/// Saves this record, then its queued year rows, then bumps the cache version. A unique-index
	/// error from any of these steps becomes a user message.
	/// </summary>
	public override void ServerSave()
	{
		try
		{
			// Runs first so that a new record receives its ID before the child rows need it.
			base.ServerSave();
			// Without an ID the year rows would be linked to nothing, so the save stops here with
			// a message.
			if (string.IsNullOrEmpty(ID)) throw new OnlyMessageBoxException("ID bilance je null, nejde dál ukládat!");
			if (listBilanceRoky.Count > 0)
			{
				foreach (cBilanceRoky cBR in listBilanceRoky)
				{
					// Each child row is pointed at this record's business object and ID just
					// before its own save, which overrides whatever values AddRok stored.
					cBR.BusinessObject = BusinessObject;
					cBR.EBilance_id = ID;
					cBR.ServerSave();
				}
			}
			// Bumps the version number kept for "_eKodyRaLimityDD". This runs only after every
			// save above succeeded.
			CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
		}
		catch (SqlException ex)
		{
			// SQL Server error text names the violated index, and indexes prefixed "IX_UNQ_" are
			// taken as unique-key clashes. Any other SqlException is rethrown unchanged by the
			// bare throw.
			if (ex.Message.Contains("IX_UNQ_"))
				throw new OnlyMessageBoxException(
					"Zadáváte klasifikaci, která již existuje \n\r" + vratDimenzeVeStringu());
			else
				throw;
		}
	}

		/// <summary>
		/// Builds a readable key such as "KR1000~UZ33~D5169" from the non-null dimensions; the
		/// values shown are sample codes. Each non-null ID costs one ServerLoad round trip, and a
		/// null row code makes the string start with "~UZ" or a later part.
		/// </summary>
		private string vratDimenzeVeStringu()
		{
			string sBilanceDimenze = "";
			cKodyRadku kodyRadku = new cKodyRadku(SessionId);
			cKodyUcelovyZnak kUZ = new cKodyUcelovyZnak(SessionId);
			cKodyDruhoveTrideni kDT = new cKodyDruhoveTrideni(SessionId);
			cKodyOdvetvoveTrideni kOT = new cKodyOdvetvoveTrideni(SessionId);

			if (!this.EKodyRadku_id.IsNull)
			{
				kodyRadku.ServerLoad(EKodyRadku_id.ToString());
				sBilanceDimenze = "KR" + kodyRadku.KodRadku;
			}
			if (!this.EKodyUcelovyZnak_id.IsNull)
			{
				kUZ.ServerLoad(EKodyUcelovyZnak_id.ToString());
				sBilanceDimenze = sBilanceDimenze + "~UZ" + kUZ.KodUcelovyZnak;
			}
			if (!this.EKodyDruhoveTrideni_id.IsNull)
			{
				kDT.ServerLoad(EKodyDruhoveTrideni_id.ToString());
				sBilanceDimenze = sBilanceDimenze + "~D" + kDT.KodPolozky;
			}
			if (!this.EKodyOdvetvoveTrideni_id.IsNull)
			{
				kOT.ServerLoad(EKodyOdvetvoveTrideni_id.ToString());
				sBilanceDimenze = sBilanceDimenze + "~O" + kOT.KodOdvetvi;
			}
			if (!this.Spolufinancovani.IsNull)
				sBilanceDimenze = sBilanceDimenze + "~" + this.Spolufinancovani;

			return sBilanceDimenze;
		}

		/// <summary>
		/// Deletes through the base class, then bumps the same cache version as ServerSave, so the
		/// cached list changes on both paths.
		/// </summary>
		public override void ServerHardDelete(string guid)
		{
			base.ServerHardDelete(guid);
			CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
		}

		#region customs loads

		/// <summary>
		/// Each static helper creates a cBilance only to reach the instance loaders with the
		/// session ID; that instance is discarded afterwards. When top is set, it limits the number
		/// of rows.
		/// </summary>
		public static List<cBilance> LoadToList(DBGuid sId, string _where = null,
			CYVETODataProviderParameters _addp = null,
			int? top = null) //když se nemusí tak je lepší vynechávat při volání
		{
			return new cBilance(sId).LoadToList<cBilance>(_where, _addp, top);
		}

		/// <summary>
		/// Builds objects from rows already in memory instead of running a query.
		/// </summary>
		public static List<cBilance> LoadToList(DBGuid sId, DataTable dataTable)
		{
			return new cBilance(sId).LoadToList<cBilance>(dataTable);
		}

		public static List<cBilance> LoadToList(DBGuid sId,
			System.Linq.Expressions.Expression<Func<cBilance, bool>> expression,
			CYVETODataProviderParameters _addp = null, int? top = null)
		{
			// Translates the lambda into a SQL where clause and may add entries to _addp, which is
			// passed by ref and then forwarded to the load.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);
			return new cBilance(sId).LoadToList<cBilance>(where, _addp, top);
		}

		/// <summary>
		/// Return list of item from collumn description.
		/// <para> If where is null then select all collumn item</para> 
		/// <para>If simple then simple</para>
		/// </summary>
		public static List<T> LoadToListColumn<T>(DBGuid sId,
			Properties column, string _where = null,
			CYVETODataProviderParameters _addp = null, int? top = null)
		{
			// The column name comes from column.ToString(), so Properties member names must match
			// real column names exactly.
			return CYVETODataCommunication.GetListFromDataStore<T>(new cBilance(sId).SQLObjectName, sId,
				column.ToString(), _where, _addp, false, top);
		}

		/// <summary>
		/// Return list of item from collumn description.
		/// <para>If simple then simple</para>
		/// </summary>
		public static List<T> LoadToListColumn<T>(DBGuid sId,
			Properties column, System.Linq.Expressions.Expression<Func<cBilance, bool>> expression,
			CYVETODataProviderParameters _addp = null, int? top = null)
		{
			// Same translation as above, but with the last flag set to false, as in every column
			// and value helper below.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null,
				false);
			return CYVETODataCommunication.GetListFromDataStore<T>(new cBilance(sId).SQLObjectName, sId,
				column.ToString(), _where, _addp, false, top);
		}

		/// <summary>
		/// Retrun attribute defined by Colleciton as singlevalue. If more records found then is returned last found
		/// <para>If you want faster select, use parameter _where  SELECT some_column from some_table WITH(NOLOCK) [_where]</para> 
		/// </summary>
		public static T LoadValue<T>(DBGuid sId,
			Properties column, System.Linq.Expressions.Expression<Func<cBilance, bool>> expression,
			CYVETODataProviderParameters _addp = null)
		{
			// Per the summary, when several rows match, the value from the last row found is
			// returned.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null,
				false);
			return CYVETODataCommunication.GetValueFromDataStore<T>(new cBilance(sId).SQLObjectName, sId,
				column.ToString(), _where, _addp, false);
		}

		/// <summary>
		/// Retrun attribute defined by Colleciton as singlevalue. If more records found then is returned last found
		/// <para>If you want faster select, use parameter _where  SELECT some_column from some_table WITH(NOLOCK) [_where]</para> 
		/// </summary>
		public static T LoadValue<T>(DBGuid sId,
			Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// Takes a raw where string instead of a lambda; whatever it contains is passed
			// straight through to the data store.
			return CYVETODataCommunication.GetValueFromDataStore<T>(new cBilance(sId).SQLObjectName, sId,
				column.ToString(), _where, _addp, false);
		}

		/// <summary>
		/// Retrun attribute defined by Colleciton as singlevalue. If more records found then is returned last found
		/// <para>If not found return default(T)</para>
		/// <para>If you want faster select, use parameter _where  SELECT some_column from some_table WITH(NOLOCK) [_where]</para> 
		/// </summary>
		public static T LoadValueOrDefault<T>(DBGuid sId,
			Properties column, System.Linq.Expressions.Expression<Func<cBilance, bool>> expression,
			CYVETODataProviderParameters _addp = null)
		{
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null,
				false);
			// Per the summary, returns default(T) when nothing matches, instead of failing as the
			// plain LoadValue might.
			return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cBilance(sId).SQLObjectName,
				sId, column.ToString(), _where, _addp, false);
		}

		/// <summary>
		/// Retrun attribute defined by Colleciton as singlevalue. If more records found then is returned last found
		/// <para>If not found return default(T)</para>
		/// <para>If you want faster select, use parameter _where  SELECT some_column from some_table WITH(NOLOCK) [_where]</para> 
		/// </summary>
		public static T LoadValueOrDefault<T>(DBGuid sId,
			Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// The raw-string counterpart of the lambda LoadValueOrDefault above.
			return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cBilance(sId).SQLObjectName, sId,
				column.ToString(), _where, _addp, false);
		}

		/// <summary>
		/// Return count of records in datastore following lambda Expression
		/// </summary>
		/// <param name="parameters">kvuli DISTINCT</param>
		public static int GetRecordsCount(DBGuid sId,
			System.Linq.Expressions.Expression<Func<cBilance, bool>> expression,
			CYVETODataProviderParameters parameters = null)
		{
			// Counts matching rows with a SELECT COUNT through the data store. The parameters may
			// carry DISTINCT, as the param note says.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cBilance(sId).SQLObjectName, sId,
				_where, parameters);
		}

		/// <summary>
		/// Return bool if exists any records following lambda Expression
		/// <para>This is more faster as <![CDATA[GetRecordsCount(Id => _where) > 0]]> </para> 
		/// </summary>
		public static bool ExistsRecords(DBGuid sId,
			System.Linq.Expressions.Expression<Func<cBilance, bool>> expression, CYVETODataProviderParameters parameters = null)
		{
			// Reuses the count, so it issues the same COUNT query and compares the result with
			// zero.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Return single cBilance object detect SQLObjectName from class type. see also <see cref="cBilance.GetSingleOrNull"/>
		/// </summary>
		/// <paramref name="expression"> Vyraz do kterého se bude dosazovat, pokud chcete ignorovat jakoukoliv chybu, ze který
		/// server vrací s ignoraci MDA tak je můžete obejít pomocí Or </paramref>
		/// <exception cref="CYVETOFramework.Exceptions.OnlyMessageBoxException">Return 
		/// CYVETOFramework.Exceptions.OnlyMessageBoxException. You can catch this. Message of ex is textProNullOnlyMessageBoxException</exception>
		public static cBilance GetSingleOrNull(DBGuid sId,
			System.Linq.Expressions.Expression<Func<cBilance, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
	{
			// Where several records match, textProViceZaznamuOnlyMessageBoxException supplies the
			// message text for the exception raised.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return new cBilance(sId).GetSingleOrNull<cBilance>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Return single cBilance object detect SQLObjectName from class type
		/// </summary>
		/// <paramref name="expression"> Vyraz do kterého se bude dosazovat, pokud chcete ignorovat jakoukoliv chybu, ze který
		/// server vrací s ignoraci MDA tak je můžete obejít pomocí Or </paramref>
		/// <exception cref="CYVETOFramework.Exceptions.OnlyMessageBoxException">Return 
		/// CYVETOFramework.Exceptions.OnlyMessageBoxException. You can catch this. Message of ex is textProNullOnlyMessageBoxException</exception>
		public static cBilance GetSingle(DBGuid sId,
			System.Linq.Expressions.Expression<Func<cBilance, bool>> expression,
			CYVETODataProviderParameters parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null,
			string textProNullOnlyMessageBoxException = null)
		{
			// Unlike GetSingleOrNull, this also accepts a message for the no-record case, thrown
			// as OnlyMessageBoxException per the doc comment.
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
			return new cBilance(sId).GetSingle<cBilance>(_where, parameters,
				textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#endregion

		#region Properties

		/// <summary>
		/// With only this cols return datarow and then call cClassName(DBGuid sId, DataRow dataRow)
		/// <para>Can be used like optimalization. Special columns name. Columns name doesn't contain 'ID'. Not used is Columns that isn't name de
		/// <para>fined. ActiveRecord Save() isn't enabled with this instance constructor.</para></para>
		/// </summary>
		public override List<string> OnlySelectColumns
		{
			// A new list is built on every read and holds only "HashbyteCol", the one column that
			// has no setter on this class.
			get
			{
				return new List<String>
							{
								"HashbyteCol"
							};
			}
		}

		/// <summary>
		/// Every writable property below follows this pattern. The setter throws only when write
		/// access is missing, the value is not the AccessDeny sentinel, and the value differs from
		/// the current one; otherwise, without rights, the assignment is silently ignored. For
		/// example, reassigning the same value without rights neither throws nor changes anything.
		/// </summary>
		public DBGuid EKodyRadku_id
		{
			set 
			{
				// The leading true only makes every condition line start with &&; it does not
				// affect the result.
				if (true
					&& !this.IsAccessWrite("eKodyRadku_id")
					&& value != DBGuid.AccessDeny
					&& !eKodyRadku_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/eKodyRadku_id)");
				}
				else if(this.IsAccessWrite("eKodyRadku_id"))
				{
					eKodyRadku_id = value;
				}
			}
			// Returns the AccessDeny sentinel instead of the value when read rights are missing,
			// so callers must check for it before using the ID.
			get 
			{
				if (this.IsAccessRead("eKodyRadku_id"))
					return eKodyRadku_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		public DBGuid EKodyUcelovyZnak_id
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("eKodyUcelovyZnak_id")
					&& value != DBGuid.AccessDeny
					&& !eKodyUcelovyZnak_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/eKodyUcelovyZnak_id)");
				}
				else if(this.IsAccessWrite("eKodyUcelovyZnak_id"))
				{
					eKodyUcelovyZnak_id = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("eKodyUcelovyZnak_id"))
					return eKodyUcelovyZnak_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		public DBGuid EKodyDruhoveTrideni_id
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("eKodyDruhoveTrideni_id")
					&& value != DBGuid.AccessDeny
					&& !eKodyDruhoveTrideni_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/eKodyDruhoveTrideni_id)");
				}
				else if(this.IsAccessWrite("eKodyDruhoveTrideni_id"))
				{
					eKodyDruhoveTrideni_id = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("eKodyDruhoveTrideni_id"))
					return eKodyDruhoveTrideni_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		/// <summary>
		/// Its raw text becomes the last part of the dimension key in vratDimenzeVeStringu and
		/// UpravHistoryPredSave.
		/// </summary>
		public DBString Spolufinancovani
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("spolufinancovani")
					&& value != DBString.AccessDeny
					&& !spolufinancovani.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/spolufinancovani)");
				}
				else if(this.IsAccessWrite("spolufinancovani"))
				{
					spolufinancovani = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("spolufinancovani"))
					return spolufinancovani;
				else
					return DBString.AccessDeny;
			}
		}
		public DBString Nnpv
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("nnpv")
					&& value != DBString.AccessDeny
					&& !nnpv.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/nnpv)");
				}
				else if(this.IsAccessWrite("nnpv"))
				{
					nnpv = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("nnpv"))
					return nnpv;
				else
					return DBString.AccessDeny;
			}
		}
		public DBDecimal SkutecnostProjektu
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("skutecnostProjektu")
					&& value != DBDecimal.AccessDeny
					&& !skutecnostProjektu.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/skutecnostProjektu)");
				}
				else if(this.IsAccessWrite("skutecnostProjektu"))
				{
					skutecnostProjektu = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("skutecnostProjektu"))
					return skutecnostProjektu;
				else
					return DBDecimal.AccessDeny;
			}
		}
		public DBDecimal PrevodDoAgregace
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("prevodDoAgregace")
					&& value != DBDecimal.AccessDeny
					&& !prevodDoAgregace.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/prevodDoAgregace)");
				}
				else if(this.IsAccessWrite("prevodDoAgregace"))
				{
					prevodDoAgregace = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("prevodDoAgregace"))
					return prevodDoAgregace;
				else
					return DBDecimal.AccessDeny;
			}
		}
		public DBDecimal OdvodDoSR
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("odvodDoSR")
					&& value != DBDecimal.AccessDeny
					&& !odvodDoSR.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/odvodDoSR)");
				}
				else if(this.IsAccessWrite("odvodDoSR"))
				{
					odvodDoSR = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("odvodDoSR"))
					return odvodDoSR;
				else
					return DBDecimal.AccessDeny;
			}
		}
		public DBString Zavaznost
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("zavaznost")
					&& value != DBString.AccessDeny
					&& !zavaznost.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/zavaznost)");
				}
				else if(this.IsAccessWrite("zavaznost"))
				{
					zavaznost = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("zavaznost"))
					return zavaznost;
				else
					return DBString.AccessDeny;
			}
		}
		public DBDecimal MinHodnota
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("minHodnota")
					&& value != DBDecimal.AccessDeny
					&& !minHodnota.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/minHodnota)");
				}
				else if(this.IsAccessWrite("minHodnota"))
				{
					minHodnota = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("minHodnota"))
					return minHodnota;
				else
					return DBDecimal.AccessDeny;
			}
		}
		public DBDecimal MaxHodnota
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("maxHodnota")
					&& value != DBDecimal.AccessDeny
					&& !maxHodnota.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/maxHodnota)");
				}
				else if(this.IsAccessWrite("maxHodnota"))
				{
					maxHodnota = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("maxHodnota"))
					return maxHodnota;
				else
					return DBDecimal.AccessDeny;
			}
		}
		/// <summary>
		/// Min and Max are whole numbers (DBInt), unlike the decimal MinHodnota and MaxHodnota
		/// above.
		/// </summary>
		public DBInt Min
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("min")
					&& value != DBInt.AccessDeny
					&& !min.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/min)");
				}
				else if(this.IsAccessWrite("min"))
				{
					min = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("min"))
					return min;
				else
					return DBInt.AccessDeny;
			}
		}
		public DBInt Max
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("max")
					&& value != DBInt.AccessDeny
					&& !max.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/max)");
				}
				else if(this.IsAccessWrite("max"))
				{
					max = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("max"))
					return max;
				else
					return DBInt.AccessDeny;
			}
		}
		/// <summary>
		/// Same guard as the other properties, applied to a date column stored as DBDateTime.
		/// </summary>
		public DBDateTime Datzap
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("datzap")
					&& value != DBDateTime.AccessDeny
					&& !datzap.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/datzap)");
				}
				else if(this.IsAccessWrite("datzap"))
				{
					datzap = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("datzap"))
					return datzap;
				else
					return DBDateTime.AccessDeny;
			}
		}
		/// <summary>
		/// Links this record to a project. The history code below, however, takes the project from
		/// BusinessObject, not from this ID.
		/// </summary>
		public DBGuid EProjekt_id
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("eProjekt_id")
					&& value != DBGuid.AccessDeny
					&& !eProjekt_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/eProjekt_id)");
				}
				else if(this.IsAccessWrite("eProjekt_id"))
				{
					eProjekt_id = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("eProjekt_id"))
					return eProjekt_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		public DBString Poznamka
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("poznamka")
					&& value != DBString.AccessDeny
					&& !poznamka.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/poznamka)");
				}
				else if(this.IsAccessWrite("poznamka"))
				{
					poznamka = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("poznamka"))
					return poznamka;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Read-only here. Its value comes only from loading, and the save mapping does not write
		/// it.
		/// </summary>
		public DBString HashbyteCol
		{
			get 
			{
				if (this.IsAccessRead("hashbyteCol"))
					return hashbyteCol;
				else
					return DBString.AccessDeny;
			}
		}
		/// <summary>
		/// Included in the dimension key with the "~O" prefix. History entries for it are not
		/// translated into codes, unlike the three IDs handled in the switch below.
		/// </summary>
		public DBGuid EKodyOdvetvoveTrideni_id
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("eKodyOdvetvoveTrideni_id")
					&& value != DBGuid.AccessDeny
					&& !eKodyOdvetvoveTrideni_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/eKodyOdvetvoveTrideni_id)");
				}
				else if(this.IsAccessWrite("eKodyOdvetvoveTrideni_id"))
				{
					eKodyOdvetvoveTrideni_id = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("eKodyOdvetvoveTrideni_id"))
					return eKodyOdvetvoveTrideni_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		public DBGuid CRSPKodyZdroj_id
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("cRSPKodyZdroj_id")
					&& value != DBGuid.AccessDeny
					&& !cRSPKodyZdroj_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/cRSPKodyZdroj_id)");
				}
				else if(this.IsAccessWrite("cRSPKodyZdroj_id"))
				{
					cRSPKodyZdroj_id = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("cRSPKodyZdroj_id"))
					return cRSPKodyZdroj_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		public DBGuid CRSPKodyUcel_id
		{
			set 
			{
				if (true
					&& !this.IsAccessWrite("cRSPKodyUcel_id")
					&& value != DBGuid.AccessDeny
					&& !cRSPKodyUcel_id.Equals(value)
					)
				{
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo "
						+ "zápisu. (isp_eBilance/cRSPKodyUcel_id)");
				}
				else if(this.IsAccessWrite("cRSPKodyUcel_id"))
				{
					cRSPKodyUcel_id = value;
				}
			}
			get 
			{
				if (this.IsAccessRead("cRSPKodyUcel_id"))
					return cRSPKodyUcel_id;
				else
					return DBGuid.AccessDeny;
			}
		}
		#endregion

		/// <summary>
		/// History rows go to the project history table named with the table prefix, not to a
		/// balance-specific one.
		/// </summary>
		public override string SQLObjectNameOfHistory
		{
			get { return this.is_SQLTablePrefix + "_eProjektHistoryMDA"; }
		}

		/// <summary>
		/// Rewrites the pending history so that changes appear under the owning project, labelled
		/// with this record's dimension key. Nothing is changed when BusinessObject is null.
		/// </summary>
		public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
		{
			// The base adjustment runs first, and the edits below apply to its result.
			base.UpravHistoryPredSave(ref history);

			string sBilanceDimenze = "";

			if (BusinessObject != null)
			{
				cKodyRadku kodyRadku = new cKodyRadku(SessionId);
				cKodyUcelovyZnak kUZ = new cKodyUcelovyZnak(SessionId);
				cKodyDruhoveTrideni kDT = new cKodyDruhoveTrideni(SessionId);
				cKodyOdvetvoveTrideni kOT = new cKodyOdvetvoveTrideni(SessionId);

				if (!this.EKodyRadku_id.IsNull)
				{
					kodyRadku.ServerLoad(EKodyRadku_id.ToString());
					// Unlike vratDimenzeVeStringu, the row code gets no "KR" prefix here. Row code
					// 1000 with purpose mark 33 therefore becomes "1000~UZ33".
					sBilanceDimenze = kodyRadku.KodRadku.ToString();
				}
				if (!this.EKodyUcelovyZnak_id.IsNull)
				{
					kUZ.ServerLoad(EKodyUcelovyZnak_id.ToString());
					sBilanceDimenze = sBilanceDimenze + "~UZ" + kUZ.KodUcelovyZnak;
				}
				if (!this.EKodyDruhoveTrideni_id.IsNull)
				{
					kDT.ServerLoad(EKodyDruhoveTrideni_id.ToString());
					sBilanceDimenze = sBilanceDimenze + "~D" + kDT.KodPolozky;
				}
				if (!this.EKodyOdvetvoveTrideni_id.IsNull)
				{
					kOT.ServerLoad(EKodyOdvetvoveTrideni_id.ToString());
					sBilanceDimenze = sBilanceDimenze + "~O" + kOT.KodOdvetvi;
				}
				if (!this.Spolufinancovani.IsNull)
					sBilanceDimenze = sBilanceDimenze + "~" + this.Spolufinancovani;

				// The label is finished before the loop, so reloading kodyRadku, kUZ and kDT
				// inside the switch does not change it.
				sBilanceDimenze = "Bilance -" + sBilanceDimenze;

				if (history.Items != null)
					foreach (SmallHistoricItem sh in history.Items)
					{
						// BusinessObject is cast to cProjekt here, so any other type would throw
						// InvalidCastException while history is being prepared.
						sh.PoradoveCisloZmeny = ((cProjekt)BusinessObject).PoradoveCisloZmeny;
						sh.IDObjektu = BusinessObject.ID;

						// Points each entry at the project table, so the change is recorded
						// against the project, not against this record.
						sh.TableName = "isp_eProjekt";

						// Only Property values exactly equal to the three "_ID" names below get
						// their old and new GUIDs replaced by codes. Other properties keep their
						// raw values.
						switch (sh.Property)
						{
							case "EKodyRadku_ID":
								if (sh.StaraHodnota != null)
								{
									// Each replacement calls ServerLoad again on the shared helper
									// object, so every non-null old or new value costs one round
									// trip.
									kodyRadku.ServerLoad(sh.StaraHodnota.ToString());
									sh.StaraHodnota = kodyRadku.KodRadku;
								}
								if (sh.NovaHodnota != null)
								{
									kodyRadku.ServerLoad(sh.NovaHodnota.ToString());
									sh.NovaHodnota = kodyRadku.KodRadku;
								}
								break;
							case "EKodyUcelovyZnak_ID":
								if (sh.StaraHodnota != null)
								{
									kUZ.ServerLoad(sh.StaraHodnota.ToString());
									sh.StaraHodnota = kUZ.KodUcelovyZnak;
								}
								if (sh.NovaHodnota != null)
								{
									kUZ.ServerLoad(sh.NovaHodnota.ToString());
									sh.NovaHodnota = kUZ.KodUcelovyZnak;
								}
								break;
							case "EKodyDruhoveTrideni_ID":
								if (sh.StaraHodnota != null)
								{
									kDT.ServerLoad(sh.StaraHodnota.ToString());
									sh.StaraHodnota = kDT.KodPolozky;
								}
								if (sh.NovaHodnota != null)
								{
									kDT.ServerLoad(sh.NovaHodnota.ToString());
									sh.NovaHodnota = kDT.KodPolozky;
								}
								break;
						}

						// For example, "EKodyRadku_ID" becomes "Bilance -1000~UZ33-
						// EKodyRadku_ID".
						sh.Property = sBilanceDimenze + "- " + sh.Property;
					}

				((cIsprofinCommunication)BusinessObject).TextDoHistorie = sBilanceDimenze;
			}
		}

		/// <summary>
		/// The member names double as column names through ToString in the static helpers, so
		/// renaming a member changes which column is queried.
		/// </summary>
		public enum Properties
		{
			ID = 0,
			EKodyRadku_id = 1,
			EKodyUcelovyZnak_id = 2,
			EKodyDruhoveTrideni_id = 3,
			Spolufinancovani = 4,
			Nnpv = 5,
			SkutecnostProjektu = 6,
			PrevodDoAgregace = 7,
			OdvodDoSR = 8,
			Zavaznost = 9,
			MinHodnota = 10,
			MaxHodnota = 11,
			Min = 12,
			Max = 13,
			Datzap = 14,
			EProjekt_id = 15,
			Poznamka = 16,
			HashbyteCol = 17,
			EKodyOdvetvoveTrideni_id = 18,
			CRSPKodyZdroj_id = 19,
			CRSPKodyUcel_id = 20,
		}
	}
}
