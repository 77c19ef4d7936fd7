/*
 * Dialog that fills its upper panel with either an AvGrig2Grid or an AvGrig2GridW, sized to the
 * grid. The ukazUloz flag decides whether the save button is hidden or its Uloz item saves the
 * grid and closes the form. Each constructor sets only one of the two grid fields, and the save
 * handler it wires uses that same field, so the other field stays null.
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
	/// Summary description for frmGrid2Grid.
	/// </summary>
	public class frmGrid2Grid : frmUlozAPridej
	{
        private CYVETO.WinControls.Custom.AvGrig2Grid grid2grid;
        private AvGrig2GridW grid2gridW;

        /// <summary>
        /// Null when the form was built around an AvGrig2GridW.
        /// </summary>
        public AvGrig2Grid Grid2grid
        {
            get {return grid2grid;}
        }
        /// <summary>
        /// Without the flag the save button is hidden, so the dialog offers only btnZrus.
        /// </summary>
        public frmGrid2Grid(AvGrig2Grid  g2g):this(g2g,false)
        {

        }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private bool ukazUloz = false;

        public frmGrid2Grid(AvGrig2GridW  g2g, bool ukazUloz)
        {
            this.ukazUloz = ukazUloz;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            grid2gridW = g2g;
            // Size is copied before docking, so the grid's own size decides the dialog's size.
            this.Size = grid2gridW.Size;
            this.grid2gridW.Dock = DockStyle.Fill;
            this.HorniPanel.Controls.Add(grid2gridW);
            if (!ukazUloz)
            {
                btnUloz.Visible = false;
                btnUloz.ItemUloz.Visible = false;
                btnUloz.ItemUlozAPridej.Visible = false;
                this.btnZrus.Poradi = 1;
            }
            else
            {
                btnUloz.itemUloz.Click+=new EventHandler(itemUlozW_Click);
                // Only the plain save item is offered; ItemUlozAPridej is hidden in both branches.
                btnUloz.ItemUlozAPridej.Visible=false;
            }
		}


        public frmGrid2Grid(AvGrig2Grid  g2g, bool ukazUloz)
        {
            this.ukazUloz = ukazUloz;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            grid2grid = g2g;
            this.Size = grid2grid.Size;
            this.grid2grid.Dock = DockStyle.Fill;
            this.HorniPanel.Controls.Add(grid2grid);
            if (!ukazUloz)
            {
                btnUloz.Visible = false;
                btnUloz.ItemUloz.Visible = false;
                btnUloz.ItemUlozAPridej.Visible = false;
                this.btnZrus.Poradi = 1;
            }
            else
            {
                btnUloz.itemUloz.Click+=new EventHandler(itemUloz_Click);
                btnUloz.ItemUlozAPridej.Visible=false;
            }
		}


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
        /// <summary>
        /// If Save throws, the error is logged and the form stays open, so the user can retry or
        /// cancel.
        /// </summary>
        private void itemUloz_Click(object sender, EventArgs e)
        {
            try
            {
                grid2grid.Save();
                this.Thisform.Close();
            }
            catch(Exception ex)
            {
                CYVETOErrors.UserErrors(ex,Session.Current.ID,Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Same as itemUloz_Click but for the AvGrig2GridW variant; only the constructor that sets
        /// grid2gridW wires it.
        /// </summary>
        private void itemUlozW_Click(object sender, EventArgs e)
        {
            try
            {
                grid2gridW.Save();
                this.Thisform.Close();
            }
            catch(Exception ex)
            {
                CYVETOErrors.UserErrors(ex,Session.Current.ID,Session.Current.LoginName);
            }
        }


        #endregion
    }
}
