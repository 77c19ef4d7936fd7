/*
 * Line of a cZadanka that stores only its parent link, cZadanka_id, read from the row on load and
 * written back on save.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Radek zadanky.
    /// </summary>
    [Serializable]
    public class cZadankaRadek : SmallBaseObject
    {
        private DBGuid cZadanka_id;

        private cZadankaRadek()
        {
        }

        public cZadankaRadek(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cZadankaRadek"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cZadanka_id = dr["cZadanka_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Only the parent id is written, so this class sets none of the line's other columns.
            dr["cZadanka_id"] = this.cZadanka_id.Value;
        }

        /// <summary>
        /// After a new id is assigned here, the next save writes that id into cZadanka_id.
        /// </summary>
        public DBGuid CZadanka_id { get { return this.cZadanka_id; } set { this.cZadanka_id = value; } }
    }
}
