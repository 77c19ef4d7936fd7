/*
 * Shows debug text in a single, lazily created topmost tool window holding a read-only text box,
 * kept in static fields. WriteLine appends a timestamped line and shows the window only on the
 * client and, unless devOnly is false, only for developer users; Clear empties the text under the
 * same conditions once the window exists. Closing only hides the window so the static references
 * stay usable, and every failure is reported in a message box rather than thrown.
 */
using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys
{
	public class CYVETODebug
	{
		private static Form frmDebug = null;
		private static TextBox txtDebug = null;

		private static void initializeWindow()
		{
			if(frmDebug == null)
			{
				frmDebug = new Form();
				frmDebug.TopMost = true;
				frmDebug.Width=700;
				frmDebug.Text="CYVETO Debug window";
				frmDebug.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				frmDebug.MaximizeBox = true;
				frmDebug.MinimizeBox = true;
				frmDebug.Closing+=new System.ComponentModel.CancelEventHandler(frmDebug_Closing);
				
				txtDebug = new TextBox();
				txtDebug.Dock = DockStyle.Fill;
				txtDebug.WordWrap = false;
				txtDebug.Multiline = true;
				txtDebug.MaxLength=int.MaxValue;
				txtDebug.KeyDown+=new System.Windows.Forms.KeyEventHandler(txtDebug_KeyDown);
				txtDebug.ReadOnly=true;
				
				frmDebug.Controls.Add(txtDebug);
			}

		}

		private static void txtDebug_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Delete)
				{
					// Delete asks for confirmation before hiding the window and clearing its text.
					if(DialogResult.Yes == MessageBox.Show("Vymazat a zavřít?","CYVETO Debug window",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
					{
						frmDebug.Hide();
						txtDebug.Text = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("CYVETO Debug window: " + ex.Message,"CYVETO Debug window");
			}

		}

		private static void frmDebug_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				frmDebug.Hide();
				// Cancelling the close keeps the form from being disposed, so later WriteLine
				// calls can show it again.
				e.Cancel = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("CYVETO Debug window: " + ex.Message,"CYVETO Debug window");
			}
		}

		public static void WriteLine(string text)
		{
			WriteLine(text, true);
		}

		public static void WriteLine(string text, bool devOnly)
		{
			try
			{
				if(AvTrace.jsemNaKlientu && (!devOnly || AvTrace.UserType == AvTrace.UserTypeEnum.Developer))
				{
					initializeWindow();
					DateTime dt=DateTime.Now;
					// Milliseconds are not zero-padded, so 5 ms prints as ".5" after the long
					// time.
					txtDebug.Text += dt.ToLongTimeString() + "." + dt.Millisecond.ToString() + ":   " + text + "\r\n";

					frmDebug.Show();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("CYVETO Debug window: " + ex.Message,"CYVETO Debug window");
			}
		}

		public static void Clear()
		{
			try
			{
				// Does nothing until the window has been created.
				if(frmDebug != null)
				{
					if(AvTrace.jsemNaKlientu && AvTrace.UserType == AvTrace.UserTypeEnum.Developer)
					{
						initializeWindow();
						txtDebug.Text = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("CYVETO Debug window: " + ex.Message,"CYVETO Debug window");
			}
		}
	}
}
