/*
 * Holds the client-station parameter record: after a load, FillPropertiesFromDataRowAfterLoadMDA
 * copies three printer driver model texts from the data row into fields that callers only read,
 * and Reset clears them back to DBString.Null.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Parametry klientskych stanic (jediny zaznam tabulky cParamClient, nacita se ClientLoad(null)):
    /// modely ovladacu PostScriptove tiskarny pro instalaci tiskarny podle verze Windows.
    /// </summary>
    [Serializable]
    public class cParamClient : SmallBaseObject
    {
        /// <summary>
        /// Each field stays DBString.Null until a load fills it or Reset runs again.
        /// </summary>
        private DBString windows2000PS;
        private DBString winXPPS;
        private DBString win7PS;

        private cParamClient()
        {
        }

        public cParamClient(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cParamClient"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// These properties are read-only, so the values change only through a load or Reset.
        /// </summary>
        public DBString Windows2000PS { get { return this.windows2000PS; } }
        public DBString WinXPPS { get { return this.winXPPS; } }
        public DBString Win7PS { get { return this.win7PS; } }

        /// <summary>
        /// Zahodi nactene hodnoty parametru.
        /// </summary>
        public void Reset()
        {
            this.windows2000PS = DBString.Null;
            this.winXPPS = DBString.Null;
            this.win7PS = DBString.Null;
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // DBNull.ToString() gives an empty string, so a null column reaches the DBString
            // conversion as "".
            this.windows2000PS = dr["windows2000PS"].ToString();
            this.winXPPS = dr["winXPPS"].ToString();
            this.win7PS = dr["win7PS"].ToString();
        }
    }
}
