/*
 * Hosts two images, imageAgendy and imageKostky, inside a DockPanel. Hovering the control calls
 * MainFrame.RefToME.ZobrazSeznamOtevrenychAgend. ChangeDock reorients the images to suit the edge
 * the control is docked on.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using System.Windows.Media;

namespace CYVETO.XAMLControls.Custom
{
	/// <summary>
	/// Interaction logic for CYVETOSkrytySeznamOAgend.xaml
	/// </summary>
	public partial class CYVETOSkrytySeznamOAgend : CYVETOUserControl
	{
		public CYVETOSkrytySeznamOAgend()
		{
			InitializeComponent();
			// Hovering alone triggers the call; no click is needed.
			this.MouseEnter += new System.Windows.Input.MouseEventHandler(CYVETOSkrytySeznamOAgend_MouseEnter);
		}

		public void ChangeDock(Dock dock)
		{
			switch (dock)
			{
				case Dock.Top:
				case Dock.Bottom:
					// LayoutTransform, unlike RenderTransform, makes the DockPanel measure the
					// rotated size, so the images lie along a horizontal strip.
					imageAgendy.LayoutTransform = new RotateTransform(270);
					imageKostky.LayoutTransform = new RotateTransform(270);
					imageAgendy.SetValue(DockPanel.DockProperty, Dock.Left);
					imageKostky.SetValue(DockPanel.DockProperty, Dock.Right);
					break;
				case Dock.Left:
				case Dock.Right:
					imageAgendy.LayoutTransform = null;
					imageKostky.LayoutTransform = null;
					imageAgendy.SetValue(DockPanel.DockProperty, Dock.Top);
					imageKostky.SetValue(DockPanel.DockProperty, Dock.Bottom);
					break;
			}
		}

		private void CYVETOSkrytySeznamOAgend_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			MainFrame.RefToME.ZobrazSeznamOtevrenychAgend();
		}
	}
}
