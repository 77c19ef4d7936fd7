/*
 * Wraps one AvTextBox3Point, docked to fill the control, and pairs it with an OpenFileDialog built
 * in the constructor. Pressing the box's button shows the dialog; on OK the chosen file name is
 * written into the box and AfterDialogResultOK is raised. Text, the dialog options and the
 * security members all forward to the inner objects, so the control holds no copy of the path or
 * the settings. InitializeComponent must run before anything else, because Text and the security
 * members dereference avTextBox3Point1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using Interfaces = CYVETO.WinControls.Interfaces;

namespace  CYVETO.WinControls.Custom
{
    /// <summary>
    /// Summary description for AvTextBoxFileOpenDialog.
    /// </summary>
    public class AvTextBoxFileOpenDialog	: AvUserControl, Interfaces.ICheckable,Sys.XamlPrizpusobeni.IAutofillControl, Interfaces.ISecurityWinControl
    {
        #region ICheckable Members
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }
        /// <summary>
        /// Never sets a value and always returns false; unless NenastavovatNahodnouHodnotu is true
        /// it only shows a developer message.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            bool zmenenaHodnota = false;
            if (!this.nenastavovatNahodnouHodnotu) OnlyDevelopers.MessageBoxShow("AvTextBoxFileOpenDialog: neni zvolen zpusob nastaveni nahodne hodnoty");
            return zmenenaHodnota;
        }
        private bool nenastavovatNahodnouHodnotu = false;
        #endregion
        /// <summary>
        /// Holds the path shown to the user; Text, Enabled and every security member act on this
        /// box.
        /// </summary>
        AvTextBox3Point avTextBox3Point1;
        /// <summary>
        /// Created once and reused on every button press, so Filter, InitialDirectory and the other
        /// options persist between showings.
        /// </summary>
        OpenFileDialog openFileDialog;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool povinne = false;

		public AvTextBoxFileOpenDialog()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The field has no initializer, so this branch always runs here; RestoreDirectory
            // makes the dialog put the process's current directory back when it closes.
            if (openFileDialog == null)
            {
                openFileDialog = new OpenFileDialog();
                openFileDialog.RestoreDirectory = true;
            }
		}
        /// <summary>
        /// Copies the new state onto the inner box so its own Enabled flag tracks the container's.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.avTextBox3Point1.Enabled = this.Enabled;
        }
        #region ICheckable Members

        /// <summary>
        /// Only stored here; IsValid does not read it, so callers decide what a required but empty
        /// box means.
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
        /// Reads the inner box's text, so a value of at least one character passes; a path of
        /// spaces counts as valid and nothing checks that the file exists.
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

        /// <summary>
        /// Browsable makes the overridden Text show in the designer's property grid; both accessors
        /// go straight to the inner box.
        /// </summary>
        [Browsable(true)]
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
        #endregion

        #region OpenFileDialog Properties

        /// <summary>
        /// These four properties pass through to openFileDialog and take effect the next time the
        /// button is pressed; FilterIndex is one-based and picks an entry of Filter.
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return openFileDialog.InitialDirectory;
            }
            set
            {
                openFileDialog.InitialDirectory = value;
            }
        }

        public string Filter
        {
            get
            {
                return openFileDialog.Filter;
            }
            set
            {
                openFileDialog.Filter = value;
            }
        }

        public int FilterIndex
        {
            get
            {
                return openFileDialog.FilterIndex;
            }
            set
            {
                openFileDialog.FilterIndex = value;
            }
        }

        public bool CheckFileExists
        {
            get
            {
                return openFileDialog.CheckFileExists;
            }
            set
            {
                openFileDialog.CheckFileExists = value;
            }
        }
        #endregion

        #region events
        public event EventHandler AfterDialogResultOK;

        /// <summary>
        /// Raised with this control as sender and empty arguments, only when at least one handler
        /// is attached.
        /// </summary>
        private void onAfterDialogResultOK()
        {
            if (AfterDialogResultOK != null) AfterDialogResultOK(this, new EventArgs());
        }
        #endregion

        #region Dialog

        /// <summary>
        /// The box's current text is not handed to the dialog; on Cancel the text is left as it
        /// was. The text is set before the event so handlers read the new path from Text.
        /// </summary>
        private void avTextBox3Point1_ButtonClick(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                avTextBox3Point1.Text = openFileDialog.FileName;
                onAfterDialogResultOK();
            }
        }

        #endregion
        #region security

        /// <summary>
        /// The security members keep nothing themselves; they read and write the inner box, and
        /// RefreshSecurityStatus asks it to reapply its state.
        /// </summary>
        public CYVETO.CYVETOFramework.Security.ConditionList CondList
        {
            set
            {
                avTextBox3Point1.CondList = value;
            }
            get
            {
                return avTextBox3Point1.CondList;
            }
        }

        public string GuidProPravo
        {
            set { avTextBox3Point1.GuidProPravo = value; }
            get { return avTextBox3Point1.GuidProPravo; }
        }

        public CYVETO.CYVETOFramework.Security.Pristupnosti Pristup
        {
            set { avTextBox3Point1.Pristup = value; }
            get { return avTextBox3Point1.Pristup; }
        }
        public void RefreshSecurityStatus()
        {
            avTextBox3Point1.RefreshSecurityStatus();
        }
        #endregion
	}
}
