/*
 * A WPF menu item, built either from a plain header text or from an AvSeznamMenu.Item, which
 * supplies the label, ID, enabled state and a 16-pixel icon, optionally two icons merged into one.
 * Its own Click event holds at most one handler. The WPF routed Click, raised by a user click or
 * by PerformClick, first copies the item's DialogResult into the assigned CYVETOOkno window and
 * then calls that handler. Any exception the handler throws is reported to
 * CYVETOErrors.UserErrors. Visibility is exposed as a Visible flag that collapses the item and
 * mirrors its state into ViditelneVMenu.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Utils;

    public class CYVETOMenuItem : MenuItem
    {
        private string baseMenuID = null;
        private CYVETOWindow cyvetoOkno;
        private bool viditelneVMenu = true;
        /// <summary>
        /// Each item starts with its own random GUID string; the AvSeznamMenu.Item constructor
        /// replaces it with the item ID.
        /// </summary>
        private string uID = Guid.NewGuid().ToString();
        /// <summary>
        /// Copied to the window on each click that has a handler, including the default Nothing.
        /// </summary>
        private CYVETODialogResult dialogResult = CYVETODialogResult.Nothing;
        /// <summary>
        /// Backing store shared by the public Click event and the private vnitrniClick event; while
        /// it is null, a click only raises the WPF routed event.
        /// </summary>
        private EventHandler clickHandler;

        /// <summary>
        /// The parameterless form shows "PlaceHolder" as the header until Text is set.
        /// </summary>
        public CYVETOMenuItem() : this("PlaceHolder")
        {
        }

        public CYVETOMenuItem(string _text)
        {
            this.Text = _text;
            // The routed Click is hooked here, and every constructor chains to this one, so all
            // construction paths route clicks to cyvetoMenuItem_Click.
            base.Click += new RoutedEventHandler(this.cyvetoMenuItem_Click);
        }

        public CYVETOMenuItem(AvSeznamMenu.Item _itema) : this(_itema.Label)
        {
            // The menu ID goes into both Tag and UID, overwriting the GUID.
            this.Tag = _itema.ID;
            this.UID = _itema.ID;
            this.IsEnabled = _itema.Enabled;
            Bitmap img = null;
            try
            {
                // Icon paths are relative: outside the XAML interface they are prefixed with the
                // application path, while under XAML the prefix stays empty.
                string slozka = "";
                if (CYVETOAplication.Instance.CYVETORozhrani != CYVETOAplication.CYVETOTypRozhrani.XAML)
                {
                    slozka = Enviroment.GetAppPath();
                }
                if (_itema.IcoFileNad != null)
                {
                    // 0x10 is the icon size, 16 pixels; with an overlay file the two icons are
                    // merged into one bitmap, otherwise IcoFile alone is loaded.
                    img = IcoManager.SpojDveIkony(slozka + _itema.IcoFile, slozka + _itema.IcoFileNad, 0x10);
                }
                else
                {
                    img = IcoManager.NavalBitmapuZIkony(slozka + _itema.IcoFile, 0x10);
                }
            }
            catch (Exception exception)
            {
                // A load failure is reported through TempUtils.UkazChybuProLadeni and leaves img
                // null, so the item is shown without an icon instead of failing construction.
                CYVETO.XAMLControls.Utils.TempUtils.UkazChybuProLadeni(exception);
            }
            if (img != null)
            {
                CYVETOImage image = new CYVETOImage();
                image.DefaultIcoSize = 0x10;
                // The GDI+ bitmap is converted to a WPF image source in icon format before it is
                // wrapped in a 16-pixel CYVETOImage.
                image.Source = CYVETO.XAMLControls.Utils.ImageUtils.BitmapSourceFromImage(img, ImageFormat.Icon);
                this.Icon = image;
            }
        }

        /// <summary>
        /// Does nothing until CYVETOOkno is assigned, so a click then leaves the window's dialog
        /// result untouched.
        /// </summary>
        private void nastavDialogResult(CYVETODialogResult _kam)
        {
            if (this.cyvetoOkno != null)
            {
                this.cyvetoOkno.CYVETODialogResult = _kam;
            }
        }

        private void cyvetoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this.clickHandler != null)
                {
                    // The dialog result is set before the handler runs, so the handler already
                    // sees it on the window; with no handler, neither step happens.
                    this.nastavDialogResult(this.DialogResult);
                    this.clickHandler(sender, new EventArgs());
                }
            }
            catch (Exception exceptionik)
            {
                // Handler exceptions are caught here and passed on with the current session's ID
                // and login name; they do not propagate to WPF.
                CYVETOAplication.CYVETOErrors.UserErrors(exceptionik, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void PerformClick()
        {
            // MenuItem.OnClick raises the routed Click event, so this goes through
            // cyvetoMenuItem_Click exactly as a mouse click does.
            this.OnClick();
        }

        public string BaseMenuID
        {
            get
            {
                return this.baseMenuID;
            }
            set
            {
                this.baseMenuID = value;
            }
        }

        public CYVETOWindow CYVETOOkno
        {
            get
            {
                return this.cyvetoOkno;
            }
            set
            {
                this.cyvetoOkno = value;
            }
        }

        /// <summary>
        /// Handlers are combined in a compare-and-swap loop: the new list is built from a snapshot
        /// and written only if clickHandler still holds that snapshot, otherwise the loop retries
        /// with the value another thread stored.
        /// </summary>
        private event EventHandler vnitrniClick
        {
            add
            {
                EventHandler handler = this.clickHandler;
                while (true)
                {
                    EventHandler objB = handler;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(objB, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref this.clickHandler, handler3, objB);
                    if (ReferenceEquals(handler, objB))
                    {
                        return;
                    }
                }
            }
            remove
            {
                EventHandler handler = this.clickHandler;
                while (true)
                {
                    EventHandler objB = handler;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(objB, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref this.clickHandler, handler3, objB);
                    if (ReferenceEquals(handler, objB))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike vnitrniClick, adding a handler replaces any earlier one, and removing clears the
        /// field whichever handler is passed, so the item calls at most one handler.
        /// </summary>
        public event EventHandler Click
        {
            add
            {
                this.clickHandler = value;
            }
            remove
            {
                this.clickHandler = null;
            }
        }

        public string Text
        {
            get
            {
                return this.Header.ToString();
            }
            set
            {
                // Each & becomes _, turning a Windows Forms style access-key marker into the WPF
                // one; for example "&Open" becomes "_Open".
                string text = value.ToString();
                if (!string.IsNullOrEmpty(text))
                {
                    text = text.Replace("&", "_");
                }
                this.Header = text;
            }
        }

        public bool ViditelneVMenu
        {
            get
            {
                return this.viditelneVMenu;
            }
            set
            {
                this.viditelneVMenu = value;
            }
        }

        public string CYVETOImageSource
        {
            get
            {
                return this.cyvetoImageSource;
            }
            set
            {
                // Each assignment creates a fresh 16-pixel CYVETOImage for the new source and
                // replaces the current Icon.
                this.cyvetoImageSource = value;
                CYVETOImage image = new CYVETOImage();
                image.DefaultIcoSize = 0x10;
                image.CYVETOImageSource = this.cyvetoImageSource;
                this.Icon = image;
            }
        }

        public string UID
        {
            get
            {
                return this.uID;
            }
            set
            {
                this.uID = value;
            }
        }

        public bool Visible
        {
            get
            {
                return (this.Visibility == Visibility.Visible);
            }
            set
            {
                if (value)
                {
                    this.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Visibility = Visibility.Collapsed;
                }
                // Hiding collapses the item so it takes no space in the menu, and ViditelneVMenu
                // follows; setting ViditelneVMenu directly does not change Visibility.
                this.viditelneVMenu = this.Visibility == Visibility.Visible;
            }
        }

        public CYVETODialogResult DialogResult
        {
            get
            {
                return this.dialogResult;
            }
            set
            {
                this.dialogResult = value;
            }
        }
        private bool enabled;
        private string cyvetoImageSource;
        /// <summary>
        /// Kept in its own field; it neither reads nor sets the WPF IsEnabled that the item-based
        /// constructor assigns.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
    }
}
