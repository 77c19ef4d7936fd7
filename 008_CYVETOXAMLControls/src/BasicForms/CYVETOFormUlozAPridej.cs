/*
 * Generic edit form for a business object of type T held in remoteWrapper. It loads the object
 * into the form, checks and saves it, refreshes the list it came from, and can save and then start
 * a new or copied object. Nacti drives loading through BeforeNacti, createNewBusObject,
 * nactiBussinesObjekt, BeforeDataDoFormu, DataDoFormu and AfterDataDoFormu, each steered by the
 * action in DataDoFormuPoAkci_. Saving runs CheckControl, which copies form data into the object
 * and validates it, then ulozObjektARefreshGridVTryCatch, which saves through
 * ulozObjektBezRefreshATryCatch and refreshes through refreshSeznamObject. The remaining members
 * fill controls with random values, click save for automation, and read or write control
 * properties by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.Data;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.XAMLControls.BasicForms
{
    public class CYVETOFormUlozAPridej<T> : CYVETOBaseEditForm, IDetailForm, IAutofillForm, CYVETO.Sys.XamlPrizpusobeni.IBusObjectBaseContainer where T : CYVETO.CYVETOFramework.SmallBaseObject
    {
        /// <summary>
        /// Holds the edited object. It is replaced or cloned by createNewBusObject and
        /// NactiMimoAgendu, and read by BusObject, CheckControl and the save.
        /// </summary>
        protected RemoteObjectClientWrapper<T> remoteWrapper;

        /// <summary>
        /// Agenda row passed to the last nactiBussinesObjekt call; it is null when loading by id
        /// only or after NactiMimoAgendu.
        /// </summary>
        DataRow cyvetoAgendaDataRow = null;
        protected DataRow CYVETOAgendaDataRow
        {
            get { return cyvetoAgendaDataRow; }
        }

        public CYVETOFormUlozAPridej() : this(null) { }

        public CYVETOFormUlozAPridej(PraAgenda agenda) : base(agenda)
        { }

        /// <summary>
        /// Handlers are attached only outside design mode. Uloz and OK both run btnUloz_Click,
        /// while the two add variants go through ulozAPridej with different actions.
        /// </summary>
        protected override void initializeAll(PraAgenda agenda)
        {
            if (NotDesignMode)
            {
                base.initializeAll(agenda);

                btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
                btnUloz.ItemOK.Click += new EventHandler(btnUloz_Click);

                btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridej_Click);
                btnUloz.ItemUlozAPridejKopii.Click += new EventHandler(ItemUlozAPridejKopii_Click);
            }
        }

        protected override void createNewBusObject(DataDoFormuPoAkciEnum poAkci)
        {
            switch (poAkci)
            {
                case DataDoFormuPoAkciEnum.EditForm_PridatCistyObjekt:
                    // A fresh object is built by Activator with Session.Current.ID as its only
                    // constructor argument, so T needs a matching public constructor. Its defaults
                    // are then applied by NactiDoTextBoxuNewBusiness.
                    remoteWrapper = new RemoteObjectClientWrapper<T>((T)Activator.CreateInstance(typeof(T), Session.Current.ID));
                    NactiDoTextBoxuNewBusiness(this, new CancelEventArgs());
                    break;

                case DataDoFormuPoAkciEnum.EditForm_PodleObjektuVFormulari:
                    // Save-and-add-copy: the existing object is cloned in place using the column
                    // list from GetColumnsForClone, which is null by default.
                    remoteWrapper.Clone(GetColumnsForClone());
                    break;

                default:
                    // Any other action keeps the current object only while it is still new and
                    // unsaved. A missing or already saved object is replaced by a fresh one,
                    // without defaults applied.
                    if (remoteWrapper == null || remoteWrapper.RemoteObject == null || !remoteWrapper.RemoteObject.JeToNovyObjekt)
                        remoteWrapper = new RemoteObjectClientWrapper<T>((T)Activator.CreateInstance(typeof(T), Session.Current.ID));
                    break;
            }
        }

        /// <summary>
        /// Handler for Uloz and OK: closes the form with OK only when the checks and the save both
        /// succeed; otherwise the form stays open.
        /// </summary>
        private void btnUloz_Click(object sender, EventArgs e)
        {
            // The button is disabled during the save to block a second click. It is re-enabled in
            // finally only if this call disabled it, so a button that was already disabled stays
            // disabled.
            bool enablePuvodni = false;
            try
            {
                if (this.btnUloz.CYVETOEnable)
                {
                    this.btnUloz.CYVETOEnable = false;
                    enablePuvodni = true;
                }

                // The assignment records the add-and-close action in DataDoFormuPoAkci_ before the
                // save runs, so hooks called during the save see it.
                if ((CheckControl()) && (DataDoFormuPoAkci_ = DataDoFormuPoAkciEnum.EditForm_PridatObjektAZavritEditForm) != 0 && ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkci_))
                    CloseWithDialogResult(CYVETODialogResult.OK);
            }
            finally
            {
                if (enablePuvodni)
                {
                    this.btnUloz.CYVETOEnable = true;
                }
            }
        }


        private void btnUlozAPridej_Click(object sender, EventArgs e)
        {
            ulozAPridej(DataDoFormuPoAkciEnum.EditForm_PridatCistyObjekt);
        }

        private void ItemUlozAPridejKopii_Click(object sender, EventArgs e)
        {
            ulozAPridej(DataDoFormuPoAkciEnum.EditForm_PodleObjektuVFormulari);
        }

        /// <summary>
        /// After a successful save the form is reset for another record. Nacti runs
        /// createNewBusObject with poAkci, giving either a clean object or a clone of the saved
        /// one, and required fields are highlighted again. After a failed check or save the form
        /// keeps its data.
        /// </summary>
        protected void ulozAPridej(DataDoFormuPoAkciEnum poAkci)
        {
            bool enablePuvodni = false;
            try
            {
                if (this.btnUloz.CYVETOEnable)
                {
                    this.btnUloz.CYVETOEnable = false;
                    enablePuvodni = true;
                }
                // The wait cursor and the button state are restored in finally even when the check
                // or the save throws.
                CYVETO.Sys.Data.Utils.UseWaitCursor(true);

                if (CheckControl())
                {
                    DataDoFormuPoAkci_ = poAkci;
                    if (ulozObjektARefreshGridVTryCatch(poAkci))
                    {
                        ItemType = MenuItemType.NoObject;
                        NadpisNadForm = Agenda.Label + " - Přidat";
                        Nacti(null, null);
                        ZvyrazniPovinne(this, true);
                    }
                }
            }
            finally
            {
                CYVETO.Sys.Data.Utils.UseWaitCursor(false);

                if (enablePuvodni)
                {
                    btnUloz.CYVETOEnable = true;
                }
            }
        }

        /// <summary>
        /// Subclasses return true to reload the whole list after every save instead of refreshing a
        /// single row.
        /// </summary>
        protected virtual bool useRefreshDatasetAfterSave
        {
            get { return false; }
        }

        /// <summary>
        /// Returns true only when ulozObjektBezRefreshATryCatch reports success. Exceptions are
        /// shown through CYVETOErrors.UserErrors and are not rethrown.
        /// </summary>
        protected virtual bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool saveAndRefreshSucceeded = false;

            try
            {
                NH_ulozObjektBezRefreshATryCatch saveResult = this.ulozObjektBezRefreshATryCatch(poAkci);
                if (saveResult.Success)
                {
                    // The flag is set before the refresh, so if refreshSeznamObject throws, the
                    // error is reported but the method still returns true.
                    saveAndRefreshSucceeded = saveResult.Success;
                    this.refreshSeznamObject(saveResult.SavedObject_ID);
                }
            }
            catch (Exception ex)
            {
                CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }

            return saveAndRefreshSucceeded;
        }

        public override bool UlozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            return this.ulozObjektARefreshGridVTryCatch(poAkci);
        }

        /// <summary>
        /// Default save: calls ClientSave on the wrapped object and passes its return value on with
        /// a success flag of true. Subclasses can override this to change how the object is saved.
        /// </summary>
        protected virtual NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            return new NH_ulozObjektBezRefreshATryCatch(true, remoteWrapper.RemoteObject.ClientSave());
        }

        /// <summary>
        /// The whole dataset is reloaded when useRefreshDatasetAfterSave is true or no id came
        /// back; otherwise only the row with back_ID is refreshed. Afterwards, an agenda list that
        /// is itself an IDetailForm is reloaded with no id.
        /// </summary>
        protected virtual void refreshSeznamObject(string back_ID)
        {
            if (RefreshObject is ISeznamSCudly)
            {
                if (this.useRefreshDatasetAfterSave || string.IsNullOrEmpty(back_ID))
                    ((ISeznamSCudly)RefreshObject).RefreshDataset();
                else
                    ((ISeznamSCudly)RefreshObject).RefreshRow(back_ID, false);
            }

            if (Agenda != null && (Agenda.Seznam is IDetailForm))
                ((IDetailForm)Agenda.Seznam).Nacti(null, null);
        }


        /// <summary>
        /// Reads the wrapped object, so remoteWrapper must already have been created by Nacti or
        /// NactiMimoAgendu.
        /// </summary>
        public T BusObject
        {
            get { return remoteWrapper.RemoteObject; }
        }

        public CYVETO.CYVETOFramework.SmallBaseObject BusObjectBase
        {
            get { return BusObject; }
        }

        /// <summary>
        /// Runs the base check first; only if it passes are form values copied into the object and
        /// the object's client and general checks run. Any exception from these steps is reported
        /// with the session id and login name and makes the result false. Without an object, only
        /// AfterDataZFormu runs.
        /// </summary>
        public override bool CheckControl()
        {
            bool returnVal = base.CheckControl();
            try
            {
                if (returnVal)
                {
                    if (remoteWrapper != null && remoteWrapper.RemoteObject != null)
                    {
                        DataZFormu();
                        AfterDataZFormu();

                        remoteWrapper.RemoteObject.CheckBeforeSaveClient();
                        remoteWrapper.RemoteObject.CheckBeforeSave();
                    }
                    else
                        AfterDataZFormu();
                }
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                returnVal = false;
            }

            return returnVal;
        }

        /// <summary>
        /// Column list passed to Clone for save-and-add-copy; null by default.
        /// </summary>
        protected virtual List<string> GetColumnsForClone()
        {
            return null;
        }

        /// <summary>
        /// Empty hooks for subclasses. Nacti and NactiMimoAgendu call BeforeDataDoFormu,
        /// DataDoFormu and AfterDataDoFormu in that order, and CheckControl calls DataZFormu and
        /// then AfterDataZFormu.
        /// </summary>
        protected virtual void DataDoFormu()
        { }

        protected virtual void DataDoFormuPoUlozitAPridat(DataDoFormuPoAkciEnum poAkci)
        { }

        protected virtual void BeforeDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        { }

        protected virtual void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        { }

        protected virtual void DataZFormu()
        { }

        protected virtual void AfterDataZFormu()
        { }

        /// <summary>
        /// Stores the agenda row for CYVETOAgendaDataRow. The object is loaded by uid only when uid
        /// is non-empty, so a null or empty uid keeps the object made by createNewBusObject.
        /// </summary>
        protected virtual void nactiBussinesObjekt(string uid, DataRow dr, DataDoFormuPoAkciEnum poAkci)
        {
            cyvetoAgendaDataRow = dr;

            if (!string.IsNullOrEmpty(uid))
                remoteWrapper.ClientLoad(uid);
        }

        protected virtual void BeforeNacti(string uid, DataRow dr, DataDoFormuPoAkciEnum poAkci)
        { }

        /// <summary>
        /// Declared with new, so this hides the base Nacti: a call through a base-class reference
        /// runs the base version, not this one.
        /// </summary>
        public virtual new void Nacti(string uid, System.Data.DataRow dr)
        {
            try
            {
                // The wait cursor is turned on only outside detail view, but the finally always
                // turns it off.
                if (!this.JsemVDetailu) CYVETO.Sys.Data.Utils.UseWaitCursor(true);

                Guid logAction = CYVETO.Sys.CYVETOOptimalizationLog.BeginAction(this, "Nacti", "Načítání objektu do formuláře", CYVETO.Sys.CYVETOOptimalizationLog.ActionTypeEnum.AgendaForm);

                // Order matters here. createNewBusObject must create the object before
                // nactiBussinesObjekt loads data into it, and the object must be loaded before
                // DataDoFormu puts its values into the controls.
                this.BeforeNacti(uid, dr, DataDoFormuPoAkci_);
                createNewBusObject(DataDoFormuPoAkci_);
                nactiBussinesObjekt(uid, dr, DataDoFormuPoAkci_);
                this.BeforeDataDoFormu(DataDoFormuPoAkci_);
                DataDoFormu();
                AfterDataDoFormu(DataDoFormuPoAkci_);

                // Closes the timing entry opened above; this line is not reached if any step
                // throws.
                CYVETO.Sys.CYVETOOptimalizationLog.EndAction(logAction, -1, false);
            }
            finally
            {
                CYVETO.Sys.Data.Utils.UseWaitCursor(false);
            }
        }

        /// <summary>
        /// Nacte do formulare objekt s danym id bez radku agendy; prazdne id da novy objekt.
        /// </summary>
        public void Nacti(string uid)
        {
            Nacti(uid, null);
        }

        public void NactiMimoAgendu(T busObject)
        {
            // Wraps the given object directly and skips createNewBusObject and
            // nactiBussinesObjekt, so no agenda row is stored and nothing is loaded by id.
            this.remoteWrapper = new RemoteObjectClientWrapper<T>(busObject);
            BeforeDataDoFormu(DataDoFormuPoAkci_);
            DataDoFormu();
            AfterDataDoFormu(DataDoFormuPoAkci_);
        }

        public virtual void NactiDoTextBoxuNewBusiness(object sender, CancelEventArgs e)
        {
            if (remoteWrapper != null && remoteWrapper.RemoteObject != null)
            {
                // Default values are applied only to an object that has not yet been saved.
                if (remoteWrapper.RemoteObject.JeToNovyObjekt)
                    remoteWrapper.RemoteObject.DataVychozi();
            }
        }

        public virtual void VyplnPovinnePolozkyNahodnymiHodnotami()
        {
            // Passing true limits filling to required controls, following the rules of
            // vyplnPolozkyKontroluNahodnymiHodnotami.
            vyplnPolozkyKontroluNahodnymiHodnotami(this, true);
        }

        public virtual void VyplnVsechnyPolozkyNahodnymiHodnotami()
        {
            vyplnPolozkyKontroluNahodnymiHodnotami(this, false);
        }

        /// <summary>
        /// Metoda provádí automatickou akci - Uloží data z vyplněného formuláře.
        /// </summary>
        /// <returns>Vrací text chyby.</returns>
        public string UlozZmeny()
        {
            // Lets pending UI messages run, focuses the form and waits AutomatInfo.Prodleva
            // milliseconds before clicking Uloz, so whichever handler is attached to ItemUloz
            // runs. The returned text is string.Empty in every path.
            CYVETOAplication.Instance.GetMainAppFormObject().DoEvents();
            this.Focus();
            System.Threading.Thread.Sleep(AutomatInfo.Prodleva);
            string error = string.Empty;
            if (btnUloz != null && btnUloz.ItemUloz != null)
            {
                btnUloz.ItemUloz.PerformClick();
            }
            return error;
        }

        /// <summary>
        /// Metoda se volá rekurzivně pro všechny polozky v panelech či itemscontrolech. V případech že je polozka interface IAutofillControl
        /// a zároveň je tato polozka povinná anebo nám vadí nepovinné je na polozce zavoláno vyplneni nahoadne hodnoty.
        /// </summary>
        /// <param name="control">Dany control</param>
        /// <param name="jenPovinne">true - pokud jde měnit jenom povinná pole </param>
        private void vyplnPolozkyKontroluNahodnymiHodnotami(object control, bool jenPovinne)
        {
            if (control != null)
            {
                // An IAutofillControl is treated as a leaf, and its children are not visited.
                if (control is CYVETO.Sys.XamlPrizpusobeni.IAutofillControl)
                {
                    bool vyplnitHodnotu = true;
                    if (jenPovinne)
                    {
                        // With jenPovinne, a control that does not implement IIsValid is still
                        // filled; only IIsValid controls are filtered by Povinne.
                        if (control is CYVETO.XAMLControls.Interfaces.IIsValid)
                        {
                            vyplnitHodnotu = ((CYVETO.XAMLControls.Interfaces.IIsValid)control).Povinne;
                        }
                    }

                    if (vyplnitHodnotu)
                    {
                        CYVETO.Sys.XamlPrizpusobeni.IAutofillControl tbControl = (CYVETO.Sys.XamlPrizpusobeni.IAutofillControl)control;
                        vyplnPolozkuKontrolce(tbControl);
                    }
                }
                else
                {
                    // The three container checks are independent, so a control that matches more
                    // than one has each matching part visited.
                    if (control is System.Windows.Controls.ContentControl)
                    {
                        vyplnPolozkyKontroluNahodnymiHodnotami(((System.Windows.Controls.ContentControl)control).Content, jenPovinne);
                    }
                    if (control is System.Windows.Controls.Panel)
                    {
                        System.Windows.Controls.Panel panel = (System.Windows.Controls.Panel)control;
                        foreach (object subControl in panel.Children)
                        {
                            vyplnPolozkyKontroluNahodnymiHodnotami(subControl, jenPovinne);

                        }
                    }
                    if (control is System.Windows.Controls.ItemsControl)
                    {
                        System.Windows.Controls.ItemsControl items = (System.Windows.Controls.ItemsControl)control;
                        foreach (var item in items.Items)
                        {
                            vyplnPolozkyKontroluNahodnymiHodnotami(item, jenPovinne);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Metoda provádí Akci POV (pouze v otevřeném vnějším formuláři).
        /// </summary>
        /// <returns></returns>
        public bool UlozFormularAkceptTest()
        {
            bool success = false;
            // Performs the same check and save as btnUloz_Click but does not disable the button,
            // and returns whether the form was saved and closed.
            if ((CheckControl()) && (DataDoFormuPoAkci_ = DataDoFormuPoAkciEnum.EditForm_PridatObjektAZavritEditForm) != 0 && ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkci_))
            {
                success = true;
                CloseWithDialogResult(CYVETODialogResult.OK);
            }

            return success;
        }

        /// <summary>
        /// Metoda slouží k vyplnění neprázdné hodnoty do textboxu.
        /// </summary>
        /// <param name="tbControl">IAutofillControl control musí implementovat IAutofillControl</param>
        private void vyplnPolozkuKontrolce(IAutofillControl control)
        {
            // Controls flagged with NenastavovatNahodnouHodnotu keep their current value.
            if (!control.NenastavovatNahodnouHodnotu)
            {
                control.NastavSiNahodnouHodnotu();
            }
        }

        public virtual void ShowAsFormDefiniceProTest(ClickSaveFormValuesDelegate getFormValuesDelegate)
        {
            // All menu items are hidden and then only itemUloz is shown again, so the form offers
            // a single save action that runs the supplied delegate.
            foreach (CYVETOMenuItem item in btnUloz.MenuItems)
            {
                item.Visible = false;
            }

            this.btnUloz.itemUloz.Visible = true;

            this.SetOwnEventToBtnSave(getFormValuesDelegate);

            //nastav formular do readonly=false
            this.SetReadOnly(false);

            //spusteni agendy jako formulare
            this.ShowAsForm(this.Agenda);
        }
        public void SetOwnEventToBtnSave(ClickSaveFormValuesDelegate getFormValuesDelegate)
        {
            //nastaveni vlastní akce pro formulář při uložení
            btnUloz.ItemUloz.Click -= new EventHandler(btnUloz_Click);
            btnUloz.ItemUloz.Click += new EventHandler(getFormValuesDelegate);

            btnUloz.ItemOK.Click -= new EventHandler(btnUloz_Click);
            btnUloz.ItemOK.Click += new EventHandler(getFormValuesDelegate);
        }

        public void RemoveOwnEventToBtnSave(ClickSaveFormValuesDelegate getFormValuesDelegate)
        {

            if (this.btnUloz != null)
            {
                if (this.btnUloz.itemUloz != null)
                {
                    // The default handler is removed before being added back, so it is not
                    // attached twice when SetOwnEventToBtnSave never ran.
                    this.btnUloz.ItemUloz.Click -= new EventHandler(getFormValuesDelegate);
                    this.btnUloz.ItemUloz.Click -= new EventHandler(btnUloz_Click);
                    this.btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
                }

                if (this.btnUloz.ItemOK != null)
                {
                    this.btnUloz.ItemOK.Click -= new EventHandler(getFormValuesDelegate);
                    this.btnUloz.ItemOK.Click -= new EventHandler(btnUloz_Click);
                    this.btnUloz.ItemOK.Click += new EventHandler(btnUloz_Click);
                }
            }
        }

        public object GetFormPolozkaHodnota(cSVAkceFormularPolozka akceFormPolozka, Type formType, object editForm, cFormularPolozka itemControl)
        {

            // Finds the control by name in the form and reads the property named by
            // SetGetPropertyNameOfControl through reflection. Its text is stored in Hodnota, or
            // null when the value is null, and the control itself is returned.
            object item = (editForm as FrameworkElement).FindName(itemControl.Name.ToString());
            PropertyInfo itemPropertyInfoToRead = item.GetType().GetProperty(itemControl.SetGetPropertyNameOfControl.ToString());
            object itemReadValue = itemPropertyInfoToRead.GetValue(item, null);
            akceFormPolozka.Hodnota = (DBString)(itemReadValue != null ? itemReadValue.ToString() : null);


            return item;
        }

        public void SetFormPolozkaHodnota(Type formType, object editForm, cSVAkceFormularPolozka formControl)
        {
            object item = (editForm as FrameworkElement).FindName(formControl.PolozkaName.ToString());
            PropertyInfo itemPropertyInfoToInsert = item.GetType().GetProperty(formControl.SetGetPropertyNameOfControl.ToString());
            object itemInsertValue = null;
            // Hodnota is converted to the target property's type by
            // UserFunction.ConvertCustomDataTypes before being set on the control found by
            // PolozkaName.
            itemInsertValue = UserFunction.ConvertCustomDataTypes(formControl.Hodnota, itemPropertyInfoToInsert.PropertyType);
            itemPropertyInfoToInsert.SetValue(item, itemInsertValue, null);

        }
    }
}
