/*
 * A ContextMenuStrip that offers the older menu API: MenuItems maps to Items, and a Popup event is
 * raised from Opening. Popup handlers are added and removed with a compare-and-swap loop instead
 * of a lock. OdstranSiObjekty performs a single teardown guarded by a flag, and Dispose(true)
 * passes through it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    public class AvContextMenu : ContextMenuStrip
    {
        /// <summary>
        /// The backing delegate for Popup; only the add and remove accessors and teardown change
        /// it.
        /// </summary>
        private EventHandler mPopup;
        public AvContextMenu()
        {
            Opening += new CancelEventHandler(AvMenuItem_DropDownOpening);
        }

        /// <summary>
        /// Konstruktor ContextMenu
        /// </summary>
        public AvContextMenu(params AvMenuItem[] menuItems)
            : this()
        {
            MenuItems.AddRange(menuItems);
        }

        public new ToolStripItemCollection MenuItems
        {
            get
            {
                return Items;
            }
        }

        public new event EventHandler Popup
        {
            add
            {
                EventHandler eventHandler;
                EventHandler original;

                // Retries if another thread replaced mPopup between the read and the swap, so
                // concurrent subscriptions are never lost.
                eventHandler = mPopup;
                do
                {
                    original = eventHandler;
                    EventHandler modified = (EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.mPopup, modified, original);
                } while (eventHandler != original);
            }
            remove
            {
                EventHandler eventHandler;
                EventHandler original;

                eventHandler = mPopup;
                do
                {
                    original = eventHandler;
                    EventHandler modified = (EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.mPopup, modified, original);
                } while (eventHandler != original);
            }
        }

        private void AvMenuItem_DropDownOpening(object sender, CancelEventArgs e)
        {
            // Handlers get a fresh EventArgs rather than the Opening cancel arguments, so a Popup
            // handler cannot cancel the opening.
            if (mPopup != null) mPopup(sender, new EventArgs());
        }

        private bool odstranSiObjektyVolano;
        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
            private set { odstranSiObjektyVolano = value; }
        }

        /// <summary>
        /// The flag is set first, so the base.Dispose call below comes back through Dispose(true)
        /// to this method and returns at once. Handlers are unhooked one by one, each AvMenuItem is
        /// torn down, and only then is the collection cleared.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            if (!OdstranSiObjektyVolano)
            {
                OdstranSiObjektyVolano = true;
                if (mPopup != null)
                {
                    foreach (Delegate del in mPopup.GetInvocationList()) Popup -= (EventHandler)del;
                }
                foreach (Object obj in this.MenuItems) if (obj is AvMenuItem) ((AvMenuItem)obj).OdstranSiObjekty();
                this.MenuItems.Clear();
                base.Dispose();
            }

        }

        /// <summary>
        /// Disposing also tears down the objects, and the flag keeps the repeated base.Dispose from
        /// running the teardown twice. From the finalizer (disposing false) the items are not touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                OdstranSiObjekty();
            base.Dispose(disposing);
        }
    }
}
