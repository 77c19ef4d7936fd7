/*
 * Base form with an OK and a Zpět button in DolniPanel and a shared tooltip. OK keeps the form
 * open by resetting DialogResult when CheckControl fails, and Zpět closes Thisform. sestavForm
 * makes OK the accept button of the built form. Clean-up runs through OdstranSiObjekty, which
 * Dispose calls before disposing the designer container.
 */
using System;
using System.Windows.Forms;

using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Summary description for frmOkZrus.
    /// </summary>
	[Obsolete("Použij třídu frmUlozitAPridat a navol si tlačítko OK.", false)] 
    public class frmOkZrus : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
	{
		public CYVETO.WinControls.Custom.AvButtonPodForm btnOK;
		public CYVETO.WinControls.Custom.AvButtonPodForm btnZrus;
		public System.Windows.Forms.ToolTip toolTip;

        public frmOkZrus():this(null)
		{
		}
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// SestavMenuPopisek runs after InitializeComponent, so the controls created there are
		/// already in place when it is called.
		/// </summary>
		public frmOkZrus(PraAgenda agenda):base(agenda)
        {
            InitializeComponent();
            CYVETO.WinControls.BasicForms.frmUlozAPridej.SestavMenuPopisek(this);
		}


        #region ODSTRANENI OBJEKTU
        public override void OdstranSiObjekty()
        {
            try
            {
                // Zrušení objektu toolTip
                if (toolTip != null)
                  toolTip.RemoveAll();

                // Errors anywhere in this block are only reported, so base.OdstranSiObjekty still
                // runs afterwards.
                toolTip = null;

                refreshObject = null;

                // The handlers are detached only when odstranujeSiObjekty is false; when it is true they stay
                // attached.
                if (!odstranujeSiObjekty)
                {
                    btnZrus.Click -= new System.EventHandler(this.btnZrus_Click);
                    btnOK.Click -= new System.EventHandler(this.btnOK_Click);
                }

                // The context menu's items are cleared before the menu is disposed and detached
                // from the form.
                if (this.ContextMenu != null)
                {
                    this.ContextMenu.MenuItems.Clear();

                    this.ContextMenu.Dispose();

                    this.ContextMenu = null;
                }
            }
            catch (Exception ec)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(ec);
            }

            base.OdstranSiObjekty();
        }


        /// <summary>
        /// Clean-up failures are caught and reported, so the container and base disposal still run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Nastavuji objekty na noll, aby se Garbage Collektor
                // mohl postarat o nevyužitelné objekty.
                OdstranSiObjekty();
            }
            catch (Exception ec)
            {
                CYVETOErrors.UserErrors(ec, Session.Current.ID, Session.Current.LoginName);
            }

            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Jmeno (cislo) sestavy, pro kterou je formular otevren; nastavuje ho filtr sestavy (frmFilter).
        /// </summary>
        public string JmenoSestavy { get; set; }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnZrus = new CYVETO.WinControls.Custom.AvButtonPodForm();
            this.btnOK = new CYVETO.WinControls.Custom.AvButtonPodForm();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DolniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnZrus,
            this.btnOK});
            // 
            // btnZrus
            // 
            this.btnZrus.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrus.Location = new System.Drawing.Point(132, 9);
            this.btnZrus.Name = "btnZrus";
            this.btnZrus.Poradi = 2;
            this.btnZrus.TabIndex = 2;
            this.btnZrus.Text = "&Zpět";
            this.btnZrus.Click += new System.EventHandler(this.btnZrus_Click);
            this.btnZrus.JsemVidet = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(52, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Poradi = 1;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.JsemVidet = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 2000;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // frmOkZrus
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmOkZrus";
            this.DolniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void btnZrus_Click(object sender, System.EventArgs e)
		{
            Thisform.Close();
		}

        /// <summary>
        /// Read-only mode disables only OK; Zpět stays usable, so the form can still be closed.
        /// </summary>
        public override void SetReadOnly()
        {
            base.SetReadOnly();
            btnOK.Enabled = false;
        }

		/// <summary>
		/// The button's DialogResult is OK, which closes a modal form. The method is virtual, so
		/// derived forms can extend the checks.
		/// </summary>
		protected virtual void btnOK_Click(object sender, System.EventArgs e)
		{
			if(!CheckControl())
				this.Thisform.DialogResult = System.Windows.Forms.DialogResult.None; //Aby to nezavøelo formuláø, pokud neprojdou kontroly.
		}

        protected override AvForm sestavForm()
        {
            AvForm frm = base.sestavForm();

            // Pressing Enter on the built form triggers btnOK and therefore the same checks.
            frm.AcceptButton = this.btnOK;

            return frm;
        }
    }
}
