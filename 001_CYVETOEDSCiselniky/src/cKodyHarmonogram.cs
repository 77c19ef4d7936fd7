using System.Collections.Generic;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Třída pro práci s kódy harmonogram.
	/// </summary>
	[System.Serializable()]
	public class cKodyHarmonogram : cIsprofinCommunication, IPlatnostOdDo
	{
		#region Konstruktory.
		/// <summary>
		/// The parameterless constructor is private, so callers outside the class must always
		/// supply a session id.
		/// </summary>
		private cKodyHarmonogram() {}
		/// <summary>
		/// Konstruktor pro třídu cKodyHarmonogram.
		/// </summary>
		/// <param name="sId">SessionId.</param>
		public cKodyHarmonogram(DBGuid sId) : base(sId) {}
		#endregion

		#region Vlastnosti.
		/// <summary>
		/// Název tabulky.
		/// </summary>
		public override string SQLObjectName
		{
			// All loads, counts and deletes of this class address this table name, including the
			// count query in GetRecordsCount.
			get {return "_eKodyHarmonogram";}
		}
		/// <summary>
		/// Vyčte a naplní property hodnotami z datového rádku databáze.
		/// </summary>
		/// <param name="dr">Datový řádek.</param>
		/// <param name="propertiesToSet">Property k nastavení.</param>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			// Delegates to the generic base helper with this class's Properties enum, so only the
			// listed properties are read from the row.
			SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		/// <summary>
		/// Vyčte a nastaví private promenne z datového rádku databáze MDA.
		/// </summary>
		/// <param name="dr">DataRow.</param>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{			
			// Each column is converted with ToString and assigned to a DB wrapper field; the
			// column names here must match those written in
			// FillDataRowFromPropertiesBeforeSaveMDA.
			kodRadku = dr["kodRadku"].ToString();
			popisRadku = dr["popisRadku"].ToString();
			typ = dr["typ"].ToString();
			systemovy = dr["systemovy"].ToString();
			opakovatelny = dr["opakovatelny"].ToString();
			eKodyOrgZarazeni_id = dr["eKodyOrgZarazeni_id"].ToString();
			platnostOd = dr["platnostOd"].ToString();
			platnostDo = dr["platnostDo"].ToString();
		}
		/// <summary>
		/// Naplní a vrací data.
		/// </summary>
		/// <param name="dr">DataRow.</param>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes the Value of each wrapper, so the column set must stay in step with the
			// fields read after load.
			dr["kodRadku"] = kodRadku.Value;
			dr["popisRadku"] = popisRadku.Value;
			dr["typ"] = typ.Value;
			dr["systemovy"] = systemovy.Value;
			dr["opakovatelny"] = opakovatelny.Value;
			dr["eKodyOrgZarazeni_id"] = eKodyOrgZarazeni_id.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}
		/// <summary>
		/// Zda je záznam nastaven jako modelovaný.
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get
			{
				// Always true, so this record is always treated as a modelled object by the base
				// class.
				return true;
			}
		}
		#endregion

		#region Implementace metod.
		
		#region Static metody.
		/// <summary>
		/// Načtení a naplnění datové kolekce objektu pomocí LINQ.
		/// </summary>
		/// <param name="sId">Identifikátor relace.</param>
		/// <param name="_where">Filter dotazu - where.</param>
		/// <param name="_addp">Dodatečné nastavení parametrů CYVETODataProvider - ENUM: Top, Distinct, Groupparams, DisableGetRowsCount.</param>
		/// <returns>List objektů typu cKodyHarmonogram.</returns>
		public static List<cKodyHarmonogram> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			return new cKodyHarmonogram(sId).LoadToList<cKodyHarmonogram>(_where, _addp);
		}
		/// <summary>
		/// Načtení a naplnění datové kolekce objektu pomocí LINQ.
		/// </summary>
		/// <param name="sId">Identifikátor relace.</param>
		/// <param name="expression">Expression.</param>
		/// <param name="_addp">Dodatečné nastavení parametrů CYVETODataProvider - ENUM: Top, Distinct, Groupparams, DisableGetRowsCount.</param>
		/// <returns>List objektů typu cKodyHarmonogram.</returns>
		public static List<cKodyHarmonogram> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyHarmonogram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// The expression is translated to an SQL where clause in the context of the session
			// before the string overload is reused.
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyHarmonogram(sId).LoadToList<cKodyHarmonogram>(where, _addp);
		}
		/// <summary>
		/// Vrací počet instancí třídy splňující zadanou podmínku.
		/// </summary>
		/// <param name="sId">Identifikátor relace.</param>
		/// <param name="expression">Expression.</param>
		/// <param name="parameters">Parameters.</param>
		/// <returns>Počet nalezených instancí.</returns>
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyHarmonogram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			// Counts rows on the server with a select-count query instead of loading the objects.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyHarmonogram(sId).SQLObjectName, sId, where, parameters);
		}
		/// <summary>
		/// Vrací, zda třída obsahuje nějaký záznam splňující zadanou podmínku.
		/// </summary>
		/// <param name="sId">Identifikátor relace.</param>
		/// <param name="expression">Expression.</param>
		/// <param name="parameters">Parameters.</param>
		/// <returns>Ano / Ne.</returns>
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyHarmonogram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// A record exists when the count is at least one; a count of zero gives false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		/// <summary>
		/// Vrací null nebo instanci datové rádky, které vyhovuje zadané podmínce.
		/// </summary>
		/// <param name="sId">Identifikátor relace.</param>
		/// <param name="expression">Expression.</param>
		/// <param name="parameters">Parameters.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Text pro OnlyMessageBoxException v případě, že je nalezeno více než 1 záznam. Pokud text není zadán, vrací se první nalezený.</param>
		/// <returns>Instance objektu nebo null.</returns>
		/// <exception cref="CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException">V případě, že je nalezeno více než 1 záznam.</exception>
		public static cKodyHarmonogram GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyHarmonogram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyHarmonogram(sId).GetSingleOrNull<cKodyHarmonogram>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		/// <summary>
		/// Vrací instanci datové rádky, které vyhovuje zadané podmínce.
		/// </summary>
		/// <param name="sId">Identifikátor relace.</param>
		/// <param name="expression">Expression.</param>
		/// <param name="parameters">Parameters.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Text pro OnlyMessageBoxException v případě, že je nalezeno více než 1 záznam. Pokud je null, vrací se první nalezený.</param>
		/// <param name="textProNullOnlyMessageBoxException">Text pro OnlyMessageBoxException v případě, že je žádný záznam nenalezen.</param>
		/// <exception cref="CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException">V případě, že je nalezeno více než 1 záznam, nebo žádný záznam.</exception>
		public static cKodyHarmonogram GetSingle(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cKodyHarmonogram, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			string where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyHarmonogram(sId).GetSingle<cKodyHarmonogram>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion

		#region Metody specificke pro LINQ.
		/// <summary>
		/// Zda je daný záznam aktuální.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			// Always returns true, so an expression that filters on current records never excludes
			// a row of this class.
			return true;
		}
		#endregion
		#endregion

		#region Properties.
		#region kodRadku.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBString KodRadku
		{
			set
			{
				// A write is ignored when the user lacks write access, when the incoming value is
				// the access-denied marker, or when it equals the current value, so a denied value
				// read back from the getter can never overwrite stored data.
				if (!IsAccessWrite("kodRadku") || (value == DBString.AccessDeny) || (kodRadku == value)) {return;}
				kodRadku = value;
			}
			get
			{
				// Without read access the caller gets the access-denied marker instead of the
				// stored value.
				if (IsAccessRead("kodRadku")) return kodRadku; else return DBString.AccessDeny;
			}
		}
		#endregion
		#region popisRadku.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBString PopisRadku
		{
			set
			{
				if (!IsAccessWrite("popisRadku") || (value == DBString.AccessDeny) || (popisRadku == value)) {return;}
				popisRadku = value;
			}
			get
			{
				if (IsAccessRead("popisRadku")) return popisRadku; else return DBString.AccessDeny;
			}
		}
		#endregion
		#region typ.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBString Typ
		{
			set
			{
				if (!IsAccessWrite("typ") || (value == DBString.AccessDeny) || (typ == value)) {return;}
				typ = value;
			}
			get
			{
				if (IsAccessRead("typ")) return typ; else return DBString.AccessDeny;
			}
		}
		#endregion
		#region systemovy.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBBool Systemovy
		{
			set
			{
				// The same write rules apply to the flag that ServerHardDelete checks before
				// deleting a row.
				if (!IsAccessWrite("systemovy") || (value == DBBool.AccessDeny) || (systemovy == value)) {return;}
				systemovy = value;
			}
			get
			{
				if (IsAccessRead("systemovy")) return systemovy; else return DBBool.AccessDeny;
			}
		}
		#endregion
		#region opakovatelny.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBBool Opakovatelny
		{
			set
			{
				if (!IsAccessWrite("opakovatelny") || (value == DBBool.AccessDeny) || ( opakovatelny == value)) {return;}
				opakovatelny = value;
			}
			get
			{
				if (IsAccessRead("opakovatelny")) return  opakovatelny; else return DBBool.AccessDeny;
			}
		}
		#endregion
		#region eKodyOrgZarazeni_id.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBGuid EKodyOrgZarazeni_id
		{
			set
			{
				if (!IsAccessWrite("eKodyOrgZarazeni_id") || (value == DBGuid.AccessDeny) || ( eKodyOrgZarazeni_id == value)) {return;}
				eKodyOrgZarazeni_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyOrgZarazeni_id")) return  eKodyOrgZarazeni_id; else return DBGuid.AccessDeny;
			}
		}
		#endregion
		#region platnostOd.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			set
			{
				if (!IsAccessWrite("platnostOd") || (value == DBDateTime.AccessDeny) || ( platnostOd == value)) {return;}
				platnostOd = value;
			}
			get
			{
				if (IsAccessRead("platnostOd")) return  platnostOd; else return DBDateTime.AccessDeny;
			}
		}
		#endregion
		#region platnostDo.
		/// <summary>
		/// Zapisu.
		/// </summary>
		public DBDateTime PlatnostDo
		{
			set
			{
				if (!IsAccessWrite("platnostDo") || (value == DBDateTime.AccessDeny) || ( platnostDo == value)) {return;}
				platnostDo = value;
			}
			get
			{
				if (IsAccessRead("platnostDo")) return  platnostDo; else return DBDateTime.AccessDeny;
			}
		}
		#endregion
		#endregion

		#region Private promenne.
		private DBString kodRadku;
		private DBString popisRadku;
		private DBString typ;
		/// <summary>
		/// Both flags start as false, so a new row is neither a system row nor repeatable unless
		/// set.
		/// </summary>
		private DBBool systemovy = false;
		private DBBool opakovatelny = false;
		private DBGuid eKodyOrgZarazeni_id;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		#endregion

		#region Enumerator pro properties.
		/// <summary>
		/// Properties.
		/// </summary>
		public enum Properties
		{
			/// <summary>
			/// ID.
			/// </summary>
			ID,
			/// <summary>
			/// The member names mirror the public properties and are passed to
			/// SetPropertiesFromDataRow to choose which properties to fill.
			/// </summary>
			KodRadku,
			PopisRadku,
			Typ,
			Systemovy,
			Opakovatelny,
			EKodyOrgZarazeni_id,
			PlatnostOd,
			PlatnostDo
		}
		#endregion
		/// <summary>
		/// Metoda ServerHardDelete.
		/// </summary>
		/// <param name="guid">Guid.</param>
		public override void ServerHardDelete(string guid)
		{
			// Reads the stored row first so the system flag comes from the database, not from the
			// in-memory object.
			DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(guid, SQLObjectName, SessionId);
			if (dt.Rows.Count > 0)
			{
				// The stored flag is compared as text with "True"; any other text, and an id that
				// finds no row, lets the delete proceed.
				if (dt.Rows[0]["systemovy"].ToString() == bool.TrueString)
				{
					// System rows are refused before the base delete runs, so nothing is removed
					// for them.
					throw new System.Exception("Systémový řádek nelze smazat.");
				}
			}

			base.ServerHardDelete(guid);
		}
	}
}
