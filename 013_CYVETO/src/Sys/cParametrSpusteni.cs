using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys
{
    /// <summary>
    /// Parametr spusteni aplikace (tabulka cParametrSpusteni): zaznam, jehoz ID prijde v parametrech spusteni
    /// (klic "cParametrSpusteni"); urcuje agendu, ktera se po automatickem prihlaseni otevre.
    /// </summary>
    [Serializable]
    public class cParametrSpusteni : SmallBaseObject
    {
        private DBGuid agendaGUID;

        private cParametrSpusteni()
        {
        }

        public cParametrSpusteni(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Parametr, se kterym byla aplikace spustena (nastavi hlavni okno po nacteni).
        /// </summary>
        public static cParametrSpusteni ParametrXaml { get; set; }

        public override string SQLObjectName
        {
            get { return "cParametrSpusteni"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Agenda (ID definice agendy), ktera se otevre.
        /// </summary>
        public DBGuid AgendaGUID
        {
            get { return agendaGUID; }
            set { agendaGUID = value; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.agendaGUID = dr["AgendaGUID"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["AgendaGUID"] = this.agendaGUID.Value;
        }
    }
}
