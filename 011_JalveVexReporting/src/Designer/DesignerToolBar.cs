/*
 * Provides a report designer toolbar as a control. InitializeComponent builds a flat WinForms
 * ToolBar of grouped buttons with separators, icons and tooltips. BindControls then pairs each
 * command button with a command name through the inherited BindControl. The host control keeps its
 * size equal to the toolbar's through the SizeChanged handler, and disposal releases the
 * components container and clears the inherited Designer reference.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalveVex.Reporting;
using JalveVex.Reporting.Designer.Commands;	

namespace JalveVex.Reporting.Designer
{
	[ToolboxBitmap(typeof(DesignerToolBar))]
	public class DesignerToolBar : DesignerToolControl
	{
		/// <summary>
		/// Sole child control; the order of the AddRange array in InitializeComponent fixes the
		/// on-screen order of buttons and separators.
		/// </summary>
		private System.Windows.Forms.ToolBar toolBar;
		/// <summary>
		/// Fields named sepButton or sep…Button have Separator style only to split groups and are
		/// never passed to BindControl.
		/// </summary>
		private System.Windows.Forms.ToolBarButton sepButton1;
		private System.Windows.Forms.ToolBarButton sepButton2;
		private System.Windows.Forms.ToolBarButton selectModeButton;
		private System.Windows.Forms.ToolBarButton panModeButton;
		private System.Windows.Forms.ToolBarButton sepButton3;
		private System.Windows.Forms.ToolBarButton showGridButton;
		private System.Windows.Forms.ToolBarButton snapGridButton;
		private System.Windows.Forms.ToolBarButton sepButton4;
		private System.Windows.Forms.ToolBarButton moveForwardButton;
		private System.Windows.Forms.ToolBarButton bringToFrontButton;
		private System.Windows.Forms.ToolBarButton sepButton5;
		private System.Windows.Forms.ToolBarButton addPageButton;
		private System.Windows.Forms.ToolBarButton deletePageButton;
		private System.Windows.Forms.ToolBarButton sepButton6;
		private System.Windows.Forms.ToolBarButton pagePropertiesButton;
		private System.Windows.Forms.ToolBarButton sepButton7;
		private System.Windows.Forms.ToolBarButton testScriptButton;
		private System.Windows.Forms.ToolBarButton previewButton;
		/// <summary>
		/// Image source for every button; each ImageIndex indexes this list, which is filled from
		/// the embedded images.ImageStream resource with magenta drawn as transparent.
		/// </summary>
		private System.Windows.Forms.ImageList images;
		private System.Windows.Forms.ToolBarButton dynamicZoomButton;
		private System.Windows.Forms.ToolBarButton zoomInButton;
		private System.Windows.Forms.ToolBarButton zoomOutButton;
		private System.Windows.Forms.ToolBarButton windowZoomButton;
		private System.Windows.Forms.ToolBarButton documentPropertiesButton;
		private System.Windows.Forms.ToolBarButton newDocumentButton;
		private System.Windows.Forms.ToolBarButton openDocumentButton;
		private System.Windows.Forms.ToolBarButton saveDocumentButton;
		private System.Windows.Forms.ToolBarButton undoButton;
		private System.Windows.Forms.ToolBarButton redoButton;
		private System.Windows.Forms.ToolBarButton sep8Button;
		private System.Windows.Forms.ToolBarButton deleteObjectButton;
		private System.Windows.Forms.ToolBarButton cutObjectsButton;
		private System.Windows.Forms.ToolBarButton copyObjectsButton;
		private System.Windows.Forms.ToolBarButton pasteObjectsButton;
		private System.Windows.Forms.ToolBarButton moveBackButton;
		private System.Windows.Forms.ToolBarButton sendToBackButton;
		private System.Windows.Forms.ToolBarButton layoutBandsButton;
		private System.Windows.Forms.ToolBarButton pageWidthButton;
		private System.Windows.Forms.ToolBarButton wholePageButton;
		private System.Windows.Forms.ToolBarButton actualSizeButton;
		private System.Windows.Forms.ToolBarButton sep6Button;
		private System.Windows.Forms.ToolBarButton showObjectBoundsToolBarButton;
		/// <summary>
		/// Created in InitializeComponent and passed to the ImageList constructor, so disposing it
		/// in Dispose releases the images as well.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public DesignerToolBar()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Cleared only on explicit disposal and before base.Dispose runs, so the control
				// drops its designer reference before the base class tears down.
				this.Designer = null;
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DesignerToolBar));
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.newDocumentButton = new System.Windows.Forms.ToolBarButton();
            this.openDocumentButton = new System.Windows.Forms.ToolBarButton();
            this.saveDocumentButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton1 = new System.Windows.Forms.ToolBarButton();
            this.cutObjectsButton = new System.Windows.Forms.ToolBarButton();
            this.copyObjectsButton = new System.Windows.Forms.ToolBarButton();
            this.pasteObjectsButton = new System.Windows.Forms.ToolBarButton();
            this.deleteObjectButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton2 = new System.Windows.Forms.ToolBarButton();
            this.undoButton = new System.Windows.Forms.ToolBarButton();
            this.redoButton = new System.Windows.Forms.ToolBarButton();
            this.sep8Button = new System.Windows.Forms.ToolBarButton();
            this.selectModeButton = new System.Windows.Forms.ToolBarButton();
            this.panModeButton = new System.Windows.Forms.ToolBarButton();
            this.dynamicZoomButton = new System.Windows.Forms.ToolBarButton();
            this.zoomInButton = new System.Windows.Forms.ToolBarButton();
            this.zoomOutButton = new System.Windows.Forms.ToolBarButton();
            this.windowZoomButton = new System.Windows.Forms.ToolBarButton();
            this.sep6Button = new System.Windows.Forms.ToolBarButton();
            this.pageWidthButton = new System.Windows.Forms.ToolBarButton();
            this.wholePageButton = new System.Windows.Forms.ToolBarButton();
            this.actualSizeButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton3 = new System.Windows.Forms.ToolBarButton();
            this.showGridButton = new System.Windows.Forms.ToolBarButton();
            this.snapGridButton = new System.Windows.Forms.ToolBarButton();
            this.showObjectBoundsToolBarButton = new System.Windows.Forms.ToolBarButton();
            this.layoutBandsButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton4 = new System.Windows.Forms.ToolBarButton();
            this.moveForwardButton = new System.Windows.Forms.ToolBarButton();
            this.moveBackButton = new System.Windows.Forms.ToolBarButton();
            this.bringToFrontButton = new System.Windows.Forms.ToolBarButton();
            this.sendToBackButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton5 = new System.Windows.Forms.ToolBarButton();
            this.addPageButton = new System.Windows.Forms.ToolBarButton();
            this.deletePageButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton6 = new System.Windows.Forms.ToolBarButton();
            this.pagePropertiesButton = new System.Windows.Forms.ToolBarButton();
            this.documentPropertiesButton = new System.Windows.Forms.ToolBarButton();
            this.sepButton7 = new System.Windows.Forms.ToolBarButton();
            this.testScriptButton = new System.Windows.Forms.ToolBarButton();
            this.previewButton = new System.Windows.Forms.ToolBarButton();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.newDocumentButton,
            this.openDocumentButton,
            this.saveDocumentButton,
            this.sepButton1,
            this.cutObjectsButton,
            this.copyObjectsButton,
            this.pasteObjectsButton,
            this.deleteObjectButton,
            this.sepButton2,
            this.undoButton,
            this.redoButton,
            this.sep8Button,
            this.selectModeButton,
            this.panModeButton,
            this.dynamicZoomButton,
            this.zoomInButton,
            this.zoomOutButton,
            this.windowZoomButton,
            this.sep6Button,
            this.pageWidthButton,
            this.wholePageButton,
            this.actualSizeButton,
            this.sepButton3,
            this.showGridButton,
            this.snapGridButton,
            this.showObjectBoundsToolBarButton,
            this.layoutBandsButton,
            this.sepButton4,
            this.moveForwardButton,
            this.moveBackButton,
            this.bringToFrontButton,
            this.sendToBackButton,
            this.sepButton5,
            this.addPageButton,
            this.deletePageButton,
            this.sepButton6,
            this.pagePropertiesButton,
            this.documentPropertiesButton,
            this.sepButton7,
            this.testScriptButton,
            this.previewButton});
            this.toolBar.ButtonSize = new System.Drawing.Size(26, 24);
            this.toolBar.DropDownArrows = true;
            this.toolBar.ImageList = this.images;
            this.toolBar.Name = "toolBar";
            this.toolBar.ShowToolTips = true;
            this.toolBar.Size = new System.Drawing.Size(696, 69);
            this.toolBar.TabIndex = 12;
            this.toolBar.SizeChanged += new System.EventHandler(this.toolBar_SizeChanged);
            // 
            // newDocumentButton
            // 
            this.newDocumentButton.ImageIndex = 10;
            this.newDocumentButton.Tag = "";
            this.newDocumentButton.ToolTipText = "New Report Template";
            // 
            // openDocumentButton
            // 
            this.openDocumentButton.ImageIndex = 9;
            this.openDocumentButton.Tag = "";
            this.openDocumentButton.ToolTipText = "Open Report Template";
            // 
            // saveDocumentButton
            // 
            this.saveDocumentButton.ImageIndex = 12;
            this.saveDocumentButton.Tag = "";
            this.saveDocumentButton.ToolTipText = "Save Report Template";
            // 
            // sepButton1
            // 
            this.sepButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // cutObjectsButton
            // 
            this.cutObjectsButton.ImageIndex = 26;
            this.cutObjectsButton.Tag = "";
            this.cutObjectsButton.ToolTipText = "Cut selected objects to clipboard";
            // 
            // copyObjectsButton
            // 
            this.copyObjectsButton.ImageIndex = 25;
            this.copyObjectsButton.Tag = "";
            this.copyObjectsButton.ToolTipText = "Copy selected objects to clipboard";
            // 
            // pasteObjectsButton
            // 
            this.pasteObjectsButton.ImageIndex = 11;
            this.pasteObjectsButton.Tag = "";
            this.pasteObjectsButton.ToolTipText = "Paste objects from clipbord";
            // 
            // deleteObjectButton
            // 
            this.deleteObjectButton.ImageIndex = 1;
            // 
            // sepButton2
            // 
            this.sepButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // undoButton
            // 
            this.undoButton.ImageIndex = 2;
            // 
            // redoButton
            // 
            this.redoButton.ImageIndex = 3;
            // 
            // sep8Button
            // 
            this.sep8Button.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // selectModeButton
            // 
            this.selectModeButton.ImageIndex = 31;
            this.selectModeButton.Tag = "Select";
            this.selectModeButton.ToolTipText = "Select Mode";
            // 
            // panModeButton
            // 
            this.panModeButton.ImageIndex = 21;
            this.panModeButton.Tag = "Pan";
            this.panModeButton.ToolTipText = "Pan Mode";
            // 
            // dynamicZoomButton
            // 
            this.dynamicZoomButton.ImageIndex = 14;
            this.dynamicZoomButton.Tag = "Zoom";
            this.dynamicZoomButton.ToolTipText = "Zoom Mode";
            // 
            // zoomInButton
            // 
            this.zoomInButton.ImageIndex = 15;
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.ImageIndex = 16;
            // 
            // windowZoomButton
            // 
            this.windowZoomButton.ImageIndex = 17;
            // 
            // sep6Button
            // 
            this.sep6Button.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // pageWidthButton
            // 
            this.pageWidthButton.ImageIndex = 19;
            // 
            // wholePageButton
            // 
            this.wholePageButton.ImageIndex = 20;
            // 
            // actualSizeButton
            // 
            this.actualSizeButton.ImageIndex = 22;
            // 
            // sepButton3
            // 
            this.sepButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // showGridButton
            // 
            this.showGridButton.ImageIndex = 29;
            this.showGridButton.Tag = "ShowGrid";
            this.showGridButton.ToolTipText = "Show Grid";
            // 
            // snapGridButton
            // 
            this.snapGridButton.ImageIndex = 32;
            this.snapGridButton.Tag = "SnapGrid";
            this.snapGridButton.ToolTipText = "Snap to Grid";
            // 
            // showObjectBoundsToolBarButton
            // 
            this.showObjectBoundsToolBarButton.ImageIndex = 8;
            // 
            // layoutBandsButton
            // 
            this.layoutBandsButton.ImageIndex = 24;
            this.layoutBandsButton.Tag = "";
            this.layoutBandsButton.ToolTipText = "Line-up bands";
            // 
            // sepButton4
            // 
            this.sepButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // moveForwardButton
            // 
            this.moveForwardButton.ImageIndex = 6;
            this.moveForwardButton.Tag = "";
            this.moveForwardButton.ToolTipText = "Move forward selected objects";
            // 
            // moveBackButton
            // 
            this.moveBackButton.ImageIndex = 7;
            this.moveBackButton.Tag = "";
            this.moveBackButton.ToolTipText = "Move backward selected objects";
            // 
            // bringToFrontButton
            // 
            this.bringToFrontButton.ImageIndex = 5;
            this.bringToFrontButton.Tag = "";
            this.bringToFrontButton.ToolTipText = "Bring to front selected objects";
            // 
            // sendToBackButton
            // 
            this.sendToBackButton.ImageIndex = 4;
            this.sendToBackButton.Tag = "";
            this.sendToBackButton.ToolTipText = "Send to back selected objects";
            // 
            // sepButton5
            // 
            this.sepButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // addPageButton
            // 
            this.addPageButton.ImageIndex = 23;
            this.addPageButton.Tag = "AddPage";
            this.addPageButton.ToolTipText = "Add new Page";
            // 
            // deletePageButton
            // 
            this.deletePageButton.ImageIndex = 27;
            this.deletePageButton.Tag = "DeletePage";
            this.deletePageButton.ToolTipText = "Delete current page";
            // 
            // sepButton6
            // 
            this.sepButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // pagePropertiesButton
            // 
            this.pagePropertiesButton.ImageIndex = 30;
            this.pagePropertiesButton.Tag = "PageProperties";
            this.pagePropertiesButton.ToolTipText = "Show page properties";
            // 
            // documentPropertiesButton
            // 
            this.documentPropertiesButton.ImageIndex = 28;
            this.documentPropertiesButton.Tag = "DocProperties";
            this.documentPropertiesButton.ToolTipText = "Show Template properties";
            // 
            // sepButton7
            // 
            this.sepButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // testScriptButton
            // 
            this.testScriptButton.ImageIndex = 0;
            this.testScriptButton.Tag = "TestScript";
            this.testScriptButton.ToolTipText = "Test script on errors";
            // 
            // previewButton
            // 
            this.previewButton.ImageIndex = 18;
            this.previewButton.Tag = "Preview";
            this.previewButton.ToolTipText = "Preview Report";
            // 
            // images
            // 
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.images.ImageSize = new System.Drawing.Size(16, 16);
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // DesignerToolBar
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.toolBar});
            this.Name = "DesignerToolBar";
            this.Size = new System.Drawing.Size(696, 24);
            this.ResumeLayout(false);
        }

		#endregion

		/// <summary>
		/// Each call hands a command name and its button to the inherited BindControl; call order
		/// here has no effect on layout, which InitializeComponent alone fixes.
		/// </summary>
		protected override void BindControls() 
		{		
			// Interaction modes: selection, panning and the four zoom buttons.
			BindControl("SelectMode",selectModeButton);
			BindControl("PanMode",panModeButton);
			BindControl("ZoomInMode",zoomInButton);
			BindControl("ZoomOutMode",zoomOutButton);
			BindControl("WindowZoomMode",windowZoomButton);
			BindControl("DynamicZoomMode",dynamicZoomButton);
		
			BindControl("DocumentProperties",documentPropertiesButton);
			BindControl("PageProperties",pagePropertiesButton);

			BindControl("Open",openDocumentButton);
			BindControl("Save",saveDocumentButton);

			BindControl("Undo",undoButton);
			BindControl("Redo",redoButton);

			BindControl("NewDocument",newDocumentButton);

			BindControl("AddPage",addPageButton);
			BindControl("DeletePage",deletePageButton);

			BindControl("DeleteObjects",deleteObjectButton);
			BindControl("CutObjects",cutObjectsButton);
			BindControl("CopyObjects",copyObjectsButton);
			BindControl("PasteObjects",pasteObjectsButton);
			BindControl("SendToBack",sendToBackButton);
			BindControl("BringToFront",bringToFrontButton);
			BindControl("MoveForward",moveForwardButton);
			BindControl("MoveBack",moveBackButton);

			BindControl("ShowGrid",showGridButton);
			BindControl("SnapToGrid",snapGridButton);
			BindControl("LayoutBands",layoutBandsButton);

			BindControl("Preview",previewButton);
			BindControl("CheckScript", testScriptButton);

			BindControl("PageWidth",pageWidthButton);
			BindControl("WholePage",wholePageButton);
			BindControl("ActualSize",actualSizeButton);

			BindControl("ShowObjectBounds",showObjectBoundsToolBarButton);
		}

		/// <summary>
		/// The toolbar's size can differ from the host's, whose designed height is 24 while the
		/// toolbar's is 69; copying it on every change keeps the host matching the area the toolbar
		/// actually takes, for instance after it re-lays out its buttons.
		/// </summary>
		private void toolBar_SizeChanged(object sender, System.EventArgs e)
		{
			this.Size = toolBar.Size;
		}
	


	}

}
