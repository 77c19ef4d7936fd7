/*
 * A dialog where the logged-in user picks another user to stand in for. A selection in the grid
 * and a radio-button mode together become a ZastupInfo in setResult. setResult runs from the OK
 * handler or from a double-click in the grid, and Result exposes the outcome. Changing the grid
 * selection switches the mode back to the specific-user option.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.InnerSession;


namespace CYVETO.Rights
{
    /// <summary>
    ///  Formular pro vyber uzivatele, ktereho chci zastupovat
    /// </summary>
    public class frmZastup : frmOkZrus
    {
        private IContainer components;
        private CYVETO.WinControls.CiselnikyVyber.CiselnikRZZastupVyber ciselnikZastup;
        private AvLabel label = new AvLabel();
        private AvRadioButton rbMixed;
        private AvRadioButton rbSpecific;
        /// <summary>
        /// Returned by Result if the user never confirms: both IDs are null and the type is
        /// Specific.
        /// </summary>
        private ZastupInfo result = new ZastupInfo((DBGuid)(string)null, (DBGuid)(string)null, TypZastupu.Specific);

        // pro zamezeni opakovaneho vyvolavani handleru pri zmene vyberu v gridu
        private bool eventsEnabled = true;

        public frmZastup()
        {
            InitializeComponent();

            this.NadpisNadForm = "Zastupování";
            // The specific-user mode is the starting choice.
            this.rbSpecific.CYVETOChecked = true;

            // A double-click in the grid both picks the row and confirms the dialog.
            ciselnikZastup.grid.DoubleClick += new EventHandler(ciselnikZastup_grid_DoubleClick);
        }

        void ciselnikZastup_grid_DoubleClick(object sender, EventArgs e)
        {
            this.setResult();
            this.Thisform.DialogResult = DialogResult.OK;
            this.Thisform.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZastup));
            this.ciselnikZastup = new CYVETO.WinControls.CiselnikyVyber.CiselnikRZZastupVyber();
            this.label = new CYVETO.WinControls.Basic.AvLabel();
            this.rbMixed = new CYVETO.WinControls.Basic.AvRadioButton();
            this.rbSpecific = new CYVETO.WinControls.Basic.AvRadioButton();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(151, 9);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnZrus
            // 
            this.btnZrus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.btnZrus.Image = ((System.Drawing.Image)(resources.GetObject("btnZrus.Image")));
            this.btnZrus.Location = new System.Drawing.Point(231, 9);
            this.btnZrus.TabIndex = 1;
            this.btnZrus.Text = "";
            this.btnZrus.UseVisualStyleBackColor = false;
            // 
            // DolniPanel
            // 
            this.DolniPanel.BackColor = System.Drawing.Color.White;
            this.DolniPanel.Location = new System.Drawing.Point(0, 298);
            this.DolniPanel.Size = new System.Drawing.Size(457, 40);
            this.DolniPanel.TabIndex = 1;
            // 
            // HorniPanel
            // 
            this.HorniPanel.BackColor = System.Drawing.Color.White;
            this.HorniPanel.Controls.Add(this.ciselnikZastup);
            this.HorniPanel.Controls.Add(this.rbSpecific);
            this.HorniPanel.Controls.Add(this.rbMixed);
            this.HorniPanel.Controls.Add(this.label);
            this.HorniPanel.Size = new System.Drawing.Size(457, 298);
            this.HorniPanel.TabIndex = 0;
            // 
            // ciselnikZastup
            // 
            this.ciselnikZastup.DalsiWhere = null;
            this.ciselnikZastup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ciselnikZastup.GuidProShozeniFrmWorking = null;
            this.ciselnikZastup.HromadneNenastavovatNePovinneVSetReadOnly = true;
            this.ciselnikZastup.ItemType = CYVETO.XAMLControls.Agendy.MenuItemType.Action;
            this.ciselnikZastup.KontrolovatSoubeh = false;
            this.ciselnikZastup.Location = new System.Drawing.Point(0, 61);
            this.ciselnikZastup.ModAddParams = false;
            this.ciselnikZastup.NadpisNadForm = null;
            this.ciselnikZastup.Name = "ciselnikZastup";
            this.ciselnikZastup.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ciselnikZastup.PictureBoxProNevyplneny = null;
            this.ciselnikZastup.RefreshObject = null;
            this.ciselnikZastup.Size = new System.Drawing.Size(457, 237);
            this.ciselnikZastup.CYVETODialogResult = CYVETO.Prizpusobeni.CYVETODialogResult.OK;
            this.ciselnikZastup.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ciselnikZastup.TabIndex = 9;
            this.ciselnikZastup.Thisform = null;
            this.ciselnikZastup.TopMost = false;
            this.ciselnikZastup.UkazSpodniCudlyOnForm = false;
            this.ciselnikZastup.VsechnyVyrazy = false;
            this.ciselnikZastup.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.ciselnikZastup.ZobrazCasNacteniCiselnikuVReadLookups = false;
            this.ciselnikZastup.SelectionChange += new System.EventHandler(this.ciselnikZastup_SelectionChange);
            // 
            // label
            // 
            this.label.Dock = System.Windows.Forms.DockStyle.Top;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(224, 13);
            this.label.TabIndex = 10;
            this.label.Text = "Vyberte uživatele, kterého chcete zastupovat:";
            // 
            // rbMixed
            // 
            this.rbMixed.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbMixed.Location = new System.Drawing.Point(0, 13);
            this.rbMixed.Name = "rbMixed";
            this.rbMixed.Size = new System.Drawing.Size(457, 24);
            this.rbMixed.TabIndex = 11;
            this.rbMixed.Text = "Součet rolí a viditelností zastupovaných";
            // 
            // rbSpecific
            // 
            this.rbSpecific.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbSpecific.Location = new System.Drawing.Point(0, 37);
            this.rbSpecific.Name = "rbSpecific";
            this.rbSpecific.Size = new System.Drawing.Size(457, 24);
            this.rbSpecific.TabIndex = 12;
            this.rbSpecific.Text = "Přihlásit jako vybraný uživatel";
            // 
            // frmZastup
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(233)))));
            this.NadpisNadForm = "Přihlášení";
            this.Name = "frmZastup";
            this.Size = new System.Drawing.Size(457, 338);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.HorniPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Confirming with OK only records the current selection into result.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            this.setResult();
        }

        /// <summary>
        /// Mixed always takes the current user's own ID. Specific becomes plain Specific with a
        /// null user ID when the selected user is the current one. It becomes Docasny for anyone
        /// else, keeping that user's ID. In every case the selected functional place is kept.
        /// </summary>
        private void setResult()
        {
            CiselnikRZZastupVyber.NH_GetSelectedId ids = this.ciselnikZastup.GetSelectedId();
            TypZastupu typZastupu;

            if (this.rbMixed.CYVETOChecked)
            {
                typZastupu = TypZastupu.Mixed;
                ids.CUzivatel_id = Session.Current.CUzivatel_id;
            }
            else
            {
                if (ids.CUzivatel_id == Session.Current.CUzivatel_id)
                {
                    typZastupu = TypZastupu.Specific;
                    ids.CUzivatel_id = (DBGuid)(string)null;
                }
                else
                {
                    typZastupu = TypZastupu.Docasny;
                }
            }
            this.result = new ZastupInfo(ids.CUzivatel_id, ids.CFunkcniMisto_id, typZastupu);
        }


        /// <summary>
        /// Nastavi okno na (cca) Standardni rozmery, FixedSingle, pro dlouhe nazvy, ktere se nemaji zkracovat...
        /// Lze podedit, pokud je potreba nastavit jinak vlastnosti formu
        /// </summary>
        protected override AvForm sestavForm()
        {
            AvForm form = base.sestavForm();

            form.StartPosition = FormStartPosition.CenterScreen;
            // Unlike the fixed password dialog, this window can be resized.
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.CancelButton = btnZrus;

            return form;
        }

        public ZastupInfo Result
        {
            get { return this.result; }
        }

        /// <summary>
        /// Any new grid selection puts the mode back on the specific-user option. The flag stops
        /// the handler from running again if setting the radio re-raises the selection event.
        /// </summary>
        private void ciselnikZastup_SelectionChange(object sender, EventArgs e)
        {
            if (this.eventsEnabled)
            {
                try
                {
                    this.eventsEnabled = false;
                    this.rbSpecific.CYVETOChecked = true;
                }
                finally
                {
                    this.eventsEnabled = true;
                }
            }
        }
    }
}
