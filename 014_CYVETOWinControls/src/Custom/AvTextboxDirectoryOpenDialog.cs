/*
 * Picks a directory through an avOpenDirectory object created on each button press, writing its
 * DirectoryName into the inner AvTextBox3Point when BrowserDialogResult is OK. Text, the
 * TextChanged, CYVETOTextChanged and CYVETOLostFocus events, and the security members forward to
 * the inner box. Enabled is redeclared to push the flag onto the inner box, and Description and
 * RootFolder are fixed-value properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using Interfaces = CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Utils;


namespace  CYVETO.WinControls.Custom
{
    /// <summary>
    /// Summary description for AvTextBoxDirectoryOpenDialog.
    /// </summary>
    public class AvTextBoxDirectoryOpenDialog	: AvUserControl, Interfaces.ICheckable,Sys.XamlPrizpusobeni.IAutofillControl
    {
        #region ICheckable Members
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }
        /// <summary>
        /// Always returns false; shows a developer message unless NenastavovatNahodnouHodnotu is
        /// true.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            bool zmenenaHodnota = false;
            if (!this.nenastavovatNahodnouHodnotu) OnlyDevelopers.MessageBoxShow("AvTextBoxDirectoryOpenDialog: neni zvolen zpusob nastaveni nahodne hodnoty");
            return zmenenaHodnota;
        }
        private bool nenastavovatNahodnouHodnotu = false;
        #endregion
        /// <summary>
        /// Holds the directory path; no dialog field is kept, since a new avOpenDirectory is made
        /// per press.
        /// </summary>
        Basic.AvTextBox3Point avTextBox3Point1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool povinne = false;

		public AvTextBoxDirectoryOpenDialog()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}
        #region ICheckable Members

        /// <summary>
        /// Stored only; IsValid does not read it.
        /// </summary>
        [DefaultValue(false)]
        public bool Povinne
        {
            get
            {
                return povinne;
            }
            set
            {
                povinne = value;
            }
        }

        /// <summary>
        /// Passes on any non-empty text; the directory is not checked.
        /// </summary>
        public bool IsValid()
        {
            return this.Text.Length > 0;
        }
        #endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.avTextBox3Point1 = new CYVETO.WinControls.Basic.AvTextBox3Point();
            this.SuspendLayout();
            // 
            // avTextBox3Point1
            // 
            this.avTextBox3Point1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avTextBox3Point1.Location = new System.Drawing.Point(0, 0);
            this.avTextBox3Point1.Name = "avTextBox3Point1";
            this.avTextBox3Point1.Pokus = null;
            this.avTextBox3Point1.Size = new System.Drawing.Size(168, 20);
            this.avTextBox3Point1.TabIndex = 0;
            this.avTextBox3Point1.ButtonClick += new System.EventHandler(this.avTextBox3Point1_ButtonClick);
            // 
            // AvTextBoxFileOpenDialog
            // 
            this.Controls.Add(this.avTextBox3Point1);
            this.Name = "AvTextBoxFileOpenDialog";
            this.Size = new System.Drawing.Size(168, 20);
            this.ResumeLayout(false);

		}
		#endregion

        #region Text changes

		public override string Text
		{
			get
			{
                return avTextBox3Point1.Text;
			}
			set
			{
                avTextBox3Point1.Text = value;
			}
		}

        /// <summary>
        /// Handlers attach to the inner box's event, so they run when the box's text changes; this
        /// declaration hides the inherited TextChanged for callers typed as this class.
        /// </summary>
        public event EventHandler TextChanged
        {
            add
            {
                 this.avTextBox3Point1.TextChanged += value;
            }
            remove
            {
                this.avTextBox3Point1.TextChanged -= value;
            }

        }

        /// <summary>
        /// Subscriptions pass straight to the inner box; nothing is raised by this control itself.
        /// </summary>
        public event CYVETOFramework.CYVETOTextChangedEventHandler CYVETOTextChanged
        {
            add
            {
                this.avTextBox3Point1.CYVETOTextChanged += value;
            }
            remove
            {
                this.avTextBox3Point1.CYVETOTextChanged -= value;
            }

        }

        public event EventHandler CYVETOLostFocus
        {
            add
            {
                this.avTextBox3Point1.CYVETOLostFocus += value;
            }
            remove
            {
                this.avTextBox3Point1.CYVETOLostFocus -= value;
            }
        }
        #endregion

        #region Dialog

        /// <summary>
        /// DirectoryName is read before BrowserDialogResult is checked, but the path is applied
        /// only when the result is OK, so Cancel leaves the box as it was.
        /// </summary>
        private void avTextBox3Point1_ButtonClick(object sender, EventArgs e)
        {
            avOpenDirectory dialog = new avOpenDirectory();
            string path = dialog.DirectoryName;
            if (dialog.BrowserDialogResult == System.Windows.Forms.DialogResult.OK) avTextBox3Point1.Text = path;
        }

        #endregion
        #region security
        public string GuidProPravo
        {
            set { avTextBox3Point1.GuidProPravo = value; }
            get { return avTextBox3Point1.GuidProPravo; }
        }

        public CYVETO.CYVETOFramework.Security.ConditionList CondList
        {
            set { avTextBox3Point1.CondList = value; }
            get { return avTextBox3Point1.CondList; }
        }

        public CYVETO.CYVETOFramework.Security.Pristupnosti Pristup
        {
            set { avTextBox3Point1.Pristup = value; }
            get { return avTextBox3Point1.Pristup; }
        }
        /// <summary>
        /// Asks the inner box to reapply its own security state.
        /// </summary>
        public void RefreshSecurityStatus()
        {
            avTextBox3Point1.RefreshSecurityStatus();
        }
        #endregion
        /// <summary>
        /// Declared with new, so only callers using this class's type reach the setter that also
        /// enables the inner box; setting Enabled through a Control reference skips that copy.
        /// </summary>
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                avTextBox3Point1.Enabled = base.Enabled;
            }
        }
        #region Default Properties

        /// <summary>
        /// Assigned values are not stored; the getter always returns null.
        /// </summary>
        public string Description
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Assigned values are not stored; the getter always returns Desktop.
        /// </summary>
        public Environment.SpecialFolder RootFolder
        {
            get
            {
                return Environment.SpecialFolder.Desktop;
            }
            set
            {
            }
        }
        #endregion

    }
}
