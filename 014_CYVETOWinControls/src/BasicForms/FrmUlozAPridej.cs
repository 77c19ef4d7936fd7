/*
 * Builds an editing form whose bottom panel holds a save drop-down button and a back button that
 * closes the hosting form. The constructor subscribes saveOption to ClosingForm so that the save
 * button writes its options under the form name. sestavForm attaches the button's context menu,
 * makes the two buttons the accept and cancel buttons of the built AvForm, and reads the options
 * back. For developer users, SestavMenuPopisek adds a context menu that switches the form's labels
 * into editing and back. The remaining members serve automated filling and tests: random values, a
 * replaceable save handler, and reading and writing control values by name through reflection.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.GlobalniCiselniky;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.WinControls.BasicForms {
    /// <summary>
    /// Summary description for FrmUlozAPridej.
    /// </summary>
    public class frmUlozAPridej : CYVETO.WinControls.Custom.AvFormBasedOnUserControl , IAutofillForm, IfrmUlozAPridej {
        #region variables
        public BtnSpecialForFrmUlozAPridej btnUloz;
        public AvButtonPodForm btnZrus;
        public ToolTip toolTip;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Control GetOldControl() {
            return this;
        }

        /// <summary>
        /// Zrusi bindingy a uvolni controly formu
        /// </summary>
        bool odstranSiObjekty_done = false;
        /// <summary>
        /// Its own part runs only once, guarded by odstranSiObjekty_done, and errors from it are
        /// reported without stopping the method. The base cleanup in the second try block is
        /// therefore still attempted on every call.
        /// </summary>
        public override void OdstranSiObjekty() {
            #region .
            try {
                if (!odstranSiObjekty_done) {
                    odstranSiObjekty_done = true;
                    if(toolTip!=null)toolTip.RemoveAll();
                    toolTip = null;
                    refreshObject = null;
                    btnZrus.Click -= new EventHandler(btnZrus_Click);
                    // Detached before btnUloz is cleaned up on the next line, because saveOption
                    // calls into btnUloz.
                    this.ClosingForm -= new System.ComponentModel.CancelEventHandler(saveOption);

                    if(btnUloz!=null)btnUloz.OdstranSiObjekty();

                    if (this.ContextMenu != null) {
                        this.ContextMenu.MenuItems.Clear();
                        this.ContextMenu.Dispose();
                        this.ContextMenu = null;
                    }
                }
            } catch (Exception ex) {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
            #endregion .
            try {
                base.OdstranSiObjekty();
            } catch (Exception ex) {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
        }

        // emtpy param constructor
        public frmUlozAPridej() : this(null) { }

        public frmUlozAPridej(PraAgenda agenda) : base(agenda) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Paired with ReadOptionFromXML in sestavForm. Both use the form Name as the key, so
            // renaming the form changes where the options are kept.
            this.ClosingForm +=new CancelEventHandler(saveOption);

            //Menu Upravy Popisky
            SestavMenuPopisek(this);
        }

        /// <summary>
        /// Metoda slouzi pro uchvacovani zmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveOption(object sender, CancelEventArgs e) {
            btnUloz.SaveOptionToXML(this.Name);
        }

        /// <summary>
        /// Metoda stvori kontexni menicko pro cudlik tlac.   
        /// </summary>
        /// <returns>ContexMenu zakladni tiskove sestavy</returns>
        private AvContextMenu stvorMenuProCudl() {
            // A new menu is built on each call and filled with the save button's own menu items.
            AvContextMenu menu = new AvContextMenu();
            menu.MenuItems.AddRange(btnUloz.MenuItems);
            return menu;
        }

        /// umoznuje nastaveni vsech ovladacich prvku na edit mode == ReadOnly
        public override void SetReadOnly()
        {
            base.SetReadOnly();
        	// The base read-only setting is applied first, and then the save button is disabled so
        	// that nothing can be stored while the form is read-only.
        	btnUloz.Enabled = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                // Cleanup runs before the designer components and the base are disposed. Its
                // errors are reported with the current session ID and login name and do not stop
                // disposal.
                this.OdstranSiObjekty();
            } catch (Exception ex) {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnUloz = new CYVETO.WinControls.Custom.BtnSpecialForFrmUlozAPridej();
            this.btnZrus = new CYVETO.WinControls.Custom.AvButtonPodForm();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DolniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnZrus,
            this.btnUloz});
            // 
            // btnUloz
            // 
            this.btnUloz.AvContextMenu = null;
            this.btnUloz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUloz.JsemVidet = true;
            this.btnUloz.Location = new System.Drawing.Point(16, 8);
            this.btnUloz.Name = "btnUloz";
            this.btnUloz.Poradi = 1;
            this.btnUloz.Size = new System.Drawing.Size(120, 23);
            this.btnUloz.TabIndex = 1;
            // 
            // btnZrus
            // 
            this.btnZrus.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnZrus.JsemVidet = true;
            this.btnZrus.Location = new System.Drawing.Point(207, 9);
            this.btnZrus.Name = "btnZrus";
            this.btnZrus.Poradi = 3;
            this.btnZrus.TabIndex = 3;
            this.btnZrus.Text = "&Zpět";
            this.btnZrus.Click += new System.EventHandler(this.btnZrus_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 2000;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // frmUlozAPridej
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmUlozAPridej";
            this.DolniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        private void btnZrus_Click(object sender, EventArgs e) {
            this.Thisform.Close();
        }

        protected override AvForm sestavForm() {
            // The context menu is attached before the base builds the form. On the returned
            // AvForm, Enter then triggers btnUloz and Escape triggers btnZrus, and the saved
            // button options are read back last.
            btnUloz.AvContextMenu = stvorMenuProCudl();
            AvForm agenda = base.sestavForm();
            agenda.AcceptButton = this.btnUloz;
            agenda.CancelButton = this.btnZrus;
            btnUloz.ReadOptionFromXML(this.Name);
            return agenda;
        }

        #region Menu Upravy Popisky

        /// <summary>
        /// Each of the three items holds references to all three items and to the control whose
        /// labels are edited. This lets the shared static handler work from the sender alone and
        /// toggle the other items.
        /// </summary>
        class menuPopisekItem : AvMenuItem {
            public menuPopisekItem(string text) : this(text, null) { }
            public menuPopisekItem MnuUprav = null;
            public menuPopisekItem MnuUloz = null;
            public menuPopisekItem MnuZpet = null;
            public Control MainCtrl = null;

            /// <summary>
            /// Stará se o odstavení ReadOnly u kontrolního formuláře
            /// </summary>
            public bool? ReadOnlyForm = null;

            public menuPopisekItem(string text, EventHandler onClick)
                : base(text, onClick) {
            }
        }

        /// <summary>
        /// Acts as a two-state switch. Upravit popisky turns label editing on with ReadPopisek and
        /// forces the form read-only. Ulož popisky and Zpět turn it off with SavePopisek, called
        /// with true or false respectively, and then restore editing.
        /// </summary>
        static void menuPopisek_Clicked(object sender, EventArgs e) {
            menuPopisekItem menu = (menuPopisekItem)sender;
            menuPopisekItem mnuUprav = menu.MnuUprav;
            menuPopisekItem mnuUloz = menu.MnuUloz;
            menuPopisekItem mnuZpet = menu.MnuZpet;

            AvFormBasedOnUserControl uc = null;
            // Pokud jde o výkonný formulář, pak pracuje i s REadOnly, které je před tím zapnuté

            if (menu.MainCtrl is AvFormBasedOnUserControl) uc = (AvFormBasedOnUserControl)menu.MainCtrl;


            // The form's read-only state is recorded once, on the first click, and kept on the
            // Upravit item. Example: an editable form records false, is set read-only while labels
            // are edited, and becomes editable again after Ulož or Zpět; a form that started
            // read-only stays read-only.
            if (uc != null && mnuUprav.ReadOnlyForm.HasValue == false) mnuUprav.ReadOnlyForm = uc.ReadOnly;
            if (menu == mnuUprav) {
                mnuUprav.Enabled = false;
                // Ulož and Zpět are enabled exactly when Upravit is disabled, so only the next
                // valid step can be clicked.
                mnuUloz.Enabled = !mnuUprav.Enabled;
                mnuZpet.Enabled = !mnuUprav.Enabled;
                if (uc != null && uc.ReadOnly == false)
                    uc.SetReadOnly(true);
                Texty.ReadPopisek(menu.MainCtrl);
            }
            if (menu == mnuUloz) {
                mnuUprav.Enabled = true;
                mnuUloz.Enabled = !mnuUprav.Enabled;
                mnuZpet.Enabled = !mnuUprav.Enabled;
                Texty.SavePopisek(menu.MainCtrl, true);
                if (uc != null && mnuUprav.ReadOnlyForm.HasValue && mnuUprav.ReadOnlyForm.Value == false)
                    uc.SetReadOnly(false);
            }
            if (menu == mnuZpet) {
                mnuUprav.Enabled = true;
                mnuUloz.Enabled = !mnuUprav.Enabled;
                mnuZpet.Enabled = !mnuUprav.Enabled;
                Texty.SavePopisek(menu.MainCtrl, false);
                if (uc != null && mnuUprav.ReadOnlyForm.HasValue && mnuUprav.ReadOnlyForm.Value == false)
                    uc.SetReadOnly(false);
            }
        }

        /// <summary>
        /// Only Developer users get the label menu, which is set as ContextMenuStrip. For all other
        /// users the ContextMenu property is cleared instead.
        /// </summary>
        public static void SestavMenuPopisek(Control ctrl) {
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Developer) {
                AvContextMenu popis_info = new AvContextMenu();
                popis_info.MenuItems.Clear();
                menuPopisekItem mnuUpravPopisky = new menuPopisekItem("Upravit popisky", new System.EventHandler(menuPopisek_Clicked));
                menuPopisekItem mnuUlozPopisky = new menuPopisekItem("Ulož popisky", new System.EventHandler(menuPopisek_Clicked));
                menuPopisekItem mnuZpetPopisky = new menuPopisekItem("Zpět", new System.EventHandler(menuPopisek_Clicked));

                mnuUpravPopisky.MnuUprav = mnuUpravPopisky;
                mnuUpravPopisky.MnuUloz = mnuUlozPopisky;
                mnuUpravPopisky.MnuZpet = mnuZpetPopisky;
                mnuUpravPopisky.MainCtrl = ctrl;

                mnuUlozPopisky.MnuUprav = mnuUpravPopisky;
                mnuUlozPopisky.MnuUloz = mnuUlozPopisky;
                mnuUlozPopisky.MnuZpet = mnuZpetPopisky;
                mnuUlozPopisky.MainCtrl = ctrl;

                mnuZpetPopisky.MnuUprav = mnuUpravPopisky;
                mnuZpetPopisky.MnuUloz = mnuUlozPopisky;
                mnuZpetPopisky.MnuZpet = mnuZpetPopisky;
                mnuZpetPopisky.MainCtrl = ctrl;
                AvMenuItem mnuOdelovac = new menuPopisekItem("-");
                // Ulož and Zpět start disabled, so Upravit is the only first step. The items are
                // added in the order Upravit, Ulož, the - item, Zpět.
                mnuUlozPopisky.Enabled = false;
                mnuZpetPopisky.Enabled = false;
                popis_info.MenuItems.AddRange(new AvMenuItem[] { mnuUpravPopisky, mnuUlozPopisky, mnuOdelovac, mnuZpetPopisky });
                ctrl.ContextMenuStrip = popis_info;
            }
            else
                ctrl.ContextMenu = null;
        }

        #endregion

        public virtual void VyplnPovinnePolozkyNahodnymiHodnotami() {
            VyplnPovinnePolozkyNahodHodn();
        }

        public virtual void VyplnVsechnyPolozkyNahodnymiHodnotami() {
            vyplnVsechnyPolozkyNahodHodn(this);
        }

        // Fills every autofill control, required or not, as the WPF form does.
        private void vyplnVsechnyPolozkyNahodHodn(Control ctrl) {
            // Recursion stops at the first IAutofillControl on each branch, so that control's
            // children are not visited. The control itself is skipped when
            // NenastavovatNahodnouHodnotu is set.
            if (ctrl is IAutofillControl) {
                if (!((IAutofillControl)ctrl).NenastavovatNahodnouHodnotu)
                    ((IAutofillControl)ctrl).NastavSiNahodnouHodnotu();
            } else
                foreach (Control c in ctrl.Controls)
                    vyplnVsechnyPolozkyNahodHodn(c);
        }

        #region IfrmUlozAPridej Members

        public string UlozZmeny() {
            // Runs the save item's click handlers synchronously. The result is always an empty
            // string, whatever the handlers do.
            btnUloz.ItemUloz.PerformClick();
            return String.Empty;
        }

        public bool UlozFormularAkceptTest() {
            bool s = true;
            try {
                // Returns true when the click completes. An exception from a save handler is
                // rethrown to the caller, so false is never returned.
                btnUloz.ItemUloz.PerformClick();
            } catch (Exception) {
                s = false;
                throw;
            }
            return s;
        }

        public virtual void ShowAsFormDefiniceProTest(ClickSaveFormValuesDelegate getFormValuesDelegate) {
            // Hides every save menu item and then shows only itemUloz. Its click handling is
            // replaced with the given delegate, the form is made editable, and the form is shown
            // as a dialog.
            foreach (AvMenuItem polozka in btnUloz.MenuItems) {
                polozka.Visible =false;
            }
                btnUloz.itemUloz.Visible =true;
                SetOwnEventToBtnSave(getFormValuesDelegate);
                SetReadOnly(false);
                this.ShowAsDialog();
        }

        public void SetOwnEventToBtnSave(ClickSaveFormValuesDelegate getFormValuesDelegate) {
            // RemoveClickEvent is applied to the item before the delegate's Invoke is attached as
            // its click handler.
            WinControls.Utils.Utils.RemoveClickEvent(btnUloz.itemUloz);

            btnUloz.itemUloz.Click += new EventHandler(getFormValuesDelegate.Invoke);
        }

        public void RemoveOwnEventToBtnSave(ClickSaveFormValuesDelegate getFormValuesDelegate)
        {

            if (btnUloz != null)
            {
                if (btnUloz.ItemUloz != null)
                {
                    // A new EventHandler over the same delegate's Invoke compares equal to the one
                    // attached in SetOwnEventToBtnSave, so this line removes it. If btnUloz or its
                    // item is null, nothing happens.
                    btnUloz.ItemUloz.Click -= new EventHandler(getFormValuesDelegate.Invoke);                   
                }
            }
        }


        public object GetFormPolozkaHodnota(cSVAkceFormularPolozka akceFormPolozka, Type formType, object editForm, cFormularPolozka itemControl) {
            // Find searches all nested controls by name, and the first match is used. If nothing
            // matches, the access at index 0 throws IndexOutOfRangeException.
            Control[] ctrlInit = ((Control)editForm).Controls.Find(itemControl.Name.ToString(), true);
            // The property named by SetGetPropertyNameOfControl, for example Text, is read by
            // reflection. Its value is stored as a string, or as null when the value is null, and
            // the control itself is returned.
            PropertyInfo propInfo = ctrlInit[0].GetType().GetProperty(itemControl.SetGetPropertyNameOfControl.ToString());// "Text"
            //Hodnota form
            object obj = propInfo.GetValue(ctrlInit[0], null);
            akceFormPolozka.Hodnota = obj != null ? obj.ToString() : null;
            return ctrlInit[0];
        }

        public void SetFormPolozkaHodnota(Type formType, object editForm, cSVAkceFormularPolozka formControl) {
            Control[] ctrlInit = ((Control)editForm).Controls.Find(formControl.PolozkaName.ToString(), true);
            PropertyInfo propInfo = ctrlInit[0].GetType().GetProperty(formControl.SetGetPropertyNameOfControl.ToString());
            object obj = null;
            // The stored value is converted to the property's type by ConvertCustomDataTypes
            // before it is set on the first control with the matching name.
            obj = UserFunction.ConvertCustomDataTypes(formControl.Hodnota, propInfo.PropertyType);
            propInfo.SetValue(ctrlInit[0], obj, null);
        }

        #endregion
    }
}
