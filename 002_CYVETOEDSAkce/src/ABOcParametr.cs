using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Objekt reprezentujici konkretni parametr.
	/// </summary> 
	[Serializable]
	public class cParametr : CYVETO.EDS.Base.cIsprofinCommunication
  {
    /// <summary>
    /// Names of the loadable columns, used by SetPropertiesFromDataRow to pick which fields to
    /// copy; each entry is expected to match a column name, so renaming one breaks that mapping.
    /// </summary>
    public enum Properties { ID, Cislo, PoradoveCislo, Parametr, Jednotka, Hodnota, Zavaznost, MinHodnota, MaxHodnota, EProjekt_id, HashbyteCol}	
    
    #region deklarace vlastnosti
		private DBString cislo;
		private DBInt poradoveCislo;
		private DBString parametr;
		private DBString jednotka;
		private DBDecimal hodnota;
		private DBString zavaznost;
		private DBDecimal minHodnota;
		private DBDecimal maxHodnota;
		private DBGuid eProjekt_id;


    /// <summary>
    /// Filled only on load and exposed read-only; it is never written back on save, so the stored
    /// value stays under the database's control.
    /// </summary>
    private DBString hashbyteCol;

		#region private inicializace vlastnosti
    #endregion
    #endregion
  	
    #region deklarace sloupcu sql objektu v db diakritika
    #endregion

		#region vlastnost SQLObjectNameOfHistory
		/// <summary>
		/// Nazev SQL objektu, kam se ukladaji zaznamy z historie
		/// </summary>
		public override string SQLObjectNameOfHistory
		{
			get
			{
				// History rows go to the project's history object, not to one of the parameter's
				// own, so parameter changes appear in the owning project's history.
				return this.is_SQLTablePrefix + "_eProjektHistoryMDA";
			} // get
		} // SQLObjectNameOfHistory
		#endregion

		#region pomocne akce
		/// <summary>
		/// Upravi polozku kolekce pred jejim ulozenim - je zavolana pro kazdou polozku kolekce
		/// </summary>
		/// <param name="history"></param>
		public override void UpravHistoryPredSave(ref CYVETO.CYVETOFramework.SmallHistoricItemCollection history)
		{
			// The base adjustment runs first so the project-specific values set below overwrite
			// whatever it filled in.
			base.UpravHistoryPredSave(ref history);

			// With no owning business object there is no project to file the change under, and the
			// items keep their base values.
			if ((BusinessObject != null) && (history.Items != null))
			{
				foreach (CYVETO.CYVETOFramework.SmallHistoricItem item in history.Items)
				{
					// This cast assumes the owning object is always a cProjekt; any other owner
					// type throws an invalid cast exception here.
					item.PoradoveCisloZmeny = ((cProjekt)BusinessObject).PoradoveCisloZmeny;
					item.IDObjektu = BusinessObject.ID;
					// Every item is filed under the project table with the project's ID, so the
					// change shows up among the project's own changes.
					item.TableName = "isp_eProjekt";
					// The prefix marks the change as a parameter change in the project's history;
					// a property "hodnota" becomes "Parametr - hodnota".
					item.Property = "Parametr - " + item.Property;
				} // foreach
			} // if
		} // UpravHistoryPredSave
		#endregion

    #region konstruktory
		// prazdny konstruktor nemusi existovat, neukladaji se v nem fk
    /// <summary>
    /// Privatni prazdny konstruktor
    /// </summary>
    private cParametr(){}
    /// <summary>
    /// Vytvoreni objektu cParametr s danym ID, vlastnosti se pri Load naplni podle nacteneho typu (klasicky, historicky)
    /// </summary>
    /// <param name="sId"></param> 
    public cParametr(CYVETO.CYVETOFramework.DBGuid sId) : base(sId){}
    #endregion
    #region protected, public overridy
    public override string SQLObjectName
    {
      // Unlike the history object name, this name carries no table prefix.
      get { return "_eParametr"; }
    }
    #endregion

    #region public akce
    /// <summary>
    /// Naplni pole danymi vlastnostmi v datove zaznamu (DataRow)
    /// </summary>
    /// <param name="dr">cilovy datovy zaznam</param>
    /// <param name="propertiesToSet">pole vlastnosti, ktere se maji do zaznamu naplnit</param>
    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
    {
      SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
    }
    #endregion	
    #region privatni akce
    #endregion

    #region chranene akce
    #region of_eventy
    #endregion
    #region of_Translate
    #endregion
    #region Load, save														 
    /// <summary>
    /// Naplni vlastnosti objektu hodnotami z DB
    /// </summary>
    /// <param name="dr">Zdrojovy datovy zaznam</param>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
    {
      cislo = dr["cislo"].ToString();
      // Every column is read as text and turned into its typed field through the DB wrapper's
      // conversion from string, so numeric and guid columns depend on that parse.
      poradoveCislo = dr["poradoveCislo"].ToString();
      parametr = dr["parametr"].ToString();
      jednotka = dr["jednotka"].ToString();
      hodnota = dr["hodnota"].ToString();
      zavaznost = dr["zavaznost"].ToString();
      minHodnota = dr["minHodnota"].ToString();
      maxHodnota = dr["maxHodnota"].ToString();
      eProjekt_id = dr["eProjekt_id"].ToString();
      // hashbyteCol is read here but has no matching write in
      // FillDataRowFromPropertiesBeforeSaveMDA.
      hashbyteCol = dr["hashbyteCol"].ToString();
    } // FillPropertiesFromDataRowAfterLoadMDA

    /// <summary>
    /// Naplni zaznam hodnotami z objektu
    /// </summary>
    /// <param name="dr">Cilovy datovy zaznam</param>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      // The write goes straight to the fields, not through the properties, so saving does not
      // depend on the current user's read rights.
      dr["cislo"] = cislo.Value;
      dr["poradoveCislo"] = poradoveCislo.Value;
      dr["parametr"] = parametr.Value;
      dr["jednotka"] = jednotka.Value;
      dr["hodnota"] = hodnota.Value;
      dr["zavaznost"] = zavaznost.Value;
      dr["minHodnota"] = minHodnota.Value;
      dr["maxHodnota"] = maxHodnota.Value;
      dr["eProjekt_id"] = eProjekt_id.Value;
    } // FillDataRowFromPropertiesBeforeSaveMDA
    #endregion
    #endregion

    #region public vlastnosti
    //pokud je vlastnost public musi mit property
    public override bool JeToModelovanyObjekt
    {
      get { return true; }
    }

    #region loaders

    /// <summary>
    /// Vrati list typovany podle objektu
    /// </summary>
    /// <param name="sId"></param>
    /// <param name="_where">Parametr _where jsou klauzule where, k tomu vraci objekt From. Objekt where nemusi zacinat slovem where, column null muze zacinat " and (")</param>
    /// <param name="_addp">Rozsireni prikazu o dalsi informace  TABLOCK"</param>
    /// <returns></returns>
    public static List<cParametr> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    {
        return new cParametr(sId).LoadToList<cParametr>(_where, _addp);
    }

    /// <summary>
    /// Nahraje seznam objektu podle dané výrazové podmínky 
    /// </summary>
    /// <param name="sId">An CYVETO identification.</param>
    /// <param name="expression">The filter expression.</param>
    /// <param name="_addp">Additional parameters.</param>
    /// <returns>Seznam objektů cParametr.</returns>
    public static List<cParametr> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cParametr, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    {
        // The expression is turned into a where text bound to sId, and the same filter path serves
        // the count, single and list loaders.
        var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
        return new cParametr(sId).LoadToList<cParametr>(where, _addp);
    }
    #endregion loaders

		#region GetRecordsCount loaders
		/// <summary>
		/// Vrati pocet radku zaznamu nalezenych na zaklade predane vyrazove podminky.
		/// </summary>
		/// <param name="sId">The s id.</param>
		/// <param name="expression">The expression.</param>
		/// <param name="parameters">Additional parameters.</param>
		/// <returns>Integer. Pocet radku zaznamu nalezenych na zaklade predane where podminky.</returns>
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cParametr, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			// Counting runs a select count on the data store and builds no objects, so a fresh
			// instance is made only to get the SQL object name.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cParametr(sId).SQLObjectName, sId, where, parameters);
		}
		#endregion GetRecordsCount loaders


    #region ExistsRecords loaders

    /// <summary>
    /// Zjistí, zda existuje záznam daného typu pro danou výrazovou podmínku 
    /// </summary>
    /// <param name="sId">An CYVETO identification.</param>
    /// <param name="expression">The filter expression.</param>
    /// <param name="parameters">The query parameters.</param>
    /// <returns>Ano, nebo ne.</returns>
    public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cParametr, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
        // Any count above zero means a record exists, so this costs one count query and loads no
        // rows.
        return GetRecordsCount(sId, expression, parameters) > 0;
    }

    #endregion ExistsRecords loaders
		
		#region GetSingleOrNull loaders

        /// <summary>
        /// Vrati jeden objekt nebo null.
        /// </summary>
        /// <param name="sId">An CYVETO identification.</param>
        /// <param name="expression">Vyrazova filtrovaci podminka.</param>
        /// <param name="parameters">Queri parametry.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Hlaseni v pripade vice zaznamu.</param>
        /// <returns>Objekt cParametr nebo null.</returns>
        public static cParametr GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cParametr, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cParametr(sId).GetSingleOrNull<cParametr>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

		#endregion GetSingleOrNull loaders

		#region GetSingle loaders

        /// <summary>
        /// GetSingle loader. GetSingle znamená, že loader může vrátit
        /// v případě úspěchu jeden záznam nebo chybu. V případě, že je nalezen
        /// více jak jeden záznam, tak to je hlášena chyba s textem textProViceZaznamuOnlyMessageBoxException.
        /// V případě, že loader nenalezne žádný záznam, tak také hlásí chybu
        /// s textem textProNullOnlyMessageBoxException.
        /// </summary>
        /// <param name="sId">Id objektu serveru.</param>
        /// <param name="expression">Výrazový filtr.</param>
        /// <param name="parameters">Queri parametry.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">string for exception when more than one record is found.</param>
        /// <param name="textProNullOnlyMessageBoxException">The text pro null only message box exception.</param>
        /// <returns>Load a object corresponding with expression parameter</returns>
        public static cParametr GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cParametr, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cParametr(sId).GetSingle<cParametr>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
		#endregion GetSingle loaders

    #endregion

    #region vlastnosti procedur

    /// <summary>
    /// Sloupce, který vybere uložená procedura. Vyplňuje se pouze v případě použití UsedStoreProcedure
    /// </summary>
    public override List<string> OnlySelectColumns
    {
        get
        {
            // Only HashbyteCol is listed, because it is the one column not kept in step by the
            // normal load and save mapping.
            return new List<string>() { "HashbyteCol"};
        }
    }


    #endregion vlastnosti procedur




    public DBString Cislo
    { 
		#region set
      set
      {
        // A write without the right throws only when a real change is asked for; setting
        // AccessDeny or the value already held passes quietly, so a value read back while denied
        // can be assigned again without an error.
        if (!IsAccessWrite("cislo") && (value != DBString.AccessDeny) && !cislo.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/cislo)");
        // Without write rights the field is left unchanged even when no exception was thrown.
        if (IsAccessWrite("cislo"))
          cislo = value;
      }
			#endregion set
			#region get
      // Without read rights the getter returns the AccessDeny marker, not the stored value, and
      // callers must not treat that marker as data.
      get { return IsAccessRead("cislo") ? cislo : (DBString)DBString.AccessDeny; }
			#endregion get
    }
    public DBInt PoradoveCislo
    { 
		#region set
      set
      {
        if (!IsAccessWrite("poradoveCislo") && (value != DBInt.AccessDeny) && !poradoveCislo.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/poradoveCislo)");
        if (IsAccessWrite("poradoveCislo"))
          poradoveCislo = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("poradoveCislo") ? poradoveCislo : (DBInt)DBInt.AccessDeny; }
			#endregion get
    }
    public DBString Parametr
    { 
		#region set
      set
      {
        if (!IsAccessWrite("parametr") && (value != DBString.AccessDeny) && !parametr.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/parametr)");
        if (IsAccessWrite("parametr"))
          parametr = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("parametr") ? parametr : (DBString)DBString.AccessDeny; }
			#endregion get
    }
    public DBString Jednotka
    { 
		#region set
      set
      {
        if (!IsAccessWrite("jednotka") && (value != DBString.AccessDeny) && !jednotka.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/jednotka)");
        if (IsAccessWrite("jednotka"))
          jednotka = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("jednotka") ? jednotka : (DBString)DBString.AccessDeny; }
			#endregion get
    }
    public DBDecimal Hodnota
    { 
		#region set
      set
      {
        if (!IsAccessWrite("hodnota") && (value != DBDecimal.AccessDeny) && !hodnota.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/hodnota)");
        if (IsAccessWrite("hodnota"))
          hodnota = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("hodnota") ? hodnota : (DBDecimal)DBDecimal.AccessDeny; }
			#endregion get
    }
    public DBString Zavaznost
    { 
		#region set
      set
      {
        if (!IsAccessWrite("zavaznost") && (value != DBString.AccessDeny) && !zavaznost.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/zavaznost)");
        if (IsAccessWrite("zavaznost"))
          zavaznost = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("zavaznost") ? zavaznost : (DBString)DBString.AccessDeny; }
			#endregion get
    }
    public DBDecimal MinHodnota
    { 
		#region set
      set
      {
        if (!IsAccessWrite("minHodnota") && (value != DBDecimal.AccessDeny) && !minHodnota.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/minHodnota)");
        if (IsAccessWrite("minHodnota"))
          minHodnota = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("minHodnota") ? minHodnota : (DBDecimal)DBDecimal.AccessDeny; }
			#endregion get
    }
    public DBDecimal MaxHodnota
    { 
		#region set
      set
      {
        if (!IsAccessWrite("maxHodnota") && (value != DBDecimal.AccessDeny) && !maxHodnota.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/maxHodnota)");
        if (IsAccessWrite("maxHodnota"))
          maxHodnota = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("maxHodnota") ? maxHodnota : (DBDecimal)DBDecimal.AccessDeny; }
			#endregion get
    }
    public DBGuid EProjekt_id
    { 
		#region set
      set
      {
        if (!IsAccessWrite("eProjekt_id") && (value != DBGuid.AccessDeny) && !eProjekt_id.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eParametr/eProjekt_id)");
        if (IsAccessWrite("eProjekt_id"))
          eProjekt_id = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("eProjekt_id") ? eProjekt_id : (DBGuid)DBGuid.AccessDeny; }
			#endregion get
    }

    /// <summary>
    /// Read-only: there is no setter, so code cannot change this value, which is only filled from
    /// the loaded row.
    /// </summary>
    public DBString HashbyteCol
    {
        #region get
        get { return IsAccessRead("hashbyteCol") ? hashbyteCol : (DBString)DBString.AccessDeny; }
        #endregion get
    }

		#region Properties FK loaders

		#endregion FK loaders

  }
}
