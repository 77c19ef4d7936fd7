/*
 * Maps one link record of `_eKodyKapitolaUzivatel`, made of two GUID foreign keys, to and from
 * `DataRow`s, and provides static helpers to load lists, single rows, counts or single-column
 * values. A LINQ predicate or a where string is turned into SQL against `SQLObjectName`, going
 * through a throwaway instance bound to `sId`. Server-side saving and hard deleting first run the
 * base operation and then bump the cache version registered under `_eProjektUcastnik`. Public
 * properties check per-column read and write rights, while load and save use the backing fields
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodyKapitolaUzivatel : cIsprofinCommunication
    {
        /// <summary>
        /// These are protected, so derived classes can read and write them without the access
        /// checks the public properties apply.
        /// </summary>
        protected DBGuid isp_kodyka_id;
        protected DBGuid cUzivatel_id;

        public override void ServerSave()
        {
            // The version bump comes after the base save. If `base.ServerSave` throws, the cache
            // version stays unchanged.
            base.ServerSave();
            // The key bumped here is `_eProjektUcastnik`, not this class's own `SQLObjectName`.
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("_eProjektUcastnik");
        }

        public override void ServerHardDelete(string guid)
        {
            // The same order as in `ServerSave`: the cache version changes only after the base
            // delete returns.
            base.ServerHardDelete(guid);
            CiselnikCacheCislaVerziServer.Instance.ZmenVerzi("_eProjektUcastnik");
        }

        /// <summary>
        /// Being private, it stops outside code from creating an instance that is not bound to an
        /// `sId`.
        /// </summary>
        private cKodyKapitolaUzivatel()
        {
        }
        public enum Properties
        {
            ID = 0,
            Isp_kodyka_id = 1,
            CUzivatel_id = 2,
        }

        public cKodyKapitolaUzivatel(DBGuid sId) : base(sId)
        {
        }

        public override string SQLObjectName { get { return "_eKodyKapitolaUzivatel"; } }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each cell is turned into a string before the `DBGuid` cast, so the conversion always
            // receives text.
            isp_kodyka_id = (DBGuid)dr["isp_kodyka_id"].ToString();
            cUzivatel_id = (DBGuid)dr["cUzivatel_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the plain `.Value` of each `DBGuid` into the row.
            dr["isp_kodyka_id"] = isp_kodyka_id.Value;
            dr["cUzivatel_id"] = cUzivatel_id.Value;
        }

        public override bool JeToModelovanyObjekt { get { return true; } }
        public override bool UseStandard4Procedures { get { return true; } }

        public static List<cKodyKapitolaUzivatel> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null,
                                                      int? top = default(int?))
        {
            return new cKodyKapitolaUzivatel(sId).LoadToList<cKodyKapitolaUzivatel>(_where, _addp, top);
        }

        public static List<cKodyKapitolaUzivatel> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Builds objects from rows the caller supplies, rather than from a filter.
            return new cKodyKapitolaUzivatel(sId).LoadToList<cKodyKapitolaUzivatel>(dataTable);
        }

        public static List<cKodyKapitolaUzivatel> LoadToList(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters _addp = null,
                                                      int? top = default(int?))
        {
            // `_addp` is passed by `ref`, so the translator can replace or fill the parameter
            // object. The updated instance is the one then used for loading. This overload and
            // `GetRecordsCount` pass a trailing `true` that the other translations omit.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, default(Dictionary<string, string>), true);
            return new cKodyKapitolaUzivatel(sId).LoadToList<cKodyKapitolaUzivatel>(_where, _addp, top);
        }

        public static List<T> LoadToListColumn<T>(DBGuid sId, Properties column, string _where = null, CYVETODataProviderParameters _addp = null,
                                                 int? top = default(int?))
        {
            // The enum member's name text becomes the selected column, so renaming a member of
            // `Properties` changes which column is queried.
            return CYVETODataCommunication.GetListFromDataStore<T>(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId
                                        , column.ToString(), _where, _addp, false, top, null);
        }

        public static List<T> LoadToListColumn<T>(DBGuid sId, Properties column, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters _addp = null,
                                                     int? top = default(int?))
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, default(Dictionary<string, string>));
            return CYVETODataCommunication.GetListFromDataStore<T>(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId
                                        , column.ToString(), _where, _addp, false, top, null);
        }

        public static T LoadValue<T>(DBGuid sId, Properties column, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, default(Dictionary<string, string>));
            // Uses `GetValueFromDataStore`. `LoadValueOrDefault` below differs only in calling
            // `GetValueOrDefaultFromDataStore`.
            return CYVETODataCommunication.GetValueFromDataStore<T>(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        public static T LoadValue<T>(DBGuid sId, Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetValueFromDataStore<T>(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        public static T LoadValueOrDefault<T>(DBGuid sId, Properties column, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, default(Dictionary<string, string>));
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        public static T LoadValueOrDefault<T>(DBGuid sId, Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId, column.ToString(), _where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, default(Dictionary<string, string>), true);
            // Only counts rows, using the parameters as updated by the translation above.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyKapitolaUzivatel(sId).SQLObjectName, sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count and compares it with zero.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cKodyKapitolaUzivatel GetSingleOrNull(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null,
                                string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, default(Dictionary<string, string>));
            // The optional text is forwarded to the base class for the case where more than one
            // row matches.
            return new cKodyKapitolaUzivatel(sId).GetSingleOrNull<cKodyKapitolaUzivatel>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyKapitolaUzivatel GetSingle(DBGuid sId, Expression<Func<cKodyKapitolaUzivatel, bool>> expression, CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, default(Dictionary<string, string>));
            // Both optional texts go to the base class: one for several matches and one for no
            // match.
            return new cKodyKapitolaUzivatel(sId).GetSingle<cKodyKapitolaUzivatel>(_where,
                                 parameters,
                                 textProViceZaznamuOnlyMessageBoxException,
                                 textProNullOnlyMessageBoxException
                                );
        }
      
        
            public DBGuid Isp_kodyka_id
            {
                set
                {
                    // A denied write throws only for a real value that differs from the current
                    // one. Example: with no write right and a stored GUID G, assigning G or
                    // `DBGuid.AccessDeny` is silently ignored, while assigning any other GUID
                    // throws.
                    if (!IsAccessWrite("isp_kodyka_id") && value != DBGuid.AccessDeny && !isp_kodyka_id.Equals(value))
                        throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaUzivatel/isp_kodyka_id)");
                    if (IsAccessWrite("isp_kodyka_id"))
                        isp_kodyka_id = value;
                }
                get
                {
                    // Without read rights the getter returns the `DBGuid.AccessDeny` sentinel
                    // instead of the stored key.
                    if (IsAccessRead("isp_kodyka_id"))
                  return isp_kodyka_id;
                    else
                  return DBGuid.AccessDeny;
                }
            }
            public DBGuid CUzivatel_id
            {
                set
                {
                    // Same rule as for `Isp_kodyka_id`: only a changed, non-sentinel value without
                    // write rights throws. Other denied assignments are silently ignored.
                    if (!IsAccessWrite("cUzivatel_id") && value != DBGuid.AccessDeny && !cUzivatel_id.Equals(value))
                        throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyKapitolaUzivatel/cUzivatel_id)");
                    if (IsAccessWrite("cUzivatel_id"))
                        cUzivatel_id = value;
                }
                get
                {
                    if (IsAccessRead("cUzivatel_id"))
                  return cUzivatel_id;
                    else
                  return DBGuid.AccessDeny;
                }
            }        
    }
}
