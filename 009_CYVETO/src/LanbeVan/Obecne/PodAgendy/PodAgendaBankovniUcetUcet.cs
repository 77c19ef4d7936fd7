/*
 * Sub-agenda listing the synthetic accounts and accounting years assigned to one bank account. The
 * constructor builds the list over the "cBankovniUcetUcet" source with the bank account id as an
 * extra parameter, loads it, subscribes Synchronize, and attaches a menu whose add and edit open
 * frmSyntUcetPrirad. That form casts its agenda to this class to read CBankovniUcet_id, so it only
 * works when opened from here. Synchronize keeps the menu items in step with the selected row.
 */
using System;
using System.Data;
using System.Collections;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Prizpusobeni;
using CYVETO.LanbeVan.RegistrZamestnancu;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Obecne.PodAgendy
{
    public class PodAgendaBankovniUcetUcet : CYVETO.CYVETOFramework.PraAgenda
    {
        #region Vlastnosti

        private PraAgenda m_MainAgenda = null;

        /// <summary>
        /// Both are -1 and null until the first Synchronize call updates them.
        /// </summary>
        private int m_CurrentRowNumber = -1;
        private DataRow m_CurrentDataRow = null;		
        private ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly = null;
        
        /// <summary>
        /// Read by frmSyntUcetPrirad's constructor and written into every record that form saves.
        /// </summary>
        private string cBankovniUcet_id = null;
        /// <summary>
        /// Id bankovního účtu
        /// </summary>
        public string CBankovniUcet_id
        {
            get { return cBankovniUcet_id; }
            set{cBankovniUcet_id = value; }
        }


        #endregion
        #region Konstruktory

        public PodAgendaBankovniUcetUcet(PraAgenda agenda, string idBankUctu, string cisloBankUctu)
            : base(agenda, "PodAgendaBankovniUcetUcet_" + idBankUctu, "PodAgenda_PodAgendaBankovniUcetUcet")
        {
            m_MainAgenda = agenda;
            cBankovniUcet_id = idBankUctu;
                
                DataProSeznam dataForTable = new DataProSeznam("cBankovniUcetUcet", Session.Current.ID);
                // The bank account id travels as the "cBankovniUcet_id" additional parameter of
                // the list's data source.
                Hashtable ht = new Hashtable();
                ht.Add("cBankovniUcet_id", idBankUctu);
                dataForTable.AdditionalParms = ht;
                m_SeznamSCudly = HlavniTrida.Instance.VratSeznamSCudly(this);
                m_SeznamSCudly.ObjektProLoad = dataForTable;

                // The three arrays match by position: column, header caption, and the id column
                // for it; both account columns use cUcet_id.
                m_SeznamSCudly.ColumnMapping(new String[3]{"cisloUctu","nazevUctu",  "obdobi"},
                                                                                 new String[3]{"Číslo účtu", "Název účtu", "Účetní rok"},
                                                                                 new String[3]{"cUcet_id","cUcet_id", "cUcetniRok_id"});
                this.Seznam = (Control)m_SeznamSCudly;

                m_SeznamSCudly.Requery();

                // Subscribed only after Requery, so Synchronize reacts just to events raised after
                // the first load.
                m_SeznamSCudly.SynchronizeEvent += new SynchronizeDelegate(this.Synchronize);

                // The menu is tied to frmSyntUcetPrirad and a cBankovniUcetUcet object; the form
                // takes the bank account id from this agenda, not from the menu.
                AvMenu sm = new AvMenu(this, typeof(frmSyntUcetPrirad), new cBankovniUcetUcet(Session.Current.ID), "RegistrZamestnancu/wusrSyntUcetPrirad.ascx");

                // Bitwise OR adds the toolStrip location to the delete item and keeps its other
                // locations.
                sm.ItemDelete.Group  |=  AvSeznamMenu.Item.ItemLocation.toolStrip;
                sm.SetItems(new AvSeznamMenu.Item[] { sm.ItemAdd, sm.ItemEdit, sm.ItemDelete, sm.ItemPrint, sm.ItemRefresh, sm.ItemRefreshCriteria });
                
                this.AvMenu = sm;
                
                // Both the heading and the label get the account number, e.g. " - 123456".
                this.NadpisNadAgendou = "Přiřazení synt. účtu - "+cisloBankUctu;
                this.Label += " - " + cisloBankUctu;
        }

        #endregion

        /// <summary>
        /// ADD stays enabled in both branches; EDIT, DELETE and PRINT are enabled only when a row
        /// is selected (dr not null). The calls below assume m_SeznamSCudly is set, which the
        /// constructor does before subscribing.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            //zapamatovani posledniho radku
            if (m_SeznamSCudly != null)
                m_CurrentRowNumber = m_SeznamSCudly.CurrentRowNumber;
            m_CurrentDataRow = dr;
            
            if (dr != null)
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", true);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", true);
                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", true);
            }
            else
            {
                m_SeznamSCudly.SetEnableOnMenuItem("ADD", true);
                m_SeznamSCudly.SetEnableOnMenuItem("EDIT", false);
                m_SeznamSCudly.SetEnableOnMenuItem("DELETE", false);
                m_SeznamSCudly.SetEnableOnMenuItem("PRINT", false);
            }
        }
    }
}
