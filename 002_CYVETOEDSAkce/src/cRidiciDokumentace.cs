/*
 * Maps one row of the database object "_eRidiciDokumentace" to a serializable object. Loading
 * copies each column of a DataRow into a private field. Saving copies the fields back into a row,
 * and every public property checks per-column read and write rights first. The static helpers turn
 * a lambda predicate into an SQL WHERE string and pass it to the inherited loaders on a
 * short-lived instance that carries only the session id. ServerSave fills a fresh dataset and,
 * when Akce is non-empty, prepares extra harmonogram records. It saves those records and then the
 * row inside one transaction, and only after that succeeds does it change the cache version for
 * "_eKodyRaLimityDD".
 */
namespace CYVETO.EDS.Akce
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;
    using CYVETO.EDS.Base;
    using CYVETO.EDS.Ciselniky;
    using CYVETO.Sys.SQLUtils;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using CYVETODataProviderParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters;


    /// <summary>
    /// [Serializable] lets instances go through .NET serialization, which also requires every field
    /// type, including the DB wrapper types and the inherited state, to be serializable.
    /// </summary>
    [Serializable]
	public class cRidiciDokumentace : cIsprofinCommunication
    {
        /// <summary>
        /// Each backing field holds one column value. Load and save code uses the fields directly,
        /// so it bypasses the access checks that the public properties apply.
        /// </summary>
        private DBString cisloJednaci;
        private DBDateTime datumSchvaleni;
        private DBDateTime datumUlozeni;
        private DBString podminky;
        private DBInt poradi;
        private DBString poskytovatel;
        private DBInt rok;
        private DBString rozhodnutiHodnoceni;
        private DBString schvalil;
        private DBString schvalilFunkce;
        private DBString typRD;
        private DBString typRDNazev;
        private DBString vypracovalUtvar;
        private DBString vypracoval;
        private DBString vypracovalEmail;
        private DBString vypracovalTelefon;
        /// <summary>
        /// Initialised through the implicit bool-to-DBBool conversion. A new, unloaded object
        /// therefore starts as false, and the PlatnyProVyhodnoceni setter compares new values
        /// against that.
        /// </summary>
        private DBBool platnyProVyhodnoceni = false;
        private DBString typFinancovani;
        private DBBool tiskPodminky;
        private DBGuid cStredisko_id;
        private DBGuid eKodyPoskytovatel_id;
        private DBGuid eKodyTypuProjektu_id;
        private DBGuid eProjekt_id;
        /// <summary>
        /// Filled by FillPropertiesFromDataRowAfterLoadMDA but left out of both row-writing paths,
        /// and its property has no setter. The loaded value can only be read.
        /// </summary>
        private DBString hashbyteCol;

        /// <summary>
        /// Backing store for Akce. Unlike the DB-typed fields it is a plain string with no column
        /// and no access rule.
        /// </summary>
        string cl;

        /// <summary>
        /// ServerSave only prepares harmonogram records when this is non-null and non-empty.
        /// Leaving it unset skips that step completely.
        /// </summary>
        public string Akce
        {
            get { return cl; }

            set { cl = value; }
        }

        /// <summary>
        /// Saves this object without the MDA fill hooks. It writes the row itself into an empty
        /// dataset and commits it in the same transaction as any prepared harmonogram and history
        /// records.
        /// </summary>
        public override void ServerSave()
        {
            // The code assumes FillEmpty returns at least one table with at least one row. If
            // either is missing, the indexing on the next line throws before any transaction
            // opens.
            DataSet ds = FillEmpty();
            DataRow dsRow = ds.Tables[0].Rows[0];
            // Copies 23 fields, the same set as FillDataRowFromPropertiesBeforeSaveMDA and without
            // hashbyteCol. A new column has to be added to both lists to be stored by both save
            // paths.
            dsRow["cisloJednaci"] = this.cisloJednaci.Value;
            dsRow["datumSchvaleni"] = this.datumSchvaleni.Value;
            dsRow["datumUlozeni"] = this.datumUlozeni.Value;
            dsRow["podminky"] = this.podminky.Value;
            dsRow["poradi"] = this.poradi.Value;
            dsRow["poskytovatel"] = this.poskytovatel.Value;
            dsRow["rok"] = this.rok.Value;
            dsRow["rozhodnutiHodnoceni"] = this.rozhodnutiHodnoceni.Value;
            dsRow["schvalil"] = this.schvalil.Value;
            dsRow["schvalilFunkce"] = this.schvalilFunkce.Value;
            dsRow["typRD"] = this.typRD.Value;
            dsRow["typRDNazev"] = this.typRDNazev.Value;
            dsRow["vypracovalUtvar"] = this.vypracovalUtvar.Value;
            dsRow["vypracoval"] = this.vypracoval.Value;
            dsRow["vypracovalEmail"] = this.vypracovalEmail.Value;
            dsRow["vypracovalTelefon"] = this.vypracovalTelefon.Value;
            dsRow["platnyProVyhodnoceni"] = this.platnyProVyhodnoceni.Value;
            dsRow["typFinancovani"] = this.typFinancovani.Value;
            dsRow["tiskPodminky"] = this.tiskPodminky.Value;
            dsRow["cStredisko_id"] = this.cStredisko_id.Value;
            dsRow["eKodyPoskytovatel_id"] = this.eKodyPoskytovatel_id.Value;
            dsRow["eKodyTypuProjektu_id"] = this.eKodyTypuProjektu_id.Value;
            dsRow["eProjekt_id"] = this.eProjekt_id.Value;

            // Starts as an empty dictionary, so that without Akce the save loop simply has nothing
            // to iterate.
            Dictionary<cHarmonogram, SmallHistoricItem> dicSystemoveHarmonogramy = new Dictionary<cHarmonogram, SmallHistoricItem>();
            // Preparation runs before BeginTransaction. If it throws, nothing has been opened, so
            // there is nothing to roll back and no data has been written.
            if (!String.IsNullOrEmpty(this.Akce))
            {
                // Passes the session id and both ids as strings, and the datumSchvaleni field as a
                // DBDateTime. The raw field is used, not the access-checked property, so the real
                // date goes in even when the user cannot read it.
                dicSystemoveHarmonogramy = cProjekt.pripravSystemoveHarmonogramy(SessionId.ToString(), Akce, this.eKodyTypuProjektu_id.ToString(), this.eProjekt_id.ToString(), datumSchvaleni);
            }

            // Every save from here to CommitTransaction belongs to one unit. Either all
            // harmonogram records and the row are stored, or, after the rollback, none are.
            this.BeginTransaction();

            try
            {
                // Guards against a null result from pripravSystemoveHarmonogramy as well as an
                // empty one. With either, only the row itself is saved.
                if (dicSystemoveHarmonogramy != null && dicSystemoveHarmonogramy.Count > 0)
                {
                    foreach (KeyValuePair<cHarmonogram, SmallHistoricItem> pair in dicSystemoveHarmonogramy)
                    {
                        // For each pair, the harmonogram is saved before its history item, in the
                        // dictionary's enumeration order. With two pairs that is four saves before
                        // the row.
                        pair.Key.ServerSave();
                        pair.Value.ServerSave();
                    }
                }
                // The row is written last, so a failure in any harmonogram save stops the process
                // before the row reaches the database.
                SaveDataSet(ds);
                CommitTransaction();
                
            }
            catch
            {
                // The rollback undoes every save made since BeginTransaction. The bare throw then
                // rethrows the original exception with its stack trace intact, so callers see the
                // real failure.
                RollbackTransaction();
                throw;
            }

            // Reached only after a successful commit, because the catch always rethrows. The call
            // sits outside the try, so if it fails, the committed data stays in place.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Because the parameterless constructor is private, code outside the class has to supply a
        /// session id through the public constructor.
        /// </summary>
        private cRidiciDokumentace()
        {
        }

        /// <summary>
        /// Hands the session id to the base class. Every static helper below creates a throwaway
        /// instance this way just to reach the inherited loaders.
        /// </summary>
        public cRidiciDokumentace(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Names the database object used by the inherited loaders, and read directly by
        /// GetRecordsCount to build its count query.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_eRidiciDokumentace";
            }
        }

        /// <summary>
        /// Every member except ID shares its name with a public property of this class. Callers
        /// pass these values to SetPropertiesFromDataRow to pick which properties to take from a
        /// row.
        /// </summary>
        public enum Properties
        {
            ID,     //0
            CisloJednaci,
            DatumSchvaleni,
            DatumUlozeni,
            Podminky,   //4
            Poradi,
            Poskytovatel,
            Rok,
            RozhodnutiHodnoceni,
            Schvalil,       //9
            SchvalilFunkce,
            TypRD,
            TypRDNazev,
            VypracovalUtvar,
            Vypracoval,     //14
            VypracovalEmail,
            VypracovalTelefon,
            PlatnyProVyhodnoceni,
            TypFinancovani,
            TiskPodminky,       //19
            CStredisko_id,
            EKodyPoskytovatel_id,
            EKodyTypuProjektu_id,
            EProjekt_id,
            HashbyteCol         //24
        }

        /// <summary>
        /// Forwards the chosen members to the inherited generic method with this enum as the type
        /// argument. Calling it with no members passes an empty array.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Runs on load and converts every column through ToString into the implicit string
        /// conversions of the DB types. A DBNull column arrives as an empty string, because
        /// DBNull.Value.ToString() returns "".
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // These assignments write to fields, not properties, so the write-right checks that
            // would throw in the setters never run during load.
            this.cisloJednaci = dr["cisloJednaci"].ToString();
            this.datumSchvaleni = dr["datumSchvaleni"].ToString();
            this.datumUlozeni = dr["datumUlozeni"].ToString();
            this.podminky = dr["podminky"].ToString();
            this.poradi = dr["poradi"].ToString();
            this.poskytovatel = dr["poskytovatel"].ToString();
            this.rok = dr["rok"].ToString();
            this.rozhodnutiHodnoceni = dr["rozhodnutiHodnoceni"].ToString();
            this.schvalil = dr["schvalil"].ToString();
            this.schvalilFunkce = dr["schvalilFunkce"].ToString();
            this.typRD = dr["typRD"].ToString();
            this.typRDNazev = dr["typRDNazev"].ToString();
            this.vypracovalUtvar = dr["vypracovalUtvar"].ToString();
            this.vypracoval = dr["vypracoval"].ToString();
            this.vypracovalEmail = dr["vypracovalEmail"].ToString();
            this.vypracovalTelefon = dr["vypracovalTelefon"].ToString();
            this.platnyProVyhodnoceni = dr["platnyProVyhodnoceni"].ToString();
            this.typFinancovani = dr["typFinancovani"].ToString();
            this.tiskPodminky = dr["tiskPodminky"].ToString();
            this.cStredisko_id = dr["cStredisko_id"].ToString();
            this.eKodyPoskytovatel_id = dr["eKodyPoskytovatel_id"].ToString();
            this.eKodyTypuProjektu_id = dr["eKodyTypuProjektu_id"].ToString();
            this.eProjekt_id = dr["eProjekt_id"].ToString();
            // Loaded only here. Unlike the other 23 columns, this value never goes back into a row
            // on save.
            this.hashbyteCol = dr["hashbyteCol"].ToString();
        }

        /// <summary>
        /// Writes the same 23 columns as ServerSave, straight from the fields. Values the user
        /// cannot read are still stored as they are, not as AccessDeny markers.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cisloJednaci"] = this.cisloJednaci.Value;
            dr["datumSchvaleni"] = this.datumSchvaleni.Value;
            dr["datumUlozeni"] = this.datumUlozeni.Value;
            dr["podminky"] = this.podminky.Value;
            dr["poradi"] = this.poradi.Value;
            dr["poskytovatel"] = this.poskytovatel.Value;
            dr["rok"] = this.rok.Value;
            dr["rozhodnutiHodnoceni"] = this.rozhodnutiHodnoceni.Value;
            dr["schvalil"] = this.schvalil.Value;
            dr["schvalilFunkce"] = this.schvalilFunkce.Value;
            dr["typRD"] = this.typRD.Value;
            dr["typRDNazev"] = this.typRDNazev.Value;
            dr["vypracovalUtvar"] = this.vypracovalUtvar.Value;
            dr["vypracoval"] = this.vypracoval.Value;
            dr["vypracovalEmail"] = this.vypracovalEmail.Value;
            dr["vypracovalTelefon"] = this.vypracovalTelefon.Value;
            dr["platnyProVyhodnoceni"] = this.platnyProVyhodnoceni.Value;
            dr["typFinancovani"] = this.typFinancovani.Value;
            dr["tiskPodminky"] = this.tiskPodminky.Value;
            dr["cStredisko_id"] = this.cStredisko_id.Value;
            dr["eKodyPoskytovatel_id"] = this.eKodyPoskytovatel_id.Value;
            dr["eKodyTypuProjektu_id"] = this.eKodyTypuProjektu_id.Value;
            dr["eProjekt_id"] = this.eProjekt_id.Value;
        }
                 
		/// <summary>
		/// A fixed true for the inherited code, independent of any instance state.
		/// </summary>
		public override bool JeToModelovanyObjekt { get { return true; } }
 
        /// <summary>
        /// _where is a raw SQL condition string given to the inherited loader as it is. The default
        /// null and the optional parameters are forwarded unchanged.
        /// </summary>
        public static List<cRidiciDokumentace> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cRidiciDokumentace(sId).LoadToList<cRidiciDokumentace>(_where, _addp);
        }

        /// <summary>
        /// Builds the list from a DataTable the caller already holds, without any where string or
        /// provider parameters.
        /// </summary>
        public static List<cRidiciDokumentace> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new cRidiciDokumentace(sId).LoadToList<cRidiciDokumentace>(dataTable);
        }

        /// <summary>
        /// The lambda is turned into an SQL WHERE string by the expression visitor, with the
        /// session id and a null third argument. So the predicate may only use constructs that
        /// visitor can translate.
        /// </summary>
        public static List<cRidiciDokumentace> LoadToList(DBGuid sId, Expression<Func<cRidiciDokumentace, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

			return new cRidiciDokumentace(sId).LoadToList<cRidiciDokumentace>(where, _addp);
		}

		/// <summary>
		/// Counts matching rows using the object name from a throwaway instance and the same
		/// translated WHERE string as the list overload, so a predicate here and in LoadToList
		/// selects the same rows.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId,
	Expression<Func<cRidiciDokumentace, bool>> expression,
	CYVETODataProviderParameters parameters = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
				new cRidiciDokumentace(sId).SQLObjectName, sId, where, parameters);
		}

		/// <summary>
		/// True when the count is at least one. A count of 0 gives false and a count of 3 gives
		/// true, and a full count query runs either way.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId,
	Expression<Func<cRidiciDokumentace, bool>> expression,
	CYVETODataProviderParameters parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Translates the predicate the same way and forwards the optional message text unchanged
		/// to the inherited GetSingleOrNull, which decides how zero or several matches are handled.
		/// </summary>
		public static cRidiciDokumentace GetSingleOrNull(
	DBGuid sId,
	Expression<Func<cRidiciDokumentace, bool>> expression,
	CYVETODataProviderParameters parameters = null,
	string textProViceZaznamuOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

			return new cRidiciDokumentace(sId).GetSingleOrNull<cRidiciDokumentace>(
				where, parameters, textProViceZaznamuOnlyMessageBoxException);
		}

		/// <summary>
		/// Like GetSingleOrNull, but it forwards two optional message texts to the inherited
		/// GetSingle, which does its own checking of the result count.
		/// </summary>
		public static cRidiciDokumentace GetSingle(
	DBGuid sId,
	Expression<Func<cRidiciDokumentace, bool>> expression,
	CYVETODataProviderParameters parameters = null,
	string textProViceZaznamuOnlyMessageBoxException = null,
	string textProNullOnlyMessageBoxException = null)
		{
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null);

			return new cRidiciDokumentace(sId).GetSingle<cRidiciDokumentace>(
				where, parameters,
				textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
                
        /// <summary>
        /// Builds a new list on every call, so a caller that changes the returned list does not
        /// affect later calls.
        /// </summary>
        public override List<string> OnlySelectColumns
        {
            get
            {
                return new List<string> 
                {
                    "HashbyteCol",
                };
            }
        }

        /// <summary>
        /// Every access-checked property follows this pattern. The getter returns the
        /// DBString.AccessDeny marker when the read right is missing. The setter throws only when
        /// the write right is missing, the value is not the marker, and the value differs from the
        /// stored one.
        /// </summary>
        public DBString CisloJednaci
        {
            set
            {
                // With no write right, assigning back the current value, or the AccessDeny marker
                // a denied getter returned, passes without an exception. A round trip through a
                // form that kept those values therefore does not fail.
                if (!this.IsAccessWrite("cisloJednaci")
                    && value != DBString.AccessDeny
                    && !this.cisloJednaci.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/cisloJednaci)");
                }
                // Checked a second time, so that a value passed by the first check without write
                // rights, such as an equal value or the marker, is dropped and the field keeps its
                // stored value.
                if (this.IsAccessWrite("cisloJednaci"))
                {
                    this.cisloJednaci = value;
                }
            }

            get
            {
                // A caller without read rights gets the marker, not the real value. If that marker
                // is later assigned back, the setter ignores it and does not overwrite the stored
                // value.
                if (this.IsAccessRead("cisloJednaci"))
                    return this.cisloJednaci;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// ServerSave passes the datumSchvaleni field to harmonogram preparation directly, so this
        /// property's read rule does not change the date used there.
        /// </summary>
        public DBDateTime DatumSchvaleni
        {
            set
            {
                // Equals compares the incoming value with the stored date. Only a different,
                // non-marker date triggers the exception when the write right is missing.
                if (!this.IsAccessWrite("datumSchvaleni")
                    && value != DBDateTime.AccessDeny
                    && !this.datumSchvaleni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/datumSchvaleni)");
                }
                if (this.IsAccessWrite("datumSchvaleni"))
                {
                    this.datumSchvaleni = value;
                }
            }

            get
            {
                if (this.IsAccessRead("datumSchvaleni"))
                    return this.datumSchvaleni;
                else
                    return DBDateTime.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the datumUlozeni column.
        /// </summary>
        public DBDateTime DatumUlozeni
        {
            set
            {
                if (!this.IsAccessWrite("datumUlozeni")
                    && value != DBDateTime.AccessDeny
                    && !this.datumUlozeni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/datumUlozeni)");
                }
                if (this.IsAccessWrite("datumUlozeni"))
                {
                    this.datumUlozeni = value;
                }
            }

            get
            {
                if (this.IsAccessRead("datumUlozeni"))
                    return this.datumUlozeni;
                else
                    return DBDateTime.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Guarded the same way. The stored text goes into the row through both save paths, even
        /// when the reader only saw the AccessDeny marker.
        /// </summary>
        public DBString Podminky
        {
            set
            {
                if (!this.IsAccessWrite("podminky")
                    && value != DBString.AccessDeny
                    && !this.podminky.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/podminky)");
                }
                if (this.IsAccessWrite("podminky"))
                {
                    this.podminky = value;
                }
            }

            get
            {
                if (this.IsAccessRead("podminky"))
                    return this.podminky;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// For DBInt values the marker is DBInt.AccessDeny. Passing it with no write right is
        /// silently ignored, while any other differing number throws.
        /// </summary>
        public DBInt Poradi
        {
            set
            {
                if (!this.IsAccessWrite("poradi")
                    && value != DBInt.AccessDeny
                    && !this.poradi.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/poradi)");
                }
                if (this.IsAccessWrite("poradi"))
                {
                    this.poradi = value;
                }
            }

            get
            {
                if (this.IsAccessRead("poradi"))
                    return this.poradi;
                else
                    return DBInt.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same guard on the poskytovatel column. Its exception text names the column, so a caller
        /// can tell which field was refused.
        /// </summary>
        public DBString Poskytovatel
        {
            set
            {
                if (!this.IsAccessWrite("poskytovatel")
                    && value != DBString.AccessDeny
                    && !this.poskytovatel.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/poskytovatel)");
                }
                if (this.IsAccessWrite("poskytovatel"))
                {
                    this.poskytovatel = value;
                }
            }

            get
            {
                if (this.IsAccessRead("poskytovatel"))
                    return this.poskytovatel;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// The field is loaded from the row's text through the DBInt string conversion, and the
        /// same rules then apply to assignments here.
        /// </summary>
        public DBInt Rok
        {
            set
            {
                if (!this.IsAccessWrite("rok")
                    && value != DBInt.AccessDeny
                    && !this.rok.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/rok)");
                }
                if (this.IsAccessWrite("rok"))
                {
                    this.rok = value;
                }
            }

            get
            {
                if (this.IsAccessRead("rok"))
                    return this.rok;
                else
                    return DBInt.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same pattern. No write right plus a differing, non-marker value throws
        /// OnlyInformationException with the column named in the text.
        /// </summary>
        public DBString RozhodnutiHodnoceni
        {
            set
            {
                if (!this.IsAccessWrite("rozhodnutiHodnoceni")
                    && value != DBString.AccessDeny
                    && !this.rozhodnutiHodnoceni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/rozhodnutiHodnoceni)");
                }
                if (this.IsAccessWrite("rozhodnutiHodnoceni"))
                {
                    this.rozhodnutiHodnoceni = value;
                }
            }

            get
            {
                if (this.IsAccessRead("rozhodnutiHodnoceni"))
                    return this.rozhodnutiHodnoceni;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the schvalil column.
        /// </summary>
        public DBString Schvalil
        {
            set
            {
                if (!this.IsAccessWrite("schvalil")
                    && value != DBString.AccessDeny
                    && !this.schvalil.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/schvalil)");
                }
                if (this.IsAccessWrite("schvalil"))
                {
                    this.schvalil = value;
                }
            }

            get
            {
                if (this.IsAccessRead("schvalil"))
                    return this.schvalil;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the schvalilFunkce column.
        /// </summary>
        public DBString SchvalilFunkce
        {
            set
            {
                if (!this.IsAccessWrite("schvalilFunkce")
                    && value != DBString.AccessDeny
                    && !this.schvalilFunkce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/schvalilFunkce)");
                }
                if (this.IsAccessWrite("schvalilFunkce"))
                {
                    this.schvalilFunkce = value;
                }
            }

            get
            {
                if (this.IsAccessRead("schvalilFunkce"))
                    return this.schvalilFunkce;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the typRD column.
        /// </summary>
        public DBString TypRD
        {
            set
            {
                if (!this.IsAccessWrite("typRD")
                    && value != DBString.AccessDeny
                    && !this.typRD.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/typRD)");
                }
                if (this.IsAccessWrite("typRD"))
                {
                    this.typRD = value;
                }
            }

            get
            {
                if (this.IsAccessRead("typRD"))
                    return this.typRD;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Guarded separately from TypRD, so read or write rights on one do not follow from rights
        /// on the other.
        /// </summary>
        public DBString TypRDNazev
        {
            set
            {
                if (!this.IsAccessWrite("typRDNazev")
                    && value != DBString.AccessDeny
                    && !this.typRDNazev.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/typRDNazev)");
                }
                if (this.IsAccessWrite("typRDNazev"))
                {
                    this.typRDNazev = value;
                }
            }

            get
            {
                if (this.IsAccessRead("typRDNazev"))
                    return this.typRDNazev;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the vypracovalUtvar column.
        /// </summary>
        public DBString VypracovalUtvar
        {
            set
            {
                if (!this.IsAccessWrite("vypracovalUtvar")
                    && value != DBString.AccessDeny
                    && !this.vypracovalUtvar.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/vypracovalUtvar)");
                }
                if (this.IsAccessWrite("vypracovalUtvar"))
                {
                    this.vypracovalUtvar = value;
                }
            }

            get
            {
                if (this.IsAccessRead("vypracovalUtvar"))
                    return this.vypracovalUtvar;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the vypracoval column.
        /// </summary>
        public DBString Vypracoval
        {
            set
            {
                if (!this.IsAccessWrite("vypracoval")
                    && value != DBString.AccessDeny
                    && !this.vypracoval.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/vypracoval)");
                }
                if (this.IsAccessWrite("vypracoval"))
                {
                    this.vypracoval = value;
                }
            }

            get
            {
                if (this.IsAccessRead("vypracoval"))
                    return this.vypracoval;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the vypracovalEmail column.
        /// </summary>
        public DBString VypracovalEmail
        {
            set
            {
                if (!this.IsAccessWrite("vypracovalEmail")
                    && value != DBString.AccessDeny
                    && !this.vypracovalEmail.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/vypracovalEmail)");
                }
                if (this.IsAccessWrite("vypracovalEmail"))
                {
                    this.vypracovalEmail = value;
                }
            }

            get
            {
                if (this.IsAccessRead("vypracovalEmail"))
                    return this.vypracovalEmail;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the vypracovalTelefon column.
        /// </summary>
        public DBString VypracovalTelefon
        {
            set
            {
                if (!this.IsAccessWrite("vypracovalTelefon")
                    && value != DBString.AccessDeny
                    && !this.vypracovalTelefon.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/vypracovalTelefon)");
                }
                if (this.IsAccessWrite("vypracovalTelefon"))
                {
                    this.vypracovalTelefon = value;
                }
            }

            get
            {
                if (this.IsAccessRead("vypracovalTelefon"))
                    return this.vypracovalTelefon;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// The field starts as false on a new object. Without write rights, assigning false passes
        /// silently, while assigning true throws.
        /// </summary>
        public DBBool PlatnyProVyhodnoceni
        {
            set
            {
                if (!this.IsAccessWrite("platnyProVyhodnoceni")
                    && value != DBBool.AccessDeny
                    && !this.platnyProVyhodnoceni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/platnyProVyhodnoceni)");
                }
                if (this.IsAccessWrite("platnyProVyhodnoceni"))
                {
                    this.platnyProVyhodnoceni = value;
                }
            }

            get
            {
                if (this.IsAccessRead("platnyProVyhodnoceni"))
                    return this.platnyProVyhodnoceni;
                else
                    return DBBool.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the typFinancovani column.
        /// </summary>
        public DBString TypFinancovani
        {
            set
            {
                if (!this.IsAccessWrite("typFinancovani")
                    && value != DBString.AccessDeny
                    && !this.typFinancovani.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/typFinancovani)");
                }
                if (this.IsAccessWrite("typFinancovani"))
                {
                    this.typFinancovani = value;
                }
            }

            get
            {
                if (this.IsAccessRead("typFinancovani"))
                    return this.typFinancovani;
                else
                    return DBString.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Works like PlatnyProVyhodnoceni but without a field initialiser, so before any load its
        /// stored value is the type's default.
        /// </summary>
        public DBBool TiskPodminky
        {
            set
            {
                if (!this.IsAccessWrite("tiskPodminky")
                    && value != DBBool.AccessDeny
                    && !this.tiskPodminky.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/tiskPodminky)");
                }
                if (this.IsAccessWrite("tiskPodminky"))
                {
                    this.tiskPodminky = value;
                }
            }

            get
            {
                if (this.IsAccessRead("tiskPodminky"))
                    return this.tiskPodminky;
                else
                    return DBBool.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Guids use DBGuid.AccessDeny as the marker, and the same silent-ignore and throw rules
        /// apply.
        /// </summary>
        public DBGuid CStredisko_id
        {
            set
            {
                if (!this.IsAccessWrite("cStredisko_id")
                    && value != DBGuid.AccessDeny
                    && !this.cStredisko_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/cStredisko_id)");
                }
                if (this.IsAccessWrite("cStredisko_id"))
                {
                    this.cStredisko_id = value;
                }
            }

            get
            {
                if (this.IsAccessRead("cStredisko_id"))
                    return this.cStredisko_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Same read and write guard, applied to the eKodyPoskytovatel_id column.
        /// </summary>
        public DBGuid EKodyPoskytovatel_id
        {
            set
            {
                if (!this.IsAccessWrite("eKodyPoskytovatel_id")
                    && value != DBGuid.AccessDeny
                    && !this.eKodyPoskytovatel_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/eKodyPoskytovatel_id)");
                }
                if (this.IsAccessWrite("eKodyPoskytovatel_id"))
                {
                    this.eKodyPoskytovatel_id = value;
                }
            }

            get
            {
                if (this.IsAccessRead("eKodyPoskytovatel_id"))
                    return this.eKodyPoskytovatel_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
                 
        /// <summary>
        /// ServerSave converts the field, not this property, to a string for harmonogram
        /// preparation, so read rights here do not change that call.
        /// </summary>
        public DBGuid EKodyTypuProjektu_id
        {
            set
            {
                if (!this.IsAccessWrite("eKodyTypuProjektu_id")
                    && value != DBGuid.AccessDeny
                    && !this.eKodyTypuProjektu_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/eKodyTypuProjektu_id)");
                }
                if (this.IsAccessWrite("eKodyTypuProjektu_id"))
                {
                    this.eKodyTypuProjektu_id = value;
                }
            }

            get
            {
                if (this.IsAccessRead("eKodyTypuProjektu_id"))
                    return this.eKodyTypuProjektu_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Also passed as a string from the raw field into harmonogram preparation in ServerSave,
        /// alongside EKodyTypuProjektu_id.
        /// </summary>
        public DBGuid EProjekt_id
        {
            set
            {
                if (!this.IsAccessWrite("eProjekt_id")
                    && value != DBGuid.AccessDeny
                    && !this.eProjekt_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentace/eProjekt_id)");
                }
                if (this.IsAccessWrite("eProjekt_id"))
                {
                    this.eProjekt_id = value;
                }
            }

            get
            {
                if (this.IsAccessRead("eProjekt_id"))
                    return this.eProjekt_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
                 
        /// <summary>
        /// Read-only. The value can only come from FillPropertiesFromDataRowAfterLoadMDA, and the
        /// getter still returns the marker when the read right is missing.
        /// </summary>
        public DBString HashbyteCol
        {
            get
            {
                if (this.IsAccessRead("hashbyteCol"))
                    return this.hashbyteCol;
                else
                    return DBString.AccessDeny;
            }
        }
                
    }

}
