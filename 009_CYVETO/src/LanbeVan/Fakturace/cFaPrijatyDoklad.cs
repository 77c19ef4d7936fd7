/*
 * Persists a received payment document, mapping fourteen columns to typed fields and exposing them
 * through properties. Through IcFaDoklad it can be handed to the cFaDokladSingl_Proxy checks.
 * Through IObjectDMS its CDokumentDMS_ID is the main DMS document link that
 * cDokumentDMS.DeleteAndClearRelation reads and clears. The load and save methods must list the
 * same columns.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.DMS;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;
using CYVETO.LanbeVan.StykSBankou;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Prijaty doklad (faktura, zaloha, ostatni platba): kod a cislo, uhrada a kurz v mene, data,
    /// pobocka partnera, stav, ucel platby, poznamka a hlavni dokument DMS.
    /// </summary>
    [Serializable]
    public class cFaPrijatyDoklad : SmallBaseObject, IcFaDoklad, IObjectDMS, ILoadSave, IDokladProVytvoreniPlateb
    {
        private DBString kodRealDokladu;
        private DBString cislo;
        private DBDecimal uhradaCM;
        private DBDecimal kurz;
        private DBGuid cMena_id;
        private DBDateTime datumKurzu;
        private DBGuid cPobocka_id;
        private DBDateTime datumSplatnosti;
        private DBDateTime datumVystaveni;
        private DBString poznamka;
        private DBDecimal castkaPlatby;
        /// <summary>
        /// Main DMS document; the column is cDokumentDMS_id, but the property is CDokumentDMS_ID,
        /// the name IObjectDMS uses.
        /// </summary>
        private DBGuid cDokumentDMS_id;
        /// <summary>
        /// Reference to the state record of this document.
        /// </summary>
        private DBGuid cFaPrijatyDokladStav_id;
        private DBString ucelPlatby;

        private cFaPrijatyDoklad()
        {
        }

        public cFaPrijatyDoklad(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cFaPrijatyDoklad"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Each column is read as text and converted implicitly into its DB type; the names must
        /// match those in FillDataRowFromPropertiesBeforeSaveMDA, or a column would load but not
        /// save, or the reverse.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kodRealDokladu = dr["kodRealDokladu"].ToString();
            this.cislo = dr["cislo"].ToString();
            this.uhradaCM = dr["uhradaCM"].ToString();
            this.kurz = dr["kurz"].ToString();
            this.cMena_id = dr["cMena_id"].ToString();
            this.datumKurzu = dr["datumKurzu"].ToString();
            this.cPobocka_id = dr["cPobocka_id"].ToString();
            this.datumSplatnosti = dr["datumSplatnosti"].ToString();
            this.datumVystaveni = dr["datumVystaveni"].ToString();
            this.poznamka = dr["poznamka"].ToString();
            this.castkaPlatby = dr["castkaPlatby"].ToString();
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
            this.cFaPrijatyDokladStav_id = dr["cFaPrijatyDokladStav_id"].ToString();
            this.ucelPlatby = dr["ucelPlatby"].ToString();
        }

        /// <summary>
        /// Writes each field's raw Value under the column it was loaded from; the two predkontace
        /// properties below are not part of the row.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodRealDokladu"] = this.kodRealDokladu.Value;
            dr["cislo"] = this.cislo.Value;
            dr["uhradaCM"] = this.uhradaCM.Value;
            dr["kurz"] = this.kurz.Value;
            dr["cMena_id"] = this.cMena_id.Value;
            dr["datumKurzu"] = this.datumKurzu.Value;
            dr["cPobocka_id"] = this.cPobocka_id.Value;
            dr["datumSplatnosti"] = this.datumSplatnosti.Value;
            dr["datumVystaveni"] = this.datumVystaveni.Value;
            dr["poznamka"] = this.poznamka.Value;
            dr["castkaPlatby"] = this.castkaPlatby.Value;
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
            dr["cFaPrijatyDokladStav_id"] = this.cFaPrijatyDokladStav_id.Value;
            dr["ucelPlatby"] = this.ucelPlatby.Value;
        }

        /// <summary>
        /// Plain pass-through properties; many of them also satisfy IcFaDoklad, so a change of type
        /// or name here has to follow that interface.
        /// </summary>
        public DBString KodRealDokladu { get { return this.kodRealDokladu; } set { this.kodRealDokladu = value; } }
        public DBString Cislo { get { return this.cislo; } set { this.cislo = value; } }
        public DBDecimal UhradaCM { get { return this.uhradaCM; } set { this.uhradaCM = value; } }
        public DBDecimal Kurz { get { return this.kurz; } set { this.kurz = value; } }
        public DBGuid CMena_id { get { return this.cMena_id; } set { this.cMena_id = value; } }
        public DBDateTime DatumKurzu { get { return this.datumKurzu; } set { this.datumKurzu = value; } }
        public DBGuid CPobocka_id { get { return this.cPobocka_id; } set { this.cPobocka_id = value; } }
        public DBDateTime DatumSplatnosti { get { return this.datumSplatnosti; } set { this.datumSplatnosti = value; } }
        public DBDateTime DatumVystaveni { get { return this.datumVystaveni; } set { this.datumVystaveni = value; } }
        public DBString Poznamka { get { return this.poznamka; } set { this.poznamka = value; } }
        public DBDecimal CastkaPlatby { get { return this.castkaPlatby; } set { this.castkaPlatby = value; } }
        /// <summary>
        /// Setting this to DBGuid.Null and saving detaches the main document, which is what
        /// cDokumentDMS.DeleteAndClearRelation does before deleting it.
        /// </summary>
        public DBGuid CDokumentDMS_ID { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }
        public DBGuid CFaPrijatyDokladStav_id { get { return this.cFaPrijatyDokladStav_id; } set { this.cFaPrijatyDokladStav_id = value; } }
        public DBString UcelPlatby { get { return this.ucelPlatby; } set { this.ucelPlatby = value; } }

        /// <summary>
        /// Charakter a kod dokladu pro predkontaci (nastavuje je ten, kdo predkontaci sestavuje; neukladaji se).
        /// </summary>
        public UTPCharakterEnum UTPCaharakter { get; set; }
        /// <summary>
        /// Not read or written by the load and save methods, so it keeps whatever the caller set,
        /// or the enum's default value.
        /// </summary>
        public UTPKodDokladuEnum UTPKodDokladu { get; set; }
    }
}
