/*
 * Models a DMS document record whose content is either held on the document server under DmsID or
 * stored as DMSDocumentInDB rows in SQL. The two Fill methods move its fields to and from a
 * DataRow for the framework base class. New files are collected in memory by AddAttachment and
 * written only by SaveToSQL, which saves the document first and then each file linked to it, all
 * in one transaction. DeleteAndClearRelation removes the document and, when an IObjectDMS record
 * still points at it, clears and saves that pointer first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.DMS
{
    /// <summary>
    /// Dokument DMS navazany na zaznam (IObjectDMS.CDokumentDMS_ID). Soubor dokumentu je na serveru
    /// ELO (DmsID) nebo v SQL (DMSDocumentInDB); dokument nese priznaky podpisu, casoveho razitka
    /// a formatu. Stav vazby (deleted) je pripojeny, odpojeny nebo zniceny (PrevodniTabulka.cDokumentDMS.Deleted).
    /// </summary>
    [Serializable]
    public class cDokumentDMS : SmallBaseObject
    {
        private DBString jmeno;
        private DBGuid dmsID;
        private DBBool elektronickyPodpis;
        private DBBool casoveRazitko;
        private DBDateTime datumOdeslaniZadostiOcasoveRazitko;
        private DBDateTime datumDoruceniZadostiOcasoveRazitko;
        private DBDateTime datumObdrzeniCasovehoRazitka;
        private DBBool vystupniFormat;
        private DBString puvodniFormat;
        private DBString novyFormat;
        private DBBool novePodepsany;
        private DBBool vynechatZPrenosu;
        private DBString deleted;
        private DBString typ;
        private DBGuid cDokumentDMS_id;
        /// <summary>
        /// Files added since the last successful SaveToSQL; the DataRow mapping below does not
        /// include them, and SaveToSQL is what stores them.
        /// </summary>
        private List<DMSDocumentInDB> noveSoubory = new List<DMSDocumentInDB>();

        /// <summary>
        /// Leaves the fields at their defaults, so unlike the public constructor it does not mark
        /// the document as attached.
        /// </summary>
        private cDokumentDMS()
        {
        }

        public cDokumentDMS(DBGuid sId)
            : base(sId)
        {
            // A new document starts in the attached state; loading a row later overwrites this
            // with the stored deleted value.
            this.deleted = CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Pripojeny;
        }

        public override string SQLObjectName
        {
            get { return "cDokumentDMS"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Prida soubor file pod jmenem jmenoSouboru jako novou verzi souboru dokumentu v SQL;
        /// ulozi se az metodou SaveToSQL.
        /// </summary>
        public void AddAttachment(string file, string jmenoSouboru, string popis)
        {
            // Created in the same session as the document; its link to the document is set only
            // when SaveToSQL runs.
            DMSDocumentInDB soubor = new DMSDocumentInDB(this.SessionId);
            // An empty or null jmenoSouboru falls back to the name part of the path: file
            // C:\Temp\faktura.pdf with jmenoSouboru null gives faktura.pdf.
            soubor.FileName = string.IsNullOrEmpty(jmenoSouboru) ? Path.GetFileName(file) : jmenoSouboru;
            // The whole file is read into memory now, so a missing or locked file throws before
            // anything is added, and later changes to the file on disk do not reach the saved
            // copy.
            soubor.Data = File.ReadAllBytes(file);
            this.noveSoubory.Add(soubor);
        }

        /// <summary>
        /// Ulozi dokument a jeho pridane soubory do SQL v jedne transakci.
        /// </summary>
        public void SaveToSQL()
        {
            // Document and files commit or roll back together, so a failed file save does not
            // leave a document row with only some of its files.
            this.BeginTransaction();
            try
            {
                // The document is saved before its files so that this.ID, copied into each file
                // just below, belongs to a row written in this same transaction.
                this.ServerSave();
                foreach (DMSDocumentInDB soubor in this.noveSoubory)
                {
                    soubor.CDokumentDMS_id = this.ID;
                    soubor.ServerSave();
                }
                this.CommitTransaction();
                // Cleared only after commit: if any save throws, the pending files stay in the
                // list and a repeated SaveToSQL tries all of them again.
                this.noveSoubory.Clear();
            }
            catch
            {
                // Rolls back and then rethrows with a bare throw, so the caller sees the original
                // exception and stack.
                this.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Novy obsah dokumentu: dosavadni podpis, razitko a vystupni format uz neplati.
        /// </summary>
        public void VymazPriznakElPodpisuRazitkaVystupnihoFormatu()
        {
            // The values change only in memory and reach the database on the next save;
            // NovePodepsany and the two format names are left as they are.
            this.elektronickyPodpis = false;
            this.casoveRazitko = false;
            this.datumOdeslaniZadostiOcasoveRazitko = DBDateTime.Null;
            this.datumDoruceniZadostiOcasoveRazitko = DBDateTime.Null;
            this.datumObdrzeniCasovehoRazitka = DBDateTime.Null;
            this.vystupniFormat = false;
        }

        /// <summary>
        /// Smaze dokument; vede-li na nej zaznam entity (hlavni dokument), vazbu zrusi a zaznam ulozi.
        /// Vraci aktualni zaznam entity.
        /// </summary>
        public IObjectDMS DeleteAndClearRelation(IObjectDMS entity)
        {
            // With no entity, or one without an ID, the relation step is skipped; the document is
            // still deleted and the argument is returned as given.
            if (entity != null && !string.IsNullOrEmpty(entity.ID))
            {
                // Works on a freshly loaded copy, so the save below does not write back stale
                // values held by the caller; that reloaded copy is what the method returns.
                entity = (IObjectDMS)entity.ClientLoad(entity.ID);
                // The link is cleared only while the entity still names this document as its main
                // one; otherwise the entity is left unsaved. Both GUIDs are compared through their
                // string forms.
                if (!entity.CDokumentDMS_ID.IsNull && entity.CDokumentDMS_ID.ToString() == ((DBGuid)this.ID).ToString())
                {
                    entity.CDokumentDMS_ID = DBGuid.Null;
                    // The entity is saved before the document is deleted, so its reference is
                    // already gone when the document row is removed.
                    entity.ClientSave();
                }
            }
            this.ClientDelete(this.ID);
            return entity;
        }

        /// <summary>
        /// Dokumenty podle podminky expression (prevedene na SQL where relace sId).
        /// </summary>
        public static List<cDokumentDMS> LoadToList(DBGuid sId, Expression<Func<cDokumentDMS, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is translated into SQL text for the relation sId here, so only what that
            // visitor can translate is usable in expression.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // A temporary instance carries sId and runs the generic base-class query.
            return new cDokumentDMS(sId).LoadToList<cDokumentDMS>(_where, _addp);
        }

        /// <summary>
        /// Each column is read as text and converted implicitly into its DB type; the fifteen names
        /// must stay the same as in FillDataRowFromPropertiesBeforeSaveMDA, or a column would load
        /// but not save, or the reverse.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.jmeno = dr["jmeno"].ToString();
            this.dmsID = dr["dmsID"].ToString();
            this.elektronickyPodpis = dr["elektronickyPodpis"].ToString();
            this.casoveRazitko = dr["casoveRazitko"].ToString();
            this.datumOdeslaniZadostiOcasoveRazitko = dr["datumOdeslaniZadostiOcasoveRazitko"].ToString();
            this.datumDoruceniZadostiOcasoveRazitko = dr["datumDoruceniZadostiOcasoveRazitko"].ToString();
            this.datumObdrzeniCasovehoRazitka = dr["datumObdrzeniCasovehoRazitka"].ToString();
            this.vystupniFormat = dr["vystupniFormat"].ToString();
            this.puvodniFormat = dr["puvodniFormat"].ToString();
            this.novyFormat = dr["novyFormat"].ToString();
            this.novePodepsany = dr["novePodepsany"].ToString();
            this.vynechatZPrenosu = dr["vynechatZPrenosu"].ToString();
            this.deleted = dr["deleted"].ToString();
            this.typ = dr["typ"].ToString();
            this.cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
        }

        /// <summary>
        /// Writes the raw Value of each field back under the same fifteen column names; the pending
        /// files in noveSoubory are not part of this row.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["jmeno"] = this.jmeno.Value;
            dr["dmsID"] = this.dmsID.Value;
            dr["elektronickyPodpis"] = this.elektronickyPodpis.Value;
            dr["casoveRazitko"] = this.casoveRazitko.Value;
            dr["datumOdeslaniZadostiOcasoveRazitko"] = this.datumOdeslaniZadostiOcasoveRazitko.Value;
            dr["datumDoruceniZadostiOcasoveRazitko"] = this.datumDoruceniZadostiOcasoveRazitko.Value;
            dr["datumObdrzeniCasovehoRazitka"] = this.datumObdrzeniCasovehoRazitka.Value;
            dr["vystupniFormat"] = this.vystupniFormat.Value;
            dr["puvodniFormat"] = this.puvodniFormat.Value;
            dr["novyFormat"] = this.novyFormat.Value;
            dr["novePodepsany"] = this.novePodepsany.Value;
            dr["vynechatZPrenosu"] = this.vynechatZPrenosu.Value;
            dr["deleted"] = this.deleted.Value;
            dr["typ"] = this.typ.Value;
            dr["cDokumentDMS_id"] = this.cDokumentDMS_id.Value;
        }

        /// <summary>
        /// Plain pass-through properties: setting one changes only the field, with no validation,
        /// and nothing is stored until a save runs.
        /// </summary>
        public DBString Jmeno { get { return this.jmeno; } set { this.jmeno = value; } }
        public DBGuid DmsID { get { return this.dmsID; } set { this.dmsID = value; } }
        public DBBool ElektronickyPodpis { get { return this.elektronickyPodpis; } set { this.elektronickyPodpis = value; } }
        public DBBool CasoveRazitko { get { return this.casoveRazitko; } set { this.casoveRazitko = value; } }
        public DBDateTime DatumOdeslaniZadostiOcasoveRazitko { get { return this.datumOdeslaniZadostiOcasoveRazitko; } set { this.datumOdeslaniZadostiOcasoveRazitko = value; } }
        public DBDateTime DatumDoruceniZadostiOcasoveRazitko { get { return this.datumDoruceniZadostiOcasoveRazitko; } set { this.datumDoruceniZadostiOcasoveRazitko = value; } }
        public DBDateTime DatumObdrzeniCasovehoRazitka { get { return this.datumObdrzeniCasovehoRazitka; } set { this.datumObdrzeniCasovehoRazitka = value; } }
        public DBBool VystupniFormat { get { return this.vystupniFormat; } set { this.vystupniFormat = value; } }
        public DBString PuvodniFormat { get { return this.puvodniFormat; } set { this.puvodniFormat = value; } }
        public DBString NovyFormat { get { return this.novyFormat; } set { this.novyFormat = value; } }
        public DBBool NovePodepsany { get { return this.novePodepsany; } set { this.novePodepsany = value; } }
        public DBBool VynechatZPrenosu { get { return this.vynechatZPrenosu; } set { this.vynechatZPrenosu = value; } }
        /// <summary>
        /// Typ dokumentu (nazev EloDocumentType).
        /// </summary>
        public DBString Typ { get { return this.typ; } set { this.typ = value; } }
        /// <summary>
        /// Hlavni dokument, ke kteremu je tento dokument doplnujici; u hlavniho dokumentu prazdne.
        /// </summary>
        public DBGuid CDokumentDMS_id { get { return this.cDokumentDMS_id; } set { this.cDokumentDMS_id = value; } }
        /// <summary>
        /// Stav vazby dokumentu (Pripojeny, Odpojeny, Zniceny).
        /// </summary>
        public new DBString Deleted { get { return this.deleted; } set { this.deleted = value; } }
    }
}
