using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;
namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// One provider record of the code list, mapped to the SQL object named by SQLObjectName. Every
	/// public property checks read and write rights by its column name, and those names must match
	/// the row column names used in loading and saving.
	/// </summary>
	[Serializable]
	public class cKodyPoskytovatel : CYVETO.EDS.Base.cIsprofinCommunication, CYVETO.CYVETOFramework.IPlatnostOdDo
	{
		/// <summary>
		/// Member names must match the property names, since SetPropertiesFromDataRow passes them
		/// on to the generic base version.
		/// </summary>
		public enum Properties { ID, Poskytovatel, Ulice, CisloPopisne, CisloOrientacni, CisloEvidencni, Obec, DorucovaciPosta, Psc, PlatnostOd, PlatnostDo, IC }
		#region -vytvoř třídu-
		///<summary>Konstruktor pro novou instanci třídy.</summary>///<param name="sId">Identifikátor nového objektu.</param>
		public cKodyPoskytovatel(DBGuid sId) : base(sId)
		{
		}
		/// <summary>
		/// Parameterless constructor kept private; public instances are always bound to a session
		/// identifier.
		/// </summary>
		private  cKodyPoskytovatel(){}
		#endregion vytvoř třídu
		#region -vlastnosti-
		private DBString  poskytovatel;         // poskytovatel (mdaisp_eKodyPoskytovatel)
		private DBString  ulice;                // ulice (mdaisp_eKodyPoskytovatel)
		private DBString  cisloPopisne;         // čísloPopisné (mdaisp_eKodyPoskytovatel)
		private DBString  cisloOrientacni;      // čísloOrientační (mdaisp_eKodyPoskytovatel)
		private DBString  cisloEvidencni;       // čísloEvidenční (mdaisp_eKodyPoskytovatel)
		private DBString  obec;                 // obec (mdaisp_eKodyPoskytovatel)
		private DBString  dorucovaciPosta;      // doručovací pošta (mdaisp_eKodyPoskytovatel)
		private DBString  psc;                  // psč (mdaisp_eKodyPoskytovatel)
		private DBDateTime  platnostOd;         // platnost od (mdaisp_eKodyPoskytovatel)
		private DBDateTime  platnostDo;         // platnost do (mdaisp_eKodyPoskytovatel)
		private DBString  iC;                   // IČ (mdaisp_eKodyPoskytovatel)
		///<summary>Jméno pohledu nebo tabulky v SQL</summary>
		public override string  SQLObjectName{get{ return "_eKodyPoskytovatel";}}
		/// <summary>
		/// Copies only the listed properties from the row, leaving the rest untouched.
		/// </summary>
		public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
		{
			 SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
		}
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Every column goes through ToString before the cast to the field's type, so the row
			// must contain all eleven columns or the indexer throws; a database null arrives as an
			// empty string rather than null.
			poskytovatel= (DBString)dr["poskytovatel"].ToString();
			ulice= (DBString)dr["ulice"].ToString();
			cisloPopisne= (DBString)dr["cisloPopisne"].ToString();
			cisloOrientacni= (DBString)dr["cisloOrientacni"].ToString();
			cisloEvidencni= (DBString)dr["cisloEvidencni"].ToString();
			obec= (DBString)dr["obec"].ToString();
			dorucovaciPosta= (DBString)dr["dorucovaciPosta"].ToString();
			psc= (DBString)dr["psc"].ToString();
			// Dates are rebuilt from their string form, so the result depends on the DBDateTime
			// conversion from string for the current culture.
			platnostOd= (DBDateTime)dr["platnostOd"].ToString();
			platnostDo= (DBDateTime)dr["platnostDo"].ToString();
			iC= (DBString)dr["iC"].ToString();
		}
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Writes .Value of each field straight into the row; a field never assigned since
			// construction is not set here, so saving an object that was neither loaded nor filled
			// depends on the default of each field type.
			dr["poskytovatel"]= poskytovatel.Value;
			dr["ulice"]= ulice.Value;
			dr["cisloPopisne"]= cisloPopisne.Value;
			dr["cisloOrientacni"]= cisloOrientacni.Value;
			dr["cisloEvidencni"]= cisloEvidencni.Value;
			dr["obec"]= obec.Value;
			dr["dorucovaciPosta"]= dorucovaciPosta.Value;
			dr["psc"]= psc.Value;
			dr["platnostOd"]= platnostOd.Value;
			dr["platnostDo"]= platnostDo.Value;
			dr["iC"]= iC.Value;
		}
		/// <summary>
		/// Marks the class as modelled, which the base class uses to choose the load and save path
		/// through the two MDA fill methods above.
		/// </summary>
		public override bool JeToModelovanyObjekt{get { return true; }}
		public override bool UseStandard4Procedures{get { return true; }}

		/// <summary>
		/// Metoda pro načtení více záznamů 
		/// </summary>
		public static List< cKodyPoskytovatel> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
		{
			// Null _where and _addp load the whole code list without a filter.
			return new cKodyPoskytovatel(sId).LoadToList<cKodyPoskytovatel>(_where, _addp);
		}

		public static List< cKodyPoskytovatel> LoadToList(DBGuid sId, DataTable dataTable)
		{
			return new cKodyPoskytovatel(sId).LoadToList<cKodyPoskytovatel>(dataTable);
		}

		public static List<cKodyPoskytovatel> LoadToList(DBGuid sId, Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// GetSQLWhere may add parameters to _addp through the ref argument, so the possibly
			// replaced parameter object, not the one passed in, must go to the load.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
			return new cKodyPoskytovatel(sId).LoadToList<cKodyPoskytovatel>(where, _addp);
		}


		/// <summary>
		/// Statická metoda, která provede theoretické načtení všech prvků objektu cKodyPoskytovatel a na základě výrazu v expression vrátí počet záznamů
		/// </summary>
		/// <param name="sId">Identifikátor session</param>
		/// <param name="expression">Výraz, dle jehož splnění se vrací počet.</param>
		/// <returns>Počet záznamů splňující zadaný výraz.</returns>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// The expression is turned into SQL and counted by a SELECT COUNT on the data store,
			// so no records are loaded for the count.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			// A throwaway instance exists only to supply SQLObjectName, which is an instance
			// property.
			return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyPoskytovatel(sId).SQLObjectName, sId, where, parameters);
		}

		/// <summary>
		/// Statická metoda, která provede theoretické načtení všech prvků objektu cKodyPoskytovatel a na základě výrazu v expression vrátí, zda existuje alespon jediný záznam.
		/// </summary>
		/// <param name="sId">Identifikátor session</param>
		/// <param name="expression">Výraz, dle kterého se určí, zda existuje alespon jediný záznam.</param>
		/// <returns>Existuje-li alespon jediný záznam s danou podmínkou</returns>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			// Issues a full count rather than stopping at the first match, so it costs as much as
			// GetRecordsCount.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Statická metoda, která provede theoretické načtení všech prvků objektu cKodyPoskytovatel a na základě výrazu v expression vrátí jediný záznam anebo null.
		/// Bude-li záznamů více vyhazuje se výjimka s textem v textProViceZaznamuOnlyMessageBoxException.
		/// </summary>
		/// <param name="sId">Identifikátor session.</param>
		/// <param name="expression">Výraz, dle jehož splnění se vrací jediný záznam.</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Vyvolá se pouze pokud více jak jeden záznam splňuje zadaný výraz. (U rozšířických tříd pouze Exception)</param>
		/// <returns>Záznam dle zadaného výrazu.</returns>
		public static cKodyPoskytovatel GetSingleOrNull(DBGuid sId, Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// Returns null when nothing matches and throws when more than one record matches,
			// using the given text if one is supplied.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return new cKodyPoskytovatel(sId).GetSingleOrNull<cKodyPoskytovatel>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Statická metoda, která provede theoretické načtení všech prvků objektu cKodyPoskytovatel a na základě výrazu v expression vrátí jediný záznam.
		/// Vyhazuje se vyjímka s textem v textProNullOnlyMessageBoxException pokud žádný záznam neodpovídá zadanému výrazu.
		/// Bude-li záznamů více vyhazuje se výjimka s textem v textProViceZaznamuOnlyMessageBoxException.
		/// </summary>
		/// <param name="sId">Identifikátor session.</param>
		/// <param name="expression">Výraz, dle jehož splnění se vrací jediný záznam.</param>
		/// <param name="textProNullOnlyMessageBoxException">Vyvolá se pokud ni jeden záznam neodpovídá zadané podmínce. (U rozšířických tříd pouze Exception)</param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">Vyvolá se pouze pokud více jak jeden záznam splňuje zadaný výraz. (U rozšířických tříd pouze Exception)</param>
		/// <returns>Záznam dle zadaného výrazu.</returns>
		public static cKodyPoskytovatel GetSingle(DBGuid sId, Expression<Func<cKodyPoskytovatel, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Unlike GetSingleOrNull, no match is also an error here, so both the empty and the
			// duplicate case throw.
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
			return new cKodyPoskytovatel(sId).GetSingle<cKodyPoskytovatel>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// Objekt je vždy považován za aktuálně platný.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			// With no validity check here, the PlatnostOd and PlatnostDo dates play no part in
			// whether this object counts as current in expressions.
			return true;
		}

		///<summary>poskytovatel</summary>
		public DBString Poskytovatel
		{
			// Without read right the getter returns the AccessDeny marker instead of the stored
			// value, so callers cannot tell a denied field from its contents except by comparing
			// with AccessDeny.
			get { return IsAccessRead("poskytovatel") ? poskytovatel : (DBString)DBString.AccessDeny; }
			set
			{
				// Write is refused only when all three hold: no write right, the value is not the
				// AccessDeny marker, and it differs from the stored value. So a value read back
				// through a read-denied getter, or an unchanged value, can be assigned without
				// throwing, which lets a caller copy every property from one object to another.
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("poskytovatel") && value != (DBString)DBString.AccessDeny && (DBBool)!poskytovatel.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/poskytovatel)");
				// Without write right the assignment is dropped silently here; this line is
				// reached without a throw only when the value was AccessDeny or equal to the
				// stored one, so the stored field never becomes the marker.
				if (IsAccessWrite("poskytovatel"))
					poskytovatel = value;
			}
		}

		///<summary>ulice</summary>
		public DBString Ulice
		{
			get { return IsAccessRead("ulice") ? ulice : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("ulice") && value != (DBString)DBString.AccessDeny && (DBBool)!ulice.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/ulice)");
				if (IsAccessWrite("ulice"))
					ulice = value;
			}
		}

		///<summary>číslo popisné</summary>
		public DBString CisloPopisne
		{
			get { return IsAccessRead("cisloPopisne") ? cisloPopisne : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("cisloPopisne") && value != (DBString)DBString.AccessDeny && (DBBool)!cisloPopisne.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/cisloPopisne)");
				if (IsAccessWrite("cisloPopisne"))
					cisloPopisne = value;
			}
		}

		///<summary>číslo orientační</summary>
		public DBString CisloOrientacni
		{
			get { return IsAccessRead("cisloOrientacni") ? cisloOrientacni : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("cisloOrientacni") && value != (DBString)DBString.AccessDeny && (DBBool)!cisloOrientacni.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/cisloOrientacni)");
				if (IsAccessWrite("cisloOrientacni"))
					cisloOrientacni = value;
			}
		}

		///<summary>číslo evidenční</summary>
		public DBString CisloEvidencni
		{
			get { return IsAccessRead("cisloEvidencni") ? cisloEvidencni : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("cisloEvidencni") && value != (DBString)DBString.AccessDeny && (DBBool)!cisloEvidencni.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/cisloEvidencni)");
				if (IsAccessWrite("cisloEvidencni"))
					cisloEvidencni = value;
			}
		}

		///<summary>obec</summary>
		public DBString Obec
		{
			get { return IsAccessRead("obec") ? obec : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("obec") && value != (DBString)DBString.AccessDeny && (DBBool)!obec.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/obec)");
				if (IsAccessWrite("obec"))
					obec = value;
			}
		}

		///<summary>doručovací pošta</summary>
		public DBString DorucovaciPosta
		{
			get { return IsAccessRead("dorucovaciPosta") ? dorucovaciPosta : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("dorucovaciPosta") && value != (DBString)DBString.AccessDeny && (DBBool)!dorucovaciPosta.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/dorucovaciPosta)");
				if (IsAccessWrite("dorucovaciPosta"))
					dorucovaciPosta = value;
			}
		}

		///<summary>psč</summary>
		public DBString Psc
		{
			get { return IsAccessRead("psc") ? psc : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("psc") && value != (DBString)DBString.AccessDeny && (DBBool)!psc.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/psc)");
				if (IsAccessWrite("psc"))
					psc = value;
			}
		}

		///<summary>platnost od</summary>
		public DBDateTime PlatnostOd
		{
			get { return IsAccessRead("platnostOd") ? platnostOd : (DBDateTime)DBDateTime.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("platnostOd") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostOd.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/platnostOd)");
				if (IsAccessWrite("platnostOd"))
					platnostOd = value;
			}
		}

		///<summary>platnost do</summary>
		public DBDateTime PlatnostDo
		{
			get { return IsAccessRead("platnostDo") ? platnostDo : (DBDateTime)DBDateTime.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("platnostDo") && value != (DBDateTime)DBDateTime.AccessDeny && (DBBool)!platnostDo.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/platnostDo)");
				if (IsAccessWrite("platnostDo"))
					platnostDo = value;
			}
		}

		///<summary>IČ</summary>
		public DBString IC
		{
			get { return IsAccessRead("iC") ? iC : (DBString)DBString.AccessDeny; }
			set
			{
				DBBool zakazanaZmena = (DBBool)!IsAccessWrite("iC") && value != (DBString)DBString.AccessDeny && (DBBool)!iC.Equals(value);
				if (zakazanaZmena)
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPoskytovatel/iC)");
				if (IsAccessWrite("iC"))
					iC = value;
			}
		}
		#endregion vlastnosti
		#region -metody-
		#endregion metody
	}
}
