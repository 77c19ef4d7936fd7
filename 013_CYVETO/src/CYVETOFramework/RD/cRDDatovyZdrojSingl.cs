/*
 * Server-side operations on data sources that touch several tables at once.
 * SaveDatovyZdrojSDiagramem stores a source together with its columns, the
 * cRDDatovyZdrojSloupecUzivatel links and the cRDDatovyZdrojPuvod rows inside one transaction.
 * ExportRDDatovyZdrojs follows cRDDatovyZdrojPuvod to collect dependent sources and writes
 * everything as DataSet XML, which ImportRDDatovyZdrojs reads back and saves table by table
 * through importuj. The helpers existuje and seznam build the ID conditions shared by all of them,
 * and GetZdrojsWithIdBasedOnTable lists sources per table while skipping the descendants of a
 * given source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Serverove operace datovych zdroju: ulozeni s navrhem, export a import (.dz) a zdroje podle
    /// pripojenych tabulek.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cRDDatovyZdrojSingl : cBaseForSingl
    {
        public cRDDatovyZdrojSingl()
        {
        }

        /// <summary>
        /// V jedne transakci ulozi zdroj s XML diagramu a procedury, vlastni sloupce zdroje (sloupce
        /// bez zdroje dostanou tento zdroj), vazby zdroje na jeho sloupce v danem poradi a puvod ze
        /// zdroju, jejichz sloupce pouziva. Vraci ID zdroje.
        /// </summary>
        [MethodSingl]
        public string SaveDatovyZdrojSDiagramem(cRDDatovyZdroj bo, string diagramXml, IProcObjectBusiness procObjectBusiness)
        {
            DBGuid sId = bo.SessionId;
            // The ID is fixed before anything else because the column and link rows reference it.
            if (string.IsNullOrEmpty(bo.ID))
                bo.ID = Guid.NewGuid().ToString();
            // Columns is read here, before the transaction deletes the link rows. For a saved
            // source whose cache is still null, a later first read would find no links.
            List<IRDDataSourceColumn> sloupce = bo.Columns.ToList();
            bo.DiagramData = diagramXml;
            // ProcData is replaced by the XML form of procObjectBusiness.
            bo.ProcData = ProcObjectBusiness.SaveToXml(procObjectBusiness);
            Guid zdrojId = new Guid(bo.ID);
            bo.BeginTransaction();
            try
            {
                // Insert versus update follows whether the row exists in the database, not the
                // flag the object arrived with.
                bo.JeToNovyObjekt = !existuje("cRDDatovyZdroj", sId, bo.ID);
                bo.ServerSave();
                // The existing cRDDatovyZdrojPuvod rows and links of this source are hard-deleted
                // and then rebuilt from the column list, so the stored set matches the list
                // exactly. Columns dropped from the list lose their link, but their own rows stay.
                foreach (cRDDatovyZdrojPuvod p in cRDDatovyZdrojPuvod.LoadToList(sId, "cRDDatovyZdroj_id_vysledny = '" + zdrojId + "'"))
                    p.ServerHardDelete();
                foreach (cRDDatovyZdrojSloupecUzivatel v in cRDDatovyZdrojSloupecUzivatel.LoadToList(sId, "cRDDatovyZdroj_id = '" + zdrojId + "'"))
                    v.ServerHardDelete();
                // Collects the other sources whose columns are used. The set keeps one entry per
                // source, so three columns from source B yield a single cRDDatovyZdrojPuvod row.
                HashSet<Guid> puvod = new HashSet<Guid>();
                int poradi = 0;
                // Every column must be a cRDDatovyZdrojSloupec. Any other IRDDataSourceColumn
                // makes the cast throw, which rolls the whole save back.
                foreach (cRDDatovyZdrojSloupec sloupec in sloupce.Cast<cRDDatovyZdrojSloupec>())
                {
                    sloupec.SessionId = sId;
                    // A column without an owner is adopted by this source and is therefore saved
                    // below.
                    if (sloupec.cRDDatovyZdrojId == Guid.Empty)
                        sloupec.cRDDatovyZdrojId = zdrojId;
                    if (string.IsNullOrEmpty(sloupec.ID))
                        sloupec.ID = Guid.NewGuid().ToString();
                    // Order and the link's Poradi share one counter, so the third column in the
                    // list gets Order 2 and Poradi 2 whatever it held before.
                    sloupec.Order = poradi;
                    // Only columns owned by this source are saved. A column belonging to another
                    // source keeps its stored row, and that source goes into the puvod set
                    // instead.
                    if (sloupec.cRDDatovyZdrojId == zdrojId)
                    {
                        sloupec.JeToNovyObjekt = !existuje("cRDDatovyZdrojSloupec", sId, sloupec.ID);
                        sloupec.ServerSave();
                    }
                    else
                        puvod.Add(sloupec.cRDDatovyZdrojId);
                    // Every column, whether owned or borrowed, gets a link row in list order.
                    cRDDatovyZdrojSloupecUzivatel vazba = new cRDDatovyZdrojSloupecUzivatel(sId);
                    vazba.CRDDatovyZdroj_id = zdrojId;
                    vazba.CRDDatovyZdrojSloupec_id = sloupec.ID;
                    vazba.Poradi = poradi++;
                    vazba.ServerSave();
                }
                foreach (Guid zdrojovy in puvod)
                {
                    cRDDatovyZdrojPuvod p = new cRDDatovyZdrojPuvod(sId);
                    p.CRDDatovyZdroj_id_zdrojovy = zdrojovy;
                    p.CRDDatovyZdroj_id_vysledny = zdrojId;
                    p.ServerSave();
                }
                bo.CommitTransaction();
            }
            catch
            {
                // Any failure undoes the deletes and saves made so far, and the exception is
                // rethrown unchanged.
                bo.RollbackTransaction();
                throw;
            }
            return bo.ID;
        }

        private static bool existuje(string objekt, DBGuid sId, string id)
        {
            // Counts rows with the given id; new Guid throws FormatException for an id that is not
            // a GUID.
            return CYVETODataCommunication.GetResultRowCountFromDataStore(objekt, sId, "id = '" + new Guid(id) + "'") > 0;
        }

        private static string seznam(IEnumerable<Guid> ids)
        {
            // Builds a quoted, comma-separated list: two GUIDs give 'g1','g2'. An empty sequence
            // gives an empty string, so every caller checks for items first.
            return string.Join(",", ids.Select(id => "'" + id + "'"));
        }

        /// <summary>
        /// Exportuje zdroje ids vcetne zdroju, ze kterych jsou postaveny (i neprimo): zdroje, jejich
        /// vazby na sloupce, pouzite sloupce a puvod, jako XML DataSetu se schematem.
        /// </summary>
        [MethodSingl]
        public string ExportRDDatovyZdrojs(DBGuid sId, Guid[] ids)
        {
            // Breadth-first walk from vysledny to zdrojovy. Each round loads the origins of the
            // sources found in the previous round and keeps only the IDs that HashSet.Add accepts
            // as new. With A built from B and B from C, starting at A, the rounds find B, then C,
            // then nothing; a cycle also ends because IDs already seen are dropped.
            HashSet<Guid> zdroje = new HashSet<Guid>(ids);
            List<Guid> noveZdroje = ids.ToList();
            while (noveZdroje.Count > 0)
            {
                noveZdroje = cRDDatovyZdrojPuvod.LoadToList(sId, "cRDDatovyZdroj_id_vysledny in (" + seznam(noveZdroje) + ")")
                    .Select(p => p.CRDDatovyZdroj_id_zdrojovy.ToGuid()).Where(id => zdroje.Add(id)).ToList();
            }
            // Tables are named after their SQL objects so that importuj can find them by
            // SQLObjectName.
            DataSet ds = new DataSet("DatoveZdroje");
            // With no IDs the DataSet stays empty, but it is still written out with its schema.
            if (zdroje.Count > 0)
            {
                string zdrojeIn = seznam(zdroje);
                pridejTabulku(ds, "cRDDatovyZdroj", sId, "id in (" + zdrojeIn + ")");
                DataTable vazby = pridejTabulku(ds, "cRDDatovyZdrojSloupecUzivatel", sId, "cRDDatovyZdroj_id in (" + zdrojeIn + ")");
                // The link rows decide which columns are exported, including columns owned by
                // other exported sources. Distinct drops duplicates for columns linked from
                // several sources.
                List<Guid> sloupce = vazby.Rows.Cast<DataRow>().Select(r => new Guid(r["cRDDatovyZdrojSloupec_id"].ToString())).Distinct().ToList();
                if (sloupce.Count > 0)
                    pridejTabulku(ds, "cRDDatovyZdrojSloupec", sId, "id in (" + seznam(sloupce) + ")");
                // Only rows whose vysledny side is exported are included. Because the walk added
                // every zdrojovy ID, both ends of each exported row are in the file.
                pridejTabulku(ds, "cRDDatovyZdrojPuvod", sId, "cRDDatovyZdroj_id_vysledny in (" + zdrojeIn + ")");
            }
            StringWriter sw = new StringWriter();
            // WriteSchema keeps the column types so that ReadSchema in ImportRDDatovyZdrojs
            // restores them.
            ds.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        internal static DataTable pridejTabulku(DataSet ds, string objekt, DBGuid sId, string where)
        {
            // Copy gives a table that belongs to no DataSet, which ds.Tables.Add requires. The
            // name is then set to the object name so importuj can find the table.
            DataTable t = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(objekt, sId, null, where).Copy();
            t.TableName = objekt;
            ds.Tables.Add(t);
            return t;
        }

        /// <summary>
        /// Importuje export zdroju: zdroje, sloupce, vazby a puvod se stejnym id prepise, ostatni
        /// vlozi, vse v jedne transakci. Vraci protokol (radek na zdroj).
        /// </summary>
        [MethodSingl]
        public RDProtocol ImportRDDatovyZdrojs(DBGuid sId, string data)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(data), XmlReadMode.ReadSchema);
            RDProtocol protokol = new RDProtocol();
            // This instance only opens, commits or rolls back the transaction; it is never saved.
            cRDDatovyZdroj transakce = new cRDDatovyZdroj(sId);
            transakce.BeginTransaction();
            try
            {
                // Sources are saved first, then columns, links and cRDDatovyZdrojPuvod rows. Only
                // sources get protocol lines, each saying whether the source was inserted or
                // overwritten.
                foreach (cRDDatovyZdroj zdroj in importuj<cRDDatovyZdroj>(new cRDDatovyZdroj(sId), ds))
                    protokol.Pridej(string.Format("Datový zdroj {0} ({1}): {2}", zdroj.Nazev, zdroj.InterniNazev, zdroj.JeToNovyObjektZaloha ? "vložen" : "přepsán"));
                importuj<cRDDatovyZdrojSloupec>(new cRDDatovyZdrojSloupec(sId), ds);
                importuj<cRDDatovyZdrojSloupecUzivatel>(new cRDDatovyZdrojSloupecUzivatel(sId), ds);
                importuj<cRDDatovyZdrojPuvod>(new cRDDatovyZdrojPuvod(sId), ds);
                transakce.CommitTransaction();
            }
            catch
            {
                transakce.RollbackTransaction();
                throw;
            }
            return protokol;
        }

        /// <summary>
        /// Ulozi radky tabulky objektu vzor z DataSetu; JeToNovyObjektZaloha rika, zda byl zaznam vlozen.
        /// </summary>
        internal static List<T> importuj<T>(T vzor, DataSet ds) where T : SmallBaseObject
        {
            List<T> objekty = new List<T>();
            // A table missing from the DataSet means nothing to save. For example, an export with
            // no columns has no column table.
            if (!ds.Tables.Contains(vzor.SQLObjectName))
                return objekty;
            objekty = vzor.LoadToList<T>(ds.Tables[vzor.SQLObjectName]);
            foreach (T o in objekty)
            {
                o.SessionId = vzor.SessionId;
                // The ID decides insert or update. The flag is backed up before ServerSave so that
                // callers can still tell afterwards whether the row was inserted.
                o.JeToNovyObjekt = !existuje(vzor.SQLObjectName, vzor.SessionId, o.ID);
                o.JeToNovyObjektZalohujNastav();
                o.ServerSave();
            }
            return objekty;
        }

        /// <summary>
        /// Dvojice (pripojena tabulka, zdroj) pro ulozene zdroje; vynecha zdroj noDescendantOfId
        /// a zdroje z nej postavene (i neprimo), aby zdroj nevznikl sam ze sebe.
        /// </summary>
        [MethodSingl]
        public List<ZdrojWithIdBasedOnTable> GetZdrojsWithIdBasedOnTable(DBGuid sId, string noDescendantOfId)
        {
            // Breadth-first walk the other way, from zdrojovy to vysledny, collecting
            // noDescendantOfId and every source built from it directly or through other sources.
            HashSet<Guid> vynechat = new HashSet<Guid>();
            if (!string.IsNullOrEmpty(noDescendantOfId))
            {
                List<Guid> nove = new List<Guid> { new Guid(noDescendantOfId) };
                vynechat.Add(nove[0]);
                while (nove.Count > 0)
                    nove = cRDDatovyZdrojPuvod.LoadToList(sId, "cRDDatovyZdroj_id_zdrojovy in (" + seznam(nove) + ")")
                        .Select(p => p.CRDDatovyZdroj_id_vysledny.ToGuid()).Where(id => vynechat.Add(id)).ToList();
            }
            List<ZdrojWithIdBasedOnTable> vysledek = new List<ZdrojWithIdBasedOnTable>();
            // Every stored source is loaded. A source whose ProcData names two tables gives two
            // pairs, and one that names none gives no pair.
            foreach (cRDDatovyZdroj zdroj in cRDDatovyZdroj.LoadToList(sId))
            {
                if (vynechat.Contains(new Guid(zdroj.ID)))
                    continue;
                foreach (string tabulka in ProcObjectBusiness.NazvyTabulek(zdroj.ProcData))
                    vysledek.Add(new ZdrojWithIdBasedOnTable { BasedOnTableName = tabulka, RDDatovyZdroj = zdroj });
            }
            return vysledek;
        }
    }
}
