/*
 * Wraps a ToolStripMenuItem so that menu code can build an item either from a text and click
 * handler or from an AvSeznamMenu.Item, which also supplies an ID, an enabled state and icon
 * files. The click handler is kept, and a Popup event is fed from DropDownOpening, so that both
 * can be detached later by OdstranSiObjekty. Dispose runs OdstranSiObjekty, and it does its work
 * only once. Shortcut accepts the Shortcut enum and turns it into ShortcutKeys, and Visible, Icon,
 * MenuItems and Add let menu code address the item by those names.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using CYVETO.XAMLControls.Interfaces;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Basic {
    public class AvMenuItem : ToolStripMenuItem {

        #region Private variables
        private Shortcut shortCut;
        private string uid = null;
        private string parentUID = null;
        // Ikona v bitmapové verzi
        private System.Drawing.Bitmap iconTmp;

        /// <summary>
        /// Kept so that OdstranSiObjekty can detach from Click the same handler that the base
        /// constructor attached.
        /// </summary>
        private EventHandler onClick = null;
        #endregion // Private variables

        #region Constructors
        public AvMenuItem(string text, EventHandler onClick)
            : base(text, null, onClick) {
            this.onClick = onClick;
            this.DropDownOpening += new EventHandler(AvMenuItem_DropDownOpening);
        }
        public AvMenuItem(AvSeznamMenu.Item _itema, EventHandler onClick)
            : base(_itema.Label, null, onClick) {
            this.onClick = onClick;
            this.DropDownOpening += new EventHandler(AvMenuItem_DropDownOpening);
            this.Tag = _itema.ID;
            UID = _itema.ID;
            this.Enabled = _itema.Enabled;
            this.ParentUID = UID;

            #region Nacteni Ikony
            Bitmap icoA = null;
            try {

                string _appPath = "";

                // The application path is put in front of the icon file names unless the interface
                // type is SSWWPF; in that case the names are used as given.
                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani != CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.SSWWPF)
                    _appPath = Enviroment.GetAppPath();

                // When a second icon file is set, the two icons are combined into one 16-pixel
                // bitmap; otherwise the single icon is loaded at that size. Any failure is
                // swallowed and the item then has no image.
                if (_itema.IcoFileNad != null)
                    icoA = IcoManager.SpojDveIkony(_appPath + _itema.IcoFile, _appPath + _itema.IcoFileNad, 16);
                else
                    icoA = IcoManager.NavalBitmapuZIkony(_appPath + _itema.IcoFile, 16);
            }
            catch (Exception) {

            }
            if (icoA != null)
                this.Icon = icoA;
            #endregion
        }

        public bool OdstranSiObjektyVolano { get; private set; }
        public void OdstranSiObjekty() {
            // The flag makes every call after the first do nothing, for example a call from the
            // owner followed by one from Dispose.
            if (!OdstranSiObjektyVolano) {
                OdstranSiObjektyVolano = true;
                if (Popup != null) {
                    // GetInvocationList returns a separate array, so each handler can be removed
                    // while the loop runs over it.
                    foreach (EventHandler handler in Popup.GetInvocationList()) {
                        Popup -= handler;
                    }
                }
                if (onClick != null) {
                    this.Click -= onClick;
                    onClick = null;
                }
                WinControls.Utils.Utils.RemoveClickEvent(this);
                // Removing a new delegate instance works because delegates compare equal when they
                // point to the same method on the same object.
                this.DropDownOpening -= new EventHandler(AvMenuItem_DropDownOpening);
            }
        }

        protected override void Dispose(bool disposing) {
            OdstranSiObjekty();
            base.Dispose(disposing);
        }
        #endregion // Constructors


        #region Properties
        public string ProbihaAkce { get { return probihaAkce; } set { probihaAkce = value; } }
        private string probihaAkce = null;
        public Shortcut Shortcut {
            get { return shortCut; }
            set {
                shortCut = value;

                if (Shortcut != Shortcut.None) {
                    try {
                        // Example: CtrlShiftA becomes Ctrl+Shift+A and CtrlIns becomes
                        // Ctrl+Insert, which KeysConverter parses into Keys. If parsing fails,
                        // ShortcutKeys keeps its old value, and the error is reported only when
                        // Enviroment.JsemNaProseku returns true.
                        string s = shortCut.ToString();
                        s = s.Replace("Ctrl", "Ctrl+").Replace("Shift", "Shift+").Replace("Alt", "Alt+");
                        s = s.Replace("Ins", "Insert").Replace("Del", "Delete");
                        // Collapses the doubled suffix that appears when the text already held the
                        // full word; for example, Delete becomes Deleteete after the previous line
                        // and turns back into Delete here.
                        s = s.Replace("Insertert", "Insert").Replace("Deleteete", "Delete"); //Aby nemel prvni a posledni pismeno delete delete (DE-LE-TE)
                        ShortcutKeys = (Keys)(new KeysConverter().ConvertFromString(s));
                    }
                    catch (Exception ex) {
                        if (Enviroment.JsemNaProseku())
                            CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                    }
                }
            }
        }

        public string UID {
            get { return uid; }
            set { uid = value; }
        }

        public string ParentUID {
            get { return parentUID; }
            set { parentUID = value; }
        }

        public System.Drawing.Bitmap IconTmp {
            get { return iconTmp; }
            set { iconTmp = value; }
        }

        private bool viditelneVMenu = true;

        // turn the name into an alias for getter and setter, so that we can intercept this setter
        public System.Drawing.Image Icon {
            get { return this.Image; }

            set {
                this.Image = value;
            }
        }
        #endregion // Properties


        #region Public Methods
        public bool ViditelneVMenu {
            get { return viditelneVMenu; }
            set { viditelneVMenu = value; }
        }



        /// <summary>
        /// Hides the base property with new, so the getter returns the stored flag rather than the
        /// base value. Code that holds the item as a ToolStripItem still reaches the base property
        /// and does not update the flag.
        /// </summary>
        public new bool Visible {
            get { return viditelneVMenu; }
            set {
                viditelneVMenu = value;
                // Shadows the base Visible property so that the getter returns our own flag
                base.Visible = value;
            }
        }
        #endregion // Public Methods

        // to be able to add and remove popup into menu item. Needed for main menu changes.
        public event EventHandler Popup;
        /// <summary>
        /// Raises Popup with the original sender each time the drop-down is about to open, so
        /// subscribers can be added to and removed from this item without touching DropDownOpening.
        /// </summary>
        private void AvMenuItem_DropDownOpening(object sender, EventArgs e) {
            if (Popup != null) Popup(sender, e);
        }


        #region Private Methods
        #endregion // Private Methods
        public AvMenuItem(string text) : this(text, null) { }
        public AvMenuItem() : this("", null) { }

        /// <summary>
        /// Inserts into the drop-down at the given position and shifts the later items down by one.
        /// </summary>
        public void Add(int index, ToolStripItem item) {
            this.DropDownItems.Insert(index, item);
        }

        // Aliases for original mono items
        public ToolStripItemCollection MenuItems { get { return this.DropDownItems; } }

    }
}
