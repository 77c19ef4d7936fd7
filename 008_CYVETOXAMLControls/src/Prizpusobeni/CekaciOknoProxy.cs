/*
 * Shows a wait window on its own STA thread running its own WPF dispatcher loop. CYVETOShowWindow
 * starts that thread, CYVETOInfoText sends text updates to the window's dispatcher, and
 * CYVETOClose runs a stored delegate that posts Close to it. The window's Closed handler shuts the
 * dispatcher down, which lets the thread finish.
 */
using System;
using CYVETO.XAMLControls.Custom;
using System.Threading;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class CekaciOknoProxy
    {
        private static object zamek = new object();
        /// <summary>
        /// Starts with an empty action, so invoking it needs no null check even when no window was
        /// created.
        /// </summary>
        private event Action onCloseWindows = new Action(() => { });
        private Thread thread;
        public CYVETOCekaciOkno cekaciOkno;
        private string infoText;
        private bool isHidden = true;
        private bool closeRequested;
        public void CYVETOShowWindow()
        {
            this.CYVETOIsHidden = false;
            this.closeRequested = false;
            // Passing the event field by ref lets showWindow add the close handler to this
            // instance's own field.
            this.thread = new Thread(() => showWindow(ref this.onCloseWindows));
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.Start();
        }

        private void showWindow(ref Action onCloseWindows)
        {
            // The static lock makes CYVETOClose wait until the window exists and its close
            // handler is registered; if CYVETOClose got there first, no window is shown.
            lock (CekaciOknoProxy.zamek)
            {
                if (this.closeRequested)
                    return;
                this.cekaciOkno = new CYVETOCekaciOkno();
                // Close is posted to the window's own thread, because CYVETOClose runs on a
                // different one.
                onCloseWindows += () => this.cekaciOkno.Dispatcher.BeginInvoke((ThreadStart)(() =>
                {
                    this.cekaciOkno.Close();
                }));
                this.cekaciOkno.Closed += (sender2, e2) => this.cekaciOkno.Dispatcher.InvokeShutdown();
                this.cekaciOkno.CYVETOText = this.infoText;
                this.cekaciOkno.ShowActivated = false;
                this.cekaciOkno.Show();
            }
            // Runs the message loop until InvokeShutdown from the Closed handler stops it.
            System.Windows.Threading.Dispatcher.Run();
        }

        public string CYVETOInfoText
        {
            get
            {
                return this.infoText;
            }
            set
            {
                // The text is stored first, so a window created later takes it over. The window is
                // updated directly only when the caller is already on its thread.
                this.infoText = value;
                if (this.cekaciOkno != null)
                    if (!this.cekaciOkno.Dispatcher.CheckAccess())
                        this.cekaciOkno.Dispatcher.Invoke(
                            System.Windows.Threading.DispatcherPriority.Normal,
                            new Action(() => this.cekaciOkno.CYVETOText = value));
                    else
                        this.cekaciOkno.CYVETOText = value;
            }
        }

        public bool CYVETOIsHidden 
        {
            get
            {
                return isHidden;
            }
            set
            {
                this.isHidden = value;
            }
        }

        /// <summary>
        /// Does nothing to the window while hidden. Otherwise it waits for the thread to start and
        /// aborts it once the elapsed time's Seconds component goes past 5. Then, under the shared
        /// lock, it flags the close and runs the close delegate.
        /// </summary>
        public void CYVETOClose()
        {
            if (!this.CYVETOIsHidden)
            {
                DateTime startedAt = DateTime.Now;
                while (!this.thread.IsAlive)
                {
                    if ((DateTime.Now - startedAt).Seconds > 5)
                    {
                        ThreadAbort();
                        break;
                    }
                }
                Thread.Sleep(5);

                lock (CekaciOknoProxy.zamek)
                {
                    this.closeRequested = true;
                    this.onCloseWindows();
                }
            }
            this.CYVETOIsHidden = true;
        }

        internal void ThreadAbort() { if (this.thread != null) this.thread.Abort(); }
    }
}
