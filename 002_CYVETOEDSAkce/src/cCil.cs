using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlTypes;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
    [Serializable()]
    public class cCil : cIsprofinCommunication
    {
        #region EDS
        /// <summary>
        /// nazev view nebo table nad kterou se provadi UPDATE apod.
        /// </summary>
        public override string SQLObjectNameOfHistory
        {
            // History entries of this goal are written to the parent project's history object, not
            // to a goal-specific one, so a goal change appears in the project's change log.
            get { return is_SQLTablePrefix + "_eProjektHistoryMDA"; }
        }

        /// <summary>
        /// General method for universal modification of history before saving
        /// </summary>
        /// <param name="history"></param>
        public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
        {
            base.UpravHistoryPredSave(ref history);

            // With no owning object or no items the entries are left as the base class prepared
            // them.
            if (BusinessObject != null && history.Items != null)
            {
                foreach (SmallHistoricItem item in history.Items)
                {
                    // The cast to cProjekt assumes BusinessObject is always a project; any other
                    // owner type throws InvalidCastException here during save.
                    item.PoradoveCisloZmeny = ((cProjekt)BusinessObject).PoradoveCisloZmeny;
                    // Every entry is re-keyed to the project's ID and table so that history
                    // readers filtering by the project find goal changes too.
                    item.IDObjektu = BusinessObject.ID;
                    item.TableName = "isp_eProjekt";
                    // The check must run before Property is overwritten on the next line,
                    // otherwise a new-record entry could no longer be recognised and would not
                    // carry the goal text as its new value.
                    if (item.Property.StartsWith("Nový záznam")) item.NovaHodnota = this.Cil;
                    // Each label is prefixed so the project's change log shows which goal field
                    // changed.
                    item.Property = "Cíl - " + item.Property;
                }
            }

        }
        #endregion


        #region construction

        /// <summary>
	    /// Only for internal usage
	    /// </summary>
        private cCil()
	    {
	    }
	
        /// <summary>
        /// Constructor - need always ID e tez pouzivat pro load
        /// </summary>
        public cCil(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Pro vkladani do databaze bez pouziti historie
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                return "_eCil";
            }
        }

        #endregion

        //  Table Name: isp_eCil

        #region Load data into object, save data, delete object
        /// <summary>
        /// Naplní data ze zadaného objektu DataRow
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Vyplnuje vlastnosti tohoto objektu daty v datarow.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is converted through its string form, so the DB types parse the text; a
            // DBNull yields an empty string and relies on that parse.
            _poradoveCislo = (DBInt)dr["poradoveCislo"].ToString();
            _cil = (DBString)dr["cil"].ToString();
            _eProjekt_id = (DBGuid)dr["eProjekt_id"].ToString();
            // hashbyteCol is loaded but never written back in
            // FillDataRowFromPropertiesBeforeSaveMDA, and HashbyteCol has no setter, so it is
            // read-only from this object.
            _hashbyteCol = (DBString)dr["hashbyteCol"].ToString();
        }

        /// <summary>
        /// Naplní data do DataRow před uložením. Zde jsou namapovány vlastnosti 
        /// z objektu na konkrétní sloupce SQL tabulky.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Only these three columns are mapped for save; ID and hashbyteCol are not set here.
            dr["poradoveCislo"] = _poradoveCislo.Value;
            dr["cil"] = _cil.Value;
            dr["eProjekt_id"] = _eProjekt_id.Value;			
        }
        #endregion

        #region trida je modelovana
        /// <summary>
        /// Renderuje property JeToModelovanyObjekt.
        /// True znamena, ze objekt je modelovany.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get  { return true; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// nejrychlejsi, ale a nezapojuje plugins ani CYVETOExpressionVisitorForLoadToList
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_where"></param>
        /// <param name="_addp"></param>
        /// <returns></returns>
        public static List<cCil> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return (new cCil(sId)).LoadToList<cCil>(_where, _addp);
        }

        /// <summary>
        /// Loaduje do listu potomku podle vyrazu. Zde bych mohl pouzit lokalni UID, jelikoz 
        /// na me neni vyhozena vyjimka.
        /// </summary>
        /// <param name="expression">lambda vyraz urcujici where</param>
        /// <returns>List se zaznamy</returns>
        public static List<cCil> LoadToList(DBGuid sId, Expression<Func<cCil, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The expression is translated to SQL text with sId; member names in the lambda must
            // match columns the visitor can map.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cCil(sId)).LoadToList<cCil>(_where, _addp);
        }

        /// <summary>
        /// Vraci pocet zaznamu podle vyrazu.
        /// </summary>
        /// <param name="expression">lambda vyraz urcujici where</param>
        /// <returns>pocet zaznamu</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cCil, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The count goes against SQLObjectName ("_eCil") as given, without the table prefix
            // used for the history object.
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cCil(sId).SQLObjectName, sId, _where, parameters);
        }
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cCil, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count; true for one or more matching rows, false for zero.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Z datastore ziska jeden jediny zaznam pomoci vrazu, pokud neexistuje, vrati null a je vyhozena vyjimka
        /// wherePart je sql lambda vyraz, ktery je mapovan na where cast sql. Lze pouzit plugins a is p provider pokud je
        /// zapnuto !
        /// </summary>
        /// <param name="wherePart">sql lambda vyraz</param>
        /// <param name="parameters">parametry komunikacni vrstvy</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text pro OnlyMessageBoxException kdy je vice zaznamu</param>
        /// <returns>business objekt</returns>
        public static cCil GetSingleOrNull(DBGuid sId, Expression<Func<cCil, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cCil(sId)).GetSingleOrNull<cCil>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Z datastore ziska jeden jediny zaznam pomoci vrazu, pokud neexistuje, vrati null a je vyhozena vyjimka
        /// wherePart je sql lambda vyraz, ktery je mapovan na where cast sql. Lze pouzit plugins a is p provider pokud je
        /// zapnuto !
        /// </summary>
        /// <param name="wherePart">sql lambda vyraz</param>
        /// <param name="parameters">parametry komunikacni vrstvy</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text pro OnlyMessageBoxException kdy je vice zaznamu</param>
        /// <param name="textProNullOnlyMessageBoxException">text pro OnlyMessageBoxException kdy je null</param>
        /// <returns>business objekt</returns>
        public static cCil GetSingle(DBGuid sId, Expression<Func<cCil, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cCil(sId)).GetSingle<cCil>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Vraci kolekci retezcu, ktera obsahuje vyber pouze nadefinovanych sloupcu.
        /// Pokud je null, tak se vybiraji vsechny sloupce.
        /// Pokud je not null, tak se vyberou pouze sloupce v teto kolekci a id. Pokud
        /// neobsahuje sloupec ID explicitne, tak je implicitne pridan na zacatek.
        /// </summary>
        public override List<string> OnlySelectColumns
        {
            get
            {
                // Only HashbyteCol is listed, so per the base rule a column-restricted select
                // returns ID plus hashbyteCol, not the goal fields.
                return new List<string>() { Properties.HashbyteCol.ToString() };
            }
        }

        private DBInt _poradoveCislo;
        /// <summary>
        /// (isp_eCil/poradoveCislo)
        /// </summary>
        public DBInt PoradoveCislo
        {
            set
            {
                // Writing without rights throws only when the value actually differs; assigning
                // DBInt.AccessDeny or the unchanged value passes silently, so a read-denied value
                // can be written back without error.
                if (!IsAccessWrite("poradoveCislo") && value != DBInt.AccessDeny
                    && !(_poradoveCislo.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eCil/poradoveCislo)");
                // Without write rights the assignment is skipped, so an unchanged or AccessDeny
                // value never reaches the field.
                if (IsAccessWrite("poradoveCislo")) _poradoveCislo = value;
            }
            get
            {
                // A caller without read rights gets DBInt.AccessDeny rather than an exception, so
                // callers must compare against it before using the value.
                if (IsAccessRead("poradoveCislo")) return _poradoveCislo;
                return DBInt.AccessDeny;
            }
        }

        private DBString _cil;
        /// <summary>
        /// (isp_eCil/cil)
        /// </summary>
        public DBString Cil
        {
            set
            {
                // Same rule as PoradoveCislo: only a real change without write rights throws.
                if (!IsAccessWrite("cil") && value != DBString.AccessDeny
                    && !(_cil.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eCil/cil)");
                if (IsAccessWrite("cil")) _cil = value;
            }
            get
            {
                if (IsAccessRead("cil")) return _cil;
                return DBString.AccessDeny;
            }
        }

        private DBGuid _eProjekt_id;
        /// <summary>
        /// (isp_eCil/eProjekt_id)
        /// </summary>
        public DBGuid EProjekt_id
        {
            set
            {
                // Same rule as PoradoveCislo: only a real change without write rights throws.
                if (!IsAccessWrite("eProjekt_id") && value != DBGuid.AccessDeny
                    && !(_eProjekt_id.Equals(value))) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eCil/eProjekt_id)");
                if (IsAccessWrite("eProjekt_id")) _eProjekt_id = value;
            }
            get
            {
                if (IsAccessRead("eProjekt_id")) return _eProjekt_id;
                return DBGuid.AccessDeny;
            }
        }

        private DBString _hashbyteCol;
        /// <summary>
        /// (isp_eCil/hashbyteCol)
        /// </summary>
        public DBString HashbyteCol
        {
            get
            {
                if (IsAccessRead("hashbyteCol")) return _hashbyteCol;
                return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Vycet vlastnosti objektu.
        /// </summary>
        public enum Properties
        {
            ID,
            PoradoveCislo,
            Cil,
            EProjekt_id,
            HashbyteCol
        }

        #endregion
    }
}
