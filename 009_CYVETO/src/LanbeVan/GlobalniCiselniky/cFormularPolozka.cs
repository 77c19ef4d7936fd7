using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.GlobalniCiselniky
{
    /// <summary>
    /// Polozka formulare pro akceptacni test: jmeno prvku a jeho vlastnost, pres kterou se cte hodnota.
    /// </summary>
    [Serializable]
    public class cFormularPolozka : SmallBaseObject
    {
        private DBString name = DBString.Null;
        private DBString setGetPropertyNameOfControl = DBString.Null;

        public cFormularPolozka()
        {
        }

        public override string SQLObjectName
        {
            get { return "cFormularPolozka"; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.name = dr["Name"].ToString();
            this.setGetPropertyNameOfControl = dr["SetGetPropertyNameOfControl"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["Name"] = this.name.Value;
            dr["SetGetPropertyNameOfControl"] = this.setGetPropertyNameOfControl.Value;
        }

        /// <summary>
        /// Jmeno prvku na formulari.
        /// </summary>
        public DBString Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Vlastnost prvku, pres kterou se hodnota cte a nastavuje.
        /// </summary>
        public DBString SetGetPropertyNameOfControl { get { return setGetPropertyNameOfControl; } set { setGetPropertyNameOfControl = value; } }
    }
}
