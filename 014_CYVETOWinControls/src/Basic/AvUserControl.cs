using System;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Zaklad slozenych prvku a formularu (AvFormBasedOnUserControl): UID, invoke z vlaken, evidence vlaken
    /// nacitajicich ciselniky, polozka filtru (PridejAddParams / VratVyrazWhere) a uvolneni objektu.
    /// </summary>
    public class AvUserControl : UserControl, IUID, IOdstranSiObjekty, IAvUserControl
    {
        private string uid;
        protected bool odstranSiObjektyVolano = false;
        private bool inOnHandleDestroyed = false;
        private Hashtable threadList = new Hashtable();
        private Hashtable lookupList = new Hashtable();
        private int joinedThreadCount = 0;
        private string dalsiWhere;
        private bool modAddParams = false;
        private bool vsechnyVyrazy = false;
        private AvSeznamMenu menuAgendy;
        private object pictureBoxProNevyplneny;
        private bool readOnly = false;
        protected bool disposujucSelf = false;
        /// <summary>
        /// Prvek se uvolnuje (OdstranSiObjekty): obsluhy udalosti uz nemaji nic delat.
        /// </summary>
        protected bool odstranujeSiObjekty = false;

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// true mimo navrhar Visual Studia (plati i v konstruktoru, kde DesignMode jeste neni nastaven).
        /// </summary>
        [Browsable(false)]
        public bool NotDesignMode
        {
            get { return LicenseManager.UsageMode != LicenseUsageMode.Designtime && !DesignMode; }
        }

        /// <summary>
        /// true po dobu OnHandleDestroyed.
        /// </summary>
        [Browsable(false)]
        public bool InOnHandleDestroyed
        {
            get { return inOnHandleDestroyed; }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            inOnHandleDestroyed = true;
            try
            {
                base.OnHandleDestroyed(e);
            }
            finally
            {
                inOnHandleDestroyed = false;
            }
        }

        #region Invoke pro vlakna
        public virtual object AvInvoke(Delegate method)
        {
            return AvInvoke(method, null);
        }

        /// <summary>
        /// Z jineho vlakna (s handlem) zaradi volani pres BeginInvoke, jinak vola primo.
        /// </summary>
        public virtual object AvInvoke(Delegate method, params object[] args)
        {
            object obj = null;
            try
            {
                if (IsHandleCreated && InvokeRequired)
                    obj = BeginInvoke(method, args);
                else
                    obj = method.DynamicInvoke(args);
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null && !(ex.InnerException is ArgumentException))
                    CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return obj;
        }
        #endregion

        #region Polozka filtru
        /// <summary>
        /// Prida parametry podminky do addp a vrati jeji popis; zaklad zadnou podminku nema (null).
        /// </summary>
        public virtual string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            return null;
        }

        /// <summary>
        /// Vrati vyraz WHERE (nebo jeho cesky popis); zaklad zadnou podminku nema (null).
        /// </summary>
        public virtual string VratVyrazWhere(bool cesky)
        {
            return null;
        }

        /// <summary>
        /// Dalsi podminka, kterou prvek pridava ke svemu vyrazu WHERE.
        /// </summary>
        [DefaultValue(null)]
        public string DalsiWhere
        {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }

        /// <summary>
        /// Podminku predavat parametry (PridejAddParams) misto textu WHERE.
        /// </summary>
        [DefaultValue(false)]
        public virtual bool ModAddParams
        {
            get { return modAddParams; }
            set { modAddParams = value; }
        }

        /// <summary>
        /// Nabizet vsechny vyrazy (operatory) filtru.
        /// </summary>
        [DefaultValue(false)]
        public bool VsechnyVyrazy
        {
            get { return vsechnyVyrazy; }
            set { vsechnyVyrazy = value; }
        }
        #endregion

        #region Menu, povinnost, jen pro cteni
        /// <summary>
        /// Menu agendy, ke ktere prvek patri.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public AvSeznamMenu MenuAgendy
        {
            get { return menuAgendy; }
            set { menuAgendy = value; }
        }

        /// <summary>
        /// Ikona (AvPictureBox) u nevyplneneho povinneho prvku; vytvari ji AvErrorProvider.
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public object PictureBoxProNevyplneny
        {
            get { return pictureBoxProNevyplneny; }
            set { pictureBoxProNevyplneny = value; }
        }

        public virtual string ErrorMessageProNevyplneny
        {
            get { return AvTextBox.ErrorMessageProNevyplnenyGlobal; }
        }

        public virtual string ErrorMessageToolTipNadVykricnikemProNevyplneny
        {
            get { return AvTextBox.ErrorMessageToolTipProNevyplneneControlkyGlobal; }
        }

        /// <summary>
        /// Jen pro cteni: nastavi totez vnorenym textovym polim a prvkum AvUserControl.
        /// </summary>
        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is TextBoxBase)
                        ((TextBoxBase)ctrl).ReadOnly = value;
                    else if (ctrl is AvUserControl)
                        ((AvUserControl)ctrl).ReadOnly = value;
                }
            }
        }
        #endregion

        #region Vlakna nacitani ciselniku (viz AvFormBasedOnUserControl.ReadLookups)
        /// <summary>
        /// Vsechna spustena vlakna nacitani (klic = poradi).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable ThreadList
        {
            get { return threadList; }
        }

        /// <summary>
        /// Prvni vlakno pro kazdy IdentString ciselniku.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable LookupList
        {
            get { return lookupList; }
        }

        public void JoinedThreadCountIncrement()
        {
            Interlocked.Increment(ref joinedThreadCount);
        }

        public void JoinedThreadCountDecrement()
        {
            Interlocked.Decrement(ref joinedThreadCount);
        }

        public void JoinedThreadCountReset()
        {
            Interlocked.Exchange(ref joinedThreadCount, 0);
        }

        /// <summary>
        /// Ceka, az se zaregistruji vsechna navazana vlakna a dobehnou vsechna vlakna nacitani, na ktera se ma cekat (ne NoWait).
        /// </summary>
        public void WaitReadLookups()
        {
            try
            {
                while (Thread.VolatileRead(ref joinedThreadCount) > 0)
                    Thread.Sleep(10);

                for (int i = 0; ; i++)
                {
                    AvFormBasedOnUserControl.lookupThread vlakno;
                    lock (this)
                    {
                        if (i >= threadList.Count)
                            break;
                        vlakno = (AvFormBasedOnUserControl.lookupThread)threadList[i];
                    }
                    if (vlakno == null || vlakno.NoWait)
                        continue;
                    while (!vlakno.OdstranSiObjektyVolano && vlakno.IsAlive)
                        Thread.Sleep(10);
                }
            }
            catch (ThreadAbortException)
            {
                CYVETO.Sys.SharedFramework.ResetAbort();
            }
        }
        #endregion

        #region IOdstranSiObjekty
        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }

        /// <summary>
        /// Zastavi vlakna nacitani a uvolni prvky, ktere samy umi uvolnit sve objekty.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            if (odstranSiObjektyVolano)
                return;
            odstranSiObjektyVolano = true;
            AvFormBasedOnUserControl.ClearThreads(this);
            lock (this)
            {
                foreach (AvFormBasedOnUserControl.lookupThread vlakno in threadList.Values)
                    vlakno.OdstranSiObjekty();
                threadList.Clear();
                lookupList.Clear();
            }
            foreach (Control ctrl in Controls)
            {
                IOdstranSiObjekty o = ctrl as IOdstranSiObjekty;
                if (o != null && !o.OdstranSiObjektyVolano)
                    o.OdstranSiObjekty();
            }
        }
        #endregion

    }
}
