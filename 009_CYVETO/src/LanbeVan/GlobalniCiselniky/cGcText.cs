/*
 * Represents one optional text record, tied to a module and an agenda by id and bounded by two
 * validity dates. Its six fields are read from and written to a DataRow column by column.
 * frmVolitelneTexty fills it from its controls and stores it with ClientSave.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Volitelny text: popis, text, modul a agenda, ve kterych se nabizi, a platnost.
    /// </summary>
    [Serializable]
    public class cGcText : SmallBaseObject
    {
        private DBString popis;
        private DBString volitelnyText;
        /// <summary>
        /// Module and agenda ids are stored as given; nothing here checks that the agenda belongs
        /// to the module.
        /// </summary>
        private DBGuid cModul_id;
        private DBGuid cAgenda_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        private cGcText()
        {
        }

        public cGcText(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cGcText"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Each column is read as text, so a null validity date arrives as an empty string for
        /// DBDateTime to convert.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.popis = dr["popis"].ToString();
            this.volitelnyText = dr["volitelnyText"].ToString();
            this.cModul_id = dr["cModul_id"].ToString();
            this.cAgenda_id = dr["cAgenda_id"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Writes the same six columns back, matching the load order.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["popis"] = this.popis.Value;
            dr["volitelnyText"] = this.volitelnyText.Value;
            dr["cModul_id"] = this.cModul_id.Value;
            dr["cAgenda_id"] = this.cAgenda_id.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        public DBString Popis { get { return this.popis; } set { this.popis = value; } }
        public DBString VolitelnyText { get { return this.volitelnyText; } set { this.volitelnyText = value; } }
        public DBGuid CModul_id { get { return this.cModul_id; } set { this.cModul_id = value; } }
        public DBGuid CAgenda_id { get { return this.cAgenda_id; } set { this.cAgenda_id = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
    }
}
