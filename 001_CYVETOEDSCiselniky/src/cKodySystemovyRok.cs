/*
 * Represents one record of the _eKodySystemovyRok data store object, holding a year number, a
 * validity start and end, and a state string. The MDA overrides move the four fields to and from a
 * DataRow. The static LoadToList helpers build an instance carrying sId and delegate to the
 * generic instance load. Each public property checks read and write rights by column name. The
 * class offers only the two LoadToList helpers, with no count or single-record lookups.
 */
namespace CYVETO.EDS.Ciselniky
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using CYVETO.EDS.Base;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using static CYVETO.CYVETOFramework.CYVETODataCommunication;
    using CYVETO.Sys;
    using CYVETO.Sys.SQLUtils;

    [Serializable]
    public class cKodySystemovyRok : cIsprofinCommunication
    {
        /// <summary>
        /// Backing fields mapped one to one to the rok, platiOd, platiDo and stav columns. The
        /// DataRow mapping uses them directly, not through the guarded properties.
        /// </summary>
        private DBInt rok;
        private DBDateTime platiOd;
        private DBDateTime platiDo;
        private DBString stav;

        /// <summary>
        /// This is the only constructor, so every instance is bound to an sId.
        /// </summary>
        public cKodySystemovyRok(DBGuid sId) : base(sId)
        {
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes each field's .Value, so the access state of the properties plays no part when
            // saving.
            dr["rok"] = this.rok.Value;
            dr["platiOd"] = this.platiOd.Value;
            dr["platiDo"] = this.platiDo.Value;
            dr["stav"] = this.stav.Value;
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Integer and date columns are turned into strings and parsed back by the explicit
            // DBInt, DBDateTime and DBString conversions, so the column's string form must be one
            // those conversions accept.
            this.rok = (DBInt) dr["rok"].ToString();
            this.platiOd = (DBDateTime) dr["platiOd"].ToString();
            this.platiDo = (DBDateTime) dr["platiDo"].ToString();
            this.stav = (DBString) dr["stav"].ToString();
        }

        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        public override string SQLObjectName =>
            "_eKodySystemovyRok";

        public override bool JeToModelovanyObjekt =>
            true;

        public static List<cKodySystemovyRok> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The trailing null fills an extra parameter of the base LoadToList, which is left
            // null here.
            return new cKodySystemovyRok(sId).LoadToList<cKodySystemovyRok>(_where, _addp, null);
        }

        public static List<cKodySystemovyRok> LoadToList(DBGuid sId, Expression<Func<cKodySystemovyRok, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // Turns the lambda into SQL WHERE text for the same sId, with the converter's third
            // argument passed as null.
            return new cKodySystemovyRok(sId).LoadToList<cKodySystemovyRok>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, null), _addp, null);
        }

        public DBInt Rok
        {
            set
            {
                // Rejects a real change made without write access; assigning AccessDeny or the
                // current value is allowed. For example, with rok at 3 and no write rights,
                // setting 3 does nothing, while setting 4 throws OnlyInformationException.
                if ((!this.IsAccessWrite("rok") && (value != DBInt.AccessDeny)) && !this.rok.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/rok)");
                }
                // Assigns only when write access is granted, so the tolerated assignments above
                // leave rok as it was.
                if (this.IsAccessWrite("rok"))
                {
                    this.rok = value;
                }
            }
            get
            {
                // When read rights are missing, the getter returns DBInt.AccessDeny instead of the
                // stored year.
                if (this.IsAccessRead("rok"))
                {
                    return this.rok;
                }
                return DBInt.AccessDeny;
            }
        }

        public DBDateTime PlatiOd
        {
            set
            {
                // Same write guard for the validity start, keyed on the platiOd column name.
                if ((!this.IsAccessWrite("platiOd") && (value != DBDateTime.AccessDeny)) && !this.platiOd.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/platiOd)");
                }
                if (this.IsAccessWrite("platiOd"))
                {
                    this.platiOd = value;
                }
            }
            get
            {
                if (this.IsAccessRead("platiOd"))
                {
                    return this.platiOd;
                }
                return DBDateTime.AccessDeny;
            }
        }

        public DBDateTime PlatiDo
        {
            set
            {
                // Same guard for the validity end. PlatiOd and PlatiDo are set independently of
                // each other.
                if ((!this.IsAccessWrite("platiDo") && (value != DBDateTime.AccessDeny)) && !this.platiDo.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/platiDo)");
                }
                if (this.IsAccessWrite("platiDo"))
                {
                    this.platiDo = value;
                }
            }
            get
            {
                if (this.IsAccessRead("platiDo"))
                {
                    return this.platiDo;
                }
                return DBDateTime.AccessDeny;
            }
        }

        public DBString Stav
        {
            set
            {
                // Same guard for the state string, keyed on the stav column name.
                if ((!this.IsAccessWrite("stav") && (value != DBString.AccessDeny)) && !this.stav.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodySystemovyRok/stav)");
                }
                if (this.IsAccessWrite("stav"))
                {
                    this.stav = value;
                }
            }
            get
            {
                if (this.IsAccessRead("stav"))
                {
                    return this.stav;
                }
                return DBString.AccessDeny;
            }
        }

        /// <summary>
        /// Selector values for SetPropertiesFromDataRow: ID plus one entry per public property,
        /// named like the properties.
        /// </summary>
        public enum Properties
        {
            ID,
            Rok,
            PlatiOd,
            PlatiDo,
            Stav
        }
    }
}
