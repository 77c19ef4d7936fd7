/*
 * Borderless popup that an AvCiselnik shows as its picker window, with a bottom bar of small image
 * buttons and a corner grip for resizing by drag. The accept button and the form's Enter key close
 * it through zavriCiselnik with acceptance, while the close button, Escape and losing activation
 * close it without. On closing, subclasses supply the chosen key through predZavrenim, and it is
 * written back to ObjektCiselnik only when accepted. Filter, refresh, unfilter and column buttons
 * call empty virtual hooks for subclasses to fill. ObjektCiselnik must be set before any close,
 * because zavriCiselnik dereferences it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Bazová třída pro všechny číselníky.
    /// </summary>
    public class BasePopupForm : AvForm
    {
        private IContainer components;
        protected System.Windows.Forms.Panel hlavniPanel;
        protected System.Windows.Forms.Button btnCustCol;
        protected System.Windows.Forms.Button btnUnFilter;
        protected System.Windows.Forms.Button btnRefresh;
        protected System.Windows.Forms.Button btnFilter;
        protected System.Windows.Forms.Button btnAccept;
        protected System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel Mainpanel;
        private System.Windows.Forms.Panel spodniPanel;
        private System.Windows.Forms.Panel horniPanel;
        private System.Windows.Forms.ImageList imageListBtn;
        private System.Windows.Forms.Label PBRezize;
        private AvCiselnik objektCiselnik;
        /// <summary>
        /// True only between mouse down and mouse up on the PBRezize grip, so mouse moves resize
        /// the form only while dragging.
        /// </summary>
        private bool resize = false;
        /// <summary>
        /// Set by the first zavriCiselnik and never cleared here, so later Deactivate events do not
        /// start a second close.
        /// </summary>
        private bool closing = false;
        /// <summary>
        /// While true, zavriCiselnik returns at once; btnFilter_Click holds it for the duration of
        /// filter() so a Deactivate raised meanwhile leaves the popup open.
        /// </summary>
        protected bool noClose = false;

        /// <summary>
        /// Obecný konstruktor. Inicializuje tlačítka.
        /// </summary>
        public BasePopupForm()
        {
            this.InitializeComponent();
            ToolTip myToolTip = new ToolTip();
            myToolTip.AutoPopDelay = 5000;
            myToolTip.InitialDelay = 1000;
            myToolTip.ReshowDelay = 500;
            myToolTip.ShowAlways = true;
            myToolTip.SetToolTip(this.btnFilter, "Nastavit filtr");
            myToolTip.SetToolTip(this.btnUnFilter, "Zrušit filtr");
            myToolTip.SetToolTip(this.btnClose, "Zavřít");
            myToolTip.SetToolTip(this.btnRefresh, "Přenačíst data");
            myToolTip.SetToolTip(this.btnCustCol, "Skryté sloupce");
        }

        public AvCiselnik ObjektCiselnik
        {
            get { return objektCiselnik; }
            set { objektCiselnik = value; }
        }

        /// <summary>
        /// Returns an empty string instead of failing when Session.Current throws
        /// SpatnePouzitiSessionException.
        /// </summary>
        protected string vratSessionId()
        {
            string sessionId = "";
            try
            {
                sessionId = Session.Current.ID.ToString();
            }
            catch (CYVETOFramework.Exceptions.SpatnePouzitiSessionException)
            {
            }
            return sessionId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasePopupForm));

            this.Mainpanel = new System.Windows.Forms.Panel();
            this.hlavniPanel = new System.Windows.Forms.Panel();
            this.spodniPanel = new System.Windows.Forms.Panel();
            this.btnAccept = new System.Windows.Forms.Button();
            this.imageListBtn = new System.Windows.Forms.ImageList(this.components);
            this.PBRezize = new System.Windows.Forms.Label();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnUnFilter = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.horniPanel = new System.Windows.Forms.Panel();
            this.btnCustCol = new System.Windows.Forms.Button();

            this.Mainpanel.SuspendLayout();
            this.spodniPanel.SuspendLayout();
            this.SuspendLayout();

            // Mainpanel
            this.Mainpanel.BorderStyle = BorderStyle.FixedSingle;
            this.Mainpanel.Controls.Add(this.hlavniPanel);
            this.Mainpanel.Controls.Add(this.spodniPanel);
            this.Mainpanel.Controls.Add(this.horniPanel);
            this.Mainpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Mainpanel.Location = new System.Drawing.Point(0, 0);
            this.Mainpanel.Name = "Mainpanel";
            this.Mainpanel.Size = new System.Drawing.Size(296, 280);
            this.Mainpanel.TabIndex = 0;

            // hlavniPanel
            this.hlavniPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlavniPanel.Location = new System.Drawing.Point(0, 24);
            this.hlavniPanel.Name = "hlavniPanel";
            this.hlavniPanel.Size = new System.Drawing.Size(294, 230);
            this.hlavniPanel.TabIndex = 4;

            // spodniPanel
            this.spodniPanel.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.spodniPanel.Controls.Add(this.btnCustCol);
            this.spodniPanel.Controls.Add(this.btnAccept);
            this.spodniPanel.Controls.Add(this.PBRezize);
            this.spodniPanel.Controls.Add(this.btnFilter);
            this.spodniPanel.Controls.Add(this.btnRefresh);
            this.spodniPanel.Controls.Add(this.btnUnFilter);
            this.spodniPanel.Controls.Add(this.btnClose);
            this.spodniPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.spodniPanel.Location = new System.Drawing.Point(0, 254);
            this.spodniPanel.Name = "spodniPanel";
            this.spodniPanel.Size = new System.Drawing.Size(294, 24);
            this.spodniPanel.TabIndex = 5;

            // btnAccept
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.ImageIndex = 1;
            this.btnAccept.ImageList = this.imageListBtn;
            this.btnAccept.Location = new System.Drawing.Point(244, 6);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(0, 0);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.TabStop = false;
            this.btnAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);

            // imageListBtn
            this.imageListBtn.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBtn.ImageStream")));
            this.imageListBtn.TransparentColor = System.Drawing.Color.Olive;
            this.imageListBtn.Images.SetKeyName(0, "");
            this.imageListBtn.Images.SetKeyName(1, "");
            this.imageListBtn.Images.SetKeyName(2, "");
            this.imageListBtn.Images.SetKeyName(3, "");
            this.imageListBtn.Images.SetKeyName(4, "");
            this.imageListBtn.Images.SetKeyName(5, "");
            this.imageListBtn.Images.SetKeyName(6, "coledit.bmp");

            // PBRezize
            this.PBRezize.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.PBRezize.Dock = System.Windows.Forms.DockStyle.Right;
            this.PBRezize.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            this.PBRezize.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.PBRezize.ImageIndex = 5;
            this.PBRezize.ImageList = this.imageListBtn;
            this.PBRezize.Location = new System.Drawing.Point(278, 0);
            this.PBRezize.Name = "PBRezize";
            this.PBRezize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PBRezize.Size = new System.Drawing.Size(16, 24);
            this.PBRezize.TabIndex = 5;
            this.PBRezize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PBResize_MouseDown);
            this.PBRezize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PBResize_MouseMove);
            this.PBRezize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PBResize_MouseUp);

            // btnFilter
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFilter.ImageIndex = 3;
            this.btnFilter.ImageList = this.imageListBtn;
            this.btnFilter.Location = new System.Drawing.Point(41, 5);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(13, 13);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);

            // btnRefresh
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ImageIndex = 2;
            this.btnRefresh.ImageList = this.imageListBtn;
            this.btnRefresh.Location = new System.Drawing.Point(22, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(13, 13);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);

            // btnUnFilter
            this.btnUnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUnFilter.ImageIndex = 4;
            this.btnUnFilter.ImageList = this.imageListBtn;
            this.btnUnFilter.Location = new System.Drawing.Point(60, 5);
            this.btnUnFilter.Name = "btnUnFilter";
            this.btnUnFilter.Size = new System.Drawing.Size(13, 13);
            this.btnUnFilter.TabIndex = 1;
            this.btnUnFilter.Click += new System.EventHandler(this.btnUnFilter_Click);

            // btnClose
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ImageIndex = 0;
            this.btnClose.ImageList = this.imageListBtn;
            this.btnClose.Location = new System.Drawing.Point(3, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(13, 13);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.BasePopupForm_Deactivate);

            // horniPanel
            this.horniPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.horniPanel.Location = new System.Drawing.Point(0, 0);
            this.horniPanel.Name = "horniPanel";
            this.horniPanel.Size = new System.Drawing.Size(294, 24);
            this.horniPanel.TabIndex = 3;
            this.horniPanel.Visible = false;

            // btnCustCol
            this.btnCustCol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustCol.ImageIndex = 6;
            this.btnCustCol.ImageList = this.imageListBtn;
            this.btnCustCol.Location = new System.Drawing.Point(90, 5);
            this.btnCustCol.Name = "btnCustCol";
            this.btnCustCol.Size = new System.Drawing.Size(13, 13);
            this.btnCustCol.TabIndex = 7;
            this.btnCustCol.Click += new System.EventHandler(this.btnCustCol_Click);
            
            // BasePopupForm
            this.AcceptButton = this.btnAccept;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(296, 280);
            this.ControlBox = false;
            this.Controls.Add(this.Mainpanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasePopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BasePopupForm";
            this.Deactivate += new System.EventHandler(this.BasePopupForm_Deactivate);
            this.Mainpanel.ResumeLayout(false);
            this.spodniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion




        private void PBResize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.resize = true;
        }

        private void PBResize_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.resize = false;
        }

        private void PBResize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.resize)
            {
                // e.Y is relative to the grip, which is 24 pixels high like the bottom panel, so
                // dragging to e.Y = 30 grows the form by 6 and e.Y = 20 shrinks it by 4.
                this.Height = this.Height + e.Y - 24;
                // Same idea with the grip width of 16: e.X = 20 widens the form by 4.
                this.Width = this.Width + e.X - this.PBRezize.Width;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Zavře číselník a uloží nebo vyhodí klíč.
        /// </summary>
        /// <param name="accept">Stav tlačítka</param>
        protected void zavriCiselnik(bool accept)
        {
            // Returns before setting closing, so a blocked close can still happen on a later
            // Deactivate.
            if (this.noClose) return;
            this.closing = true;
            // The key is asked for before the popup is closed, while the subclass can still read
            // its own controls.
            string key = this.predZavrenim(accept);

            if (this.Owner == null) this.Owner = this.objektCiselnik.ParentForm;
            Form parentForm = this.objektCiselnik.ParentForm;
            // The parent form gets focus before the popup is closed.
            if (parentForm != null) parentForm.Focus();
            this.objektCiselnik.ClosePopupForm();
            // A null key from predZavrenim leaves Key unchanged even on accept.
            if (accept && key != null)
            {
                this.objektCiselnik.Key = key;
            }
        }

        /// <summary>
        /// Also wired to btnClose.Click, so the close button is a non-accepting close.
        /// </summary>
        private void BasePopupForm_Deactivate(object sender, System.EventArgs e)
        {
            if (!this.closing) this.zavriCiselnik(false);
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            this.refreshData();
        }

        private void btnUnFilter_Click(object sender, System.EventArgs e)
        {
            this.unfilter();
        }

        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            this.noClose = true;
            try
            {
                // The finally resets noClose even if filter() throws.
                this.filter();
            }
            finally
            {
                this.noClose = false;
            }
        }

        private void btnAccept_Click(object sender, System.EventArgs e)
        {
            this.zavriCiselnik(true);
        }
        private void btnCustCol_Click(object sender, System.EventArgs e)
        {
            this.customColumns();
        }

        /// <summary>
        /// Nastaví klíč.
        /// </summary>
        public virtual void SetKey(string key)
        {
        }

        /// <summary>
        /// Nastaví parametry objektu při jeho zobrazení
        /// </summary>
        public virtual void SestavForm()
        {
        }

        /// <summary>
        /// Virtuální metoda vyvolaná na události 'OnUnfilter'.
        /// </summary>
        protected virtual void unfilter()
        {
        }

        /// <summary>
        /// Virtuální metoda vyvolaná na události 'OnFilter'.
        /// </summary>
        protected virtual void filter()
        {
        }
        protected virtual void refreshData()
        {
        }
        /// <summary>
        /// Base version returns null, so accepting does not change the key unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual string predZavrenim(bool accept)
        {
            return null;
        }
        protected virtual void customColumns()
        {
        }

        /// <summary>
        /// Zviditelní panel a nechá ho být nezakrytý.
        /// </summary>
        public virtual void ShowMe()
        {
            this.Show();
        }
    }
}
