using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;

using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky {
	#pragma warning disable 1591
	#pragma warning disable 1570
	#pragma warning disable 1573

	/// <summary>
	/// Třída cKodyUzemi
	/// </summary>
	/// <CreatedFromTable>_eKodyUzemi</CreatedFromTable>
	/// <created_from_table>_eKodyUzemi</created_from_table>
	/// <data>
	///   <name xml:lang="cs">Kody územních prvků</name>
	/// </data>
	[System.Serializable]
	public class cKodyUzemi : cIsprofinCommunication, IPlatnostOdDo, ITreeParent {

		#region Enum / public - Properties

		public enum Properties {
			ID,
			KodUzemi,
			Nazev,
			Uroven,
			EKodyUzemi_id,
			PlatnostOd,
			PlatnostDo,
		}

		#endregion

		#region private - Variables (members)

		private DBString kodUzemi;
		//mod: NotNull
		//ed:  Kód územního prvku [KUST]
		//sou: CYVETOFramework.DBString _EKODYUZEMI_KODUZEMI           varchar [20]     NOT NULL       ve _eKodyUzemi jako kodUzemi
		//typ: 'CYVETOFramework.DBString'    notNull: 'True'      identity: 'False'
		//com: MDP_PARAM_CHANGE_COMMENT;

		private DBString nazev;
		//mod: NotNull
		//ed:  Název územního prvku
		//sou: CYVETOFramework.DBString _EKODYUZEMI_NAZEV              varchar [200]    NOT NULL       ve _eKodyUzemi jako nazev
		//typ: 'CYVETOFramework.DBString'    notNull: 'True'      identity: 'False'
		//com: MDP_PARAM_CHANGE_COMMENT;

		private DBInt uroven;
		//mod: NotNull
		//ed:  Úroveň
		//sou: CYVETOFramework.DBInt _EKODYUZEMI_UROVEN              int NOT NULL  ve _eKodyUzemi jako uroven
		//typ: 'CYVETOFramework.DBInt'    notNull: 'True'      identity: 'False'
		//com: MDP_PARAM_CHANGE_COMMENT;

		private DBGuid eKodyUzemi_id;
		//mod: Nullable
		//ed:  eKodyUzemi_id
		//sou: CYVETOFramework.DBGuid _EKODYUZEMI_EKODYUZEMI_ID              uniqueidentifier NULL* ve _eKodyUzemi jako eKodyUzemi_id
		//typ: 'CYVETOFramework.DBGuid'    notNull: 'False'      identity: 'False'
		//com: MDP_PARAM_CHANGE_COMMENT;

		private DBDateTime platnostOd;
		//mod: NotNull
		//ed:  Platnost od
		//sou: CYVETOFramework.DBDateTime _EKODYUZEMI_PLATNOSTOD              datetime NOT NULL  ve _eKodyUzemi jako platnostOd
		//typ: 'CYVETOFramework.DBDateTime'    notNull: 'True'      identity: 'False'
		//com: MDP_PARAM_CHANGE_COMMENT;

		private DBDateTime platnostDo;
		//mod: NotNull
		//ed:  Platnost do
		//sou: CYVETOFramework.DBDateTime _EKODYUZEMI_PLATNOSTDO              datetime NOT NULL  ve _eKodyUzemi jako platnostDo
		//typ: 'CYVETOFramework.DBDateTime'    notNull: 'True'      identity: 'False'
		//com: MDP_PARAM_CHANGE_COMMENT;


		#endregion

		#region public - Properties

		#region DBString - KodUzemi

		/// <summary>
		/// Set: <para>
		///		Misto pro informace o set:
		///	</para>
		/// <para>Kód územního prvku</para>
		/// <para>Kód územního prvku [KUST]</para>
		/// <para>CYVETOFramework.DBString _EKODYUZEMI_KODUZEMI           varchar [20]     NOT NULL       ve _eKodyUzemi jako kodUzemi</para>
		/// </summary>
		/// <remarks>
		///		Informace pro programatory:
		///	</remarks>
		///
		public DBString KodUzemi {
			set {
				// Throws only when write access is missing, the value is not the AccessDeny
				// placeholder and it differs from the stored value, so writing back an unchanged
				// or AccessDeny value is silently ignored.
				if ((CYVETOFramework.DBBool)!this.IsAccessWrite("kodUzemi") && value != CYVETOFramework.DBString.AccessDeny && (CYVETOFramework.DBBool)!kodUzemi.Equals(value)) {
					throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUzemi/kodUzemi)");
				}
				// Without write access the assignment is skipped, so the field keeps its loaded
				// value.
				if (this.IsAccessWrite("kodUzemi")) {
					kodUzemi = value;
				}
			}
			// Without read access callers get the AccessDeny placeholder, not the stored code.
			// Setting that placeholder back does nothing.
			get { if (this.IsAccessRead("kodUzemi")) return kodUzemi; else return CYVETOFramework.DBString.AccessDeny; }
		}
		#endregion

		#region DBString - Nazev

		/// <summary>
		/// Set: <para>
		///		Misto pro informace o set:
		///	</para>
		/// <para>Název územního prvku</para>
		/// <para>Název územního prvku</para>
		/// <para>CYVETOFramework.DBString _EKODYUZEMI_NAZEV              varchar [200]    NOT NULL       ve _eKodyUzemi jako nazev</para>
		/// </summary>
		/// <remarks>
		///		Informace pro programatory:
		///	</remarks>
		///
		public DBString Nazev {
			set {
				// Same rule as KodUzemi: throws only for a changed, non-placeholder value without
				// write access.
				if ((CYVETOFramework.DBBool)!this.IsAccessWrite("nazev") && value != CYVETOFramework.DBString.AccessDeny && (CYVETOFramework.DBBool)!nazev.Equals(value)) {
					throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUzemi/nazev)");
				}
				if (this.IsAccessWrite("nazev")) {
					nazev = value;
				}
			}
			get { if (this.IsAccessRead("nazev")) return nazev; else return CYVETOFramework.DBString.AccessDeny; }
		}
		#endregion

		#region DBInt - Uroven

		/// <summary>
		/// Set: <para>
		///		Misto pro informace o set:
		///	</para>
		/// <para>Úroveň</para>
		/// <para>Úroveň</para>
		/// <para>CYVETOFramework.DBInt _EKODYUZEMI_UROVEN              int NOT NULL  ve _eKodyUzemi jako uroven</para>
		/// </summary>
		/// <remarks>
		///		Informace pro programatory:
		///	</remarks>
		///
		public DBInt Uroven {
			set {
				// Same rule as KodUzemi: throws only for a changed, non-placeholder value without
				// write access.
				if ((CYVETOFramework.DBBool)!this.IsAccessWrite("uroven") && value != CYVETOFramework.DBInt.AccessDeny && (CYVETOFramework.DBBool)!uroven.Equals(value)) {
					throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUzemi/uroven)");
				}
				if (this.IsAccessWrite("uroven")) {
					uroven = value;
				}
			}
			get { if (this.IsAccessRead("uroven")) return uroven; else return CYVETOFramework.DBInt.AccessDeny; }
		}
		#endregion

		#region DBGuid - EKodyUzemi_id

		/// <summary>
		/// Set: <para>
		///		Misto pro informace o set:
		///	</para>
		/// <para>eKodyUzemi_id</para>
		/// <para></para>
		/// <para>CYVETOFramework.DBGuid _EKODYUZEMI_EKODYUZEMI_ID              uniqueidentifier NULL* ve _eKodyUzemi jako eKodyUzemi_id</para>
		/// </summary>
		/// <remarks>
		///		Informace pro programatory:
		///	</remarks>
		///
		public DBGuid EKodyUzemi_id {
			set {
				// Same rule as KodUzemi. This field is the parent link, read by CheckBeforeSave
				// and ParentID.
				if ((CYVETOFramework.DBBool)!this.IsAccessWrite("eKodyUzemi_id") && value != CYVETOFramework.DBGuid.AccessDeny && (CYVETOFramework.DBBool)!eKodyUzemi_id.Equals(value)) {
					throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUzemi/eKodyUzemi_id)");
				}
				if (this.IsAccessWrite("eKodyUzemi_id")) {
					eKodyUzemi_id = value;
				}
			}
			get { if (this.IsAccessRead("eKodyUzemi_id")) return eKodyUzemi_id; else return CYVETOFramework.DBGuid.AccessDeny; }
		}
		#endregion

		#region DBDateTime - PlatnostOd

		/// <summary>
		/// Set: <para>
		///		Misto pro informace o set:
		///	</para>
		/// <para>Platnost od</para>
		/// <para>Platnost od</para>
		/// <para>CYVETOFramework.DBDateTime _EKODYUZEMI_PLATNOSTOD              datetime NOT NULL  ve _eKodyUzemi jako platnostOd</para>
		/// </summary>
		/// <remarks>
		///		Informace pro programatory:
		///	</remarks>
		///
		public DBDateTime PlatnostOd {
			set {
				// Same rule as KodUzemi. This value is one bound of the interval that
				// CheckBeforeSave tests.
				if ((CYVETOFramework.DBBool)!this.IsAccessWrite("platnostOd") && value != CYVETOFramework.DBDateTime.AccessDeny && (CYVETOFramework.DBBool)!platnostOd.Equals(value)) {
					throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUzemi/platnostOd)");
				}
				if (this.IsAccessWrite("platnostOd")) {
					platnostOd = value;
				}
			}
			get { if (this.IsAccessRead("platnostOd")) return platnostOd; else return CYVETOFramework.DBDateTime.AccessDeny; }
		}
		#endregion

		#region DBDateTime - PlatnostDo

		/// <summary>
		/// Set: <para>
		///		Misto pro informace o set:
		///	</para>
		/// <para>Platnost do</para>
		/// <para>Platnost do</para>
		/// <para>CYVETOFramework.DBDateTime _EKODYUZEMI_PLATNOSTDO              datetime NOT NULL  ve _eKodyUzemi jako platnostDo</para>
		/// </summary>
		/// <remarks>
		///		Informace pro programatory:
		///	</remarks>
		///
		public DBDateTime PlatnostDo {
			set {
				// Same rule as KodUzemi. This value is the other bound of the interval that
				// CheckBeforeSave tests.
				if ((CYVETOFramework.DBBool)!this.IsAccessWrite("platnostDo") && value != CYVETOFramework.DBDateTime.AccessDeny && (CYVETOFramework.DBBool)!platnostDo.Equals(value)) {
					throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUzemi/platnostDo)");
				}
				if (this.IsAccessWrite("platnostDo")) {
					platnostDo = value;
				}
			}
			get { if (this.IsAccessRead("platnostDo")) return platnostDo; else return CYVETOFramework.DBDateTime.AccessDeny; }
		}
		#endregion



		#endregion //public - Properties

		/// <summary>
		/// A record with a parent must have a validity interval inside the parent's. Root records,
		/// with no parent id, are not checked.
		/// </summary>
		public override void CheckBeforeSave(){
			base.CheckBeforeSave();
			// kontrola platnosti
			if (!EKodyUzemi_id.IsNull) {
				// The parent is loaded by id on every save, so a missing parent record fails here
				// before anything is written.
				cKodyUzemi nadrizeny = new cKodyUzemi(SessionId);
				nadrizeny = (cKodyUzemi)nadrizeny.ClientLoad(EKodyUzemi_id.ToString());
				// nadrizene
				DBDateTime parPlatnostOd = nadrizeny.PlatnostOd;
				if (parPlatnostOd.IsNull) {
					// A null start counts as open-ended, so a parent with no start accepts any
					// child start.
					parPlatnostOd = DateTime.MinValue;
				}
				DBDateTime parPlatnostDo = nadrizeny.PlatnostDo;
				if (parPlatnostDo.IsNull) {
					// A null end counts as open-ended, so a parent with no end accepts any child
					// end.
					parPlatnostDo = DateTime.MaxValue;
				}
				// aktualni
				DBDateTime currPlatnostOd = this.PlatnostOd;
				if (currPlatnostOd.IsNull) {
					// A child with no start fails against any parent whose start is set.
					currPlatnostOd = DateTime.MinValue;
				}
				DBDateTime currPlatnostDo = this.PlatnostDo;
				if (currPlatnostDo.IsNull) {
					// A child with no end fails against any parent whose end is set. Equal bounds
					// pass, so a child may match its parent exactly.
					currPlatnostDo = DateTime.MaxValue;
				}
				// kontrola, ze v uvedenem obdobi je podrizena polozka platna
				if (parPlatnostOd > currPlatnostOd || parPlatnostDo < currPlatnostDo) {
					// The message shows the parent's raw stored bounds, not the MinValue or
					// MaxValue used in the comparison.
					throw new CYVETOFramework.Exceptions.OnlyMessageBoxException(string.Format("Platnost kódu {0} neodpovídá platnosti nadřízeného záznamu {1} {2} - {3} .", this.kodUzemi.ToString(), nadrizeny.kodUzemi.ToString(), nadrizeny.platnostOd, nadrizeny.platnostDo));
				}
			}
		}
		/// <summary>
		/// Metoda slouzici pro override
		/// v pripade potreby je overridovaná tady
		/// </summary>
		public override void ServerSave() {
			// The save and the copy to the other EDS databases share one transaction, so a failed
			// copy also undoes the local save.
			this.BeginTransaction();
			try {
				 base.ServerSave();
				 EDSCiselnikyUtils.PropsatDoDalsichEDSDb(this.ID, this.SQLObjectName, this.SessionId);
				 this.CommitTransaction();
			} catch {
				this.RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// Metoda slouzici pro override
		/// v pripade potreby je overridovaná tady
		/// </summary>
		/// <param name="guid">GUID</param>
		public override void ServerHardDelete(string guid) {
			// The delete is copied to the other databases by the same guid, inside the same
			// transaction as the local delete.
			this.BeginTransaction();
			try {
				 base.ServerHardDelete(guid);
				 EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, this.SQLObjectName, this.SessionId);
				 this.CommitTransaction();
			} catch {
				this.RollbackTransaction();
				throw;
			}
		}

		#region General
		/// <summary>
		/// Used only inside this class. Public callers must go through the constructor that takes a
		/// session.
		/// </summary>
		private cKodyUzemi() {
			//jen pro interni potreby
		}
		/// <summary>
		/// Constructor
		/// </summary>
		 /// <param name="sId">SessionID</param>
		public cKodyUzemi(DBGuid sId) : base(sId) {
		}

		#region PublicMethods

		/// <summary>
		/// QL Název objektu na serveru
		/// </summary>
		public override string SQLObjectName {
			get {
				return "_eKodyUzemi";
			}
		}


		/// <summary>
		/// Nacte do tohoto objektu pouze zadane vlastnosti
		/// Ty nemusi byt naplnene v parametru dr, Load se v takovem pripade provede podle ID,
		/// ktere by melo byt ve sloupci id v tabulce v parametru dr.
		/// </summary>
		/// <param name="dr">DataRow (použije se pouze pokud dataRow.Columns obsahuje id a alespon jednu z zadanych vlastnosti)</param>
		/// <param name="propertiesToSet"></param>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			// Only the listed properties are set. See the summary above for when the row is
			// reloaded by its id.
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}



		/// <summary>
		/// Writes the private fields directly, so loading never runs the read or write access
		/// checks in the property setters.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			//Write Only Access
			kodUzemi = (DBString)dr["kodUzemi"].ToString();
			nazev = (DBString)dr["nazev"].ToString();
			uroven = (DBInt)dr["uroven"].ToString();
			eKodyUzemi_id = (DBGuid)dr["eKodyUzemi_id"].ToString();
			platnostOd = (DBDateTime)dr["platnostOd"].ToString();
			platnostDo = (DBDateTime)dr["platnostDo"].ToString();
		}

		/// <summary>
		/// Reads the private fields directly, so values hidden from the caller by access rules are
		/// still saved as stored.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			//Read Only Access
			dr["kodUzemi"] = this.kodUzemi.Value;
			dr["nazev"] = this.nazev.Value;
			dr["uroven"] = this.uroven.Value;
			dr["eKodyUzemi_id"] = this.eKodyUzemi_id.Value;
			dr["platnostOd"] = this.platnostOd.Value;
			dr["platnostDo"] = this.platnostDo.Value;
		}

		/// <summary>
		/// Informs om jaky objekt se jedna
		/// </summary>
		public override bool JeToModelovanyObjekt {
			get {
				return true;
			}
		}




		#region LoadToList

		/// <summary>
        /// Vraci seznam cKodyUzemi
        ///
        /// Parametry:
        /// - sId -> session
        /// - _where -> podminka select where
        /// - _addp -> parametry pro odstraneni platnosti apod
		/// </summary>
		public static List<cKodyUzemi> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null) {
			// A null where clause is passed through to the base LoadToList unchanged.
			return new cKodyUzemi(sId).LoadToList<cKodyUzemi>(_where, _addp);
		}

		#endregion

        #region LoadToList - linqExpresion

        /// <summary>
        /// Funkce z linq výrazu udělá where a provede select
		/// Vraci seznam cKodyUzemi
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">Výraz</param>
        /// <param name="_addp">Přídavné parametry</param>
        /// <returns></returns>
		public static List<cKodyUzemi> LoadToList(DBGuid sId, Expression<Func<cKodyUzemi, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The expression is turned into SQL text for the session before the select runs.
			var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyUzemi(sId).LoadToList<cKodyUzemi>(where, _addp);
		}

        #endregion

		#region GetRecordsCount
		/// <summary>
        /// Vrátí počet objektu cKodyUzemi, které odpovídají danému výrazu/>.
		/// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">Výraz pro filtrování</param>
        /// <param name="parameters">Přídavné parametry</param>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyUzemi, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts rows on the server instead of loading the objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyUzemi(sId).SQLObjectName, sId, where, parameters);
		}
		#endregion
		#region ExistsRecords
		/// <summary>
		/// Vráti true, pokud existují objekty cKodyUzemi, které odpovídají danému výrazu/>.
		/// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">Výraz pro filtrování</param>
        /// <param name="parameters">Přídavné parametry</param>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyUzemi, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// True for any count above zero, so it costs the same as a full count.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		#endregion

		#region GetSingleOrNull
		/// <summary>
		/// Funkce zavolá LoadToList a ověří, že byl vrácen pouze jeden řádek.<para/>
		/// Pokud byl vrácen více než 1 řádek (tzn. více objektů cKodyUzemi, které vyhovují danému filtru),<para/>
		/// metoda se ukončí s chybou.<para/>
		/// Pokud je vráceno 0 řádků, funkce vrátí null, jinak vrátí objekt cKodyUzemi.
		/// </summary>
		/// <param name="sId">SessionId</param>
		/// <param name="expression">Výraz pro filtrování</param>
		/// <param name="parameters">Přídavné parametry</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Chybová hláška pro OnlyMessageBoxException.<para/>
		/// K dispozici jsou parametry v "{}". Jejich popis je v metodě AssertPocetRadku. </param> 
        public static cKodyUzemi GetSingleOrNull(DBGuid sId, Expression<Func<cKodyUzemi, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyUzemi(sId).GetSingleOrNull<cKodyUzemi>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		#endregion

		#region GetSingle
		/// <summary>
		/// Funkce zavolá LoadToList a ověří, že byl vrácen pouze jeden řádek.<para/>
		/// Pokud byl vrácen více než 1 řádek (tzn. více objektů cKodyUzemi, které vyhovují danému filtru),<para/>
		/// metoda se ukončí s chybou.<para/>
		/// Pokud je vráceno 0 řádků, funkce se ukončí s chybou, jinak vrátí objekt cKodyUzemi.
		/// </summary>
		/// <param name="sId">SessionId</param>
		/// <param name="expression">Výraz pro filtrování</param>
		/// <param name="parameters">Přídavné parametry</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Chybová hláška pro OnlyMessageBoxException.<para/>
		/// K dispozici jsou parametry v "{}". Jejich popis je v metodě AssertPocetRadku. </param>
		/// <param name="textProNullOnlyMessageBoxException">Chybová hláška pro OnlyMessageBoxException.<para/>
		/// K dispozici jsou parametry v "{}". Jejich popis je v metodě AssertPocetRadku. </param> 
        public static cKodyUzemi GetSingle(DBGuid sId, Expression<Func<cKodyUzemi, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyUzemi(sId).GetSingle<cKodyUzemi>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion


        /// <summary>
        /// Metoda pro linq - mezivrstva
        /// </summary>
        /// <returns></returns>
        public bool CYVETOExpressionIsAktual() {
            // Always true. It exists only so LINQ expressions can call it.
            return true;
        }

		#endregion //PublicMethods

		#region ITreeParent Members
		public virtual string ParentID {
			get {
				// The tree parent is the eKodyUzemi_id link. Root records have a null link here.
				return this.eKodyUzemi_id.ToString();
			}
		}
		#endregion
		#endregion

	}
} //end of namespace
