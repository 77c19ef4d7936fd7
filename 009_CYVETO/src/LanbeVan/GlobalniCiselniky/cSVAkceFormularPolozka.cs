using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Polozka formulare v akci akceptacniho testu: jmeno prvku, jeho vlastnost (napr. "Text") a hodnota,
    /// ktera se do prvku nastavi nebo z nej precte.
    /// </summary>
    [Serializable]
    public class cSVAkceFormularPolozka : SmallBaseObject
    {
        private DBString polozkaName = DBString.Null;
        private DBString setGetPropertyNameOfControl = DBString.Null;
        private DBString hodnota = DBString.Null;

        public cSVAkceFormularPolozka()
        {
        }

        public override string SQLObjectName
        {
            get { return "cSVAkceFormularPolozka"; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.polozkaName = dr["PolozkaName"].ToString();
            this.setGetPropertyNameOfControl = dr["SetGetPropertyNameOfControl"].ToString();
            this.hodnota = dr["Hodnota"] == DBNull.Value ? DBString.Null : (DBString)dr["Hodnota"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["PolozkaName"] = this.polozkaName.Value;
            dr["SetGetPropertyNameOfControl"] = this.setGetPropertyNameOfControl.Value;
            dr["Hodnota"] = this.hodnota.Value;
        }

        /// <summary>
        /// Jmeno prvku na formulari.
        /// </summary>
        public DBString PolozkaName { get { return polozkaName; } set { polozkaName = value; } }

        /// <summary>
        /// Vlastnost prvku, pres kterou se hodnota cte a nastavuje.
        /// </summary>
        public DBString SetGetPropertyNameOfControl { get { return setGetPropertyNameOfControl; } set { setGetPropertyNameOfControl = value; } }

        public DBString Hodnota { get { return hodnota; } set { hodnota = value; } }
    }
}
