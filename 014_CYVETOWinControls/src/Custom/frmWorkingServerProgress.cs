/*
 * Runs a delegate on a background thread while the calling thread shows a progress window and
 * polls a server-side progress record, keyed by a Guid, copying its step, percent and texts into
 * the window. JustDoIt registers that record through ServerProgressSingl_Proxy, starts the thread,
 * then sleeps between polls until the worker clears vlaknoBezi. In its finally block it restores
 * CekaciOkno.IsHidden and closes the window if it created it. It then rethrows the delegate's
 * exception or returns its result. param, returnValue, inThreadException and vlaknoBezi are
 * instance fields shared by both threads, so an instance serves one call at a time.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Prizpusobeni;
using System.Threading;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Custom
{
    public class frmWorkingServerProgress
    {
        /// <summary>
        /// Applies only to a window JustDoIt creates itself: it shows the interrupt button and
        /// attaches the closing handler that asks whether to abort.
        /// </summary>
        private bool interuptButtonShow;

        public frmWorkingServerProgress(bool _interuptButtonShow = false)
        {

            this.interuptButtonShow = _interuptButtonShow;

        }

        private string textInicializaceAkce = "Inicializace...";
        public string TextInicializaceAkce
        {
            get { return textInicializaceAkce; }
            set { textInicializaceAkce = value; }
        }

        private int progressCheckInterval = -1;
        public int ProgressCheckInterval
        {
            get { return progressCheckInterval; }
            // Clamps the value: any negative becomes -1, which selects adaptive polling in
            // JustDoIt, and 0 to 499 become 500, so 200 is stored as 500.
            set
            {
                progressCheckInterval = value;
                if (progressCheckInterval < 0)
                    progressCheckInterval = -1;
                else
                {
                    if (progressCheckInterval < 500)
                        progressCheckInterval = 500;
                }
            }
        }

        /// <summary>
        /// When null, JustDoIt creates a CekaciOknoProgress. It is reset to null at the end of
        /// every call, so a supplied window serves a single call.
        /// </summary>
        private IProgressForm frmProgress = null;
        public IProgressForm FrmProgress
        {
            get { return frmProgress; }
            set { frmProgress = value; }
        }

        /// <summary>
        /// When set, it is passed to ZalozServerProgress with the progress id instead of letting
        /// the proxy create the record alone.
        /// </summary>
        private IProgress serverProgressObj = null;
        public IProgress ServerProgressObj
        {
            get { return serverProgressObj; }
            set { serverProgressObj = value; }
        }

        public delegate object MetodaProSpusteniVeVlakne(object param);

        private object param = null;
        private object returnValue = null;
        private Exception inThreadException = null;
        private MetodaProSpusteniVeVlakne methodForThread = null;

        /// <summary>
        /// Set true before the worker starts and false in the worker's finally block; the polling
        /// loop runs while it is true.
        /// </summary>
        private bool vlaknoBezi = false;

        public object JustDoIt(MetodaProSpusteniVeVlakne methodForThread, object param, Guid progress_id)
        {
            return JustDoIt(methodForThread, param, progress_id, false);
        }

        public object JustDoIt(MetodaProSpusteniVeVlakne methodForThread, object param, Guid progress_id, bool pouzeJakoCekaciOkno)
        {
            // Both checks throw before any field or window is touched.
            if (progress_id == Guid.Empty)
                throw new Exception("Identifikátor vývoje zpracování probíhajícího na serveru není vyplněn.");
            if (methodForThread == null)
                throw new Exception("Metoda určená ke spuštění ve vlákně není zadána.");

            this.methodForThread = methodForThread;
            inThreadException = null;
            returnValue = null;

            this.param = param;

            // creating progress window
            zavriProgress = false;
            if (frmProgress == null)
            {
                frmProgress = new CekaciOknoProgress(textInicializaceAkce, 100);
                frmProgress.Progress_id = progress_id;
                frmProgress.CurrentActionText = textInicializaceAkce;
                frmProgress.CurrentProgressItemText = "";
                frmProgress.MaxCountItems = 100;
                frmProgress.MaxCountSteps = 0;

                frmProgress.CYVETOInteruptButtonShow = interuptButtonShow;
                if (interuptButtonShow)
                {
                    ((CekaciOknoProgress)frmProgress).FormClosing += new FormClosingEventHandler(CekaciOknoProgress_FormClosing);
                }

                // Marks the window as owned by this call, so it is closed in the finally block and
                // the closing handler may ask about aborting.
                zavriProgress = true;
            }
            if (frmProgress is CekaciOknoProgress)
            {
                ((CekaciOknoProgress)frmProgress).PocitatKrokyAutomaticky = false;
                ((CekaciOknoProgress)frmProgress).ProgessVisible = !pouzeJakoCekaciOkno;
            }
            
            bool? hidden = null;
            try
            {
                if (frmProgress != null)
                {

                    // The previous IsHidden value is saved here and restored in the finally block,
                    // even when the call fails.
                    hidden = CekaciOkno.IsHidden;
                    CekaciOkno.IsHidden = true;
                    frmProgress.ShowMe();
                    CekaciOkno.ZmenText(frmProgress.CurrentProgressItemText);
                }

                // creating server progress object
                if (serverProgressObj == null)
                    ServerProgressSingl_Proxy.ZalozServerProgress(progress_id);
                else
                    ServerProgressSingl_Proxy.ZalozServerProgress(progress_id, serverProgressObj);

                // thread creation & starting
                Thread thrDoIt = new Thread(new ThreadStart(justDoIt));
                // Set before Start so the loop below cannot see false and exit before the worker
                // has begun.
                vlaknoBezi = true;
                thrDoIt.Name = "frmWorkingServerProgress: " + textInicializaceAkce;
                thrDoIt.Start();

                // waiting for the thread
                Utils.Utils.AvApplicationDoEvents();
                DateTime lkTime = DateTime.Now;
                int calcInterval = 500;
                if (progressCheckInterval > 499)
                    calcInterval = progressCheckInterval;
                int lastStep = 0;
                int lastPercent = 0;
                IProgress progress = null;
                DateTime dtLAstLkUpdateProgress = DateTime.MinValue;
                while (vlaknoBezi)
                {
                    // dtLAstLkUpdateProgress starts at DateTime.MinValue, so AvApplicationDoEvents
                    // runs on the first pass and then at most once per 30 seconds.
                    if ((DateTime.Now - dtLAstLkUpdateProgress).TotalSeconds > 30)
                    {
                        Utils.Utils.AvApplicationDoEvents();
                        dtLAstLkUpdateProgress = DateTime.Now;
                    }

                    progress = ServerProgressSingl_Proxy.VratServerProgress(progress_id);
                    if (progress != null)
                    {
                        frmProgress.CurrentStep = progress.PercentDoneSteps;
                        frmProgress.CurrentPosition = progress.PercentDoneItems;
                        frmProgress.CurrentActionText = progress.CurrentActionText;
                        frmProgress.CurrentProgressItemText = progress.CurrentProgressItemText;
                        if(frmProgress != null)
                            CekaciOkno.ZmenText(progress.CurrentProgressItemText);

                        // Adaptive mode recalculates about every 4 s. If the step is unchanged and
                        // percent rose from 10 to 18, 4000/8 gives 500 ms; a rise of 2 gives 2000
                        // ms; no change gives 10000 ms; a new step or 0 percent resets to 500 ms.
                        if (progressCheckInterval == -1 && (DateTime.Now - lkTime).TotalMilliseconds > 4000)
                        {
                            if (lastStep == progress.CurrentStep && progress.PercentDoneItems > 0)
                            {
                                if (progress.PercentDoneItems - lastPercent != 0)
                                {
                                    calcInterval = 4000 / (progress.PercentDoneItems - lastPercent);
                                    if (calcInterval < 500)
                                        calcInterval = 500;
                                }
                                else
                                    calcInterval = 10000; // if the same do not calc every second while waiting!
                            }
                            else
                                calcInterval = 500;
                            lastStep = progress.CurrentStep;
                            lastPercent = progress.PercentDoneItems;
                            lkTime = DateTime.Now;
                        }
                    }

                    // In waiting-window mode the progress bar is hidden, so polling slows to a
                    // fixed 5 s whatever was calculated.
                    if (pouzeJakoCekaciOkno)
                        calcInterval = 5000;
                    Thread.Sleep(calcInterval);
                }

                // Runs only when the loop ends normally, filling the bar to its maximum and
                // showing "100% hotovo".
                frmProgress.CurrentStep = frmProgress.MaxCountSteps;
                frmProgress.CurrentPosition = frmProgress.MaxCountItems;
                frmProgress.CurrentProgressItemText = "100% hotovo";
                if(frmProgress != null)
                    CekaciOkno.ZmenText("100% hotovo");
            }
            finally
            {
                Utils.Utils.AvApplicationDoEvents();

                if (hidden != null)
                    CekaciOkno.IsHidden = hidden.Value;

                if (zavriProgress)
                {
                    // Cleared before CloseMe so this programmatic close does not trigger the abort
                    // question in CekaciOknoProgress_FormClosing.
                    zavriProgress = false;
                    frmProgress.CloseMe();
                }

                frmProgress = null;
            }
            // The worker's exception is rethrown here after cleanup; in that case returnValue
            // stays null.
            if (inThreadException != null)
                throw inThreadException;
            return returnValue;
        }


        bool zavriProgress = false;
        /// <summary>
        /// Asks only while zavriProgress is true, i.e. the user closes an owned window during the
        /// run. Yes removes the server progress record if it still exists and lets the window
        /// close; No cancels the close.
        /// </summary>
        void CekaciOknoProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (zavriProgress)
            {
                if (CYVETOAplication.MessageBox.Show("Chcete přerušit akci?", "Dotaz", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes)
                {
                    if (ServerProgressSingl_Proxy.VratServerProgress(FrmProgress.Progress_id) != null)
                    {
                        ServerProgressSingl_Proxy.VyhodServerProgress(FrmProgress.Progress_id);
                    }
                }
                else
                {
                    e.Cancel = true;

                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. Its finally block clears vlaknoBezi whether the delegate
        /// returns or throws, which ends the polling loop in JustDoIt.
        /// </summary>
        private void justDoIt()
        {
            try
            {
                vlaknoBezi = true;

                inThreadException = null;
                returnValue = methodForThread(param);

                Utils.Utils.AvApplicationDoEvents();
            }
            catch (Exception e)
            {
                inThreadException = e;
            }
            finally
            {
                vlaknoBezi = false;
                Utils.Utils.AvApplicationDoEvents();
            }
        }

    }
}
