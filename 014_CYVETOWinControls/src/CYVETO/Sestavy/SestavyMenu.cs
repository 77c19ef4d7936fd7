/*
 * Builds the reports menu for an agenda whose list is an AvTreeViewSCudly tree, and carries out
 * the chosen actions on the selected tree row. The constructor creates items keyed by uid strings
 * and picks which ones to show. That choice depends on a per-session parameter and on whether the
 * application runs with the web interface. It then routes every click to OnSelect. OnSelect
 * switches on the uid and reads the tree's current data row to open dialogs, delete records and
 * refresh the tree. Synchronize takes a data row and enables or disables items by uid, and
 * nodesToDelete gathers the subtree IDs that a grouping delete sends to the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVETO.Sestavy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Report;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Menu whose items act on the row selected in Agenda.Seznam. Every action and every enable
    /// switch casts that list to AvTreeViewSCudly, so the casts throw InvalidCastException for any
    /// other list type.
    /// </summary>
    public class SestavyMenu : CYVETO.CYVETOFramework.AvSeznamMenu
    {
        public SestavyMenu(CYVETO.CYVETOFramework.PraAgenda ag)
            :base(ag)
        {
            this.Caption = "Ses&tavy";
            string icoFileNorm = @"\Images\univerzalni\tisk_strom.ico";
            // The first Item argument is the uid that OnSelect switches on and SetEnableOnMenuItem
            // refers to. Renaming a uid here needs the same change in both places, or the item
            // silently stops doing anything.
            Item it1 = new Item("TISK", "&Tisk stromu", "Tisk stromu", icoFileNorm) { IcoFileNad = icoFileNorm };

            string ico = @"\Images\univerzalni\tisk_strom.ico";
            Item it2 = new Item("TISKOVE_OKNO", "&Okno pro tisk", "Zobrazí okno pro tisk sestavy", icoFileNorm) { IcoFileNad = ico };
            // The compound OR keeps whatever location flags the item already has and adds Dole on
            // top of them.
            it2.Group |= Item.ItemLocation.Dole;

            Item it5 = new Item("RDLC_DEF_ADD_SES", "Přidat ses&kupení", "Zobrazí okno pro přidání seskupení sestav", @"\Images\univerzalni\tisk.ico")
            { IcoFileNad = @"\Images\univerzalni\tisk.ico" };

            Item it3 = new Item("RDLC_DEF_ADD", "&Přidat sestavu", "Zobrazí okno pro přidání sestavy", @"\Images\univerzalni\tisk.ico")
            { IcoFileNad = @"\Images\univerzalni\tisk.ico" };

            Item it4 = new Item("RDLC_DEF_EDIT", "&Upravit popis ", "Zobrazí okno pro úpravu názvu sestavy", @"\Images\univerzalni\tisk.ico")
            { IcoFileNad = @"\Images\univerzalni\tisk.ico" };

            Item it6 = new Item("RDLC_DEF_DELETE", "&Smazat", "Smaže sestavu", @"\Images\univerzalni\tisk.ico")
            { IcoFileNad = @"\Images\univerzalni\tisk.ico" };
            it6.Group |= Item.ItemLocation.Dole;

            Item it7 = new Item("USER_PRINT", "&Vytvořit sestavu", "Zobrazí okno pro vytvořeni sestavy", @"\Images\univerzalni\tisk.ico")
            {IcoFileNad = @"\Images\univerzalni\tisk.ico"};

            Item it8 = new Item("USER_EDIT", "&Editovat sestavu", "Zobrazí okno pro editaci sestavy", @"\Images\univerzalni\tisk.ico")
            { IcoFileNad = @"\Images\univerzalni\tisk.ico" };

            Item it9 = new Item("USER_DELETE", "&Smazat sestavu", "Smaže vybranou sestavy", @"\Images\univerzalni\tisk.ico")
            { IcoFileNad = @"\Images\univerzalni\tisk.ico" };

            // Boolean.TryParse accepts only "true" or "false", ignoring case. A missing, null or
            // other value leaves uzivatelskeSestavy false, which hides the USER_PRINT, USER_EDIT
            // and USER_DELETE items.
            bool uzivatelskeSestavy = false;
            Boolean.TryParse(CYVETO.CYVETOFramework.cParametr.DejHodnotu("OO", "OF", "UserDefinedReports", CYVETO.CYVETOFramework.Session.Current.ID), out uzivatelskeSestavy);
            if (uzivatelskeSestavy)
            {
                // it2 (TISKOVE_OKNO) is added only when running with the web interface, because
                // its action only sets properties on Agenda.WebovaNadstavba. The argument order is
                // the order the items are given to SetItems.
                if (HlavniTrida.Instance.BezimSWebovymRozhranim)
                    this.SetItems(it5, it3, it4, it6, it1, it2, it7, it8, it9);
                else
                    this.SetItems(it5, it3, it4, it6, it1, it7, it8, it9);
            }
            else
            {
                if (HlavniTrida.Instance.BezimSWebovymRozhranim)
                    this.SetItems(it5, it3, it4, it6, it1, it2);
                else
                    this.SetItems(it5, it3, it4, it6, it1);
                
            }

            // Every item click arrives in OnSelect with that item's uid as the argument.
            this.OnClick += new ClickDelegate(this.OnSelect);
            this.ReadOptionFromXML();
        }

        /// <summary>
        /// Runs the action for the clicked uid; an unknown uid falls through to default and does
        /// nothing. The tree actions do nothing when no current data row is selected, except TISK
        /// and TISKOVE_OKNO. Errors from server calls in the delete branches are reported through
        /// UserErrors, whereas a missing right in the USER_ branches throws out of this method.
        /// </summary>
        public void OnSelect(string uid)
        {
            switch (uid)
            {
                case "RDLC_DEF_ADD_SES":
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            frmRDVyberSestavu frm = new frmRDVyberSestavu();
                            // The new grouping inherits the selected row's cSestavySeznam_id and
                            // takes the selected row's id as its parent.
                            frm.CSestavySeznam_id = ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["cSestavySeznam_id"].ToString();
                            frm.IdParent = ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString();
                            //kvuoli report builderu nezanalze aplikaci a nemohu poznat jakeho typu sestavu na' manazovat v danem
                            //okne
                            if (String.IsNullOrWhiteSpace(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["idParent"].ToString()))
                            {
                                // For a top-level row (idParent empty), this counts the
                                // cRDSestavySeznam records whose cSestavySeznam_id equals the row
                                // id. Apostrophes are doubled so the value stays inside the SQL
                                // literal: an id of a'b becomes 'a''b'. A count of 0 clears
                                // IdParent and presets the name.
                                int rdSestavy = CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStore("cRDSestavySeznam", CYVETO.CYVETOFramework.Session.Current.ID,
                                "HL.[cSestavySeznam_id] = '" + ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString().Replace("'", "''") + "'");
                                if (rdSestavy == 0) 
                                {
                                    //nemam nic v ds ze nadrazeneho od report builderu
                                    frm.IdParent = null;
                                    frm.TxtNazev.Text = "RD - Návrhář sestav";
                                }
                            }

                            // Typ "S" marks a grouping; RDLC_DEF_ADD below uses "R" for a report
                            // definition. All values must be set before NactiSestavu, which is
                            // called with no id here.
                            frm.Typ = "S";
                            frm.NadpisNadForm = "Seskupení";
                            frm.NactiSestavu();
                            // After OK, the tree refreshes the row with the id the form exposes in
                            // CRDSestavySeznam_id, which is the new record's id.
                            if (frm.ShowAsDialog() == DialogResult.OK)
                            {
                                ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).RefreshRow(frm.CRDSestavySeznam_id);
                            }
                        }
                    }
                    break;
                case "RDLC_DEF_ADD":
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            frmRDVyberSestavu frm = new frmRDVyberSestavu();
                            frm.CSestavySeznam_id = ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["cSestavySeznam_id"].ToString();
                            frm.IdParent = ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString();
                            frm.Typ = "R";
                            frm.NadpisNadForm = "Definice sestavy";
                            frm.NactiSestavu();
                            if (frm.ShowAsDialog() == DialogResult.OK)
                            {
                                ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).RefreshRow(frm.CRDSestavySeznam_id);
                            }
                        }
                    }
                    break;
                case "RDLC_DEF_EDIT":
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            frmRDVyberSestavu frm = new frmRDVyberSestavu();
                            // A filled cRDReportDefinition_id means a report definition ("R"); an
                            // empty one means a grouping ("S"). The delete message and Synchronize
                            // use the same test.
                            if (!String.IsNullOrWhiteSpace(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["cRDReportDefinition_id"].ToString()))
                                frm.Typ = "R";
                            else
                                frm.Typ = "S";
                            // Unlike the add cases, the existing record is loaded by the selected
                            // row's id. After OK, that same row is refreshed.
                            frm.NactiSestavu(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString());
                            if (frm.ShowAsDialog() == DialogResult.OK)
                            {
                                ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).RefreshRow(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString());
                            }
                        }
                    }

                    break;
                case "RDLC_DEF_DELETE":
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            // SelectedNode and all its descendants must be AvTreeNode instances,
                            // because each one is cast to read its ID. node_ids starts with the
                            // selected node, followed by its whole subtree.
                            TreeNode oldNode = ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.SelectedNode;
                            TreeNode parentNode = oldNode.Parent;
                            List<string> node_ids = new List<string>();
                            node_ids.Add(((CYVETO.WinControls.Basic.AvTreeNode)oldNode).ID);
                            nodesToDelete(oldNode, ref node_ids);
                            string hlaska = "Opravdu si přejete smazat definici sestavy [" + ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["text"].ToString() + "] ?";
                            // An empty cRDReportDefinition_id switches the confirmation text from
                            // the report-definition wording to the grouping wording.
                            if (String.IsNullOrWhiteSpace(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["cRDReportDefinition_id"].ToString()))
                                hlaska = "Opravdu si přejete smazat seskupení [" + ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["text"].ToString() + "] ?";
                                
                            if (CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(hlaska, "Upozornění",
                                CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.YesNo, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Question)
                                .Equals(CYVETO.Prizpusobeni.CYVETODialogResult.Yes))
                            {
                                CYVETO.CYVETOFramework.RDReports.cRDSestavySeznam cSestaveSeznam = new CYVETO.CYVETOFramework.RDReports.cRDSestavySeznam(CYVETO.CYVETOFramework.Session.Current.ID);
                                // ClientLoad returns the loaded record, which replaces the empty
                                // instance created on the line above.
                                cSestaveSeznam = (CYVETO.CYVETOFramework.RDReports.cRDSestavySeznam)cSestaveSeznam.ClientLoad(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString());
                                try
                                {
                                    // Delete receives both the loaded record and every collected
                                    // subtree ID. The tree then refreshes by the deleted node's
                                    // ID. A failure in either call goes to UserErrors and leaves
                                    // the tree as it was.
                                    CYVETO.CYVETOFramework.RDReports.cRDSestavySeznamSingl_Proxy.Delete(cSestaveSeznam, node_ids);
                                    ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).RefreshRow(((CYVETO.WinControls.Basic.AvTreeNode)oldNode).ID);
                                }
                                catch (Exception ex1)
                                {
                                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex1, CYVETO.CYVETOFramework.Session.Current.ID,
                                        CYVETO.CYVETOFramework.Session.Current.LoginName);
                                }
                            }
                        }
                    }
                    break;
                case "TISK":
                    // Requires Agenda.Seznam to also implement ITreeViewSeVsemaVlastnostma; the
                    // cast throws otherwise.
                    CYVETO.WinControls.Report.ShowReport.TiskTree((ITreeViewSeVsemaVlastnostma)this.Agenda.Seznam, this.Agenda);
                    break;
                case "TISKOVE_OKNO":
                    {
                        // Opens nothing itself. It clears any previous action parameters and names
                        // the web user control for WebovaNadstavba to show.
                        this.Agenda.WebovaNadstavba.ParametryProAkci = null;
                        this.Agenda.WebovaNadstavba.WusrControlProAkci = @"Sestavy/wusrObecnaSestava.ascx";
                    }
                    break;
                case "USER_PRINT":
                    // All three USER_ actions require the execute right on
                    // cSestavySeznam_UserDefined. Without it, AccessDeniedException leaves
                    // OnSelect; with it but no current row, nothing happens.
                    if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute("cSestavySeznam_UserDefined"))
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            // Operace must be set before frmUserPrint is built from Agenda. ADD
                            // and EDIT differ only in this value.
                            Agenda.Operace = "ADD";
                            global::WinControls.Report.frmUserPrint frm = new global::WinControls.Report.frmUserPrint(Agenda);
                            frm.NactiSestavu(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString(), ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow);
                        }
                    }
                    else
                        throw new CYVETO.CYVETOFramework.Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                    break;
                case "USER_EDIT":
                    if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute("cSestavySeznam_UserDefined"))
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            Agenda.Operace = "EDIT";
                            global::WinControls.Report.frmUserPrint frm = new global::WinControls.Report.frmUserPrint(Agenda);
                            frm.NactiSestavu(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString(), ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow);
                        }
                    }
                    else
                        throw new CYVETO.CYVETOFramework.Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                    break;
                case "USER_DELETE":
                    if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute("cSestavySeznam_UserDefined"))
                    {
                        if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow != null)
                        {
                            Agenda.Operace = "DELETE";

                            // A node with child nodes is refused with an error box, and the method
                            // returns before asking for confirmation.
                            if (((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.SelectedNode.Nodes.Count > 0)
                            {
                                CYVETO.WinControls.Basic.AvMessageBox.Show("Nelze smazat definici této sestavy,neboť obsahuje vnořené sestavy.", Agenda.NadpisNadAgendou, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }

                            if (CYVETO.WinControls.Basic.AvMessageBox.Show("Opravdu chcete smazat definici této sestavy ?", Agenda.NadpisNadAgendou, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question).Equals(System.Windows.Forms.DialogResult.Yes))
                            {
                                try
                                {
                                    CYVETO.CYVETOFramework.cSestavySeznam sestavaSeznam = new CYVETO.CYVETOFramework.cSestavySeznam(CYVETO.CYVETOFramework.Session.Current.ID);
                                    sestavaSeznam = (CYVETO.CYVETOFramework.cSestavySeznam)sestavaSeznam.ClientLoad(((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["id"].ToString());
                                    // The record is hard-deleted first, then its file is removed.
                                    // The file path is built from the application path,
                                    // AdresarKterySeNemaze and the row's pathRpt. Path.Combine
                                    // drops the earlier parts if pathRpt is rooted. The whole
                                    // dataset is reloaded afterwards because the row no longer
                                    // exists.
                                    sestavaSeznam.ClientHardDelete(sestavaSeznam.ID);
                                    CYVETO.WinControls.Utils.ReadServerFiles reader = new CYVETO.WinControls.Utils.ReadServerFiles();
                                    reader.DeleteFromServerDiskFullFileName(System.IO.Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), CYVETO.CYVETOFramework.Enviroment.AdresarKterySeNemaze, ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).TreeView.CurrentDataRow["pathRpt"].ToString()));
                                    ((CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam).RefreshDataset();

                                }
                                catch (Exception ex1)
                                {
                                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex1, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, Agenda);
                                }
                            }
                        }
                    }
                    else
                        throw new CYVETO.CYVETOFramework.Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the enabled state of items from the selected row dr. RDLC_DEF_ADD_SES and
        /// RDLC_DEF_ADD are switched off first, so they stay off unless the userRdlc branch turns
        /// them back on.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            CYVETO.WinControls.Agendy.AvTreeViewSCudly agenda = (CYVETO.WinControls.Agendy.AvTreeViewSCudly)Agenda.Seznam;

            agenda.SetEnableOnMenuItem("RDLC_DEF_ADD_SES", false);
            agenda.SetEnableOnMenuItem("RDLC_DEF_ADD", false);

            if (dr == null)
            {
                // With no row, the user items and RPT_DEF are disabled, while RDLC_DEF_EDIT and
                // RDLC_DEF_DELETE keep their previous state.
                agenda.SetEnableOnMenuItem("USER_PRINT", false);
                agenda.SetEnableOnMenuItem("USER_EDIT", false);
                agenda.SetEnableOnMenuItem("USER_DELETE", false);
                agenda.SetEnableOnMenuItem("RPT_DEF", false);
            }
            else
            {
                bool value = false;
                // userDefined must read "true" to enable editing and deleting. Null, DBNull or any
                // other text parses as false and disables both.
                bool success = Boolean.TryParse(dr["userDefined"].ToString(), out value);
                agenda.SetEnableOnMenuItem("USER_EDIT", value);
                agenda.SetEnableOnMenuItem("USER_DELETE", value);

                bool result = true;
                // USER_PRINT needs both kodSestava and pathRpt to be non-empty. For example,
                // kodSestava "A" with an empty pathRpt disables it.
                if (string.IsNullOrEmpty(dr["kodSestava"].ToString()))
                    result = false;
                else if (string.IsNullOrEmpty(dr["pathRpt"].ToString()))
                    result = false;

                agenda.SetEnableOnMenuItem("USER_PRINT", result);

                // Rows without a userRdlc column turn off all RDLC_DEF items, because
                // RDLC_DEF_ADD_SES is already off from the top.
                if (dr.Table.Columns.Contains("userRdlc"))
                {
                    // userRdlc must hold a bool; a DBNull value makes this cast throw
                    // InvalidCastException.
                    agenda.SetEnableOnMenuItem("RDLC_DEF_EDIT", (bool)dr["userRdlc"]);
                    agenda.SetEnableOnMenuItem("RDLC_DEF_DELETE", (bool)dr["userRdlc"]);
                    bool povolitPridani = false;
                    // Adding a report is enabled only on a row with neither a definition id nor a
                    // pathRpt, and with userRdlc true. A grouping row qualifies; a report row does
                    // not.
                    povolitPridani = (String.IsNullOrWhiteSpace(dr["cRDReportDefinition_id"].ToString()) && String.IsNullOrWhiteSpace(dr["pathRpt"].ToString())) && (bool)dr["userRdlc"];
                    agenda.SetEnableOnMenuItem("RDLC_DEF_ADD", povolitPridani);
                    // For a top-level row, the result is replaced by the server count alone,
                    // ignoring userRdlc. A top-level row with 0 cRDSestavySeznam records enables
                    // adding a grouping; 1 or more disables it. For other rows, RDLC_DEF_ADD_SES
                    // follows povolitPridani.
                    if (String.IsNullOrWhiteSpace(dr["idParent"].ToString()))
                    {
                        int rdSestavy = CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStore("cRDSestavySeznam", CYVETO.CYVETOFramework.Session.Current.ID,
                    "HL.[cSestavySeznam_id] = '" + dr["id"].ToString().Replace("'", "''") + "'");
                        povolitPridani = rdSestavy == 0;
                    }
                    agenda.SetEnableOnMenuItem("RDLC_DEF_ADD_SES", povolitPridani);
                }
                else
                {
                    agenda.SetEnableOnMenuItem("RDLC_DEF_EDIT", false);
                    agenda.SetEnableOnMenuItem("RDLC_DEF_DELETE", false);
                    agenda.SetEnableOnMenuItem("RDLC_DEF_ADD", false);
                }

            }

        }

        /// <summary>
        /// Appends the IDs of every descendant of nodes in depth-first pre-order, without the
        /// starting node itself. For node A with children B (child C) and D, the list gains B, C,
        /// D.
        /// </summary>
        private void nodesToDelete(TreeNode nodes, ref List<string> node_ids)
        {
            foreach (TreeNode item in nodes.Nodes)
            {
                node_ids.Add(((CYVETO.WinControls.Basic.AvTreeNode)item).ID);
                if (item.Nodes.Count > 0)
                    nodesToDelete(item, ref node_ids);
            }

        }

    }
}
