/*
 * Base list menu for an agenda. It chooses the standard item set, places the caption's access key,
 * lets subclasses add items in Init and forwards every click to the agenda's of_udalostMenu. It
 * also remembers whether the last synchronised row was null, and routes enable and disable
 * requests to the agenda's list while honouring isDisables, a set of item IDs that must stay off.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Nahrazuje tridu, ktera by jinak musela byt definovana v kazde BusinessGlobale.cs, pokud je potreba dodefinovat nejake polozky do menu
    /// </summary>
    public class MenuIsprofinBase : AvMenu
    {
        protected AgendaIsprofinBase iAgenda;
        private string[] _isDisables;
        /// <summary>
        /// Null state of the previous synchronisation; set by firstSynchronize and swapped by
        /// naposledyBylaDataRowNull.
        /// </summary>
        private bool naposledniStavDataRowNull;

        public string[] isDisables
        {
            get { return _isDisables; }
            set { _isDisables = value; }
        }

        public MenuIsprofinBase(AgendaIsprofinBase ag, string aCaption)
            : base(ag, ag.of_GetTypeForm(), ag.of_getBusinessObject(), ag.of_GetWebForm())
        {
            // Tree-view lists get the standard items without ItemRefreshCriteria.
            if (ag.Seznam is AvTreeViewSCudly)
            {
                SetItems(ItemAdd, ItemEdit, ItemDelete, ItemPrint, ItemRefresh);
            }
            else
            {
                SetItems(ItemAdd, ItemEdit, ItemDelete, ItemPrint, ItemRefresh, ItemRefreshCriteria);
            }
            // The access key goes before the first "a", else at the existing "&", else at the
            // start: "Stav" gives "St&av" and "Účty" gives "&Účty". The index is taken before "&"
            // is removed, so "&Plan" becomes "Pla&n".
            int po = aCaption.ToLower().IndexOf("a");
            if (po < 0)
                po = aCaption.ToLower().IndexOf("&");
            aCaption = aCaption.Replace("&", "");
            aCaption = aCaption.Insert(Math.Max(0, po), "&");
            Caption = aCaption;
            iAgenda = ag;
            // Runs after iAgenda is assigned, so overrides can read it; a SetItems call inside
            // Init replaces the items chosen above.
            Init();
            OnClick += new AvSeznamMenu.ClickDelegate(OnSelect);
        }

        protected virtual void Init()
        {
        }

        protected bool firstSynchronize(string UID, DataRow dr)
        {
            bool firstSynchroDone = false;
            // Applies only to the first-synchronisation UID with no row in light mode: every item
            // is disabled, and true tells the caller to skip its own handling.
            if (UID == caMain.PrvniSynchro && dr == null && HlavniTrida.Instance.LightMode)
            {
                ISeznamSCudlySeVsemaVlastnostma sez = (ISeznamSCudlySeVsemaVlastnostma)this.Agenda.Seznam;
                firstSynchroDone = true;
                naposledniStavDataRowNull = true;
                foreach (CYVETOFramework.AvSeznamMenu.Item mi in this.Items)
                {
                    sez.SetEnableOnMenuItem(mi.ID, false);
                }
            }
            return firstSynchroDone;
        }

        protected bool naposledyBylaDataRowNull(bool jeDataRowNull)
        {
            // Returns the state from the previous call and stores the new one, so callers can
            // react only to a change.
            bool naposledyDataRowNull = naposledniStavDataRowNull;
            naposledniStavDataRowNull = jeDataRowNull;
            return naposledyDataRowNull;
        }

        public virtual void Synchronize(string UID, DataRow dr)
        { }

        public void OnSelect(String uid)
        {
            ((AgendaIsprofinBase)Agenda).of_udalostMenu(uid);
        }

        #region MyFunction
        public void SetEnableOnMenuItemMy(string my_UID, bool my_enable)
        {

            // isDisables can only block enabling: a listed UID asked to turn on stays off, while
            // requests to turn off always pass.
            if ((isDisables != null) && (my_enable == true))
            {
                foreach (string podminka in isDisables)
                {
                    if (my_UID == podminka)
                    {
                        my_enable = false;
                    }
                }
            }

            // Lists implementing ISeznamSCudlySeVsemaVlastnostma are updated through that
            // interface; any other list is treated as AvTreeViewSCudly.
            if (Agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma)
                ((ISeznamSCudlySeVsemaVlastnostma)Agenda.Seznam).SetEnableOnMenuItem(my_UID, my_enable);
            else
                ((AvTreeViewSCudly)Agenda.Seznam).SetEnableOnMenuItem(my_UID, my_enable);
        }

        public CYVETOFramework.AvSeznamMenu.Item GetItemForDoubleClick(string itemName)
        {
            AvSeznamMenu.Item nalezena = null;
            // Scans all items without stopping, so with duplicate IDs the last match wins; returns
            // null if none matches.
            foreach (AvSeznamMenu.Item it in Items)
            {
                if (it.ID == itemName)
                    nalezena = it;
            }
            return nalezena;
        }

        /// <summary>
        /// nastavi ostatnim prvkum menu Enabled a zbyle nechat UnEnabled
        /// problem - microsoft si okopiruje do contextmenu jen nektere polozky a jen ty jsou unenabled
        /// </summary>
        /// <param name="uids"></param>
        public void HideMenuItemsExcept(params string[] uids)
        {
            foreach (AvSeznamMenu.Item it in Items)
            {
                // Items whose ID is in uids are enabled and all others disabled; a call with no
                // uids disables everything.
                SetEnableOnMenuItem(ID, it.ID, Array.IndexOf(uids, it.ID) > -1);
            }
        }

        #endregion
    }
   
}
