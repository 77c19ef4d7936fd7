/*
 * Represents one informational letter stored in the _eInformacniDopis SQL object. It holds the
 * letter's text and date fields, a year, an amount and Guid links to related records. ServerLoad
 * copies every column of the first returned row into typed wrapper fields. ServerSave writes the
 * same sixteen columns into a row from FillEmpty and passes it to SaveDataSet. Each property gates
 * reads and writes by its column name. Loading requires the id to exist, because no row count is
 * checked.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
    [Serializable]
    public class cInformacniDopis : cIsprofinAkceCommunication
    {
        private DBString poskytovatel;
        private DBDateTime datum;
        private DBString cisloJednaci;
        /// <summary>
        /// The year is kept as its own integer field next to datum, and nothing in this class keeps
        /// the two consistent.
        /// </summary>
        private DBInt rok;
        private DBString ucastnik;
        private DBString titul;
        private DBString projekt;
        private DBString identifikacniCislo;
        /// <summary>
        /// The amount is held as a DBDecimal. On load it is parsed from the column's text form, and
        /// on save it is written back via Value, with no range or sign check.
        /// </summary>
        private DBDecimal castka;
        private DBDateTime datumPodkladu;
        private DBString podpis;
        /// <summary>
        /// The five Guid links are parsed from text on load and written back unchanged on save.
        /// Nothing here checks that the referenced records exist.
        /// </summary>
        private DBGuid eRidiciDokumentace_id;
        private DBGuid eKodyFunkceStatu_id_Titul;
        private DBGuid eKodyFunkceStatu_id_Subtitul;
        private DBGuid eProjekt_id;
        private DBGuid eProjektUcastnik_id;

        /// <summary>
        /// sId is passed to the base constructor; the fields stay unset until ServerLoad or the
        /// property setters fill them.
        /// </summary>
        public cInformacniDopis(DBGuid sId)
            : base(sId)
        { }

        #region Abstract Methods

        public override string SQLObjectName
        {
            get { return "_eInformacniDopis"; }
        }

        public override void ServerLoad(string Guid)
        {
            // Row 0 is read directly, so the Guid must match a row. If the result is empty,
            // indexing Rows[0] throws instead of leaving the fields untouched.
            DataSet ds = LoadDataset(Guid);
            // ID is set from the row's id column, not from the Guid argument.
            this.ID = ds.Tables[0].Rows[0]["id"].ToString(); ;
            poskytovatel = (DBString)ds.Tables[0].Rows[0]["poskytovatel"].ToString();
            // Dates go through ToString and the explicit DBDateTime string conversion, so whatever
            // text the cell produces is what gets parsed.
            datum = (DBDateTime)ds.Tables[0].Rows[0]["datum"].ToString();
            cisloJednaci = (DBString)ds.Tables[0].Rows[0]["cisloJednaci"].ToString();
            rok = (DBInt)ds.Tables[0].Rows[0]["rok"].ToString();
            ucastnik = (DBString)ds.Tables[0].Rows[0]["ucastnik"].ToString();
            titul = (DBString)ds.Tables[0].Rows[0]["titul"].ToString();
            projekt = (DBString)ds.Tables[0].Rows[0]["projekt"].ToString();
            identifikacniCislo = (DBString)ds.Tables[0].Rows[0]["identifikacniCislo"].ToString();
            castka = (DBDecimal)ds.Tables[0].Rows[0]["castka"].ToString();
            datumPodkladu = (DBDateTime)ds.Tables[0].Rows[0]["datumPodkladu"].ToString();
            podpis = (DBString)ds.Tables[0].Rows[0]["podpis"].ToString();
            // Each Guid column is likewise converted from its text form through the DBGuid cast.
            eRidiciDokumentace_id = (DBGuid)ds.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
            eKodyFunkceStatu_id_Titul = (DBGuid)ds.Tables[0].Rows[0]["eKodyFunkceStatu_id_Titul"].ToString();
            eKodyFunkceStatu_id_Subtitul = (DBGuid)ds.Tables[0].Rows[0]["eKodyFunkceStatu_id_Subtitul"].ToString();
            eProjekt_id = (DBGuid)ds.Tables[0].Rows[0]["eProjekt_id"].ToString();
            eProjektUcastnik_id = (DBGuid)ds.Tables[0].Rows[0]["eProjektUcastnik_id"].ToString();
        }

        public override void ServerSave()
        {

            // The code needs FillEmpty to return a first table with a row at index 0. Each field's
            // Value is copied into that row before SaveDataSet persists the dataset.
            DataSet ds = FillEmpty();
            DataRow drow = ds.Tables[0].Rows[0];
            // These column names must match the ones read in ServerLoad and the keys used in the
            // properties, or a value would be loaded or guarded under a different name than it is
            // saved.
            drow["poskytovatel"] = poskytovatel.Value;
            drow["datum"] = datum.Value;
            drow["cisloJednaci"] = cisloJednaci.Value;
            drow["rok"] = rok.Value;
            drow["ucastnik"] = ucastnik.Value;
            drow["titul"] = titul.Value;
            drow["projekt"] = projekt.Value;
            drow["identifikacniCislo"] = identifikacniCislo.Value;
            drow["castka"] = castka.Value;
            drow["datumPodkladu"] = datumPodkladu.Value;
            drow["podpis"] = podpis.Value;
            drow["eRidiciDokumentace_id"] = eRidiciDokumentace_id.Value;
            drow["eKodyFunkceStatu_id_Titul"] = eKodyFunkceStatu_id_Titul.Value;
            drow["eKodyFunkceStatu_id_Subtitul"] = eKodyFunkceStatu_id_Subtitul.Value;
            drow["eProjekt_id"] = eProjekt_id.Value;
            drow["eProjektUcastnik_id"] = eProjektUcastnik_id.Value;
            // The id column is not set anywhere in this method.
            SaveDataSet(ds);
        }
        #endregion

        #region Vlastnosti

        public DBString Poskytovatel
        {
            get
            {
                // A read returns the value only if IsAccessRead passes for poskytovatel; otherwise
                // the getter returns DBString.AccessDeny.
                if (IsAccessRead("poskytovatel"))
                    return poskytovatel;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                // A refused write leaves the field unchanged and reports nothing to the caller.
                if (IsAccessWrite("poskytovatel"))
                    poskytovatel = value;
            }
        } // string

        public DBDateTime Datum
        {
            get
            {
                // A denied read of datum returns DBDateTime.AccessDeny instead of the stored date.
                if (IsAccessRead("datum"))
                    return datum;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("datum"))
                    datum = value;
            }
        } // SQLDBDateTime

        public DBString CisloJednaci
        {
            get
            {
                if (IsAccessRead("cisloJednaci"))
                    return cisloJednaci;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("cisloJednaci"))
                    cisloJednaci = value;
            }
        } // string

        public DBInt Rok
        {
            get
            {
                // A denied read of rok yields DBInt.AccessDeny, and a denied write is ignored.
                if (IsAccessRead("rok"))
                    return rok;
                else
                    return DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("rok"))
                    rok = value;
            }
        }
        
        public DBString Ucastnik
        {
            get
            {
                if (IsAccessRead("ucastnik"))
                    return ucastnik;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("ucastnik"))
                    ucastnik = value;
            }
        } // string

        public DBString Titul
        {
            get
            {
                if (IsAccessRead("titul"))
                    return titul;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("titul"))
                    titul = value;
            }
        } // string

        public DBString Projekt
        {
            get
            {
                if (IsAccessRead("projekt"))
                    return projekt;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("projekt"))
                    projekt = value;
            }
        }

        public DBString IdentifikacniCislo
        {
            get
            {
                if (IsAccessRead("identifikacniCislo"))
                    return identifikacniCislo;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("identifikacniCislo"))
                    identifikacniCislo = value;
            }
        }

        public DBDecimal Castka
        {
            get
            {
                // A denied read of castka returns DBDecimal.AccessDeny. An allowed write stores
                // any value as given, since no range is checked.
                if (IsAccessRead("castka"))
                    return castka;
                else
                    return DBDecimal.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("castka"))
                    castka = value;
            }
        }

        public DBDateTime DatumPodkladu
        {
            get
            {
                if (IsAccessRead("datumPodkladu"))
                    return datumPodkladu;
                else
                    return DBDateTime.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("datumPodkladu"))
                    datumPodkladu = value;
            }
        }

        public DBString Podpis
        {
            get
            {
                if (IsAccessRead("podpis"))
                    return podpis;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("podpis"))
                    podpis = value;
            }
        } // string

        public DBGuid ERidiciDokumentace_id
        {
            get
            {
                // The Guid properties follow the same guard and return DBGuid.AccessDeny on a
                // denied read.
                if (IsAccessRead("eRidiciDokumentace_id"))
                    return eRidiciDokumentace_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eRidiciDokumentace_id"))
                    eRidiciDokumentace_id = value;
            }
        }

        /// <summary>
        /// The Titul and Subtitul links have separate access keys, so one can be readable or
        /// writable while the other is denied.
        /// </summary>
        public DBGuid EKodyFunkceStatu_id_Titul
        {
            get
            {
                if (IsAccessRead("eKodyFunkceStatu_id_Titul"))
                    return eKodyFunkceStatu_id_Titul;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eKodyFunkceStatu_id_Titul"))
                    eKodyFunkceStatu_id_Titul = value;
            }
        }

        public DBGuid EKodyFunkceStatu_id_Subtitul
        {
            get
            {
                if (IsAccessRead("eKodyFunkceStatu_id_Subtitul"))
                    return eKodyFunkceStatu_id_Subtitul;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eKodyFunkceStatu_id_Subtitul"))
                    eKodyFunkceStatu_id_Subtitul = value;
            }
        }

        /// <summary>
        /// The project link is guarded by its own key, eProjekt_id, independently of the
        /// participant link below.
        /// </summary>
        public DBGuid EProjekt_id
        {
            get
            {
                if (IsAccessRead("eProjekt_id"))
                    return eProjekt_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eProjekt_id"))
                    eProjekt_id = value;
            }
        }

        /// <summary>
        /// Like the other properties, a denied write to this link is silently dropped.
        /// </summary>
        public DBGuid EProjektUcastnik_id
        {
            get
            {
                if (IsAccessRead("eProjektUcastnik_id"))
                    return eProjektUcastnik_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eProjektUcastnik_id"))
                    eProjektUcastnik_id = value;
            }
        }
        
        #endregion
    }
}
