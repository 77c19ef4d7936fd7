/*
 * Shows the DMS document tree that belongs to a selected record. The constructor points the tree's
 * loader at the "cDokumentDMS_Grid" data source. Nacti then finds a root DMS id for the record,
 * either straight from the row or from the business object the row names, and loads or refreshes
 * the tree for that id. NactiStromProAgenducERMSSIP must be called before Nacti for the
 * object-based lookup to be used. Nothing here sets the flag back to false, so once it is set,
 * every later Nacti uses that lookup.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using System;
using System.Data;

namespace CYVETO.DMS
{
    public partial class frmDokumentyELODetail : frmUlozAPridej, IDetailForm
    {
        /// <summary>
        /// Chooses how Nacti finds the DMS id: false reads the row's own cDokumentDMS_id column,
        /// true resolves it through the object named in the row.
        /// </summary>
        bool NacistStromProAgenducERMSSIP = false;
        public frmDokumentyELODetail()
        {
            InitializeComponent();
            // The loader's ID is overwritten in Nacti before each load, so this one instance
            // serves every record shown in the form.
            treeDMS.ObjektProLoad = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);
        }

        public void NactiStromProAgenducERMSSIP()
        {
            NacistStromProAgenducERMSSIP = true;
        }

        /// <summary>
        /// An empty or null UID only clears the tree. Otherwise dr must have cObject_Name and
        /// cObject_id columns when the flag is set, or a cDokumentDMS_id column when it is not.
        /// </summary>
        public void Nacti(string UID, DataRow dr)
        {
            if (string.IsNullOrEmpty(UID))
            {
                treeDMS.TreeView.Nodes.Clear();
            }
            else
            {
                // Stays empty when no id is found; the empty value later clears the tree rather
                // than leaving the previous record's nodes on screen.
                string cDokumentDMS_id = string.Empty;
                if (NacistStromProAgenducERMSSIP)
                {
                    string prefixTypu = dr["cObject_Name"].ToString();
                    string idObjektu = dr["cObject_id"].ToString();


                    // Objects are loaded only when the data store reports at least one row for
                    // that name and id, so a row pointing at a missing record leaves the id empty.
                    if (existujeDoklad(prefixTypu, idObjektu))
                    {
                        // Each known type name loads its object by id and copies its DMS id when
                        // it is not null. For example, "cSmlouva" with id "42" loads that contract
                        // and takes its CDokumentDMS_ID. Any other name leaves the id empty.
                        switch (prefixTypu)
                        {
                            case "cFaPrijatyDoklad":
                                LanbeVan.Fakturace.cFaPrijatyDoklad pd = new LanbeVan.Fakturace.cFaPrijatyDoklad(Session.Current.ID);
                                pd = (LanbeVan.Fakturace.cFaPrijatyDoklad)pd.ClientLoad(idObjektu);
                                if (!pd.CDokumentDMS_ID.IsNull)
                                {
                                    cDokumentDMS_id = pd.CDokumentDMS_ID.ToString();
                                }
                                break;

                            case "cFaVydanyDoklad":
                                LanbeVan.Fakturace.cFaVydanyDoklad vd = new LanbeVan.Fakturace.cFaVydanyDoklad(Session.Current.ID);
                                vd = (LanbeVan.Fakturace.cFaVydanyDoklad)vd.ClientLoad(idObjektu);
                                if (!vd.CDokumentDMS_ID.IsNull)
                                {
                                    cDokumentDMS_id = vd.CDokumentDMS_ID.ToString();
                                }
                                break;
                            case "cSmlouva":
                                LanbeVan.SmlouvyAObjednavky.cSmlouva sm = new LanbeVan.SmlouvyAObjednavky.cSmlouva(Session.Current.ID);
                                sm = (LanbeVan.SmlouvyAObjednavky.cSmlouva)sm.ClientLoad(idObjektu);
                                if (!sm.CDokumentDMS_ID.IsNull)
                                {
                                    cDokumentDMS_id = sm.CDokumentDMS_ID.ToString();
                                }
                                break;
                            case "cObjednavka":
                                LanbeVan.SmlouvyAObjednavky.cObjednavka ob = new LanbeVan.SmlouvyAObjednavky.cObjednavka(Session.Current.ID);
                                ob = (LanbeVan.SmlouvyAObjednavky.cObjednavka)ob.ClientLoad(idObjektu);
                                if (!ob.CDokumentDMS_ID.IsNull)
                                {
                                    cDokumentDMS_id = ob.CDokumentDMS_ID.ToString();
                                }
                                break;
                            case "cRTZaznam":
                                LanbeVan.RTRozpocet.cRTZaznam rt = new LanbeVan.RTRozpocet.cRTZaznam(Session.Current.ID);
                                rt = (LanbeVan.RTRozpocet.cRTZaznam)rt.ClientLoad(idObjektu);
                                if (!rt.CDokumentDMS_ID.IsNull)
                                {
                                    cDokumentDMS_id = rt.CDokumentDMS_ID.ToString();
                                }
                                break;
                            case "cUTInvProtokol":
                                LanbeVan.UTPodvojneUcetnictvi.cUTInvProtokol ip = new LanbeVan.UTPodvojneUcetnictvi.cUTInvProtokol(Session.Current.ID);
                                ip = (LanbeVan.UTPodvojneUcetnictvi.cUTInvProtokol)ip.ClientLoad(idObjektu);
                                if (!ip.CDokumentDMS_ID.IsNull)
                                {
                                    cDokumentDMS_id = ip.CDokumentDMS_ID.ToString();
                                }
                                break;
                            case "cDMSDokumentMetadata":
                                {
                                    LanbeVan.DMS.cDMSDokumentMetadata dokMetadata = new LanbeVan.DMS.cDMSDokumentMetadata(Session.Current.ID);
                                    dokMetadata = (LanbeVan.DMS.cDMSDokumentMetadata)dokMetadata.ClientLoad(idObjektu);
                                    cDokumentDMS_id = dokMetadata.CDokumentDMS_id.ToString();
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                }
                else
                {
                    // A DBNull cell leaves the id empty, which clears the tree below.
                    if (dr["cDokumentDMS_id"] != DBNull.Value)
                    {
                        cDokumentDMS_id = dr["cDokumentDMS_id"].ToString();
                    }
                }

                // When an id is present, the loader's ID is set to it. A first load, when the tree
                // has no data table yet, runs Requery; later loads run RefreshDataset on the
                // existing data.
                if (string.IsNullOrEmpty(cDokumentDMS_id))
                {
                    this.treeDMS.TreeView.Nodes.Clear();
                }
                else
                {
                    ((DataProSeznam)treeDMS.ObjektProLoad).ID = cDokumentDMS_id;
                    // načtu strom
                    if (treeDMS.TreeView.GetDataTable() == null)
                        treeDMS.Requery();
                    else
                        treeDMS.RefreshDataset();
                }
            }
        }

        /// <summary>
        /// Returns false without querying when either argument is null or empty. Otherwise it asks
        /// the data store how many rows match the object name and id for the current session, and
        /// returns true only when that count is above zero.
        /// </summary>
        private bool existujeDoklad(string objectName, string objectID)
        {
            bool existuje = false;
            if (!string.IsNullOrEmpty(objectName) && !string.IsNullOrEmpty(objectID))
            {
                var rows = CYVETODataCommunication.GetResultRowCountFromDataStore(objectName, Session.Current.ID, objectID);
                existuje = (rows > 0);
            }

            return existuje;
        }
    }
}
