/*
 * Maps a cSestavySeznam row onto fields: parent id, display text, report code, report file path,
 * procedure id and a user-defined flag. Only the load direction is implemented and the properties
 * have no setters, so outside code can read these values but never change them.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Polozka seznamu sestav (tabulka cSestavySeznam): seskupeni nebo sestava (kod sestavy, soubor sestavy
    /// a procedura s daty); nacteni a smazani podle ID.
    /// </summary>
    [Serializable]
    public class cSestavySeznam : SmallBaseObject
    {
        private DBGuid idParent;
        private DBString text;
        private DBString kodSestava;
        private DBString pathRpt;
        private DBString idProc;
        private DBBool userDefined;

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

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read through ToString, so nulls, including userDefined, arrive as
            // empty text before conversion to the DB types.
            this.idParent = dr["idParent"].ToString();
            this.text = dr["text"].ToString();
            this.kodSestava = dr["kodSestava"].ToString();
            this.pathRpt = dr["pathRpt"].ToString();
            this.idProc = dr["idProc"].ToString();
            this.userDefined = dr["userDefined"].ToString();
        }

        public DBGuid IdParent { get { return this.idParent; } }
        public DBString Text { get { return this.text; } }
        public DBString KodSestava { get { return this.kodSestava; } }
        public DBString PathRpt { get { return this.pathRpt; } }
        public DBString IdProc { get { return this.idProc; } }
        public DBBool UserDefined { get { return this.userDefined; } }
    }
}
