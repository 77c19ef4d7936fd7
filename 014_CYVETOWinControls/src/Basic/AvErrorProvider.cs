/*
 * Shows an error icon beside controls that implement ICheckable, as a small picture box placed in
 * the control's parent, just right of the control and centred on it vertically. SetError creates
 * the box on the first non-empty message, stores it in the control's PictureBoxProNevyplneny, and
 * subscribes to the control's visibility and location events so the icon follows it. An empty or
 * null message hides the icon and sets Skryta, which stops visibility changes from showing it
 * again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.BasicForms;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Basic
{
	public class AvErrorProvider 
	{
		private  static int ikonaHeight = 18;
		private Icon icon = null;

		public AvErrorProvider()
		{
			icon = new ErrorProvider().Icon;

		}

		public Icon Icon
		{
			get
			{
				return icon;
			}
			set
			{
				icon = value;
			}
		}

		public void SetError(Control ctrl,string text)
		{
			Control parent = ctrl.Parent;
			// With no icon set, this falls back to sediva.ico from the Images resources.
			if (icon==null)
				icon = CYVETOFramework.IcoManager.LoadIconFromResource("Images","sediva.ico");
			
			// Controls that do not implement ICheckable are ignored.
			if (ctrl is ICheckable)
			{
				ICheckable icb = (ICheckable)ctrl;
				AvPictureBox pbox;
				if (icb.PictureBoxProNevyplneny == null &&  text != null && text.Length>0)
				{
					pbox = new AvPictureBox();
					icb.PictureBoxProNevyplneny =  pbox;
					pbox.Location = vypoctiIkonaLocation(ctrl) ;
					pbox.Size = new Size( ikonaHeight, ikonaHeight );
					parent.Controls.Add( pbox );				
					pbox.BringToFront();
					ctrl.VisibleChanged += new System.EventHandler(ctrl_VisibleChanged);
					ctrl.LocationChanged += new System.EventHandler(ctrl_LocationChanged);
				}

				if (text != null && text.Length>0)
				{
					pbox = (AvPictureBox)icb.PictureBoxProNevyplneny;
					pbox.Skryta = false;
					pbox.Visible = ctrl.Visible;
					pbox.Image = icon.ToBitmap();
					// The tooltip goes on the first frmUlozAPridej up the parent chain; with none,
					// the icon gets no tooltip.
					for(Control c =ctrl.Parent; c!=null;c = c.Parent)
					{
						if (c is frmUlozAPridej)
						{
							((frmUlozAPridej)c).toolTip.SetToolTip(pbox,text);
                            ((frmUlozAPridej)c).toolTip.InitialDelay = 100;
							break;
						}
					}
				}
				else
				{
					if (icb.PictureBoxProNevyplneny != null)
					{
						pbox = (AvPictureBox)icb.PictureBoxProNevyplneny;
						pbox.Visible =false;
						pbox.Skryta = true;
					}
				}
			}
		}


	
		private static Point vypoctiIkonaLocation(Control ctrl)
		{
			// Example: a control at Left 10, Top 20, Width 100, Height 24 gives (111, 23), which
			// centres the 18-pixel icon on the control.
			return new Point(ctrl.Left+ctrl.Width+1,ctrl.Top-ikonaHeight/2+ctrl.Height/2);
		}

		private void ctrl_VisibleChanged(object sender, System.EventArgs e)
		{
			ICheckable icb = (ICheckable)sender;
			if (icb.PictureBoxProNevyplneny != null)
			{
				AvPictureBox pbox = (AvPictureBox)icb.PictureBoxProNevyplneny;
				if (!pbox.Skryta)
					pbox.Visible = ((Control)sender).Visible;
			}
		}

		private void ctrl_LocationChanged(object sender, System.EventArgs e)
		{
			ICheckable icb = (ICheckable)sender;
			if (icb.PictureBoxProNevyplneny != null)
				((AvPictureBox)icb.PictureBoxProNevyplneny).Location = vypoctiIkonaLocation((Control)sender);
		}
	}
}
