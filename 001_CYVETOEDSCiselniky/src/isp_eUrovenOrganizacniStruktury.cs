/*
 * Represents rows of isp_eUrovenOrganizacniStruktury as objects derived from SmallHistoricObject,
 * with the columns uroven, zkratka, nazev and poradi held in protected fields. After a load, the
 * inherited machinery calls FillPropertiesFromDataRowAfterLoadMDA; before a save it calls
 * FillDataRowFromPropertiesBeforeSaveMDA. Outside code reaches the fields through properties that
 * check read and write rights per column name. The static helpers all follow one pattern:
 * optionally translate a lambda into a where clause and parameters, create an instance from sId to
 * learn SQLObjectName, then call a SmallHistoricObject data-store method.
 */
using System;
using System.Collections.Generic;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.CYVETOFramework.Exceptions;
using System.Linq.Expressions;
using System.Data;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class isp_eUrovenOrganizacniStruktury : SmallHistoricObject
    {
        #region Standardni deklarace
        /// <summary>
        /// Stored values. The Fill methods access them without any rights check; the properties
        /// guard every other access.
        /// </summary>
        protected DBString uroven;
        protected DBString zkratka;
        protected DBString nazev;
        protected DBInt poradi;
        /// <summary>
        /// Used through ToString() as the column name in the column and value helpers. For example,
        /// Properties.Zkratka queries "Zkratka", so member names must match real columns.
        /// </summary>
        public enum Properties
        {
            ID,
            Uroven,
            Zkratka,
            Nazev,
            Poradi
        };
        #endregion

        #region ConstructorAndZakladniInfo

        /// <summary>
        /// Private, which leaves the sId constructor as the only public way to create an instance.
        /// </summary>
        private isp_eUrovenOrganizacniStruktury() : base() {}

        public isp_eUrovenOrganizacniStruktury(DBGuid sId) : base (sId) {}

        /// <summary>
        /// The table or view name used by every static query below. The helpers read it from a
        /// fresh instance.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "isp_eUrovenOrganizacniStruktury"; }
        }

        /// <summary>
        /// Narrows the generic SetPropertiesFromDataRow to this class's own Properties enum.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params isp_eUrovenOrganizacniStruktury.Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<isp_eUrovenOrganizacniStruktury.Properties>(dr, propertiesToSet);
        }
        /// <summary>
        /// Converts every cell to a string before casting, so DBNull becomes an empty string and
        /// poradi is parsed from text into DBInt. A column absent from the row makes the indexer
        /// throw.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.uroven = (DBString)dr["uroven"].ToString();
            this.zkratka = (DBString)dr["zkratka"].ToString();
            this.nazev = (DBString)dr["nazev"].ToString();
            this.poradi = (DBInt)dr["poradi"].ToString();
        }

        /// <summary>
        /// Copies each field's Value into the row, keeping the same four column names that the load
        /// step reads.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["uroven"] = this.uroven.Value;
            dr["zkratka"] = this.zkratka.Value;
            dr["nazev"] = this.nazev.Value;
            dr["poradi"] = this.poradi.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        public override bool UseStandard4Procedures
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The instance built from sId only carries the context for the inherited generic
        /// LoadToList; the caller gets the new list, not this instance.
        /// </summary>
        public static List<isp_eUrovenOrganizacniStruktury> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return new isp_eUrovenOrganizacniStruktury(sId).LoadToList<isp_eUrovenOrganizacniStruktury>(_where, _addp, top);
        }

        /// <summary>
        /// Turns rows of a DataTable the caller already holds into objects, with no where clause
        /// involved.
        /// </summary>
        public static List<isp_eUrovenOrganizacniStruktury> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new isp_eUrovenOrganizacniStruktury(sId).LoadToList<isp_eUrovenOrganizacniStruktury>(dataTable);
        }

        /// <summary>
        /// GetSQLWhere receives _addp by reference and may fill or replace it, so the translated
        /// clause and its parameters reach LoadToList together. The last argument here is true.
        /// </summary>
        public static List<isp_eUrovenOrganizacniStruktury> LoadToList(DBGuid sId, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);
            return new isp_eUrovenOrganizacniStruktury(sId).LoadToList<isp_eUrovenOrganizacniStruktury>(_where, _addp, top);
        }

        /// <summary>
        /// Reads one column of every matching row into List&lt;T&gt;. A null _where and null top
        /// are forwarded as they are.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, Properties column, string _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return SmallHistoricObject.GetListFromDataStore<T>(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false,
                top);
        }

        /// <summary>
        /// The lambda form of the single-column loader. Its GetSQLWhere call passes false as the
        /// last argument, unlike LoadToList.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, Properties column, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            return SmallHistoricObject.GetListFromDataStore<T>(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false,
                top);
        }

        /// <summary>
        /// Returns a single value of the column via GetValueFromDataStore. How zero or several
        /// matches are treated is decided there.
        /// </summary>
        public static T LoadValue<T>(DBGuid sId, Properties column, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            return SmallHistoricObject.GetValueFromDataStore<T>(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false);
        }

        public static T LoadValue<T>(DBGuid sId, Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return SmallHistoricObject.GetValueFromDataStore<T>(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false);
        }

        /// <summary>
        /// Differs from LoadValue only in calling GetValueOrDefaultFromDataStore.
        /// </summary>
        public static T LoadValueOrDefault<T>(DBGuid sId, Properties column, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            return SmallHistoricObject.GetValueOrDefaultFromDataStore<T>(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false);
        }

        public static T LoadValueOrDefault<T>(DBGuid sId, Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return SmallHistoricObject.GetValueOrDefaultFromDataStore<T>(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                column.ToString(),
                _where,
                _addp,
                false);
        }

        /// <summary>
        /// The count runs as a select-count query in the data store. The ref update of parameters
        /// stays inside this method and does not reach the caller's variable.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
            return SmallHistoricObject.GetResultRowCountFromDataStoreViaSelectCountParametr(
                new isp_eUrovenOrganizacniStruktury(sId).SQLObjectName,
                sId,
                _where,
                parameters);
        }

        /// <summary>
        /// Compares the count with zero: 1 or more gives true, 0 gives false.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId,
                                   expression,
                                   parameters) > 0;
        }

        /// <summary>
        /// Hands the translated clause, its parameters and the multi-row message to the inherited
        /// GetSingleOrNull, in that positional order.
        /// </summary>
        public static isp_eUrovenOrganizacniStruktury GetSingleOrNull(DBGuid sId, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
            return new isp_eUrovenOrganizacniStruktury(sId).GetSingleOrNull<isp_eUrovenOrganizacniStruktury>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Also hands over a message for the case of no matching row. The argument order must match
        /// the inherited GetSingle signature.
        /// </summary>
        public static isp_eUrovenOrganizacniStruktury GetSingle(DBGuid sId, Expression<Func<isp_eUrovenOrganizacniStruktury, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
            return new isp_eUrovenOrganizacniStruktury(sId).GetSingle<isp_eUrovenOrganizacniStruktury>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        /// <summary>
        /// Without write rights, a value equal to the current one or equal to DBString.AccessDeny
        /// is dropped silently, and any other value throws OnlyInformationException. With write
        /// rights, the value is stored.
        /// </summary>
        public DBString Uroven
        {
            set
            {
                if (!IsAccessWrite("uroven") && value != DBString.AccessDeny && !this.uroven.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUrovenOrganizacniStruktury/uroven)");
                }
                if (IsAccessWrite("uroven")) this.uroven = value;
            }
            // Hides the value behind DBString.AccessDeny when read rights for "uroven" are
            // missing.
            get
            {
                if (IsAccessRead("uroven")) return uroven;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Follows the Uroven pattern, with the rights checked for "zkratka".
        /// </summary>
        public DBString Zkratka
        {
            set
            {
                if (!IsAccessWrite("zkratka") && value != DBString.AccessDeny && !this.zkratka.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUrovenOrganizacniStruktury/zkratka)");
                }
                if (IsAccessWrite("zkratka")) this.zkratka = value;
            }
            get
            {
                if (IsAccessRead("zkratka")) return zkratka;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Follows the Uroven pattern, with the rights checked for "nazev".
        /// </summary>
        public DBString Nazev
        {
            set
            {
                if (!IsAccessWrite("nazev") && value != DBString.AccessDeny && !this.nazev.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUrovenOrganizacniStruktury/nazev)");
                }
                if (IsAccessWrite("nazev")) this.nazev = value;
            }
            get
            {
                if (IsAccessRead("nazev")) return nazev;
                else return DBString.AccessDeny;
            }
        }
        /// <summary>
        /// Without write rights, setting Poradi to 3 while it holds 3 changes nothing, whereas
        /// setting it to 4 throws. The getter returns DBInt.AccessDeny when read rights are
        /// missing.
        /// </summary>
        public DBInt Poradi
        {
            set
            {
                if (!IsAccessWrite("poradi") && value != DBInt.AccessDeny && !this.poradi.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUrovenOrganizacniStruktury/poradi)");
                }
                if (IsAccessWrite("poradi")) this.poradi = value;
            }
            get
            {
                if (IsAccessRead("poradi")) return poradi;
                else return DBInt.AccessDeny;
            }
        }
        #endregion
    }
}
