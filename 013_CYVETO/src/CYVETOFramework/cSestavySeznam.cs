using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Polozka seznamu sestav (tabulka cSestavySeznam): nacteni a smazani definice sestavy podle ID.
    /// </summary>
    [Serializable]
    public class cSestavySeznam : SmallBaseObject
    {
        private cSestavySeznam()
        {
        }

        public cSestavySeznam(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cSestavySeznam"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Volajici z nacteneho zaznamu potrebuji jen ID (nastavi ho SmallBaseObject), jine sloupce se neprenaseji.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
        }
    }
}
