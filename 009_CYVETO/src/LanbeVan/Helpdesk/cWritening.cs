/*
 * Maps one row of cWritening, a text stored under a code, between a DataRow and DBString fields
 * through the load and save hooks. The static FindWriteningByString reads the store directly,
 * without creating an instance.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Helpdesk
{
    /// <summary>
    /// Text aplikace pod svym kodem (napr. TXTSYE061958): kod a text (tabulka cWritening).
    /// </summary>
    [Serializable]
    public class cWritening : SmallBaseObject
    {
        private DBString kod;
        private DBString text;

        private cWritening()
        {
        }

        public cWritening(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cWritening"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // A NULL column arrives as an empty string before the DBString conversion, since
            // DBNull.ToString returns one.
            this.kod = dr["kod"].ToString();
            this.text = dr["text"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.kod.Value;
            dr["text"] = this.text.Value;
        }

        /// <summary>
        /// Text s kodem kod; kdyz takovy text neni, vrati kod.
        /// </summary>
        public static string FindWriteningByString(string kod)
        {
            // Uses Session.Current.ID rather than a passed session, so a current session must
            // exist. The default is null when no row matches, and any null result makes the code
            // itself the answer: an unknown "ABC" returns "ABC".
            string nalezeny = CYVETODataCommunication.GetValueOrDefaultFromDataStore<string>("cWritening", Session.Current.ID, "text",
                null, new CYVETODataCommunication.CYVETODataProviderParameters("kod", kod));
            return nalezeny ?? kod;
        }

        public DBString Kod { get { return this.kod; } set { this.kod = value; } }
        public DBString Text { get { return this.text; } set { this.text = value; } }
    }
}
