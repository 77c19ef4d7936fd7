/*
 * Builds the F10 background menu for an agenda. The five-argument constructor creates the standard
 * items and registers them through SetItems, which then rewrites every label lacking an '&' so
 * each item gets a distinct Alt access key. getAltKeyString picks that key by trying word initials
 * first, then non-vowel letters, then any letter not yet taken. The Set… methods push access
 * rights, accounting-year and closed-inventory flags onto all items or only onto writing items.
 * Synchronize enables or disables the row-dependent items in the agenda's list depending on
 * whether a row is selected.
 */
namespace CYVETO.WinControls.Agendy
{
    using System;
    using System.Data;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.WinControls.Prizpusobeni;

    /// <summary>
    /// Menu Background F10
    /// </summary>
    public class AvMenu : AvSeznamMenu, IOdstranSiObjekty
    {
        # region items
        /// <summary>
        /// Kept as fields, not only inside Items, so Synchronize can address Delete, Edit, Print
        /// and PrintHistory by their ID.
        /// </summary>
        public AvItem ItemAdd;
        public AvItem ItemEdit;
        public AvItem ItemDelete;
        public AvItem ItemPrint;
        public AvItem ItemPrintHistory;
        public AvItem ItemRefresh;
        public AvItem ItemRefreshCriteria;
        public AvItem ItemSSWDMSAddDocument;
        public AvItem ItemSSWDMSPodagenda;
        # endregion items
        /// <summary>
        /// Chains with a null user-control name, so items are built with only the form's type.
        /// </summary>
        public AvMenu(PraAgenda ag, CYVETO.WinControls.Interfaces.IDetailForm form, SmallBaseObject sdc)
            : this(ag, form, sdc, (string)null)
        {
        }

        /// <param name="t_form">pokud je předáný formulář null a ds, tak je volán kvůli správné zavolání odstraniSiObjekty s korektním typem, ale se zabitým formulářem při zavření aplikace - konstruktor s (...DetailForm form...) není v rámci odstraniSiObjekty volán</param>
        public AvMenu(PraAgenda ag, System.Type t_form, SmallBaseObject sdc, string _usrControlProPridatOpravit) : this(ag, null, sdc, _usrControlProPridatOpravit, t_form) { }
        /// <summary>
        /// Passes a null type, which the five-argument constructor then replaces with
        /// form.GetType().
        /// </summary>
        public AvMenu(PraAgenda ag, CYVETO.WinControls.Interfaces.IDetailForm form, SmallBaseObject sdc, string _usrControlProPridatOpravit) : this(ag, form, sdc, _usrControlProPridatOpravit, null) { }

        /// <summary>
        /// Passed as the suppress list when the agenda caption's access key is chosen, so the
        /// caption never takes any of these letters, in either case.
        /// </summary>
        string mainMenuSupperssKeys = "svonSVON"; // Used for unique representation of menub items Add, Edit, Delete, Print, Print history, r, Rf Refresh criteria

        /// <summary>
        /// metoda je volána a offflajn formuláři kvůli odstranisiObjekty - volání i v konstruktoru detailwindow
        /// </summary>
        protected bool odstranSiObjektyVolano = false;
        /// <param name="form">DetailForm (DetailForUpdate nebo UpdateForNoSearch - hodí )</param>
        public AvMenu(PraAgenda ag, CYVETO.WinControls.Interfaces.IDetailForm form, SmallBaseObject sdc, string _usrControlProPridatOpravit, System.Type t_form) : base(ag)
        {
            // An explicitly passed type wins over the form; if both are null, every item receives
            // a null type.
            if (t_form == null && form != null)
                t_form = form.GetType();

            // The caption gets an '&' inserted before the first letter that getAltKeyString
            // accepts.
            this.Caption = getAltKeyString(ag.Label, mainMenuSupperssKeys); // This method return new caption for agenda back (F10) if & contains key from mainMenuSupperssKeys
            // All items share the same agenda, sdc, form type and user-control name and differ
            // only in MenuItemType.
            this.ItemAdd = new AvItem(MenuItemType.Add, ag, sdc, t_form, _usrControlProPridatOpravit);
            this.ItemEdit = new AvItem(MenuItemType.Edit, ag, sdc, t_form, _usrControlProPridatOpravit);
            this.ItemDelete = new AvItem(MenuItemType.Delete, ag, sdc, t_form, _usrControlProPridatOpravit);
            this.ItemPrint = new AvItem(MenuItemType.Print, ag, sdc, t_form, _usrControlProPridatOpravit);
            this.ItemPrintHistory = new AvItem(MenuItemType.PrintHistory, ag, sdc, t_form, _usrControlProPridatOpravit);
            this.ItemRefresh = new AvItem(MenuItemType.Refresh, ag, sdc, t_form, _usrControlProPridatOpravit);
            this.ItemRefreshCriteria = new AvItem(MenuItemType.RefreshCriteria, ag, sdc, t_form, _usrControlProPridatOpravit);

            // Must run after every item field is assigned, because setStandardMenuItems reads
            // them.
            setStandardMenuItems();
        }

        private void setStandardMenuItems()
        {
            // When the agenda's list is a tree view, the refresh-criteria slot is passed as null
            // instead of the item.
            this.SetItems(new CYVETO.CYVETOFramework.AvSeznamMenu.Item[] { 
                this.ItemAdd, 
                this.ItemEdit, 
                this.ItemDelete, 
                this.ItemPrint, 
                this.GetItemPrintHistory(this.ItemPrint, this.ItemPrintHistory), 
                this.ItemRefresh,
                this.Agenda.Seznam is CYVETO.WinControls.Prizpusobeni.ITreeViewSeVsemaVlastnostma ? null : this.ItemRefreshCriteria
            });
        }
        public void SetDatabaseTypeAccessToItems(DatabaseTypeAccess databaseTypeAccess)
        {
            // The foreach casts each entry to AvItem, so Items must hold only AvItem instances, or
            // an InvalidCastException is thrown.
            foreach (AvItem item in this.Items)
                item.DatabaseTypeAccess = databaseTypeAccess;
        }
        public void SetDatabaseTypeAccessToWriteItems(DatabaseTypeAccess databaseTypeAccess)
        {
            foreach (AvItem item in this.Items)
            {
                // Only Add, Edit, Delete and CustomWrite count as writing items; Print and Refresh
                // keep their access setting.
                if (item.MenuItemType == MenuItemType.Add || item.MenuItemType == MenuItemType.Edit ||
                    item.MenuItemType == MenuItemType.Delete || item.MenuItemType == MenuItemType.CustomWrite)
                    item.DatabaseTypeAccess = databaseTypeAccess;
            }
        }
        public void SetPouzeAktualniUcetniRokToItems(bool b)
        {
            foreach (AvItem item in this.Items)
                item.PouzeAktualniUcetniRok = b;
        }
        public void SetPouzeAktualniUcetniRokToWriteItems(bool b)
        {
            foreach (AvItem item in this.Items)
            {
                if (item.MenuItemType == MenuItemType.Add || item.MenuItemType == MenuItemType.Edit ||
                    item.MenuItemType == MenuItemType.Delete || item.MenuItemType == MenuItemType.CustomWrite)
                    item.PouzeAktualniUcetniRok = b;
            }
        }
        /// <summary>
        /// The warehouse id is stored together with the flag, on the writing items only.
        /// </summary>
        public void SetUzavrenaInventuraWriteItemsEnabled(string cVsSklad_id, bool b)
        {
            foreach (AvItem item in this.Items)
            {
                if (item.MenuItemType == MenuItemType.Add || item.MenuItemType == MenuItemType.Edit ||
                    item.MenuItemType == MenuItemType.Delete || item.MenuItemType == MenuItemType.CustomWrite)
                {
                    item.UzavrenaInventura = b;
                    item.CVsSklad_id = cVsSklad_id;
                }
            }
        }

        /// <summary>
        /// Throws InvalidCastException if the agenda's list does not implement
        /// ISeznamSCudlySeVsemaVlastnostma. Add and Refresh are never toggled here, because they
        /// need no selected row.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {
            ISeznamSCudlySeVsemaVlastnostma seznam = (ISeznamSCudlySeVsemaVlastnostma)this.Agenda.Seznam;
            // A null row means nothing is selected, so the four items that act on a row are
            // disabled.
            if (dr != null)
            {
                seznam.SetEnableOnMenuItem(this.ItemDelete.ID, true);
                seznam.SetEnableOnMenuItem(this.ItemEdit.ID, true);
                seznam.SetEnableOnMenuItem(this.ItemPrint.ID, true);
                seznam.SetEnableOnMenuItem(this.ItemPrintHistory.ID, true);
            }
            else
            {
                seznam.SetEnableOnMenuItem(this.ItemDelete.ID, false);
                seznam.SetEnableOnMenuItem(this.ItemEdit.ID, false);
                seznam.SetEnableOnMenuItem(this.ItemPrint.ID, false);
                seznam.SetEnableOnMenuItem(this.ItemPrintHistory.ID, false);
            }
        }

        /// <summary>
        /// Set menu items. 
        /// </summary>
        /// <param name="items"></param>
        public override void SetItems(CYVETO.CYVETOFramework.AvSeznamMenu.Item[] items)
        {
            base.SetItems(items);
            // Runs after the base has stored the items, so access keys are recomputed on every
            // SetItems call.
            SetMenuItemsAltKeys();
        }

        /// <summary>
        /// Set alt key for designted control
        /// </summary>
        private void SetMenuItemsAltKeys()
        {
            // Two passes. The first collects the letters already marked by '&', in both cases, so
            // keys set explicitly keep priority. The second assigns keys to the remaining labels
            // and adds each new letter to the list.
            string suppressAvMenuKeys = "";

            // Set supressed menu keys - all Itemes that contains &
            int charPosition = -1;
            foreach (CYVETO.CYVETOFramework.AvSeznamMenu.Item item in this.Items)
            {
                // Each Label must be non-null, and an '&' must be followed by a character, or
                // Substring throws.
                charPosition = item.Label.IndexOf('&');
                if (charPosition > -1)
                    suppressAvMenuKeys = suppressAvMenuKeys + item.Label.Substring(charPosition + 1, 1).ToUpper() + item.Label.Substring(charPosition + 1, 1).ToLower();
                charPosition = -1;
            }

            foreach (CYVETO.CYVETOFramework.AvSeznamMenu.Item item in this.Items)
            {
                charPosition = item.Label.IndexOf('&');
                if (charPosition < 0)
                {
                    // Example: with "Aa" already taken, "Edit" becomes "&Edit" and "Ee" joins the
                    // suppressed letters.
                    item.Label = getAltKeyString(item.Label, suppressAvMenuKeys);
                    charPosition = item.Label.IndexOf('&');
                    if (charPosition > -1)
                        suppressAvMenuKeys = suppressAvMenuKeys + item.Label.Substring(charPosition + 1, 1).ToUpper() + item.Label.Substring(charPosition + 1, 1).ToLower();//To have alt key unique
                    charPosition = -1;
                }
            }      
        }
      
        private string getAltKeyString(string label, string suppressKeys)
        {
            // Accented Czech letters are appended here, so they are never chosen as keys. The
            // lookup is a plain IndexOf, which is why callers add both cases of each letter.
            suppressKeys += "ěščřžýáíéúůŠČŘŽÝÁÍÉÚ"; // Suppress akcent keys
            string vowels = "aeiouAEIOU"; // supress vowels 
            string newLabel = "";

            // Splitting on single spaces keeps an offset in step with the original label: each
            // word adds its length plus one separator.
            string[] words = label.Split(' ');

            // Case insensitive search first letter in selection. If letter is not present in suppressed letters then return
            int charPosition = 0;
            string firstPart = "";
            string secondPart = "";
            for (int i = 0; i < words.Length; i++)
            {
                if (words[i].Length > 0)
                {
                    // First pass, word initials. Example: for "Print history" with P taken, 'P' is
                    // skipped, the offset becomes 6, and 'h' gives "Print &history".
                    newLabel = words[i].Substring(0, 1);
                    if (suppressKeys.IndexOf(newLabel) < 0)
                    {
                        // The result is the text before the chosen offset, then '&', then that
                        // letter, then the text after it.
                        firstPart = (charPosition > 0 ? label.Substring(0, charPosition) : "");
                        secondPart = (charPosition + 1 == label.Length ? "" : label.Substring(charPosition + 1));
                        return firstPart + '&' + newLabel + secondPart;
                    }
                }
                charPosition += words[i].Length + 1;
            }


            charPosition = 0;
            // Case insensitive search extremly vowels in selection. If letter is not present in suppressed letters then return
            for (int i = 0; i < words.Length; i++)
            {
                // Second pass: the first letter anywhere in the label that is neither suppressed
                // nor one of the ASCII vowels.
                for (int j = 0; j < words[i].Length; j++)
                {
                    if (words[i].Length > 0)
                    {
                        newLabel = words[i].Substring(j, 1);
                        if (suppressKeys.IndexOf(newLabel) < 0 && vowels.IndexOf(newLabel) < 0)
                        {
                            firstPart = (charPosition > 0 ? label.Substring(0, charPosition) : "");
                            secondPart = (charPosition + 1 == label.Length ? "" : label.Substring(charPosition + 1));
                            return firstPart + '&' + newLabel + secondPart;
                        }
                    }
                    // The offset advances once per character, and once more per word for the
                    // separator, so it keeps indexing the original label.
                    charPosition++;
                }
                charPosition++;
            }
          
            charPosition = 0;
            // All key is supressed use first free charcter
            for (int i = 0; i < words.Length; i++)
            {
                // Third pass: vowels are allowed again, so any free letter is taken.
                for (int j = 0; j < words[i].Length; j++)
                {
                    if (words[i].Length > 0)
                    {
                        newLabel = words[i].Substring(j, 1);
                        if (suppressKeys.IndexOf(newLabel) < 0)
                        {
                            firstPart = (charPosition > 0 ? label.Substring(0, charPosition) : "");
                            secondPart = (charPosition + 1 == label.Length ? "" : label.Substring(charPosition + 1));
                            return firstPart + '&' + newLabel + secondPart;
                        }
                    }
                    charPosition++;
                }
                charPosition++;
            }
            // Reached for an empty label or when every letter is taken; the label stays without an
            // access key.
            return label; // Somthing wrong, return original
        }

        /// <summary>
        /// metoda je volána a offflajn formuláři kvůli odstranisiObjekty
        /// </summary>
        public bool OdstranSiObjektyVolano { get { return odstranSiObjektyVolano; } }
    }
}
