/*
 * Same layout as the open-file control, but the inner box's button shows a SaveFileDialog and on
 * OK writes the chosen file name into the box, then raises AfterDialogResultOK. The dialog is
 * created once in the constructor and its options are exposed as pass-through properties. Text and
 * the security members forward to the inner box, so it is the only place the path is kept.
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
    /// Summary description for AvTextBoxFileSaveDialog.
    /// </summary>
    public class AvTextBoxFileSaveDialog	: AvUserControl, Interfaces.ICheckable,Sys.XamlPrizpusobeni.IAutofillControl, Interfaces.ISecurityWinControl
    {
        #region ICheckable Members
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }
        /// <summary>
        /// Always returns false without changing anything; shows a developer message unless
        /// NenastavovatNahodnouHodnotu is true.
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
        /// One dialog instance serves every button press, so options set through the properties
        /// below stay in force.
        /// </summary>
        SaveFileDialog saveFileDialog;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool povinne = false;

		public AvTextBoxFileSaveDialog()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The field starts null, so the dialog is always created here; RestoreDirectory puts
            // the current directory back after the dialog closes.
            if (saveFileDialog == null)
            {
                saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
            }
		}
        #region ICheckable Members

        /// <summary>
        /// Stored only; IsValid ignores it.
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
        /// Passes when the inner box holds any text; it does not check the path or whether the file
        /// can be written.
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
            // AvTextBoxFileSaveDialog
            // 
            this.Controls.Add(this.avTextBox3Point1);
            this.Name = "AvTextBoxFileSaveDialog";
            this.Size = new System.Drawing.Size(168, 20);
            this.ResumeLayout(false);

		}
		#endregion

        #region Text changes

		/// <summary>
		/// Without a Browsable attribute this override follows the base class's designer
		/// visibility; reads and writes go to the inner box.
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

        #region SaveFileDialog Properties

        /// <summary>
        /// Forwarded to saveFileDialog; changes apply the next time the dialog opens.
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return saveFileDialog.InitialDirectory;
            }
            set
            {
                saveFileDialog.InitialDirectory = value;
            }
        }

        public string Filter
        {
            get
            {
                return saveFileDialog.Filter;
            }
            set
            {
                saveFileDialog.Filter = value;
            }
        }

        public int FilterIndex
        {
            get
            {
                return saveFileDialog.FilterIndex;
            }
            set
            {
                saveFileDialog.FilterIndex = value;
            }
        }

        /// <summary>
        /// CheckFileExists on a save dialog makes it refuse a name whose file does not yet exist.
        /// </summary>
        public bool CheckFileExists
        {
            get
            {
                return saveFileDialog.CheckFileExists;
            }
            set
            {
                saveFileDialog.CheckFileExists = value;
            }
        }
        #endregion

        #region events
        public event EventHandler AfterDialogResultOK;

        /// <summary>
        /// Fires only when handlers are attached, with this control as sender.
        /// </summary>
        private void onAfterDialogResultOK()
        {
            if (AfterDialogResultOK != null) AfterDialogResultOK(this, new EventArgs());
        }
        #endregion

        #region Dialog

        /// <summary>
        /// The current text is not passed in as the starting file name; the box is updated before
        /// the event so handlers see the new path.
        /// </summary>
        private void avTextBox3Point1_ButtonClick(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                avTextBox3Point1.Text = saveFileDialog.FileName;
                onAfterDialogResultOK();
            }
        }

        #endregion

        #region security

        /// <summary>
        /// Delegates to the inner box, which owns the security state.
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
