/*
 * Lets the user pick a folder: the inner box's button shows a FolderBrowserDialog primed with the
 * box's current text and, on OK, writes the chosen path back. Text and the security members
 * forward to the inner box. Unlike the file controls, it raises no event after a choice and sets
 * no extra dialog options.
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
    /// Summary description for AvTextBoxFolderBrowserDialog.
    /// </summary>
    public class AvTextBoxFolderBrowserDialog	: AvUserControl, Interfaces.ICheckable, Sys.XamlPrizpusobeni.IAutofillControl, Interfaces.ISecurityWinControl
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
            if (!this.nenastavovatNahodnouHodnotu) OnlyDevelopers.MessageBoxShow("AvTextBoxFileSaveDialog: neni zvolen zpusob nastaveni nahodne hodnoty");
            return zmenenaHodnota;
        }
        private bool nenastavovatNahodnouHodnotu = false;
        #endregion
        AvTextBox3Point avTextBox3Point1;
        /// <summary>
        /// Created once in the constructor and reused, so the last selection persists on the dialog
        /// object.
        /// </summary>
        FolderBrowserDialog folderBrowserDialog;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool povinne = false;

		public AvTextBoxFolderBrowserDialog()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The field has no initializer, so the dialog is always created here.
            if (folderBrowserDialog == null)
            {
                folderBrowserDialog = new FolderBrowserDialog();
            }
		}
        #region ICheckable Members

        /// <summary>
        /// Stored only; IsValid does not consult it.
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
        /// Any non-empty text passes; the folder is not checked for existence.
        /// </summary>
        public bool IsValid()
        {
            return this.Text.Length > 0;
        }
        #endregion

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
            // AvTextBoxFolderBrowserDialog
            // 
            this.Controls.Add(this.avTextBox3Point1);
            this.Name = "AvTextBoxFolderBrowserDialog";
            this.Size = new System.Drawing.Size(168, 20);
            this.ResumeLayout(false);

		}
		#endregion

        #region Text changes

		/// <summary>
		/// Both accessors go to the inner box, so the button handler and IsValid see the same
		/// value.
		/// </summary>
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

        #region Dialog

        /// <summary>
        /// Seeding SelectedPath from the box makes the dialog open at the folder already typed; on
        /// Cancel the box keeps its text.
        /// </summary>
        private void avTextBox3Point1_ButtonClick(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = avTextBox3Point1.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK) avTextBox3Point1.Text = folderBrowserDialog.SelectedPath;
        }
        #endregion

        #region security

        /// <summary>
        /// Security state lives in the inner box; these members forward to it and
        /// RefreshSecurityStatus asks it to reapply.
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
