/*
 * Four serializable record classes each map a single database row to typed private fields and
 * expose those fields through access-checked properties. Each class names its database object in
 * SQLObjectName. ServerLoad fills the fields from the one row that LoadDataset returns. ServerSave
 * copies the fields into the one-row dataset that FillEmpty provides and passes it to SaveDataSet.
 * Every getter and setter consults IsAccessRead or IsAccessWrite with the column name, so callers
 * see an AccessDeny value or a dropped write instead of an exception. One class also changes the
 * cached version number of a code list after each save or hard delete.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce.Old
{
    #region cBilanceRoky

    /// <summary>
    /// Holds one row of _eBilanceRoky: a year, eight decimal amounts, a link in eBilance_ID and
    /// lastVersion. It is the only class here that changes the _eKodyRaLimityDD cache version, and
    /// it does so after a save and after a hard delete.
    /// </summary>
    [Serializable]
    public class cBilanceRoky : cIsprofinCommunication
    {
        private DBInt rok;
        private DBDecimal schvaleny;
        private DBDecimal upraveny;
        private DBDecimal dokumentace;
        private DBDecimal castka;
        private DBDecimal skutecnost;
        private DBDecimal rezerva1;
        private DBDecimal rezerva2;
        private DBGuid eBilance_ID;
        /// <summary>
        /// lastVersion is only carried between the row and the properties; nothing in this class
        /// increments it or compares it.
        /// </summary>
        private DBInt lastVersion;

        /// <summary>
        /// Only forwards the id to the base class. The column fields stay unset until ServerLoad,
        /// of_DataVychozi or a property setter fills them.
        /// </summary>
        public cBilanceRoky(DBGuid sId) 
            : base(sId)
        {  }

        /// <summary>
        /// Overrides the base class member that names the database object. Each class in this file
        /// returns a different name.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_eBilanceRoky"; }
        }

        #region Loading of data

        /// <summary>
        /// Fills the fields only when LoadDataset returns exactly one row in its first table, so
        /// zero or several rows leave every field as it was. Each column goes through ToString and
        /// is then assigned to a DB-typed field, which relies on those types converting from text.
        /// A DBNull column yields an empty string at this step.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            if ((ds.Tables[0].Rows.Count == 1))
            {
                this.ID   = ds.Tables[0].Rows[0]["id"].ToString();
                rok       = ds.Tables[0].Rows[0]["rok"].ToString();
                schvaleny = ds.Tables[0].Rows[0]["schvaleny"].ToString();
                upraveny = ds.Tables[0].Rows[0]["upraveny"].ToString();
                dokumentace = ds.Tables[0].Rows[0]["dokumentace"].ToString();
                castka = ds.Tables[0].Rows[0]["castka"].ToString();
                skutecnost = ds.Tables[0].Rows[0]["skutecnost"].ToString();
                rezerva1 = ds.Tables[0].Rows[0]["rezerva1"].ToString();
                rezerva2 = ds.Tables[0].Rows[0]["rezerva2"].ToString();
                eBilance_ID = ds.Tables[0].Rows[0]["eBilance_ID"].ToString();
                // Kamarad_id is a base-class member, but it is read and written here together with
                // this class's own columns.
                Kamarad_id = ds.Tables[0].Rows[0]["kamarad_id"].ToString();
                lastVersion = ds.Tables[0].Rows[0]["lastVersion"].ToString();
                lastVersion = ds.Tables[0].Rows[0]["lastVersion"].ToString();

            }
            // This runs outside the if, so ID always ends up equal to the requested Guid, even
            // when no single row came back. ID alone therefore does not show whether the load
            // found the record.
            this.ID = Guid;
        }

        #endregion
        #region

        /// <summary>
        /// Starts from a fresh one-row dataset from FillEmpty instead of reusing what ServerLoad
        /// read. Every listed column is then taken from the current field's Value, including fields
        /// the caller never set.
        /// </summary>
        public override void ServerSave()
        {
            DataSet ds = FillEmpty();
            DataRow user = ds.Tables[0].Rows[0];
            user["rok"] = rok.Value;
            user["schvaleny"] = schvaleny.Value;
            user["upraveny"] = upraveny.Value;
            user["dokumentace"] = dokumentace.Value;
            user["castka"] = castka.Value;
            user["skutecnost"] = skutecnost.Value;
            user["rezerva1"] = rezerva1.Value;
            user["rezerva2"] = rezerva2.Value;
            user["eBilance_ID"] = eBilance_ID.Value;
            user["kamarad_id"] = Kamarad_id.Value;
            user["lastVersion"] = lastVersion.Value;

            // With a null or empty ID, the id column keeps whatever FillEmpty put there. Otherwise
            // the record's own ID is written.
            if (!string.IsNullOrEmpty(ID))
                user["id"] = this.ID;

            // The version change below runs only after SaveDataSet returns. If the save throws,
            // the cache version number of _eKodyRaLimityDD is not changed.
            this.SaveDataSet(ds);

            //!!poznamka: vzhledem k duvody ze to je systemovy ciselnik se musi zmenit verze
            CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");

        }

        #endregion

        /// <summary>
        /// Runs the base defaults first and then sets seven decimal amounts to zero. rok,
        /// eBilance_ID and lastVersion keep whatever the base step left.
        /// </summary>
        protected override void of_DataVychozi()
        {
            base.of_DataVychozi();

            castka = 0;
            schvaleny = 0;
            Skutecnost = 0 ;
            dokumentace = 0 ;
            upraveny = 0 ;
            rezerva1 = 0 ;
            rezerva2 = 0 ;
        }


        /// <summary>
        /// Deletes through the base class, then changes the same cache version that ServerSave
        /// changes. As a result, both saving and hard deleting a row move the number for
        /// _eKodyRaLimityDD. If the base delete throws, the version is left alone.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            base.ServerHardDelete(guid);
            //!!poznamka: vzhledem k duvody ze to je systemovy ciselnik se musi zmenit verze
            CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Every property in this file follows this pattern. A read returns the field only when
        /// IsAccessRead passes for the column name, and returns the type's AccessDeny value
        /// otherwise. A write without IsAccessWrite is dropped silently, and the field keeps its
        /// old value.
        /// </summary>
        public DBInt Rok
        {
            get
            {
                if (IsAccessRead("rok"))
                    return rok;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("rok")) rok = value; }
        }
        public DBDecimal Schvaleny
        {
            get
            {
                if (IsAccessRead("schvaleny"))
                    return schvaleny;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("schvaleny")) schvaleny = value; }
        }
        public DBDecimal Upraveny
        {
            get
            {
                if (IsAccessRead("upraveny"))
                    return upraveny;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("upraveny")) upraveny = value; }
        }
        public DBDecimal Dokumentace
        {
            get
            {
                if (IsAccessRead("dokumentace"))
                    return dokumentace;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("dokumentace")) dokumentace = value; }
        }
        public DBDecimal Castka
        {
            get
            {
                if (IsAccessRead("castka"))
                    return castka;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("castka")) castka = value; }
        }
        public DBDecimal Skutecnost
        {
            get
            {
                if (IsAccessRead("skutecnost"))
                    return skutecnost;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("skutecnost")) skutecnost = value; }
        }
        public DBDecimal Rezerva1
        {
            get
            {
                if (IsAccessRead("rezerva1"))
                    return rezerva1;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("rezerva1")) rezerva1 = value; }
        }
        public DBDecimal Rezerva2
        {
            get
            {
                if (IsAccessRead("rezerva2"))
                    return rezerva2;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("rezerva2")) rezerva2 = value; }
        }
        /// <summary>
        /// The access key keeps the mixed-case column name eBilance_ID, the same spelling that
        /// ServerLoad and ServerSave use.
        /// </summary>
        public DBGuid EBilance_ID
        {
            get
            {
                if (IsAccessRead("eBilance_ID"))
                    return eBilance_ID;
                else return DBGuid.AccessDeny;
            }
            set { if (IsAccessWrite("eBilance_ID")) eBilance_ID = value; }
        }
        /// <summary>
        /// If the caller is denied a write here, ServerSave still stores the lastVersion value that
        /// was loaded earlier.
        /// </summary>
        public DBInt LastVersion
        {
            get
            {
                if (IsAccessRead("lastVersion"))
                    return lastVersion;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("lastVersion")) lastVersion = value; }
        }
    }
    #endregion

    #region cCil

    /// <summary>
    /// Holds one row of _eCil: an order number and a text, tied to a project through the inherited
    /// EProjekt_ID. It neither overrides of_DataVychozi nor touches any cache version.
    /// </summary>
    [Serializable]
    public class cCil : cIsprofinPodAkceCommunication
    {
        private DBInt poradoveCislo;
        private DBString cil;
        private DBInt lastVersion;

        public cCil(DBGuid sId) 
            : base(sId)
        {  }

        public override string SQLObjectName
        {
            get { return "_eCil"; }
        }

        #region Loading of data

        /// <summary>
        /// Uses the same single-row rule as the other loaders. Besides its own three columns, it
        /// reads the row id and the project link eProjekt_ID.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            if ((ds.Tables[0].Rows.Count == 1))
            {
                    poradoveCislo = ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
                    cil = ds.Tables[0].Rows[0]["cil"].ToString();
                    this.ID = ds.Tables[0].Rows[0]["id"].ToString();
                    this.EProjekt_ID = ds.Tables[0].Rows[0]["eProjekt_ID"].ToString();
                    lastVersion = ds.Tables[0].Rows[0]["lastVersion"].ToString();
            }

            // ID is set to the requested Guid after the if, whether or not a row was found.
            this.ID = Guid;
        }

        #endregion
        #region

        /// <summary>
        /// Writes four columns, poradoveCislo, cil, eProjekt_ID and lastVersion, into the FillEmpty
        /// row and saves it. The id and kamarad_id columns are not set here.
        /// </summary>
        public override void ServerSave()
        {

           // A null text is replaced by an empty string before its Value is read, so the cil
           // column receives "" instead of null. The field keeps the empty string after the save.
           if (cil.IsNull) cil = "";

           DataSet ds = FillEmpty();
           DataRow user = ds.Tables[0].Rows[0];
           user["poradoveCislo"] = poradoveCislo.Value;
           user["cil"] = cil.Value;
           user["eProjekt_ID"] = this.EProjekt_ID.Value;
           user["lastVersion"] = lastVersion.Value;
           this.SaveDataSet(ds);
        }

        #endregion

        /// <summary>
        /// The access key is the column name poradoveCislo, as in the other classes that have this
        /// column.
        /// </summary>
        public DBInt PoradoveCislo
        {
            get
            {
                if (IsAccessRead("poradoveCislo"))
                    return poradoveCislo;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("poradoveCislo")) poradoveCislo = value; }
        }
        /// <summary>
        /// A denied write leaves cil unchanged, so a later ServerSave stores the old text, or "" if
        /// it was null.
        /// </summary>
        public DBString Cil
        {
            get
            {
                if (IsAccessRead("cil"))
                    return cil;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("cil")) cil = value; }
        }
        /// <summary>
        /// Only carried through load and save. This class does not check or increment it.
        /// </summary>
        public DBInt LastVersion
        {
            get
            {
                if (IsAccessRead("lastVersion"))
                    return lastVersion;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("lastVersion")) lastVersion = value; }
        }
    }
    #endregion
    #region cHarmonogram

    /// <summary>
    /// Holds one row of _eHarmonogram: a reference in eKodyHarmonogram_id, an order number, a start
    /// date and an end date each paired with a string, and a note. It is tied to a project through
    /// EProjekt_ID.
    /// </summary>
    [Serializable]
    public class cHarmonogram : cIsprofinPodAkceCommunication
    {
        private DBGuid eKodyHarmonogram_id;
        private DBInt poradoveCislo;
        private DBDateTime datumZahajeni;
        private DBDateTime datumUkonceni;
        private DBString zavaznostDatumZahajeni;
        private DBString zavaznostDatumUkonceni;
        private DBString poznamka;
        private DBInt lastVersion;

        public cHarmonogram(DBGuid sId) 
            : base(sId)
        {  }

        public override string SQLObjectName
        {
            get { return "_eHarmonogram"; }
        }

        #region Loading of data

        /// <summary>
        /// Reads the project link from the lowercase column eProjekt_id and also reads kamarad_id.
        /// Every assignment goes through this. to the same private fields that the properties
        /// guard.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            if ((ds.Tables[0].Rows.Count == 1))
            {
                this.EProjekt_ID = ds.Tables[0].Rows[0]["eProjekt_id"].ToString();
                this.eKodyHarmonogram_id = ds.Tables[0].Rows[0]["eKodyHarmonogram_id"].ToString();
                this.poradoveCislo = ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
                this.datumZahajeni = ds.Tables[0].Rows[0]["datumZahajeni"].ToString();
                this.datumUkonceni = ds.Tables[0].Rows[0]["datumUkonceni"].ToString();
                this.zavaznostDatumZahajeni = ds.Tables[0].Rows[0]["zavaznostDatumZahajeni"].ToString();
                this.zavaznostDatumUkonceni = ds.Tables[0].Rows[0]["zavaznostDatumUkonceni"].ToString();
                this.poznamka = ds.Tables[0].Rows[0]["poznamka"].ToString();
                this.Kamarad_id = ds.Tables[0].Rows[0]["kamarad_id"].ToString();
                this.lastVersion = ds.Tables[0].Rows[0]["lastVersion"].ToString();
                this.ID = ds.Tables[0].Rows[0]["ID"].ToString();
            }
            // Whatever id the row held is replaced by the requested Guid, which also happens when
            // no single row came back.
            this.ID = Guid;
        }

        #endregion

        /// <summary>
        /// Copies every loaded column except ID into the one-row dataset from FillEmpty, including
        /// the inherited EProjekt_ID and Kamarad_id, and then saves it.
        /// </summary>
        public override void ServerSave()
        {

            DataSet ds = FillEmpty();
            DataRow user = ds.Tables[0].Rows[0];
            user["eProjekt_id"] = this.EProjekt_ID.Value;
            user["eKodyHarmonogram_id"] = this.eKodyHarmonogram_id.Value;
            user["poradoveCislo"] = this.poradoveCislo.Value;
            user["datumZahajeni"] = this.datumZahajeni.Value;
            user["datumUkonceni"] = this.datumUkonceni.Value;
            user["zavaznostDatumZahajeni"] = this.zavaznostDatumZahajeni.Value;
            user["zavaznostDatumUkonceni"] = this.zavaznostDatumUkonceni.Value;
            user["poznamka"] = this.poznamka.Value;
            user["kamarad_id"] = this.Kamarad_id.Value;
            user["lastVersion"] = this.lastVersion.Value;

            this.SaveDataSet(ds);

        }

        /// <summary>
        /// The access key keeps the column's spelling eKodyHarmonogram_id, with a lowercase suffix.
        /// </summary>
        public DBGuid EKodyHarmonogram_id
        {
            get
            {
                if (IsAccessRead("eKodyHarmonogram_id"))
                    return eKodyHarmonogram_id;
                else return DBGuid.AccessDeny;
            }
            set { if (IsAccessWrite("eKodyHarmonogram_id")) eKodyHarmonogram_id = value; }
        }
        public DBInt PoradoveCislo
        {
            get
            {
                if (IsAccessRead("poradoveCislo"))
                    return poradoveCislo;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("poradoveCislo")) poradoveCislo = value; }
        }
        /// <summary>
        /// No code here compares DatumZahajeni with DatumUkonceni. An end date earlier than the
        /// start date is accepted and saved as it is.
        /// </summary>
        public DBDateTime DatumZahajeni
        {
            get
            {
                if (IsAccessRead("datumZahajeni"))
                    return datumZahajeni;
                else return DBDateTime.AccessDeny;
            }
            set { if (IsAccessWrite("datumZahajeni")) datumZahajeni = value; }
        }
        public DBDateTime DatumUkonceni
        {
            get
            {
                if (IsAccessRead("datumUkonceni"))
                    return datumUkonceni;
                else return DBDateTime.AccessDeny;
            }
            set { if (IsAccessWrite("datumUkonceni")) datumUkonceni = value; }
        }
        /// <summary>
        /// Each date has its own string field with its own access key, so a caller may be allowed
        /// to read a date but not its paired string, or the other way round.
        /// </summary>
        public DBString ZavaznostDatumZahajeni
        {
            get
            {
                if (IsAccessRead("zavaznostDatumZahajeni"))
                    return zavaznostDatumZahajeni;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("zavaznostDatumZahajeni")) zavaznostDatumZahajeni = value; }
        }
        public DBString ZavaznostDatumUkonceni
        {
            get
            {
                if (IsAccessRead("zavaznostDatumUkonceni"))
                    return zavaznostDatumUkonceni;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("zavaznostDatumUkonceni")) zavaznostDatumUkonceni = value; }
        }
        public DBString Poznamka
        {
            get
            {
                if (IsAccessRead("poznamka"))
                    return poznamka;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("poznamka")) poznamka = value; }
        }
        /// <summary>
        /// As in the other classes, lastVersion is only carried between the row and the caller.
        /// </summary>
        public DBInt LastVersion
        {
            get
            {
                if (IsAccessRead("lastVersion"))
                    return lastVersion;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("lastVersion")) lastVersion = value; }
        }
    }
    #endregion

    #region cIndikator

    /// <summary>
    /// Holds one row of _eIndikator. It stores texts such as cislo, indikator, typIndikatoru, zdroj
    /// and jednotka, and decimal values for vychoziHodnota, cilovaHodnota, minHodnota, maxHodnota
    /// and jednotkovaCena. It also stores a datumCile date and a zavaznost string, and is linked to
    /// a project through EProjekt_ID.
    /// </summary>
    [Serializable]
    public class cIndikator : cIsprofinPodAkceCommunication
    {
        private DBString cislo;
        private DBInt poradoveCislo;
        private DBString indikator;
        private DBString typIndikatoru;
        private DBString zdroj;
        private DBString jednotka;
        private DBDecimal vychoziHodnota;
        private DBDecimal cilovaHodnota;
        private DBDateTime datumCile;
        private DBString zavaznost;
        private DBDecimal minHodnota;
        private DBDecimal maxHodnota;
        private DBDecimal jednotkovaCena;
        private DBInt lastVersion;

        public cIndikator(DBGuid sId) 
            : base(sId)
        {  }

        public override string SQLObjectName
        {
            get { return "_eIndikator"; }
        }

        #region Loading of data

        /// <summary>
        /// Reads fourteen own columns plus id and eProjekt_ID from the single row. The order of the
        /// assignments does not matter, because each field is set independently.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            if ((ds.Tables[0].Rows.Count == 1))
            {
                    cislo = ds.Tables[0].Rows[0]["cislo"].ToString();
                    poradoveCislo = ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
                    indikator = ds.Tables[0].Rows[0]["indikator"].ToString();
                    typIndikatoru = ds.Tables[0].Rows[0]["typIndikatoru"].ToString();
                    zdroj = ds.Tables[0].Rows[0]["zdroj"].ToString();
                    jednotka = ds.Tables[0].Rows[0]["jednotka"].ToString();
                    vychoziHodnota = ds.Tables[0].Rows[0]["vychoziHodnota"].ToString();
                    cilovaHodnota = ds.Tables[0].Rows[0]["cilovaHodnota"].ToString();
                    zavaznost = ds.Tables[0].Rows[0]["zavaznost"].ToString();
                    minHodnota = ds.Tables[0].Rows[0]["minHodnota"].ToString();
                    maxHodnota = ds.Tables[0].Rows[0]["maxHodnota"].ToString();
                    datumCile = ds.Tables[0].Rows[0]["datumCile"].ToString();
                    this.ID = ds.Tables[0].Rows[0]["id"].ToString();
                    this.EProjekt_ID = ds.Tables[0].Rows[0]["eProjekt_ID"].ToString();
                    jednotkovaCena = ds.Tables[0].Rows[0]["jednotkovaCena"].ToString();
                    lastVersion = ds.Tables[0].Rows[0]["lastVersion"].ToString();
            }

            // The loaded id is overwritten by the requested Guid in every case.
            this.ID = Guid;
        }

        #endregion
        #region

        /// <summary>
        /// Writes all fourteen own columns and eProjekt_ID into the FillEmpty row. Neither id nor
        /// kamarad_id is set here.
        /// </summary>
        public override void ServerSave()
        {

           DataSet ds = FillEmpty();
           DataRow user = ds.Tables[0].Rows[0];
           user["cislo"] = cislo.Value;
           user["poradoveCislo"] = poradoveCislo.Value;
           user["indikator"] = indikator.Value;
           user["typIndikatoru"] = typIndikatoru.Value;
           user["zdroj"] = zdroj.Value;
           user["jednotka"] = jednotka.Value;
           user["vychoziHodnota"] = vychoziHodnota.Value;
           user["cilovaHodnota"] = cilovaHodnota.Value;
           user["datumCile"] = datumCile.Value;
           user["zavaznost"] = zavaznost.Value;
           user["minHodnota"] = minHodnota.Value;
           user["maxHodnota"] = maxHodnota.Value;
           user["eProjekt_ID"] = this.EProjekt_ID.Value;
           user["jednotkovaCena"] = jednotkovaCena.Value;
           user["lastVersion"] = lastVersion.Value;
           this.SaveDataSet(ds);
        }

        #endregion

        /// <summary>
        /// cislo is held as a string, separately from the integer poradoveCislo, and each has its
        /// own access key.
        /// </summary>
        public DBString Cislo
        {
            get
            {
                if (IsAccessRead("cislo"))
                    return cislo;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("cislo")) cislo = value; }
        }
        public DBInt PoradoveCislo
        {
            get
            {
                if (IsAccessRead("poradoveCislo"))
                    return poradoveCislo;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("poradoveCislo")) poradoveCislo = value; }
        }
        public DBString Indikator
        {
            get
            {
                if (IsAccessRead("indikator"))
                    return indikator;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("indikator")) indikator = value; }
        }
        public DBString TypIndikatoru
        {
            get
            {
                if (IsAccessRead("typIndikatoru"))
                    return typIndikatoru;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("typIndikatoru")) typIndikatoru = value; }
        }
        public DBString Zdroj
        {
            get
            {
                if (IsAccessRead("zdroj"))
                    return zdroj;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("zdroj")) zdroj = value; }
        }
        public DBString Jednotka
        {
            get
            {
                if (IsAccessRead("jednotka"))
                    return jednotka;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("jednotka")) jednotka = value; }
        }
        /// <summary>
        /// A denied write keeps the previous vychoziHodnota, which is then the value ServerSave
        /// stores.
        /// </summary>
        public DBDecimal VychoziHodnota
        {
            get
            {
                if (IsAccessRead("vychoziHodnota"))
                    return vychoziHodnota;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("vychoziHodnota")) vychoziHodnota = value; }
        }
        public DBDecimal CilovaHodnota
        {
            get
            {
                if (IsAccessRead("cilovaHodnota"))
                    return cilovaHodnota;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("cilovaHodnota")) cilovaHodnota = value; }
        }
        public DBDateTime DatumCile
        {
            get
            {
                if (IsAccessRead("datumCile"))
                    return datumCile;
                else return DBDateTime.AccessDeny;
            }
            set { if (IsAccessWrite("datumCile")) datumCile = value; }
        }
        public DBString Zavaznost
        {
            get
            {
                if (IsAccessRead("zavaznost"))
                    return zavaznost;
                else return DBString.AccessDeny;
            }
            set { if (IsAccessWrite("zavaznost")) zavaznost = value; }
        }
        /// <summary>
        /// No code here checks that minHodnota does not exceed maxHodnota, or that cilovaHodnota
        /// lies between them. The values are stored exactly as they were set.
        /// </summary>
        public DBDecimal MinHodnota
        {
            get
            {
                if (IsAccessRead("minHodnota"))
                    return minHodnota;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("minHodnota")) minHodnota = value; }
        }
        public DBDecimal MaxHodnota
        {
            get
            {
                if (IsAccessRead("maxHodnota"))
                    return maxHodnota;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("maxHodnota")) maxHodnota = value; }
        }
        /// <summary>
        /// jednotkovaCena is not derived from any other value. It is read, guarded and saved like
        /// the rest.
        /// </summary>
        public DBDecimal JednotkovaCena
        {
            get
            {
                if (IsAccessRead("jednotkovaCena"))
                    return jednotkovaCena;
                else return DBDecimal.AccessDeny;
            }
            set { if (IsAccessWrite("jednotkovaCena")) jednotkovaCena = value; }
        }
        /// <summary>
        /// Only carried between the row and the caller. This class neither checks nor increments
        /// it.
        /// </summary>
        public DBInt LastVersion
        {
            get
            {
                if (IsAccessRead("lastVersion"))
                    return lastVersion;
                else return DBInt.AccessDeny;
            }
            set { if (IsAccessWrite("lastVersion")) lastVersion = value; }
        }
    }
    #endregion
   }
