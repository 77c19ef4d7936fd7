/*
 * Maps one record of the `_eFormularePrirazeni` data object, holding a form code and a name, to
 * and from `DataRow`s, and offers static query helpers that turn a where string or a LINQ
 * predicate into SQL. Every static helper builds a throwaway instance bound to `sId` so it can
 * reach the base-class loaders and `SQLObjectName`. Loading fills the two backing fields through
 * `FillPropertiesFromDataRowAfterLoadMDA`, and saving copies them back through
 * `FillDataRowFromPropertiesBeforeSaveMDA`. Public access goes through properties that check
 * per-column read and write rights.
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

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cFormularePrirazeni : cIsprofinCommunication
    {
        /// <summary>
        /// Raw backing values. Load and save read and write these directly, so they skip the access
        /// checks the public properties apply.
        /// </summary>
        DBString kodFormulare;
        DBString nazev;

        /// <summary>
        /// Being private, it stops outside code from creating an instance that is not bound to an
        /// `sId`.
        /// </summary>
        private cFormularePrirazeni()
        {
        }
        /// <summary>
        /// Selects which properties `SetPropertiesFromDataRow` copies from a row.
        /// </summary>
        public enum Properties
        {
            ID = 0,
            KodFormulare = 1,
            Nazev = 2,
        }

        public cFormularePrirazeni(DBGuid sId) : base(sId)
        {
        }

        public override string SQLObjectName { get { return "_eFormularePrirazeni"; } }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each cell goes through `ToString` before the cast, so the `DBString` conversion
            // always receives text, whatever type the column holds.
            kodFormulare = (DBString)dr["kodFormulare"].ToString();
            nazev = (DBString)dr["nazev"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes `.Value` and not the wrapper, so the row gets the plain value that `DBString`
            // carries.
            dr["kodFormulare"] = kodFormulare.Value;
            dr["nazev"] = nazev.Value;
        }

        public override bool JeToModelovanyObjekt { get { return true; } }

        public static List<cFormularePrirazeni> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cFormularePrirazeni(sId).LoadToList<cFormularePrirazeni>(_where,_addp);
        }

        public static List<cFormularePrirazeni> LoadToList(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The predicate is translated into a SQL where string first. The result is then the
            // same as calling the string overload with it.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cFormularePrirazeni(sId).LoadToList<cFormularePrirazeni>(_where, _addp);
        }

        public static int GetRecordsCount(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Only counts rows and does not load any objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cFormularePrirazeni(sId).SQLObjectName, sId, _where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Runs a full count and compares it with zero. It does not stop at the first match.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static cFormularePrirazeni GetSingleOrNull(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression, CYVETODataProviderParameters parameters = null,
                                string textProViceZaznamuOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The optional text is passed to the base class for the case where more than one row
            // matches.
            return new cFormularePrirazeni(sId).GetSingleOrNull<cFormularePrirazeni>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cFormularePrirazeni GetSingle(DBGuid sId, Expression<Func<cFormularePrirazeni, bool>> expression, CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cFormularePrirazeni(sId).GetSingle<cFormularePrirazeni>(_where,
                                 parameters,
                                 textProViceZaznamuOnlyMessageBoxException,
                                 textProNullOnlyMessageBoxException
                                );
        }
      
        
            public DBString KodFormulare
            {
                set
                {
                    // A denied write throws only if the value is real and differs from the current
                    // one. Example: with no write right and `kodFormulare` set to "A", assigning
                    // "A" or `DBString.AccessDeny` is silently ignored, while assigning "B"
                    // throws.
                    if (!IsAccessWrite("kodFormulare") && value != DBString.AccessDeny && !kodFormulare.Equals(value))
                        throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eFormularePrirazeni/kodFormulare)");
                    if (IsAccessWrite("kodFormulare"))
                        kodFormulare = value;
                }
                get
                {
                    // Without read rights the getter returns the `AccessDeny` sentinel rather than
                    // throwing. Writing that sentinel back is accepted by the setter.
                    if (IsAccessRead("kodFormulare"))
                  return kodFormulare;
                    else
                  return DBString.AccessDeny;
                }
            }
            public DBString Nazev
            {
                set
                {
                    // Same rule as for `KodFormulare`: throws only on a changed, non-sentinel
                    // value without write rights. In every other denied case the assignment is
                    // silently ignored.
                    if (!IsAccessWrite("nazev") && value != DBString.AccessDeny && !nazev.Equals(value))
                        throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eFormularePrirazeni/nazev)");
                    if (IsAccessWrite("nazev"))
                        nazev = value;
                }
                get
                {
                    if (IsAccessRead("nazev"))
                  return nazev;
                    else
                  return DBString.AccessDeny;
                }
            }        
    }
}
