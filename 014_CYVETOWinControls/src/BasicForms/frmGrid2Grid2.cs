/*
 * Dialog around an AvGrid2GridW2 that reads the grid's XML state and runs AfterLoad when the form
 * loads. It calls Cancel on the grid when btnZrus is clicked, and also on closing, after ending
 * pending edits in both grids. Saving writes the XML state, saves the data, raises the grid's
 * SaveDataEvent and closes unless a handler cancels. The parameterless constructor leaves
 * grid2gridW null, so the load, close and cancel handlers skip their work until it is assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// Summary description for frmGrid2Grid2.
    /// </summary>
    public class frmGrid2Grid2 : frmUlozAPridej
    {
        /// <summary>
        /// Public so callers of the parameterless constructor can assign the grid; the handlers
        /// read it only when their events fire.
        /// </summary>
        public AvGrid2GridW2 grid2gridW;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public bool ukazUloz = false;
        /// <summary>
        /// Wires the save item unconditionally, so the save button stays visible; grid2gridW must
        /// be assigned before anything can be loaded or saved.
        /// </summary>
        public frmGrid2Grid2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnZrus.Click+=new EventHandler(btnZrus_Click);
            this.Load += new EventHandler(frmGrid2Grid2_Load);
            this.ClosingForm+=new CancelEventHandler(frmGrid2Grid2_ClosingForm);
            btnUloz.itemUloz.Click += new EventHandler(itemUlozW_Click);
        }

        public frmGrid2Grid2(AvGrid2GridW2 g2g, bool ukazUloz)
        {
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.ukazUloz = ukazUloz;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            grid2gridW = g2g;
            this.Size = grid2gridW.Size;
            this.grid2gridW.Dock = DockStyle.Fill;
            this.HorniPanel.Controls.Add(grid2gridW);
            // Without the flag the save item gets no handler and the button is hidden.
            if (!ukazUloz)
            {
                btnUloz.Visible = false;
                btnUloz.ItemUloz.Visible = false;
                btnUloz.ItemUlozAPridej.Visible = false;
                this.btnZrus.Poradi = 1;
            }
            else
                btnUloz.itemUloz.Click += new EventHandler(itemUlozW_Click);

            this.btnZrus.Click += new EventHandler(btnZrus_Click);
            this.Load += new EventHandler(frmGrid2Grid2_Load);
            this.ClosingForm += new CancelEventHandler(frmGrid2Grid2_ClosingForm);
        }

        private void btnZrus_Click(object sender, EventArgs e)
        {
            if (grid2gridW!=null)
            {
                grid2gridW.Cancel();
            }
        }

        /// <summary>
        /// Focus is put on btnUloz around each EndEdit, so neither grid holds the input focus while
        /// its edit is ended.
        /// </summary>
        private void frmGrid2Grid2_ClosingForm(object sender, CancelEventArgs e)
        {
            if (grid2gridW != null)
            {
                this.btnUloz.Focus();
                grid2gridW.LeftGrid.EndEdit();
                this.btnUloz.Focus();
                grid2gridW.RightGrid.EndEdit();
                this.btnUloz.Focus();
                grid2gridW.Cancel();
            }
        }

        private void frmGrid2Grid2_Load(object sender, EventArgs e)
        {
            if (grid2gridW != null)
            {
                // Runs on each Load event; ReadFromXML is always called before AfterLoad.
                grid2gridW.ReadFromXML();
                grid2gridW.AfterLoad();
            }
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUloz.DialogResult = DialogResult.OK;
            this.btnUloz.Name = "btnUloz";
            this.btnZrus.Name = "btnZrus";
            this.DolniPanel.Name = "DolniPanel";
            this.HorniPanel.Name = "HorniPanel";
            this.Name = "frmGrid2Grid";
        }
        #endregion

        #region Eventy menu
        private void itemUloz_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnUloz.Enabled = false;
                grid2gridW.SaveToXML();
                grid2gridW.Save();
                this.Thisform.Close();

            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex,Session.Current.ID,Session.Current.LoginName);
            }
            finally
            {
                if (btnUloz != null) btnUloz.Enabled = true;
            }
        }

        private void itemUlozW_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled during the save so a second click cannot start another
                // one; the finally block re-enables it after success, failure or cancellation.
                this.btnUloz.Enabled = false;
                grid2gridW.SaveToXML();
                grid2gridW.Save();
                // A fresh CancelEventArgs starts with Cancel false; any SaveDataEvent handler can
                // set it to true to keep the form open after the data is saved.
                CancelEventArgs eventArgs = new CancelEventArgs();
                if (grid2gridW.SaveDataEvent!=null)
                    grid2gridW.SaveDataEvent( grid2gridW, eventArgs);
                if (!eventArgs.Cancel)
                    this.Thisform.Close();

            }
            catch (Exception ex)
            {
                // A failure in SaveToXML, Save or a SaveDataEvent handler is logged and the form
                // stays open. The later steps are skipped, so a failed Save raises no
                // SaveDataEvent.
                CYVETOErrors.UserErrors(ex,Session.Current.ID,Session.Current.LoginName);
            }
            finally
            {
                if (btnUloz != null) btnUloz.Enabled = true;
            }
        }


        #endregion
    }
}
