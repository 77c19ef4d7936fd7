/*
 * Represents one stav of a rozpoctove opatreni from "_eKodyStavRozOpatreni": kod, nazev, validity
 * range, poznamka and the schvaleniKonec flag. LoadStavRozpoctovehoOpatreni finds a record by kod
 * and throws a message-box exception when none exists. ServerLoad fills the fields from the first
 * returned row, and ServerSave writes them back through FillEmpty and SaveDataSet. After a save,
 * ServerSave bumps the cache version kept under the SQL object name. Property getters and setters
 * check access per column.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodyStavRozOpatreni : SmallBaseObject
    {

        #region Constructors

        public cKodyStavRozOpatreni(DBGuid sId)
            : base(sId)
        {
        }

        public static cKodyStavRozOpatreni LoadStavRozpoctovehoOpatreni(DBGuid sId, string kodStavu)
        {
            // Quotes in kodStavu are doubled inside the filter. If several rows share the kod, the
            // first one that LoadToList returns is used.
            var retVal = new cKodyStavRozOpatreni(sId)
                .LoadToList<cKodyStavRozOpatreni>(string.Format(" kod = '{0}' ", (kodStavu ?? string.Empty).Replace("'", "''")))
                .FirstOrDefault();
            if (retVal == null)
            {
                // A null kodStavu searches for an empty kod, and the message then shows an empty
                // value.
                throw new OnlyMessageBoxException(string.Format("Nepodařilo se najít stav: {0} rozpočtového opatření.", kodStavu));
            }
            return retVal;
        }

        #endregion //Constructors

        public override string SQLObjectName
        {
            get { return "_eKodyStavRozOpatreni"; }
        }

        public override void ServerLoad(string Guid)
        {
            // If no row exists for the GUID, the Rows[0] indexer throws.
            DataSet ds = this.LoadDataset(Guid);
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.kod = ds.Tables[0].Rows[0]["kod"].ToString();
            this.nazev = ds.Tables[0].Rows[0]["nazev"].ToString();
            this.platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            this.platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            this.poznamka = ds.Tables[0].Rows[0]["poznamka"].ToString();
            // A database NULL reaches the field as an empty string, because DBNull.ToString
            // returns one.
            this.schvaleniKonec = ds.Tables[0].Rows[0]["schvaleniKonec"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            DataRow row = ds.Tables[0].Rows[0];
            // Values are read from the private fields, so the save ignores the read-access checks
            // on the properties.
            row["kod"] = this.kod.Value;
            row["nazev"] = this.nazev.Value;
            row["platnostOd"] = this.platnostOd.Value;
            row["platnostDo"] = this.platnostDo.Value;
            row["poznamka"] = this.poznamka.Value;
            row["schvaleniKonec"] = this.schvaleniKonec.Value;
            this.SaveDataSet(ds);
            // The version bump runs only after SaveDataSet returns; if the save throws, the cache
            // version stays the same.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi(this.SQLObjectName);
        }

        #region Properties

        private DBString kod;
        public DBString Kod
        {
            get
            {
                // A rejected read returns the AccessDeny value in place of the stored kod.
                if (this.IsAccessRead("kod"))
                    return kod;
                else
                    return DBString.AccessDeny;
            }
            // A rejected write is ignored without an error; the stored value does not change.
            set
            {
                if (this.IsAccessWrite("kod"))
                    kod = value;
            }
        }

        private DBDateTime platnostOd;
        public DBDateTime PlatnostOd
        {
            get
            {
                if (this.IsAccessRead("platnostOd"))
                    return platnostOd;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("platnostOd"))
                    platnostOd = value;
            }
        }

        private DBDateTime platnostDo;
        public DBDateTime PlatnostDo
        {
            get
            {
                if (this.IsAccessRead("platnostDo"))
                    return platnostDo;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("platnostDo"))
                    platnostDo = value;
            }
        }

        private DBString nazev;
        public DBString Nazev
        {
            get
            {
                if (this.IsAccessRead("nazev"))
                    return nazev;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("nazev"))
                    nazev = value;
            }
        }

        private DBString poznamka;
        public DBString Poznamka
        {
            get
            {
                if (this.IsAccessRead("poznamka"))
                    return poznamka;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("poznamka"))
                    poznamka = value;
            }
        }

        private DBBool schvaleniKonec;
        public DBBool SchvaleniKonec
        {
            get
            {
                if (IsAccessRead("schvaleniKonec"))
                    return schvaleniKonec;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("schvaleniKonec"))
                    schvaleniKonec = value;
            }
        }

        #endregion //Properties        
    }
}
