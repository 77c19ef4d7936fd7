/*
 * Warehouse record with number, name, accounting flag and validity dates, all copied between row
 * and fields on load and save. The static LoadToList creates a throwaway instance for the session
 * and returns the framework's typed list, optionally narrowed by a where text and extra
 * parameters. cUsObdobi.VratAktualniObdobi takes an uctovani string and returns a period only for
 * "A" after trimming and upper-casing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.UcetniSklad
{
    /// <summary>
    /// Ucetni sklad: cislo a nazev, zda se uctuje ("A"/"N") a rozsah platnosti.
    /// </summary>
    [Serializable]
    public class cUsSklad : SmallBaseObject
    {
        private DBString cisloSkladu;
        private DBString nazev;
        private DBString uctovani;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        private cUsSklad()
        {
        }

        public cUsSklad(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cUsSklad"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cisloSkladu = dr["cisloSkladu"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.uctovani = dr["uctovani"].ToString();
            // The dates are also read as strings and converted into DBDateTime by assignment.
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cisloSkladu"] = this.cisloSkladu.Value;
            dr["nazev"] = this.nazev.Value;
            dr["uctovani"] = this.uctovani.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        /// <summary>
        /// Both optional arguments default to null and are passed on unchanged to the instance
        /// LoadToList.
        /// </summary>
        public static List<cUsSklad> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cUsSklad(sId).LoadToList<cUsSklad>(_where, _addp);
        }

        public DBString CisloSkladu { get { return this.cisloSkladu; } set { this.cisloSkladu = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBString Uctovani { get { return this.uctovani; } set { this.uctovani = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
    }
}
