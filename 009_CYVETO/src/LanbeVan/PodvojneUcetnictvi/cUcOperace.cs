/*
 * Maps an accounting operation row between a DataRow and typed fields: the MD and D account ids,
 * and four character codes for document data. Nothing here interprets the codes. The load hook
 * copies their text and the save hook writes it back unchanged.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PodvojneUcetnictvi
{
    /// <summary>
    /// Ucetni operace: ucty MD a D a charakter udaju dokladu pro operaci (Ucel, AkceIsprofin,
    /// KodRadkuIsprofin, Program): "A" povinny, "N" nepripustny, jinak volitelny.
    /// </summary>
    [Serializable]
    public class cUcOperace : SmallBaseObject
    {
        private DBGuid cUcetMD_id;
        private DBGuid cUcetD_id;
        private DBString ucel;
        private DBString akceIsprofin;
        private DBString kodRadkuIsprofin;
        private DBString program;

        private cUcOperace()
        {
        }

        public cUcOperace(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUcOperace"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The two account guids arrive as text, so a NULL account becomes an empty string
            // before the DBGuid conversion.
            this.cUcetMD_id = dr["cUcetMD_id"].ToString();
            this.cUcetD_id = dr["cUcetD_id"].ToString();
            // The code columns are copied as text; a value other than "A" or "N" is kept as it is,
            // not reduced to a default.
            this.ucel = dr["ucel"].ToString();
            this.akceIsprofin = dr["akceIsprofin"].ToString();
            this.kodRadkuIsprofin = dr["kodRadkuIsprofin"].ToString();
            this.program = dr["program"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Columns are written in the same order they are read, which keeps the two hooks easy
            // to compare when a column is added.
            dr["cUcetMD_id"] = this.cUcetMD_id.Value;
            dr["cUcetD_id"] = this.cUcetD_id.Value;
            dr["ucel"] = this.ucel.Value;
            dr["akceIsprofin"] = this.akceIsprofin.Value;
            dr["kodRadkuIsprofin"] = this.kodRadkuIsprofin.Value;
            dr["program"] = this.program.Value;
        }

        public DBGuid CUcetMD_id { get { return this.cUcetMD_id; } set { this.cUcetMD_id = value; } }
        public DBGuid CUcetD_id { get { return this.cUcetD_id; } set { this.cUcetD_id = value; } }
        public DBString Ucel { get { return this.ucel; } set { this.ucel = value; } }
        public DBString AkceIsprofin { get { return this.akceIsprofin; } set { this.akceIsprofin = value; } }
        public DBString KodRadkuIsprofin { get { return this.kodRadkuIsprofin; } set { this.kodRadkuIsprofin = value; } }
        public DBString Program { get { return this.program; } set { this.program = value; } }
    }
}
