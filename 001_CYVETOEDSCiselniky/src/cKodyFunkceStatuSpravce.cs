using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Linq.Expressions;

using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Reprezentace záznamu v databázovém objektu
    /// </summary>
    [Serializable]
    public class cKodyFunkceStatuSpravce : cIsprofinCommunication
    {
        #region Properties of Class

        /// <summary>
        /// Výčet vlastností pro snadné volání vlastností tohoto objektu při nastavování
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID
            /// </summary>
            ID,

            /// <summary>
            /// EKodyFunkceStatu_id
            /// </summary>
            EKodyFunkceStatu_id,
            /// <summary>
            /// CUzivatel_id
            /// </summary>
            CUzivatel_id,
        }
        #endregion

        #region Base Overrides


        /// <summary>
        /// Backing fields are read and written directly on load and save, bypassing the access
        /// checks in the public properties.
        /// </summary>
        private DBGuid eKodyFunkceStatu_id;
        private DBGuid cUzivatel_id;


        /// <summary>
        /// Konstruktor bez parametrů kvůli serializaci - shodný s public
        /// </summary>
		private cKodyFunkceStatuSpravce()
		{
		}

        /// <summary>
        /// Konstruktor při zděděnné třídě počítá s tím, že vše je naplánováno a máme synchronizačí ID
        /// </summary>
        /// <param name="sId">Synchronizační ID 16 znaků identifikující komunikaci s datovým úložištěm</param>
        public cKodyFunkceStatuSpravce(DBGuid sId) : base(sId) { }

        /// <summary>
        /// Název objektu, ze kterého se načítají informace
        /// </summary>
        public override string SQLObjectName
        {
            // Every load, count and save uses this database object.
            get { return "_eKodyFunkceStatuSpravce"; }
        }

        /// <summary>
        /// Přenačte vybrané vlastnosti objektu ze vstupního DataRow
        /// </summary>
        /// <param name="dr">DataRow, ze kterého je načítáno</param>
        /// <param name="propertiesToSet">Jednotlivé položky, které mají být načteny z DataRow</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards to the generic base method using this class's Properties enum.
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }


        /// <summary>
        /// Procedura pro naplnění vlastností z objektu DataRow
        /// </summary>
        /// <param name="dr">DataRow zdroj dat na naplnění vlastností</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Column names here must match those in _eKodyFunkceStatuSpravce.
            this.eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();

        }

        /// <summary>
        /// Procedura pro napnění objektu DataRow vlastnostmi z objektu
        /// Metoda je volaná automaticky v okamžiku posílání informace do datového úložiště.
        /// </summary>
        /// <param name="dr">DataRow do kteřého se vlastnosti uloží</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes .Value, which assumes both ids were set before saving.
            dr["eKodyFunkceStatu_id"] = this.eKodyFunkceStatu_id.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
        }

        /// <summary>
        /// Indikátor, že se jedná o datový objekt
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }
        #endregion


        #region Load Methods

        /// <summary>
        /// Filters with a raw SQL where; passing null loads every assignment.
        /// </summary>
        public static List<cKodyFunkceStatuSpravce> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cKodyFunkceStatuSpravce(sId).LoadToList<cKodyFunkceStatuSpravce>(_where, _addp);
        }

        /// <summary>
        /// Natáhne všechny záznamy z databáze vyhovující WHERE klauzuli
        /// </summary>
        /// <param name="sId">Synchronizační ID 16 znaků identifikující komunikaci s datovým úložištěm</param>
        /// <param name="expression">Place here a lambda expression, which represents the condition. If expression is null and override method FillInside/FillFromDataRow will throw the exception CYVETO.CYVETOFramework.Exceptions.NotInheritedMethodException.</param>
        /// <param name="_addp">Dodatečné parametry načtení, například DbCommand v ADO.NET nebo následující akce</param>
        public static List<cKodyFunkceStatuSpravce> LoadToList(DBGuid sId, Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // Converts the lambda to SQL with sId; the list then comes from a fresh instance.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyFunkceStatuSpravce(sId).LoadToList<cKodyFunkceStatuSpravce>(_where, _addp);
        }
        #endregion

        #region Get Statistics methods

        /// <summary>
        /// Vrací statistiku dle dané where podmínky
        /// </summary>
        /// <param name="sId">Synchronizační ID 16 znaků identifikující komunikaci s datovým úložištěm</param>
        /// <param name="expression">Podmínka (výraz), pro který se má udělat statistika.</param>
        /// <param name="parameters">Dodatečné parametry</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The count is done with a SELECT COUNT in the store, so no rows are loaded.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyFunkceStatuSpravce(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// Informace, je-li nějaký záznam obsažen v GridView odpovídající záznamům vráceným dle dané where podmínky. Tato statistika
        /// je rychlejší než GetRecordsCount, neboť neprochází kompletní databázi. Postačuje ji prozkoumat pouze do prvního nalezeného řádku
        /// </summary>
        /// <param name="sId">Synchronizační ID 16 znaků identifikující komunikaci s datovým úložištěm</param>
        /// <param name="expression">Podmínka (výraz), pro který se má udělat statistika.</param>
        /// <param name="parameters">Dodatečné parametry</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Built on the full count, so it costs as much as GetRecordsCount.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion

        #region LoadSingle methods

        /// <summary>
        /// Pokud database vrátí 0 řádků vrací null, pokud 1 orací tento ibject s daty nebo vyvolá Exception, pokud je vráceno více řádků
        /// </summary>
        /// <param name="sId">Synchronizační ID 16 znaků identifikující komunikaci s datovým úložištěm</param>
        /// <param name="expression">Podmínka (výraz), pro který se má udělat statistika.</param>
        /// <param name="parameters">Dodatečné parametry</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud je vráceno více záznamů vyhodí se tato výjimka</param>
        public static cKodyFunkceStatuSpravce GetSingleOrNull(DBGuid sId, Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Returns null for no match and throws when more than one row matches.
            return new cKodyFunkceStatuSpravce(sId).GetSingleOrNull<cKodyFunkceStatuSpravce>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Pokud database vrátí 0 vrací null pokud v parametru textProNullOnlyMessageBoxException je definován ex. text zobrazí se tato zpráva
        /// </summary>
        /// <param name="sId">Synchronizační ID 16 znaků identifikující komunikaci s datovým úložištěm</param>
        /// <param name="expression">Podmínka (výraz), pro který se má udělat statistika.</param>
        /// <param name="parameters">Dodatečné parametry</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Pokud je vráceno více záznamů vyhodí se tato výjimka</param>
        /// <param name="textProNullOnlyMessageBoxException">Text OnlyMessageBoxException - pokud neni definován vrací se null bez chyby</param>
        public static cKodyFunkceStatuSpravce GetSingle(DBGuid sId, Expression<Func<cKodyFunkceStatuSpravce, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // With no text given, returns null when nothing matches; when the text is given, that
            // message is thrown instead.
            return new cKodyFunkceStatuSpravce(sId).GetSingle<cKodyFunkceStatuSpravce>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion

        #region Set/Get metody Properties

        public DBGuid EKodyFunkceStatu_id
        {
            set
            {
                // Non-short-circuit & means all three checks always run. Without write access,
                // assigning AccessDeny or the current value is ignored silently; any other value
                // throws.
                if (!IsAccessWrite("eKodyFunkceStatu_id") & value != DBGuid.AccessDeny & !eKodyFunkceStatu_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuSpravce/eKodyFunkceStatu_id)");
                }
                else if (IsAccessWrite("eKodyFunkceStatu_id"))
                {
                    this.eKodyFunkceStatu_id = value;
                }
            }
            get
            {
                // Without read access, returns the AccessDeny marker instead of the stored id.
                if (IsAccessRead("eKodyFunkceStatu_id")) { return this.eKodyFunkceStatu_id; }
                else { return DBGuid.AccessDeny; }
            }
        }

        public DBGuid CUzivatel_id
        {
            set
            {
                // Same rule as EKodyFunkceStatu_id: without write access only AccessDeny or an
                // unchanged value passes, and it is not stored.
                if (!IsAccessWrite("cUzivatel_id") & value != DBGuid.AccessDeny & !cUzivatel_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuSpravce/cUzivatel_id)");
                }
                else if (IsAccessWrite("cUzivatel_id"))
                {
                    this.cUzivatel_id = value;
                }
            }
            get
            {
                // Without read access, returns the AccessDeny marker.
                if (IsAccessRead("cUzivatel_id")) { return this.cUzivatel_id; }
                else { return DBGuid.AccessDeny; }
            }
        }

        #endregion
    }
}
