/*
 * Shows the contacts attached to one object as a sub-agenda list with add, edit, delete, print and
 * refresh menu items. The constructor builds the list from the cKontaktAgenda source, maps its
 * columns, loads it and wires up the menu. The click handlers then either open
 * frmPodAgendaKontakty, or delete a row and refresh both this list and the main agenda's list.
 * Synchronize runs on the list's SynchronizeEvent and enables menu items by their IDs, depending
 * on whether a row is current and on ReadOnly.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using CYVETO;
using CYVETO.LanbeVan.Framework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.WinControls.Prizpusobeni;


namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class PodAgendaKontakty : CYVETO.CYVETOFramework.PraAgenda, CYVETO.WinControls.Agendy.IUniqueColumns
    {
        
        #region Deklarace promìnných

        // promìnné
        private ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly = null;
        /// <summary>
        /// Parent agenda; its list is reloaded after a contact is deleted here.
        /// </summary>
        private PraAgenda m_MainAgenda = null;
        /// <summary>
        /// Id of the owning object; it filters the list and is passed to the form for a new
        /// contact. Null means there is no owner (see the constructor).
        /// </summary>
        private string idObjektu = null;
        /// <summary>
        /// Name of the owner's table, passed together with idObjektu when a new contact is entered.
        /// </summary>
        private string cObjectName = null;
        /// <summary>
        /// The three edit items are kept in fields so that their PouzeAktualniUcetniRok flag can be
        /// changed later through PridatOpravitSmazatPouzeAktualniUcetniRok.
        /// </summary>
        private AvItem itemPridej = null;
        private AvItem itemOprav = null;
        private AvItem itemSmaz = null;
        /// <summary>
        /// Read only by Synchronize, which disables ADD, EDIT and DELETE while it is true.
        /// </summary>
        private bool readOnly = false;

        #endregion

        #region Konstruktory a metody týkající se konstrukce        
        #region Konstruktor PodAgendaKontakty(PraAgenda agenda, string idObjektu, string cObjectName, string agendaLabel)

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="agenda">aktuální(klíèová) pracovní agenda</param>
        /// <param name="idObjektu">Id objektu, na kterém je napojena tabulka obsahující všechny druhy kontaktù</param>
        /// <param name="cObjectName">Název tabulky, na které je napojena tabulka obsahující všechny druhy kontaktù</param>
        public PodAgendaKontakty(PraAgenda agenda, string idObjektu, string cObjectName, string agendaLabel)
            : base(agenda, "Kontakty_" + idObjektu, "PodAgenda_Kontakty")
        {
            // The base key is "Kontakty_" + idObjektu, so each owner gets its own key; a null
            // idObjektu gives just "Kontakty_".
            AvTrace.WriteToTrace("Begin PodAgendaKontakty", this, Session.Current.ID.ToString());

            m_MainAgenda = agenda;
            this.idObjektu = idObjektu;
            this.cObjectName = cObjectName;

            DataProSeznam data = new DataProSeznam("cKontaktAgenda",
                          Session.Current.ID);

            // When there is an owner, its id goes to the data source as the idObjektu parameter.
            if (this.idObjektu != null)
            {
                System.Collections.Hashtable additionalParms = new System.Collections.Hashtable();
                additionalParms.Add("idObjektu", this.idObjektu);
                data.AdditionalParms = additionalParms;
            }
            else
            {
                // Without an owner, the filter compares idObjektu with a freshly generated GUID
                // that no stored contact is expected to carry, so the list loads with no rows.
                data.Where = " idObjektu='" + System.Guid.NewGuid().ToString() + "'";
            }
                

            m_SeznamSCudly = HlavniTrida.Instance.VratSeznamSCudly(this);

            m_SeznamSCudly.ObjektProLoad = data;

            // Maps the five source columns, by position, to the captions shown in the grid; both
            // arrays must keep the same length and order.
            m_SeznamSCudly.ColumnMapping(new string[5] {"kontakt", "nazevDruhu", "platnostOd", "platnostDo", "poznamka"}, 
                                              new string[5] {"Kontakt", "Název druhu", "Platnost od", "Platnost do", "Poznámka"});

            // Hands the list to the base agenda before its first load; SestavDetail later reads it
            // back through Seznam.
            Seznam = m_SeznamSCudly;

            m_SeznamSCudly.Requery();

            // Each synchronization of the list calls Synchronize, which switches the menu items on
            // and off.
            m_SeznamSCudly.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(Synchronize);

            // The item IDs set below ("ADD", "EDIT", "DELETE") are the keys Synchronize passes to
            // SetEnableOnMenuItem, so renaming one side requires renaming the other.
            AvMenu menu = new AvMenu(this, typeof(frmPodAgendaKontakty), new cKontakt(Session.Current.ID), "Shared/wusrKontakt.ascx");
            menu.Caption = "&Kontakty";

            itemPridej = new AvItem(MenuItemType.USER, this, null);
            itemPridej.ID = "ADD";
            itemPridej.Label = "&Přidat";
            itemPridej.Description = "Přidá nový kontakt.";
            itemPridej.IcoFile = "\\Images\\univerzalni\\kniha.ICO";
            itemPridej.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";
            itemPridej.Action += new System.ComponentModel.CancelEventHandler(itemPridej_OnItemClick);
            itemPridej.ActionWeb += new System.ComponentModel.CancelEventHandler(itemPridej_OnItemClickWeb);
            
            itemOprav = new AvItem(MenuItemType.USER, this, null);
            itemOprav.ID = "EDIT";
            itemOprav.Label = "&Opravit";
            itemOprav.Description = "Opraví vybraný kontakt.";
            itemOprav.IcoFile = "\\Images\\univerzalni\\kniha.ICO";
            itemOprav.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";
            itemOprav.Action += new System.ComponentModel.CancelEventHandler(itemOprav_OnItemClick);
            itemOprav.ActionWeb += new System.ComponentModel.CancelEventHandler(itemOprav_OnItemClickWeb);

            itemSmaz = new AvItem(MenuItemType.USER, this, null);
            itemSmaz.ID = "DELETE";
            itemSmaz.Label = "&Smazat";
            itemSmaz.Description = "Smaže vybraný kontakt.";
            itemSmaz.IcoFile = "\\Images\\univerzalni\\kniha.ICO";
            itemSmaz.IcoFileNad = "\\Images\\univerzalni\\smazat.ico";
            itemSmaz.Action += new System.ComponentModel.CancelEventHandler(itemSmaz_OnItemClick);
            itemSmaz.ActionWeb += new System.ComponentModel.CancelEventHandler(itemSmaz_OnItemClickWeb);

            // The bitwise OR adds GR_ALL to the location groups of the delete and print-history
            // items and keeps their existing flags.
            itemSmaz.Group |= AvSeznamMenu.Item.ItemLocation.GR_ALL;
            menu.ItemPrintHistory.Group |= AvSeznamMenu.Item.ItemLocation.GR_ALL;

            // The comparison ignores case through ToUpper. For every agenda except
            // SS_EXTERNI_SUBJEKTY, the add, edit and delete items get PouzeAktualniUcetniRok set.
            if (agenda.ID.ToUpper() != "SS_EXTERNI_SUBJEKTY")
            {
                itemPridej.PouzeAktualniUcetniRok = true;
                itemOprav.PouzeAktualniUcetniRok = true;
                itemSmaz.PouzeAktualniUcetniRok = true;
            }

            // vytvoøení menu
            menu.SetItems(new AvSeznamMenu.Item[6] { 
				                                       itemPridej,
                                                       itemOprav, 
                                                       itemSmaz,
                                                       menu.ItemPrint,
                                                       menu.ItemPrintHistory,
                                                       menu.ItemRefresh
				                                   });

            AvMenu = menu;

            // nadpis nad agendou
            NadpisNadAgendou = "Kontakty - " + agendaLabel;
            // Appends to the label set by the base constructor; no space is inserted before the
            // dash.
            Label += "- kontakty";
            AvTrace.WriteToTrace("End PodAgendaKontakty", this, Session.Current.ID.ToString());
        }

        #endregion

        #endregion

        #region Handling událostí

        #region Funkce itemPridej_OnItemClick(object sender, CancelEventArgs e)

        /// <summary>
        /// Opens the form with a null record id for a new contact tied to this agenda's owner;
        /// ObjektProRefresh hands the form this list.
        /// </summary>
        public void itemPridej_OnItemClick(object sender, CancelEventArgs e)
        {
            frmPodAgendaKontakty frm = new frmPodAgendaKontakty(this);
            frm.NadpisNadForm = frm.NadpisNadForm + " - zadání nového";
            frm.ObjektProRefresh = m_SeznamSCudly;
            frm.NactiData(null, idObjektu, cObjectName);
            frm.ShowAsDialog();
        }

        #endregion

        /// <summary>
        /// The getter reads only itemPridej, while the setter writes all three items. Both check
        /// only itemPridej for null, because the constructor creates the three together. Setting it
        /// overrides the value the constructor chose from the agenda ID.
        /// </summary>
        public bool PridatOpravitSmazatPouzeAktualniUcetniRok
        {
            get 
            {
                if (itemPridej != null)
                {
                    return itemPridej.PouzeAktualniUcetniRok;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (itemPridej != null)
                {
                    itemPridej.PouzeAktualniUcetniRok = value;
                    itemOprav.PouzeAktualniUcetniRok = value;
                    itemSmaz.PouzeAktualniUcetniRok = value;
                }
            }
        }


        /// <summary>
        /// Takes effect at the next Synchronize call; items that are already enabled stay enabled
        /// until then.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }

        #region Funkce itemOprav_OnItemClick(object sender, CancelEventArgs e)

        /// <summary>
        /// Does nothing when no row is current (CurrentRowNumber -1). The owner id and table name
        /// come from the selected row, not from this agenda's fields.
        /// </summary>
        public void itemOprav_OnItemClick(object sender, CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {
                frmPodAgendaKontakty frm = new frmPodAgendaKontakty(this);
                frm.NadpisNadForm = frm.NadpisNadForm + " - oprava ";
                frm.ObjektProRefresh = m_SeznamSCudly;
                frm.NactiData(m_SeznamSCudly.CurrentDataRow["id"].ToString(),
                             m_SeznamSCudly.CurrentDataRow["idObjektu"].ToString(),
                             m_SeznamSCudly.CurrentDataRow["cObjectName"].ToString());
                frm.ShowAsDialog();
            }
        }

        #endregion

        #region Funkce itemSmaz_OnItemClick(object sender, CancelEventArgs e)

        /// <summary>
        /// Loads the contact by the current row's id before asking for confirmation. After Yes, it
        /// hard-deletes the contact, refreshes its row here and reloads the main agenda's list when
        /// that list is an AvSeznamSCudly or AvTreeViewSCudly.
        /// </summary>
        public void itemSmaz_OnItemClick(object sender, CancelEventArgs e)
        {
            if (m_SeznamSCudly.CurrentRowNumber > -1)
            {

                cKontakt kontakt = new cKontakt(Session.Current.ID);
                kontakt = (cKontakt)kontakt.ClientLoad(m_SeznamSCudly.CurrentDataRow["id"].ToString());

                if (AvMessageBox.Show("Opravdu si přejete smazat záznam?", 
                                      "Varování", 
                                      MessageBoxButtons.YesNo, 
                                      MessageBoxIcon.Question) ==  DialogResult.Yes)
                {
                    // A failure in the delete or the refreshes is reported through
                    // CYVETOErrors.UserErrors instead of propagating.
                    try
                    {
                        kontakt.ClientHardDelete(kontakt.ID);
                        m_SeznamSCudly.RefreshRow(kontakt.ID, false);

                        if (m_MainAgenda.Seznam is AvSeznamSCudly)
                            ((AvSeznamSCudly)m_MainAgenda.Seznam).RefreshDataset();

                        if (m_MainAgenda.Seznam is AvTreeViewSCudly)
                            ((AvTreeViewSCudly)m_MainAgenda.Seznam).RefreshDataset();
                    }
                    catch (Exception ex)
                    {
                        CYVETOErrors.UserErrors(ex,
                                             Session.Current.ID,
                                             Session.Current.LoginName,
                                             this);
                     }
                     finally 
                     {
                         // Reset runs whether or not the delete succeeded, but only on the Yes
                         // branch.
                         kontakt.Reset();
                     }
                }
            }
        }

        #endregion

        #endregion

        #region WEB Handling

        public void itemPridej_OnItemClickWeb(object sender, CancelEventArgs e)
        {
        }

        public void itemOprav_OnItemClickWeb(object sender, CancelEventArgs e)
        {
        }

        public void itemSmaz_OnItemClickWeb(object sender, CancelEventArgs e)
        {
        }

        #endregion

        #region Metody týkající se detailù

        /// <summary>
        /// Sestaví pracovní plochu oprávnìní pøipravenou pro umístìní na zmìnu detailù.       
        /// </summary>
        /// <returns>Control detailu</returns>
        public override Control SestavDetail()
        {
            // The cast assumes Seznam is an AvSeznamSCudly and throws InvalidCastException
            // otherwise. The new detail becomes the list's synchronization object.
            DetailPodAgendaKontakty detail = new DetailPodAgendaKontakty(this);

            ((AvSeznamSCudly)Seznam).ObjektProSynchronizaci = detail;

            return detail;
        }

        #endregion

        /// <summary>
        /// Names the kontakt column as the unique column required by IUniqueColumns.
        /// </summary>
        public string GetUniqueColumns()
        {
            return "kontakt";
        }

        /// <summary>
        /// A null row means nothing is selected, so only ADD stays enabled. UID is not used.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            if (dr != null)
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", true);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", true);
                m_SeznamSCudly.SetEnableOnMenuItem("TISK", true);
                m_SeznamSCudly.SetEnableOnMenuItem("TISK_HISTORIE", true);
            }
            else
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
                m_SeznamSCudly.SetEnableOnMenuItem("TISK", false);
                m_SeznamSCudly.SetEnableOnMenuItem("TISK_HISTORIE", false);
            }

            // Runs after the row-based settings so that ReadOnly overrides them; the print items
            // keep the state set above.
            if (readOnly)
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", false);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
            }

        }

    }
}
