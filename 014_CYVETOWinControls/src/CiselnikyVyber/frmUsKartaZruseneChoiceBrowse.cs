/*
 * Hosts a stock-card browser inside an OK/Cancel dialog and exposes it as a filter source. The
 * constructor creates a frmUsKartaBrowse for the given warehouse ID, starting with JenNezrus, and
 * docks it into the lower panel. A checkbox above it switches the browser between Vsechny and
 * JenNezrus and reloads it. VratVyrazWhere and the data, key and field properties pass straight
 * through to the inner browser. The layout, operator and prefill properties only hold values set
 * by callers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.WinControls.CiselnikyVyber
{
    public class frmUsKartaZruseneChoiceBrowse : CYVETO.WinControls.BasicForms.frmOkZrus, ISourceProFiltry, CYVETO.WinControls.Interfaces.IWhereAbleControl, System.ICloneable
        , CYVETO.WinControls.Interfaces.IUID
    {
        private frmUsKartaBrowse frmUsKartaBrowse;
        private AvPanel avPanel1;
        private AvPanel avPanel2;
        private AvCheckBox avCheckBoxCoZobrazit;

        /// <summary>
        /// Returns a fixed object name; derived classes can override it to name another source.
        /// </summary>
        protected virtual string getDbObjectName()
        {
            return "cUsSkladoveKartyTreeView";
        }
        string uid=null;
        
        [DefaultValue(null)]
        public string UID
        {
            get
            {
                return uid;
            }
            set
            {
                this.uid = value;
            }
        }

        private EventHandler _AfterValueChange;
        /// <summary>
        /// Subscriptions use a lock-free compare-exchange loop, so concurrent add and remove calls
        /// do not lose handlers.
        /// </summary>
        public event EventHandler AfterValueChange
        {
            add
            {
                EventHandler _previous;
                EventHandler _newHandler;
                do
                {
                    _previous = _AfterValueChange;
                    _newHandler = (EventHandler)Delegate.Combine(_previous, value);
                }
                while (_previous != System.Threading.Interlocked.CompareExchange(ref _AfterValueChange, _newHandler, _previous));
            }
            remove
            {
                EventHandler _previous;
                EventHandler _newHandler;
                do
                {
                    _previous = _AfterValueChange;
                    _newHandler = (EventHandler)Delegate.Remove(_previous, value);
                }
                while (_previous != System.Threading.Interlocked.CompareExchange(ref _AfterValueChange, _newHandler, _previous));
            }
        }

        /// <summary>
        /// The WHERE expression comes entirely from the inner browser, so it reflects the browser's
        /// current mode and selection.
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            return frmUsKartaBrowse.VratVyrazWhere(cesky);
        }
        /// <summary>
        /// Adds nothing to addp and returns null.
        /// </summary>
        public override String PridejAddParams(ref Hashtable addp, bool cesky)
        {
            return null;
        }
        public void RozeberVyraz(string vyraz)
        {
        }
        public void Smaz()
        {
        }

        [DefaultValue(FilterRezim.Simple)]
        private FilterRezim rezim = FilterRezim.Simple;
        public FilterRezim Rezim
        {
            get { return rezim; }
            set { rezim = value; }
        }

        /// <summary>
        /// Starts at -1 until a caller sets it; other layout values start at 0.
        /// </summary>
        private int topProSimple = -1;
        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        private int tabIndexProSimple;
        public int TabIndexProSimple
        {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        private int topProDetail;
        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        private int tabIndexProDetail;
        public int TabIndexProDetail
        {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }

        public virtual void ZpracujZmenuPriZadani()
        {
        }

        private CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty objektVyplneneHodnoty;
        public CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get
            {
                return objektVyplneneHodnoty;
            }
            set
            {
                objektVyplneneHodnoty = value;
            }
        }

        /// <summary>
        /// The following properties read from the inner browser each time and keep no copy.
        /// </summary>
        public virtual DataView DataProCiselnik
        {
            get { return frmUsKartaBrowse.DataProCiselnik; }
        }

        public virtual bool Multiselect
        {
            get { return frmUsKartaBrowse.Multiselect; }
        }

        public virtual bool UseTempTable
        {
            get { return frmUsKartaBrowse.UseTempTable; }
        }

        /// <summary>
        /// Always false for this control.
        /// </summary>
        public bool NewWindow
        {
            get { return false; }
        }

        public string DetailField
        {
            get { return frmUsKartaBrowse.DetailField; }
        }

        public string DisplayField
        {
            get { return frmUsKartaBrowse.DisplayField; }
        }

        public string KeyField
        {
            get { return frmUsKartaBrowse.KeyField; }
        }

        public string[] DataSetNames
        {
            get { return frmUsKartaBrowse.DataSetNames; }
        }

        public string[] PublicNames
        {
            get { return frmUsKartaBrowse.PublicNames; }
        }

        /// <summary>
        /// Always null for this control.
        /// </summary>
        public string GuidProXML
        {
            get { return null; }
        }

        private string[] povoleneOperatory;
        public string[] PovoleneOperatory
        {
            get { return povoleneOperatory; }
            set { povoleneOperatory = value; }
        }

        private string prednastavitOperator;
        public string PrednastavitOperator
        {
            get { return prednastavitOperator; }
            set { prednastavitOperator = value; }
        }

        private string hodnotaKPredvyplneni;
        public string HodnotaKPredvyplneni
        {
            get { return hodnotaKPredvyplneni; }
            set { hodnotaKPredvyplneni = value; }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private string cUsKarta_id = "";

        public frmUsKartaZruseneChoiceBrowse(string cUsSklad_id)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The inner browser is created after InitializeComponent because it is added to
            // avPanel2, which that method creates.
            this.NadpisNadForm = "Skladové karty";

            // OK starts disabled.
            this.btnOK.Enabled = false;

            // Starts in JenNezrus mode, which matches the checkbox's initial unchecked state.
            this.frmUsKartaBrowse = new frmUsKartaBrowse(cUsSklad_id, frmUsKartaBrowse.JakyKartyVracetEnum.JenNezrus);
            this.frmUsKartaBrowse.Name = "frmUsKartaBrowse";
            this.frmUsKartaBrowse.Dock = DockStyle.Fill;
            this.avPanel2.Controls.Add(this.frmUsKartaBrowse);
        }

        /// <summary>
        /// Raises AfterValueChange with this control as sender; the uid and row arguments are not
        /// passed on.
        /// </summary>
        protected virtual void avTreeViewSCudly_SynchronizeEvent(string uid, System.Data.DataRow dr)
        {
            if (this._AfterValueChange != null) this._AfterValueChange(this, new EventArgs());
        }

        public string CUsKarta_id
        {
            get { return this.cUsKarta_id; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.avPanel2 = new AvPanel();
            this.avPanel1 = new AvPanel();
            this.avCheckBoxCoZobrazit = new AvCheckBox();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.avPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(72, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(152, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 260);
            this.DolniPanel.Size = new System.Drawing.Size(300, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.avPanel2);
            this.HorniPanel.Controls.Add(this.avPanel1);
            this.HorniPanel.Size = new System.Drawing.Size(300, 260);
            // 
            // avPanel2
            // 
            this.avPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avPanel2.Location = new System.Drawing.Point(0, 23);
            this.avPanel2.Name = "avPanel2";
            this.avPanel2.Size = new System.Drawing.Size(300, 237);
            this.avPanel2.TabIndex = 2;
            // 
            // avPanel1
            // 
            this.avPanel1.Controls.Add(this.avCheckBoxCoZobrazit);
            this.avPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.avPanel1.Location = new System.Drawing.Point(0, 0);
            this.avPanel1.Name = "avPanel1";
            this.avPanel1.Size = new System.Drawing.Size(300, 23);
            this.avPanel1.TabIndex = 1;
            // 
            // avCheckBoxCoZobrazit
            // 
            this.avCheckBoxCoZobrazit.AutoSize = true;
            this.avCheckBoxCoZobrazit.GuidProText = null;
            this.avCheckBoxCoZobrazit.Location = new System.Drawing.Point(3, 3);
            this.avCheckBoxCoZobrazit.Name = "avCheckBoxCoZobrazit";
            this.avCheckBoxCoZobrazit.Size = new System.Drawing.Size(109, 17);
            this.avCheckBoxCoZobrazit.TabIndex = 0;
            this.avCheckBoxCoZobrazit.Text = "Zobrazit i zrušené";
            this.avCheckBoxCoZobrazit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBoxCoZobrazit.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.avCheckBoxCoZobrazit.UseVisualStyleBackColor = true;
            this.avCheckBoxCoZobrazit.CheckedChanged += new System.EventHandler(this.avCheckBoxCoZobrazit_CheckedChanged);
            // 
            // frmUsKartaZruseneChoiceBrowse
            // 
            this.MaximumSize = new System.Drawing.Size(315, 315);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "frmUsKartaZruseneChoiceBrowse";
            this.Size = new System.Drawing.Size(300, 300);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.avPanel1.ResumeLayout(false);
            this.avPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Checked selects Vsechny and unchecked selects JenNezrus; the mode is set before Requery
        /// so the reload uses it.
        /// </summary>
        private void avCheckBoxCoZobrazit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.avCheckBoxCoZobrazit.Checked)
                this.frmUsKartaBrowse.JakyKartyVracet = frmUsKartaBrowse.JakyKartyVracetEnum.Vsechny;
            else
                this.frmUsKartaBrowse.JakyKartyVracet = frmUsKartaBrowse.JakyKartyVracetEnum.JenNezrus;

            this.frmUsKartaBrowse.Requery();
        }

    }
}
