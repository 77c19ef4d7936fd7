/*
 * Defines database-backed code-list records that a session-bound framework loads, saves and
 * deletes through named SQL objects. Each record keeps its columns in typed private fields and
 * exposes them through properties that check read and write rights per column, returning an
 * AccessDeny sentinel when reading is not allowed. cKodyRadku adds static query helpers that turn
 * a LINQ expression into an SQL where clause, and a parent reference used for tree handling.
 * cKodyRadkuSingl saves or deletes a cKodyRadku together with its subordinate records inside one
 * transaction opened on that record. cKodyRadkuKodyDruhoveTrideni stores a pair of IDs, and
 * cKodyDruhoveTrideni wraps each save and hard delete in a transaction that also calls
 * EDSCiselnikyUtils.PropsatDoDalsichEDSDb with the affected ID.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
	#region cKodyRadku
	/// <summary>
	/// Row-code record stored in _eKodyRadku, with validity dates (IPlatnostOdDo) and a parent link
	/// (ITreeParent); every instance is bound to the session ID it was built with.
	/// </summary>
	[Serializable]
	public class cKodyRadku : CYVETO.EDS.Base.cIsprofinCommunication, CYVETO.CYVETOFramework.IPlatnostOdDo, CYVETO.CYVETOFramework.ITreeParent
	{
		#region DBValue attributes
		private CYVETO.CYVETOFramework.DBString kodRadku;
		private CYVETO.CYVETOFramework.DBString popis;
		private CYVETO.CYVETOFramework.DBString charakter;
		private CYVETO.CYVETOFramework.DBString rezerva;
		private CYVETO.CYVETOFramework.DBString sr;
		private CYVETO.CYVETOFramework.DBString zobrazovat;
		private CYVETO.CYVETOFramework.DBString typRadku;
		/// <summary>
		/// Reference to the parent record; ParentID exposes it, and cKodyRadkuSingl passes its
		/// column name when looking up subordinate records to save or delete.
		/// </summary>
		private CYVETO.CYVETOFramework.DBGuid eKodyRadku_id;
		private CYVETO.CYVETOFramework.DBDateTime platnostOd;
		private CYVETO.CYVETOFramework.DBDateTime platnostDo;
		#endregion

		#region Properites enum
		/// <summary>
		/// Names accepted by SetPropertiesFromDataRow to pick which values to take from a row; ID
		/// is included although it is not one of the fields declared here.
		/// </summary>
		public enum Properties
		{
			ID, KodRadku, Popis, Charakter, Rezerva, Sr, Zobrazovat, TypRadku, EKodyRadku_id, PlatnostOd, PlatnostDo
		};
		#endregion

		/// <summary>
		/// _eKodyRaLimityDD (cKodyRadku) - provádí změnu čísla verze ciselniku _eKodyRaLimityDD
		/// </summary>
		/// <param name="guid">ID metody</param>
		public override void ServerHardDelete(string guid)
		{
			// The base delete runs first, so if it throws, the version change on the next line is
			// never reached and the cached version number stays as it was.
			base.ServerHardDelete(guid);
			CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
		}

		#region Public constructors
		// Construktor bez parametrů se nesmí vytvořit
		private cKodyRadku() { }

		/// <summary>
		/// The only public way to build an instance; the session ID is required because every load,
		/// save and rights check below runs in that session.
		/// </summary>
		public cKodyRadku(CYVETO.CYVETOFramework.DBGuid sId) : base(sId) { }
		#endregion

		#region SQLObjectName
		/// <summary>
		/// Object name used by the inherited load and save code and, through a temporary instance,
		/// by GetRecordsCount.
		/// </summary>
		public override string SQLObjectName { get { return "_eKodyRadku"; } }
		#endregion

		#region SetPropertiesFromDataRow
		/// <summary>
		/// Typed front for the base method, so callers can only pass members of this class's
		/// Properties enum.
		/// </summary>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
		{
			base.SetPropertiesFromDataRow(dr, propertiesToSet);
		}
		#endregion

		#region FillPropertiesFromDataRow methods
		/// <summary>
		/// Every column is read through ToString and then cast to its DB type, so the row needs all
		/// ten columns.
		/// </summary>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
		{
			kodRadku = (CYVETO.CYVETOFramework.DBString)dr["kodRadku"].ToString();
			popis = (CYVETO.CYVETOFramework.DBString)dr["popis"].ToString();
			charakter = (CYVETO.CYVETOFramework.DBString)dr["charakter"].ToString();
			rezerva = (CYVETO.CYVETOFramework.DBString)dr["rezerva"].ToString();
			sr = (CYVETO.CYVETOFramework.DBString)dr["sr"].ToString();
			zobrazovat = (CYVETO.CYVETOFramework.DBString)dr["zobrazovat"].ToString();
			typRadku = (CYVETO.CYVETOFramework.DBString)dr["typRadku"].ToString();
			eKodyRadku_id = (CYVETO.CYVETOFramework.DBGuid)dr["eKodyRadku_id"].ToString();
			platnostOd = (CYVETO.CYVETOFramework.DBDateTime)dr["platnostOd"].ToString();
			platnostDo = (CYVETO.CYVETOFramework.DBDateTime)dr["platnostDo"].ToString();
		}
		#endregion

		#region FillDataRowFromPropertiesBeforeSave methods
		/// <summary>
		/// Writes the private fields directly, not the properties, so the row gets the stored
		/// values even when the current session lacks read rights to a column.
		/// </summary>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
		{
			dr["kodRadku"] = kodRadku.Value;
			dr["popis"] = popis.Value;
			dr["charakter"] = charakter.Value;
			dr["rezerva"] = rezerva.Value;
			dr["sr"] = sr.Value;
			dr["zobrazovat"] = zobrazovat.Value;
			dr["typRadku"] = typRadku.Value;
			dr["eKodyRadku_id"] = eKodyRadku_id.Value;
			dr["platnostOd"] = platnostOd.Value;
			dr["platnostDo"] = platnostDo.Value;
		}
		#endregion

		/// <summary>
		///  v modelu se vždy vrací true. Určuje jestli získané instance šablony mají být plněny daty generováním
		/// </summary>
		public override bool JeToModelovanyObjekt { get { return true; } }
		#region Funkce LoadToList

		/// <summary>
		/// Takes a raw SQL where clause; the new instance only carries the session ID and the
		/// target object into the generic load.
		/// </summary>
		public static List<cKodyRadku> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			return new cKodyRadku(sId).LoadToList<cKodyRadku>(_where, _addp);
		}

		public static List<cKodyRadku> LoadToList(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyRadku, bool>> expression,
			CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			string where;
		    where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyRadku(sId).LoadToList<cKodyRadku>(where, _addp);
		}
		#endregion

		#region GetRecordsCount

		/// <summary>
		/// Vrací počet výsledků dotazu metody LoadToList s danou CYVETO expresí.
		/// </summary>
		/// <param name="expression">CYVETO expression</param>
		/// <param name="sId">Identifikátor sezení.</param>
		/// <param name="parameters">Parametry dotazu.</param>
		/// <returns>Počet výsledků dotazu.</returns>
		public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyRadku, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
		    var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
		    // Asks the data store for a count of matching rows in _eKodyRadku instead of loading
		    // the records.
		    return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyRadku(sId).SQLObjectName, sId, where, parameters);
		}
		#endregion

		#region ExistsRecords
	    
		/// <summary>
		/// Vrací true, pokud se dotaz metody LoadToList vrací nějaké záznamy
		/// </summary>
		/// <param name="expression">CYVETO expression</param>
		/// <param name="sId">Identifikátor sezení.</param>
		/// <param name="parameters">Parametry dotazu.</param>
		/// <returns>Vrací true, pokud se dotaz metody LoadToList vrací nějaké záznamy.</returns>
		public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyRadku, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
	        // Any count of one or more gives true; for example, a count of 0 gives false and a
	        // count of 3 gives true.
	        return GetRecordsCount(sId, expression, parameters) > 0;
        }
		#endregion

		#region GetSingleOrNull
		/// <summary>
		/// Vrací <c>null</c>, pokud se dotaz metody LoadToList nevrací žádný záznam.
		/// Vrací jediný záznam, pokud tento dotaz vrací právě jeden záznam a pokud není <c>textProViceZaznamu == null</c>.
		/// Pokud metoda LoadToList vrací více záznamů, vyhodí se výjimka typu <see cref="InstanceMayBeEmptyOnlyMessageBoxException"/>.
		/// </summary>
		/// <param name="sId">Identifikátor sezení.</param>
		/// <param name="expression">CYVETO expression</param>
		/// <param name="parameters">Parametry dotazu.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text chybové hlášky uživateli</param>
		/// <returns>Speciální instance třídy <c>null</c> nebo prvek kolekce.</returns>
		public static cKodyRadku GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyRadku, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
            string where;
            where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The uniqueness checks and the exceptions described above happen in the generic base
            // method that receives this where clause.
            return new cKodyRadku(sId).GetSingleOrNull<cKodyRadku>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}
		#endregion

		#region GetSingle
		/// <summary>
		/// Vrací jediný záznam, pokud dotaz metody LoadToList vrací právě jeden záznam.
		/// Pokud metoda LoadToList vrací více záznamů, vyhodí se výjimka typu <see cref="OnlyOneExcOnlyMessageBoxException"/>.
		/// Pokud metoda LoadToList nevrací žádný záznam, vyhodí se výjimka typu <see cref="InstanceMayBeEmptyOnlyMessageBoxException"/>
		/// s textem <c>textProNullOnlyMessageBoxException</c>
		/// </summary>
		/// <param name="sId">Identifikátor sezení.</param>
		/// <param name="expression">CYVETO expression</param>
		/// <param name="parameters">Parametry dotazu.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text chybové hlášky uživateli</param>
        /// <param name="textProNullOnlyMessageBoxException">Text chybové hlášky uživateli</param>
		/// <returns>Prvek kolekce.</returns>
		public static cKodyRadku GetSingle(CYVETO.CYVETOFramework.DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyRadku, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
            string where;
            where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyRadku(sId).GetSingle<cKodyRadku>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		#endregion

	    
		#region expresion
        /// <summary>
        /// Returns true for every instance, without looking at any field.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
    	#endregion
		#region ITreeParent
		/// <summary>
		/// ID nadřízeného objektu
		/// </summary>
		public virtual string ParentID
		{
			// Reads the field, not the EKodyRadku_id property, so the parent ID is returned even
			// when the session may not read that column.
			get { return eKodyRadku_id.ToString(); }
		}
		#endregion

        #region Properties
       	/// <summary>
		/// kód řádku, např. 0007H
		/// </summary>
		/// <value>Gets or sets ...</value>
		public CYVETO.CYVETOFramework.DBString KodRadku
		{
			set
			{
                // Throws only when all three hold: no write right, a value that is not the
                // AccessDeny sentinel, and a value that differs from the current one. For example,
                // a session without rights that reads AccessDeny and assigns it back, or assigns
                // the unchanged value, gets no exception, and the next line leaves the field
                // untouched.
                if ((DBBool)!IsAccessWrite("kodRadku") && value != DBString.AccessDeny && (DBBool)!kodRadku.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/kodRadku)");
				if (IsAccessWrite("kodRadku")) kodRadku = value;
			}
			get
			{
				// Without read rights the caller gets the AccessDeny sentinel, never the stored
				// value; writing that sentinel back is the case the setter tolerates.
				if (IsAccessRead("kodRadku")) return kodRadku; else return DBString.AccessDeny;
			}
		}

       	/// <summary>
		/// název řádku, např. Jízdné a přepravného v městské dopravě
		/// </summary>
		/// <value>Gets or sets ...</value>
		public CYVETO.CYVETOFramework.DBString Popis
		{
			set
			{
                // Same rule as KodRadku: unchanged values and the AccessDeny sentinel are ignored
                // without an exception when write rights are missing.
                if ((DBBool)!IsAccessWrite("popis") && value != DBString.AccessDeny && (DBBool)!popis.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/popis)");
				if (IsAccessWrite("popis")) popis = value;
			}
			get
			{
				if (IsAccessRead("popis")) return popis; else return DBString.AccessDeny;
			}
		}

		public CYVETO.CYVETOFramework.DBString Charakter
		{
			set
			{
                if ((DBBool)!IsAccessWrite("charakter") && value != DBString.AccessDeny && (DBBool)!charakter.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/charakter)");
				if (IsAccessWrite("charakter")) charakter = value;
			}
			get
			{
				if (IsAccessRead("charakter")) return charakter; else return DBString.AccessDeny;
			}
		}

		public CYVETO.CYVETOFramework.DBString Rezerva
		{
			set
			{
                if ((DBBool)!IsAccessWrite("rezerva") && value != DBString.AccessDeny && (DBBool)!rezerva.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/rezerva)");
				if (IsAccessWrite("rezerva")) rezerva = value;
			}
			get
			{
				if (IsAccessRead("rezerva")) return rezerva; else return DBString.AccessDeny;
			}
		}

		public CYVETO.CYVETOFramework.DBString Sr
		{
			set
			{
                // Uses the same per-column check as the other setters, keyed by the column name
                // sr.
                if ((DBBool)!IsAccessWrite("sr") && value != DBString.AccessDeny && (DBBool)!sr.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/sr)");
				if (IsAccessWrite("sr")) sr = value;
			}
			get
			{
				if (IsAccessRead("sr")) return sr; else return DBString.AccessDeny;
			}
		}

       	/// <summary>
		/// o – ano zobrazovat v DOTS
		/// </summary>
		/// <value>Gets or sets ...</value>
		public CYVETO.CYVETOFramework.DBString Zobrazovat
		{
			set
			{
                if ((DBBool)!IsAccessWrite("zobrazovat") && value != DBString.AccessDeny && (DBBool)!zobrazovat.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/zobrazovat)");
				if (IsAccessWrite("zobrazovat")) zobrazovat = value;
			}
			get
			{
				if (IsAccessRead("zobrazovat")) return zobrazovat; else return DBString.AccessDeny;
			}
		}

		public CYVETO.CYVETOFramework.DBString TypRadku
		{
			set
			{
                if ((DBBool)!IsAccessWrite("typRadku") && value != DBString.AccessDeny && (DBBool)!typRadku.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/typRadku)");
				if (IsAccessWrite("typRadku")) typRadku = value;
			}
			get
			{
				if (IsAccessRead("typRadku")) return typRadku; else return DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Setting this moves the record under a different parent; ParentID follows it immediately
		/// because it reads the same field.
		/// </summary>
		public CYVETO.CYVETOFramework.DBGuid EKodyRadku_id
		{
			set
			{
                if ((DBBool)!IsAccessWrite("eKodyRadku_id") && value != DBGuid.AccessDeny && (DBBool)!eKodyRadku_id.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/eKodyRadku_id)");
				if (IsAccessWrite("eKodyRadku_id")) eKodyRadku_id = value;
			}
			get
			{
				if (IsAccessRead("eKodyRadku_id")) return eKodyRadku_id; else return DBGuid.AccessDeny;
			}
		}

		public CYVETO.CYVETOFramework.DBDateTime PlatnostOd
		{
			set
			{
                // The validity dates use the same rights check, with DBDateTime.AccessDeny as the
                // tolerated sentinel.
                if ((DBBool)!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/platnostOd)");
				if (IsAccessWrite("platnostOd")) platnostOd = value;
			}
			get
			{
				if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
			}
		}

		public CYVETO.CYVETOFramework.DBDateTime PlatnostDo
		{
			set
			{
                if ((DBBool)!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value)) 
					throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyRadku/platnostDo)");
				if (IsAccessWrite("platnostDo")) platnostDo = value;
			}
			get
			{
				if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
			}
		}

        #endregion


	}
	#endregion
}
namespace CYVETO.EDS.Ciselniky
{
	#region cKodyRadkuKodyDruhoveTrideni
	/// <summary>
	/// Stores a pair of IDs, one to a row-code record and one to a kind-classification record, in
	/// _eKodyRadkuKodyDruhoveTrideni.
	/// </summary>
	[Serializable]
	public class cKodyRadkuKodyDruhoveTrideni : CYVETO.EDS.Base.cIsprofinCommunicationBezHistorie
	{
		private CYVETO.CYVETOFramework.DBGuid eKodyRadku_id;
		private CYVETO.CYVETOFramework.DBGuid eKodyDruhoveTrideni_id;
		public cKodyRadkuKodyDruhoveTrideni(CYVETO.CYVETOFramework.DBGuid sId) : base(sId) { }
		public override string SQLObjectName { get { return "_eKodyRadkuKodyDruhoveTrideni"; } }
		/// <summary>
		/// Reads only the first row of the first table; if the load returns no row, Rows[0] throws
		/// IndexOutOfRangeException.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			System.Data.DataSet ds = LoadDataset(Guid);
			// The ID comes from the id column; the two references are cast from their text form.
			ID = ds.Tables[0].Rows[0]["id"].ToString();
			eKodyRadku_id = (CYVETO.CYVETOFramework.DBGuid)ds.Tables[0].Rows[0]["eKodyRadku_id"].ToString();
			eKodyDruhoveTrideni_id = (CYVETO.CYVETOFramework.DBGuid)ds.Tables[0].Rows[0]["eKodyDruhoveTrideni_id"].ToString();
		}
		/// <summary>
		/// FillEmpty supplies the row that is filled; only the two reference columns are set here
		/// before SaveDataSet writes it.
		/// </summary>
		public override void ServerSave()
		{
			System.Data.DataSet ds = FillEmpty();
			System.Data.DataRow r = ds.Tables[0].Rows[0];
			r["eKodyRadku_id"] = eKodyRadku_id.Value;
			r["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
			SaveDataSet(ds);
		}
		public CYVETO.CYVETOFramework.DBGuid EKodyRadku_id
		{
			get
			{
				if (IsAccessRead("eKodyRadku_id")) return eKodyRadku_id; else return DBGuid.AccessDeny;
			}
			set
			{
				// Unlike the setters of cKodyRadku, a write without rights is ignored with no
				// exception, so the caller gets no signal that the value was dropped.
				if (IsAccessWrite("eKodyRadku_id")) eKodyRadku_id = value;
			}
		}
		public CYVETO.CYVETOFramework.DBGuid EKodyDruhoveTrideni_id
		{
			get
			{
				if (IsAccessRead("eKodyDruhoveTrideni_id")) return eKodyDruhoveTrideni_id; else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyDruhoveTrideni_id")) eKodyDruhoveTrideni_id = value;
			}
		}
	}
	#endregion
}
namespace CYVETO.EDS.Ciselniky
{
	#region cKodyRadkuSingl
	/// <summary>
	/// Server-side operations on a cKodyRadku together with its subordinate records; each public
	/// method is marked with MethodSinglAttribute.
	/// </summary>
	[CYVETO.CYVETOFramework.Attribute.ServerSideAttribute(CYVETO.CYVETOFramework.Attribute.ServerMode.Mode1)]
	class cKodyRadkuSingl : CYVETO.CYVETOFramework.cBaseForSingl
	{
		public cKodyRadkuSingl()
		{
		}

		#region Zakladni metody

		//Metoda generovana pro ISP_EDS_CISELNIKY_eKodyRadku->AkceUlozPodrizene

		[CYVETO.CYVETOFramework.MethodSinglAttribute()]
        public void AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyRadku(CYVETO.EDS.Ciselniky.cKodyRadku kodyRadku)
        {
            // The transaction is opened on the passed record, and the subordinate saves below run
            // while it is open, so one rollback covers the parent and every child.
            kodyRadku.BeginTransaction();
            try
            {
                kodyRadku.ServerSave();
                // The parent is saved first; the helper then returns the records matched through
                // the eKodyRadku_id column, keyed by string.
                Dictionary<string, CYVETO.CYVETOFramework.IPlatnostOdDo> podrizeneZaznamy = CYVETO.CYVETOFramework.SmallBaseObjectUtils.NastavPlatnostPodrizenym(kodyRadku, "eKodyRadku_id");
                // foreach casts each IPlatnostOdDo value to SmallBaseObject; a value of another
                // type throws InvalidCastException, which lands in the catch and rolls back the
                // parent save as well.
                foreach (CYVETO.CYVETOFramework.SmallBaseObject aktualniPodrizenyZaznam in podrizeneZaznamy.Values)
                {
                    aktualniPodrizenyZaznam.ServerSave();
                }
                kodyRadku.CommitTransaction();
            }
            catch
            {
                kodyRadku.RollbackTransaction();
                // Rethrows the original exception after the rollback, so callers still see why the
                // save failed.
                throw;
            }
        }
		//Metoda generovana pro ISP_EDS_CISELNIKY_eKodyRadku->AkceSmazStrom

		[CYVETO.CYVETOFramework.MethodSinglAttribute()]
        public void AkceSmazaniStromuKodyRadku(CYVETO.EDS.Ciselniky.cKodyRadku kodyRadku)
        {
            // The records to delete are collected before the transaction opens; if this lookup
            // throws, nothing has started and nothing is rolled back.
            SortedDictionary<int, CYVETO.CYVETOFramework.SmallBaseObject> podrizeneKeSmazani = CYVETO.CYVETOFramework.SmallBaseObjectUtils.VratPodrizeneKeSmazani(kodyRadku, "eKodyRadku_id");

            kodyRadku.BeginTransaction();
            try
            {
                // SortedDictionary yields its values in ascending key order, so with keys 1, 2 and
                // 3 the records are deleted in exactly that order.
                foreach (CYVETO.CYVETOFramework.SmallBaseObject podrizenyKeSmazani in podrizeneKeSmazani.Values)
                {
                    podrizenyKeSmazani.ServerHardDelete(podrizenyKeSmazani.ID);
                }
                // The root record is deleted last, after every collected subordinate, and the
                // commit follows only when all deletes succeeded.
                kodyRadku.ServerHardDelete();
                
                kodyRadku.CommitTransaction();
            }
            catch
            {
                kodyRadku.RollbackTransaction();
                throw;
            }
        }
		#endregion//Zakladni metody
	}
	#endregion
}
namespace CYVETO.EDS.Ciselniky
{
	#region cKodyDruhoveTrideni
	/// <summary>
	/// Kind-classification item with code, name, level, year, two references and validity dates,
	/// stored in _eKodyDruhoveTrideni.
	/// </summary>
	[Serializable]
	public class cKodyDruhoveTrideni : CYVETO.EDS.Base.cIsprofinCommunication
	{
		private CYVETO.CYVETOFramework.DBString kodPolozky;
		private CYVETO.CYVETOFramework.DBString nazevPolozky;
		private CYVETO.CYVETOFramework.DBString uroven;
		private CYVETO.CYVETOFramework.DBInt rok;
		private CYVETO.CYVETOFramework.DBGuid eKodyDruhoveTrideni_id;
		private CYVETO.CYVETOFramework.DBGuid eKodySystemovyRok_id;
		private CYVETO.CYVETOFramework.DBDateTime platnostOd;
		private CYVETO.CYVETOFramework.DBDateTime platnostDo;
		public cKodyDruhoveTrideni(CYVETO.CYVETOFramework.DBGuid sId) : base(sId) { }
		public override string SQLObjectName { get { return "_eKodyDruhoveTrideni"; } }
		/// <summary>
		/// Same single-row read as in cKodyRadkuKodyDruhoveTrideni: an empty result makes Rows[0]
		/// throw.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			System.Data.DataSet ds = LoadDataset(Guid);
			ID = ds.Tables[0].Rows[0]["id"].ToString();
			kodPolozky = (CYVETO.CYVETOFramework.DBString)ds.Tables[0].Rows[0]["kodPolozky"].ToString();
			nazevPolozky = (CYVETO.CYVETOFramework.DBString)ds.Tables[0].Rows[0]["nazevPolozky"].ToString();
			uroven = (CYVETO.CYVETOFramework.DBString)ds.Tables[0].Rows[0]["uroven"].ToString();
			rok = (CYVETO.CYVETOFramework.DBInt)ds.Tables[0].Rows[0]["rok"].ToString();
			eKodyDruhoveTrideni_id = (CYVETO.CYVETOFramework.DBGuid)ds.Tables[0].Rows[0]["eKodyDruhoveTrideni_id"].ToString();
			eKodySystemovyRok_id = (CYVETO.CYVETOFramework.DBGuid)ds.Tables[0].Rows[0]["eKodySystemovyRok_id"].ToString();
			platnostOd = (CYVETO.CYVETOFramework.DBDateTime)ds.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = (CYVETO.CYVETOFramework.DBDateTime)ds.Tables[0].Rows[0]["platnostDo"].ToString();
		}
		public override void ServerSave()
		{
            // Save and the follow-up call share one transaction, so an exception from either one
            // rolls back what was written here.
            BeginTransaction();
            try
            {
                // eKodySystemovyRok_id is loaded and saved together with the other columns, so
                // its value reaches the table here.
                System.Data.DataSet ds = FillEmpty();
                System.Data.DataRow r = ds.Tables[0].Rows[0];
                r["kodPolozky"] = kodPolozky.Value;
                r["nazevPolozky"] = nazevPolozky.Value;
                r["uroven"] = uroven.Value;
                r["rok"] = rok.Value;
                r["eKodyDruhoveTrideni_id"] = eKodyDruhoveTrideni_id.Value;
                r["eKodySystemovyRok_id"] = eKodySystemovyRok_id.Value;
                r["platnostOd"] = platnostOd.Value;
                r["platnostDo"] = platnostDo.Value;
                SaveDataSet(ds);
                // Runs after SaveDataSet inside the open transaction, passing this instance's ID
                // and object name together with the session ID.
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, SQLObjectName, SessionId);
                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
		}

        /// <summary>
        /// db_kodyDruhovehoTrideni (cKodyDruhoveTrideni) - propisuje data do databaze druhoveho trideni EDS(pokud jsou aktivni uzivatele napojeni pres EDS_<user_name>_db databazi)
        /// </summary>
        /// <param name="guid">ID objektu v databazi _eKodyDruhoveTrideni</param>
        public override void ServerHardDelete(string guid)
        {
            BeginTransaction();
            try
            {
                // The base delete runs before the follow-up call, which gets the deleted record's
                // guid, so both succeed or both are rolled back.
                base.ServerHardDelete(guid);
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);
                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }

		public CYVETO.CYVETOFramework.DBString KodPolozky
		{
			get
			{
				if (IsAccessRead("kodPolozky")) return kodPolozky; else return DBString.AccessDeny;
			}
			set
			{
				// Writes without rights are dropped silently here, as in every setter of this
				// class.
				if (IsAccessWrite("kodPolozky")) kodPolozky = value;
			}
		}
		public CYVETO.CYVETOFramework.DBString NazevPolozky
		{
			get
			{
				if (IsAccessRead("nazevPolozky")) return nazevPolozky; else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("nazevPolozky")) nazevPolozky = value;
			}
		}
		public CYVETO.CYVETOFramework.DBString Uroven
		{
			get
			{
				if (IsAccessRead("uroven")) return uroven; else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("uroven")) uroven = value;
			}
		}
		public CYVETO.CYVETOFramework.DBInt Rok
		{
			get
			{
				if (IsAccessRead("rok")) return rok; else return DBInt.AccessDeny;
			}
			set
			{
				// Rok is the one integer column; ServerLoad reads it through ToString and a cast
				// to DBInt like the other columns.
				if (IsAccessWrite("rok")) rok = value;
			}
		}
		public CYVETO.CYVETOFramework.DBGuid EKodyDruhoveTrideni_id
		{
			get
			{
				if (IsAccessRead("eKodyDruhoveTrideni_id")) return eKodyDruhoveTrideni_id; else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyDruhoveTrideni_id")) eKodyDruhoveTrideni_id = value;
			}
		}
		public CYVETO.CYVETOFramework.DBGuid EKodySystemovyRok_id
		{
			get
			{
				if (IsAccessRead("eKodySystemovyRok_id")) return eKodySystemovyRok_id; else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodySystemovyRok_id")) eKodySystemovyRok_id = value;
			}
		}
		public CYVETO.CYVETOFramework.DBDateTime PlatnostOd
		{
			get
			{
				if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostOd")) platnostOd = value;
			}
		}
		public CYVETO.CYVETOFramework.DBDateTime PlatnostDo
		{
			get
			{
				if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
			}
			set
			{
				// Both validity dates are set independently; nothing here checks that PlatnostOd
				// comes before PlatnostDo.
				if (IsAccessWrite("platnostDo")) platnostDo = value;
			}
		}
	}
	#endregion
}
