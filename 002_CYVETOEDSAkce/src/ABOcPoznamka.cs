using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Objekt reprezentujici konkretni poznamku.
	/// </summary> 
	[Serializable]
	public class cPoznamka : CYVETO.EDS.Base.cIsprofinCommunication
  {
    public enum Properties { ID, PoradoveCislo, Poznamka, EProjekt_id, HashbyteCol}	
    
    #region deklarace vlastnosti
		private DBInt poradoveCislo;
		private DBString poznamka;
		private DBGuid eProjekt_id;


    private DBString hashbyteCol;

		#region private inicializace vlastnosti
    /// <summary>
    /// Defaults the sequence number to -1, so a new note that has not yet been numbered can be told
    /// apart from any real number.
    /// </summary>
    protected override void of_DataVychozi()
    {
      base.of_DataVychozi();
      poradoveCislo = -1;
    }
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
				// Note changes are stored in the owning project's history object and not in one of
				// the note's own.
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
			base.UpravHistoryPredSave(ref history);

			if ((BusinessObject != null) && (history.Items != null))
			{
				foreach (CYVETO.CYVETOFramework.SmallHistoricItem item in history.Items)
				{
					// This assumes the owning object is a cProjekt; any other owner type makes
					// this cast throw.
					item.PoradoveCisloZmeny = ((cProjekt)BusinessObject).PoradoveCisloZmeny;
					item.IDObjektu = BusinessObject.ID;
					item.TableName = "isp_eProjekt";
                    // For a newly created note the note text is recorded as the new value, so the
                    // history shows what was written and not only that a record was added.
                    if (item.Property.StartsWith("Nový záznam")) item.NovaHodnota = this.Poznamka;
					// This runs after the "Nový záznam" check, because that check reads the
					// original Property, which is replaced here. The label uses the note's
					// sequence number, so every change to note 3 is filed as "Poznámka - 3"
					// whatever field changed; a note still on the default shows -1.
					item.Property = "Poznámka - " + this.PoradoveCislo.ToString();
				} // foreach
			} // if
		} // UpravHistoryPredSave
		#endregion

    #region konstruktory
		// prazdny konstruktor nemusi existovat, neukladaji se v nem fk
    /// <summary>
    /// Privatni prazdny konstruktor
    /// </summary>
    private cPoznamka(){}
    /// <summary>
    /// Vytvoreni objektu cPoznamka s danym ID, vlastnosti se pri Load naplni podle nacteneho typu (klasicky, historicky)
    /// </summary>
    /// <param name="sId"></param> 
    public cPoznamka(CYVETO.CYVETOFramework.DBGuid sId) : base(sId){}
    #endregion
    #region protected, public overridy
    public override string SQLObjectName
    {
      get { return "_ePoznamka"; }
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
      // Values are parsed from text through the DB wrapper's conversions, so a stored sequence
      // number replaces the -1 default.
      poradoveCislo = dr["poradoveCislo"].ToString();
      poznamka = dr["poznamka"].ToString();
      eProjekt_id = dr["eProjekt_id"].ToString();
      // hashbyteCol is only loaded; the save method below never writes it.
      hashbyteCol = dr["hashbyteCol"].ToString();
    } // FillPropertiesFromDataRowAfterLoadMDA

    /// <summary>
    /// Naplni zaznam hodnotami z objektu
    /// </summary>
    /// <param name="dr">Cilovy datovy zaznam</param>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
    {
      // Fields are written directly and not through the access-checked properties, so saving does
      // not depend on the user's read rights.
      dr["poradoveCislo"] = poradoveCislo.Value;
      dr["poznamka"] = poznamka.Value;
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
    public static List<cPoznamka> LoadToList(DBGuid sId, string _where = null, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    {
        return new cPoznamka(sId).LoadToList<cPoznamka>(_where, _addp);
    }

    /// <summary>
    /// Nahraje seznam objektu podle dané výrazové podmínky 
    /// </summary>
    /// <param name="sId">An CYVETO identification.</param>
    /// <param name="expression">The filter expression.</param>
    /// <param name="_addp">Additional parameters.</param>
    /// <returns>Seznam objektů cPoznamka.</returns>
    public static List<cPoznamka> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cPoznamka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
    {
        var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
        return new cPoznamka(sId).LoadToList<cPoznamka>(where, _addp);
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
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<System.Func<cPoznamka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
		{
			var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

			// A fresh instance is made only to supply the SQL object name for the count query; no
			// record is loaded.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPoznamka(sId).SQLObjectName, sId, where, parameters);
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
    public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cPoznamka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
    {
        // True for any count above zero; one count query and no rows loaded.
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
        /// <returns>Objekt cPoznamka nebo null.</returns>
        public static cPoznamka GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cPoznamka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cPoznamka(sId).GetSingleOrNull<cPoznamka>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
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
        public static cPoznamka GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cPoznamka, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cPoznamka(sId).GetSingle<cPoznamka>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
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
            // HashbyteCol is the only column listed, because it has no entry in the save mapping.
            return new List<string>() { "HashbyteCol"};
        }
    }


    #endregion vlastnosti procedur




    public DBInt PoradoveCislo
    { 
		#region set
      set
      {
        // Without write rights, only a real change throws; assigning AccessDeny or the value
        // already held passes silently and changes nothing.
        if (!IsAccessWrite("poradoveCislo") && (value != DBInt.AccessDeny) && !poradoveCislo.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePoznamka/poradoveCislo)");
        if (IsAccessWrite("poradoveCislo"))
          poradoveCislo = value;
      }
			#endregion set
			#region get
      // Without read rights the AccessDeny marker is returned in place of the stored value; the
      // history label in UpravHistoryPredSave also reads this getter.
      get { return IsAccessRead("poradoveCislo") ? poradoveCislo : (DBInt)DBInt.AccessDeny; }
			#endregion get
    }
    public DBString Poznamka
    { 
		#region set
      set
      {
        if (!IsAccessWrite("poznamka") && (value != DBString.AccessDeny) && !poznamka.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePoznamka/poznamka)");
        if (IsAccessWrite("poznamka"))
          poznamka = value;
      }
			#endregion set
			#region get
      // UpravHistoryPredSave reads this getter too, so without read rights the history records the
      // AccessDeny marker and not the note text.
      get { return IsAccessRead("poznamka") ? poznamka : (DBString)DBString.AccessDeny; }
			#endregion get
    }
    public DBGuid EProjekt_id
    { 
		#region set
      set
      {
        if (!IsAccessWrite("eProjekt_id") && (value != DBGuid.AccessDeny) && !eProjekt_id.Equals(value))
          throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePoznamka/eProjekt_id)");
        if (IsAccessWrite("eProjekt_id"))
          eProjekt_id = value;
      }
			#endregion set
			#region get
      get { return IsAccessRead("eProjekt_id") ? eProjekt_id : (DBGuid)DBGuid.AccessDeny; }
			#endregion get
    }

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
