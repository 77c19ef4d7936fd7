using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Třída zrcadlící objekt _eKodyKapitolaRok v databázi.
    /// </summary>
    /// <remarks>Tato část je automaticky generována CSharpGenerátorem SmallBaseObject.
    /// Prosíme, neměňte tento kód, protože jeho podstatnou část přepíšou při dalším přegenerování.</remarks>
	[Serializable]
	public class cKodyKapitolaRok :  CYVETO.EDS.Base.cIsprofinCommunication
	{
        #region Properties enum
        /// <summary>
        /// Vyčet obsahující jména vlastností.
        /// </summary>
		public enum Properties
		{
			/// <summary>
			/// Member names must match the property names, because the generic
			/// SetPropertiesFromDataRow&lt;Properties&gt; takes this enum to pick which values to
			/// read from a row.
			/// </summary>
			ID,
			Rok,
			EKodyKapitola_id,
			Naroky,
			Naklady
		}
        #endregion

        #region atributy

        /// <summary>
        /// určuje o jaký rok se jedná
        /// </summary>
        private DBInt rok;
        /// <summary>
        /// odkaz na eKodyKapitola
        /// </summary>
        private DBGuid eKodyKapitola_id;
        /// <summary>
        /// Určuje jestli kapitola je ke konkrétnímu rok prohlášena za kapitolu požadavků
        /// </summary>
        private DBBool naroky = false;
        /// <summary>
        /// Určuje jestli kapitola je ke konkrétnímu rok prohlášena za kapitolu pro zaznamenávání skutečných nákladů
        /// </summary>
        private DBBool naklady = false;

        #endregion

        #region konstruktory
        /// <summary>
        /// bezparametrický konstruktor - má vždy zůstat jako private. k z důvodu podpory standardních metod
        /// </summary>
        private cKodyKapitolaRok()
        {
        }

        /// <summary>
        /// základní konstruktor
        /// </summary>
        /// <param name="sId">sId session, kterou se naviazuje objekt</param>
        public cKodyKapitolaRok(DBGuid sId)
            : base(sId)
        {
            // A new record starts as a funding-claims chapter that records no actual costs, which
            // overrides the false defaults set in the field initialisers. Only this constructor
            // does so. The private parameterless one leaves both fields false.
            this.naroky = true;
            this.naklady = false;
        }
         #endregion

        #region SQLObjectName
        /// <summary>
        /// Abstraktní prázdný kód tabulky (nebo pohledu), do které se mají ukládat data.
        /// Přepíše se v modelovaném objektu
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                // The list, count and single-record lookups all query this name, so renaming the
                // table means changing it only here.
                return "_eKodyKapitolaRok";
            }
        }
        #endregion

        #region public Functions
        /// <summary>
        /// Metoda pro naplnění vlastností objektu z DataRow
        /// </summary>
        /// <param name="dr">Obsazený data row</param>
        /// <param name="propertiesToSet">List vlastností obsazených v datarow</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            this.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        #endregion

        #region Protected/Private methods
        /// <summary>
        /// metoda naplní hodnoty vlastností objektu z data row, do kterého proběhlo pouze LoadMDA
        /// </summary>
        /// <param name="dr">data row obsahující data načtená pouze z _MDA</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read through ToString and then converted by the DB type. A database
            // NULL therefore goes through the same string conversion as any other value, so no
            // separate DBNull check is made here.
            this.rok = dr["rok"].ToString();
            this.eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
            this.naroky = dr["naroky"].ToString();
            this.naklady = dr["naklady"].ToString();
        }

        /// <summary>
        /// Metoda vkládá data do data objektu pro uložení do datastore. Je volána metodou Save
        /// </summary>
        /// <param name="dr">data object</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // The column names must match those read in FillPropertiesFromDataRowAfterLoadMDA, so
            // that a save followed by a load gives back the same values.
            dr["rok"] = rok.Value;
            dr["eKodyKapitola_id"] = eKodyKapitola_id.Value;
            dr["naroky"] = naroky.Value;
            dr["naklady"] = naklady.Value;
        }
        /// <summary>
        /// Metoda vrací true, pokud je třída desendantem cModelovanyObjekt - je zde kvůli zrychleni chodu (nemusi se pouzivat reflection)
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }
        #endregion
        #region metody pro práci se seznamy
        /// <summary>
        /// metoda vrací seznam vytvořených objektů
        /// </summary>
        /// <param name="sId">dbguid sId</param>
        /// <param name="_where"> pole pro parametrický výraz where</param>
        /// <param name="_addp">Parametry pro spojení  s datastore</param>
        /// <returns>Seznam vracených objektů</returns>
        /// <remarks>Toto je nahrazeno metodou LoadToList s expressionem. Metoda se nadále udržuje pro zachování kompatibility.</remarks>
        public static List<cKodyKapitolaRok> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
			// A throwaway instance carries the session and the table name for the generic load.
			// The where string is passed to it unchanged.
			return new cKodyKapitolaRok(sId).LoadToList<cKodyKapitolaRok>(_where, _addp);
        }
        /// <summary>
        /// Metoda vrací seznam vytvořených objektů
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz, který definuje where</param>
        /// <param name="_addp">Další parametry</param> 
        /// <returns>Seznam vracených objektů</returns>
        /// <example><code>cKodyKapitolaRok.LoadToList(sId, x => x.Value = 2 AND x.Name.Length &gt; 0)</code></example>
        public static List<cKodyKapitolaRok> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into an SQL where clause in the context of the session. Only
            // members that the visitor can translate may appear in the expression.
            string whereString = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyKapitolaRok(sId).LoadToList<cKodyKapitolaRok>(whereString, _addp);
        }
        /// <summary>
        /// Metoda vrací počet vytvořených objektů
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz, který definuje where</param>
        /// <param name="parameters">Parametry pro spojení s úložištěm</param>        
        /// <returns>Seznam vracených objektů</returns>
        /// <example><code>cKodyKapitolaRok.GetRecordsCount(sId, x => x.Value = 2 AND x.Name.Length &gt; 0)</code></example>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            string whereString = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The count runs as a SELECT COUNT against the same table name, so no objects are
            // built for it.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cKodyKapitolaRok(sId)).SQLObjectName, sId, whereString, parameters);
        }
        /// <summary>
        /// Metoda ověřuje, zda existují objekty splňující kritéria
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz, který definuje where</param>
        /// <param name="parameters">Parametry pro spojení s úložištěm</param>        
        /// <returns>True, pokud takové objekty existují</returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Existence is decided by the full count, so with many matching rows it costs as much
            // as GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }     
        /// <summary>
        /// Metoda vrací null, pokud nenajde žádný objekt splňující kritéria a nebo vyvolá výjimku, pokud jich je nalezeno více.
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz, který definuje where</param>
        /// <param name="parameters">Parametry pro spojení s úložištěm</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud textProViceZaznamuOnlyMessageBoxException není null, tak je vyvolána OnlyMessageBoxException s daným textem (uživateli běží metoda IF v db). Pokud je ale null, tak je vyvolána (systémová) OnlyRecordExceptionException.</param>
        /// <returns>Načtený objekt, pokud je nalezen a nebo null.</returns>
        public static cKodyKapitolaRok GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string whereString = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Zero matches return null. More than one match throws, and the message text decides
            // which exception type is raised.
            return new cKodyKapitolaRok(sId).GetSingleOrNull<cKodyKapitolaRok>(whereString, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        /// <summary>
        /// Metoda vrací vlastní objekt, pokud nalezne jeden záznam. Jinak vyvolá výjimku.
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz, který definuje where</param>
        /// <param name="parameters">Parametry pro spojení s úložištěm</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud textProViceZaznamuOnlyMessageBoxException není null, tak je vyvolána OnlyMessageBoxException s daným textem (uživateli běží metoda IF v db). Pokud je ale null, tak je vyvolána (systémová) OnlyRecordExceptionException.</param>
        /// <param name="textProNullOnlyMessageBoxException">Pokud textProNullOnlyMessageBoxException není null, tak je vyvolána OnlyMessageBoxException s daným textem (uživateli běží metoda IF v db). Pokud je ale null, tak je vyvolána (systémová) OnlyRecordExceptionException.</param>
        /// <returns>Instance objektu, pokud je nalezen 1 záznam.</returns>
        public static cKodyKapitolaRok GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cKodyKapitolaRok, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string whereString = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Unlike GetSingleOrNull, zero matches also throw here. Each of the two texts chooses
            // the exception type for its own case.
            return new cKodyKapitolaRok(sId).GetSingle<cKodyKapitolaRok>(whereString, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion
        #region Properties
        /// <summary>
        /// určuje o jaký rok se jedná
        /// </summary>
        public DBInt Rok
        {
            set
            {
                // The write is refused only when all three hold: the caller lacks the write right,
                // the value is not the AccessDeny marker, and it differs from the stored one.
                // Assigning back an unchanged value, or the marker that a denied getter returned,
                // is therefore ignored without an error.
                if ((DBBool)!IsAccessWrite("rok") && value != DBInt.AccessDeny && (DBBool)!rok.Equals(value))
                  throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/rok)");
                // A silently ignored write never reaches the field, because this assignment also
                // needs the write right.
                if (IsAccessWrite("rok")) rok = value;
            }
            get
            {
                // Without the read right the getter returns the AccessDeny marker instead of the
                // value. The setter lets that marker through, so a read-modify-write round trip
                // does not throw.
                if (IsAccessRead("rok")) return rok;
				else return DBInt.AccessDeny;
            }
        }
        /// <summary>
        /// odkaz na eKodyKapitola
        /// </summary>
        public DBGuid EKodyKapitola_id
        {
            set
            {
                // The same rule applies as for Rok: a differing value written without the right
                // throws, while the same value or the AccessDeny marker is ignored.
                if ((DBBool)!IsAccessWrite("eKodyKapitola_id") && value != DBGuid.AccessDeny && (DBBool)!eKodyKapitola_id.Equals(value))
                  throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/eKodyKapitola_id)");
                if (IsAccessWrite("eKodyKapitola_id")) eKodyKapitola_id = value;
            }
            get
            {
                if (IsAccessRead("eKodyKapitola_id")) return eKodyKapitola_id;
				else return DBGuid.AccessDeny;
            }
        }
        /// <summary>
        /// Určuje jestli kapitola je ke konkrétnímu rok prohlášena za kapitolu požadavků
        /// </summary>
        public DBBool Naroky
        {
            set
            {
                // The same access rule applies as for Rok. Note that the constructor's default of
                // true counts as the stored value in the equality test.
                if ((DBBool)!IsAccessWrite("naroky") && value != DBBool.AccessDeny && (DBBool)!naroky.Equals(value))
                  throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/naroky)");
                if (IsAccessWrite("naroky")) naroky = value;
            }
            get
            {
                if (IsAccessRead("naroky")) return naroky;
				else return DBBool.AccessDeny;
            }
        }
        /// <summary>
        /// Určuje jestli kapitola je ke konkrétnímu rok prohlášena za kapitolu pro zaznamenávání skutečných nákladů
        /// </summary>
        public DBBool Naklady
        {
            set
            {
                // The same access rule applies as for Rok. Writing false to a new record without
                // the right is ignored, because it matches the constructor's default.
                if ((DBBool)!IsAccessWrite("naklady") && value != DBBool.AccessDeny && (DBBool)!naklady.Equals(value))
                  throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaRok/naklady)");
                if (IsAccessWrite("naklady")) naklady = value;
            }
            get
            {
                if (IsAccessRead("naklady")) return naklady;
				else return DBBool.AccessDeny;
            }
        }
        #endregion
    }
}
