/*
 * Hosts a ReportViewer in a window with a classic main menu, so that a report can be previewed,
 * navigated, zoomed, printed and exported. The designer code builds the viewer and the menu tree.
 * InitMenu then binds each menu item, by a string key, to the matching action of the viewer, so
 * the actions do the work. The caption comes from the report's document when a report is passed
 * in. It is rebuilt whenever the viewer raises OnResetView.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalveVex.Reporting.View
{
	/// <summary>
	/// Summary description for PreviewForm.
	/// </summary>
	public class PreviewForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Created in InitializeComponent and docked to fill the client area; every menu action
        /// bound below is looked up on this viewer.
        /// </summary>
        private JalveVex.Reporting.View.ReportViewer reportViewer;
        /// <summary>
        /// The numbered menuItemN fields are either top-level menus or separators (Text "-"); only
        /// the named items carry commands.
        /// </summary>
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem15;
        private System.Windows.Forms.MenuItem menuItem22;
        private System.Windows.Forms.MenuItem menuItem24;
        private System.Windows.Forms.MenuItem openMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem saveMenuItem;
        private System.Windows.Forms.MenuItem exportMenuItem;
        private System.Windows.Forms.MenuItem printMenuItem;
        private System.Windows.Forms.MenuItem findMenuItem;
        private System.Windows.Forms.MenuItem zoomInMenuItem;
        private System.Windows.Forms.MenuItem zoomOutMenuItem;
        private System.Windows.Forms.MenuItem panMenuItem;
        private System.Windows.Forms.MenuItem dynamicZoomMenuItem;
        private System.Windows.Forms.MenuItem windowZoomMenuItem;
        private System.Windows.Forms.MenuItem wholePageMenuItem;
        private System.Windows.Forms.MenuItem pageWidthMenuItem;
        private System.Windows.Forms.MenuItem customZoomMenuItem;
        private System.Windows.Forms.MenuItem backwardMenuItem;
        private System.Windows.Forms.MenuItem forwardMenuItem;
        private System.Windows.Forms.MenuItem exitMenuItem;
        private System.Windows.Forms.MenuItem aboutMenuItem;
        private System.Windows.Forms.MenuItem firstPageMenuItem;
        private System.Windows.Forms.MenuItem prevPageMenuItem;
        private System.Windows.Forms.MenuItem lastPageMenuItem;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem actualSizeMenuItem;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem refreshMenuItem;
        private System.Windows.Forms.MenuItem editReportMenuItem;
        private System.Windows.Forms.MenuItem nextPageMenuItem;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem gotoPageMenuItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public PreviewForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitMenu must run after InitializeComponent, because the menu item fields it binds,
			// and the viewer it reads the actions from, are only created there.
			InitMenu();
			// From now on every view reset rebuilds the caption, which replaces any text set by
			// the report constructor.
			this.ReportViewer.OnResetView += new EventHandler(reportViewer_OnResetView);
		}

        public PreviewForm(JalveVex.Reporting.Components.ReportBase report)
            : this()
        {
            // The chained parameterless constructor has already bound the menu and subscribed to
            // OnResetView before the source is assigned here.
            reportViewer.Source = report;
            this.Text = "Náhled ";
            // With a null report, or a report without a document, the caption stays the bare
            // prefix.
            if (report != null && report.Document != null) this.Text += report.Document.Title;
        }
	
		#region Dispose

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
		#endregion

		/// <summary>
		/// Each string key must match an action name in the viewer's Actions collection. Exit and
		/// About are not bound here; they use their own Click handlers below.
		/// </summary>
		private void InitMenu()
		{
            reportViewer.Actions["Load"].BindControl(openMenuItem);
            reportViewer.Actions["Save"].BindControl(saveMenuItem);
            reportViewer.Actions["Export"].BindControl(exportMenuItem);
            reportViewer.Actions["Print"].BindControl(printMenuItem);
			
            reportViewer.Actions["Pan"].BindControl(panMenuItem);
            reportViewer.Actions["ZoomIn"].BindControl(zoomInMenuItem);
            reportViewer.Actions["ZoomOut"].BindControl(zoomOutMenuItem);
            reportViewer.Actions["ZoomRectangle"].BindControl(windowZoomMenuItem);
            reportViewer.Actions["DynamicZoom"].BindControl(dynamicZoomMenuItem);
            reportViewer.Actions["WholePage"].BindControl(wholePageMenuItem);
            reportViewer.Actions["PageWidth"].BindControl(pageWidthMenuItem);
            reportViewer.Actions["ActualSize"].BindControl(actualSizeMenuItem);
            reportViewer.Actions["CustomZoom"].BindControl(customZoomMenuItem);

            reportViewer.Actions["Backwards"].BindControl(backwardMenuItem);
            reportViewer.Actions["Forward"].BindControl(forwardMenuItem);
            reportViewer.Actions["Find"].BindControl(findMenuItem);

            reportViewer.Actions["EditReport"].BindControl(editReportMenuItem);
            reportViewer.Actions["RefreshReport"].BindControl(refreshMenuItem);
            
            reportViewer.Actions["FirstPage"].BindControl(firstPageMenuItem);
            reportViewer.Actions["PrevPage"].BindControl(prevPageMenuItem);
            reportViewer.Actions["NextPage"].BindControl(nextPageMenuItem);
            reportViewer.Actions["LastPage"].BindControl(lastPageMenuItem);
            reportViewer.Actions["GotoPage"].BindControl(gotoPageMenuItem);
        }

		public JalveVex.Reporting.View.ReportViewer ReportViewer
		{
			get
			{
				return reportViewer;
			}
		}

		/// <summary>
		/// Reads true when any menu is attached. Setting it swaps between the designer-built
		/// mainMenu and no menu, and mainMenu stays in its field so it can be put back later.
		/// </summary>
		public bool ShowMenu
		{
			get
			{
				return this.Menu != null;
			}
			set
			{
				if (value) this.Menu = this.mainMenu;
				else this.Menu = null;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreviewForm));
			this.reportViewer = new JalveVex.Reporting.View.ReportViewer();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.openMenuItem = new System.Windows.Forms.MenuItem();
			this.saveMenuItem = new System.Windows.Forms.MenuItem();
			this.exportMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.printMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.panMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomInMenuItem = new System.Windows.Forms.MenuItem();
			this.zoomOutMenuItem = new System.Windows.Forms.MenuItem();
			this.dynamicZoomMenuItem = new System.Windows.Forms.MenuItem();
			this.windowZoomMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.wholePageMenuItem = new System.Windows.Forms.MenuItem();
			this.pageWidthMenuItem = new System.Windows.Forms.MenuItem();
			this.actualSizeMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.customZoomMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.firstPageMenuItem = new System.Windows.Forms.MenuItem();
			this.prevPageMenuItem = new System.Windows.Forms.MenuItem();
			this.nextPageMenuItem = new System.Windows.Forms.MenuItem();
			this.lastPageMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.gotoPageMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.backwardMenuItem = new System.Windows.Forms.MenuItem();
			this.forwardMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.findMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.refreshMenuItem = new System.Windows.Forms.MenuItem();
			this.editReportMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// reportViewer
			// 
			this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportViewer.Name = "reportViewer";
			this.reportViewer.PageIndex = 0;
			this.reportViewer.Size = new System.Drawing.Size(652, 409);
			this.reportViewer.TabIndex = 0;
			this.reportViewer.ViewMode = JalveVex.Reporting.View.ViewMode.ContinuedPage;
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1,
																					 this.menuItem7,
																					 this.menuItem9,
																					 this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.openMenuItem,
																					  this.saveMenuItem,
																					  this.exportMenuItem,
																					  this.menuItem5,
																					  this.printMenuItem,
																					  this.menuItem22,
																					  this.exitMenuItem});
			this.menuItem1.Text = "&Soubor";
			// 
			// openMenuItem
			// 
			this.openMenuItem.Enabled = false;
			this.openMenuItem.Index = 0;
			this.openMenuItem.Text = "&Otevřít";
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Enabled = false;
			this.saveMenuItem.Index = 1;
			this.saveMenuItem.Text = "&Uložit";
			// 
			// exportMenuItem
			// 
			this.exportMenuItem.Enabled = false;
			this.exportMenuItem.Index = 2;
			this.exportMenuItem.Text = "Export";
			// 
			// menuItem5
			// 
			this.menuItem5.Enabled = false;
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// printMenuItem
			// 
			this.printMenuItem.Enabled = false;
			this.printMenuItem.Index = 4;
			this.printMenuItem.Text = "Tisk";
			// 
			// menuItem22
			// 
			this.menuItem22.Enabled = false;
			this.menuItem22.Index = 5;
			this.menuItem22.Text = "-";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 6;
			this.exitMenuItem.Text = "&Ukončit náhled";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.panMenuItem,
																					  this.zoomInMenuItem,
																					  this.zoomOutMenuItem,
																					  this.dynamicZoomMenuItem,
																					  this.windowZoomMenuItem,
																					  this.menuItem15,
																					  this.wholePageMenuItem,
																					  this.pageWidthMenuItem,
																					  this.actualSizeMenuItem,
																					  this.menuItem3,
																					  this.customZoomMenuItem});
			this.menuItem7.Text = "&Zobrazit";
			// 
			// panMenuItem
			// 
			this.panMenuItem.Enabled = false;
			this.panMenuItem.Index = 0;
			this.panMenuItem.Text = "Vybrat";
			// 
			// zoomInMenuItem
			// 
			this.zoomInMenuItem.Enabled = false;
			this.zoomInMenuItem.Index = 1;
			this.zoomInMenuItem.Text = "Přiblížit";
			// 
			// zoomOutMenuItem
			// 
			this.zoomOutMenuItem.Enabled = false;
			this.zoomOutMenuItem.Index = 2;
			this.zoomOutMenuItem.Text = "Zmenšit měřítko";
			// 
			// dynamicZoomMenuItem
			// 
			this.dynamicZoomMenuItem.Enabled = false;
			this.dynamicZoomMenuItem.Index = 3;
			this.dynamicZoomMenuItem.Text = "Dynamická lupa";
			// 
			// windowZoomMenuItem
			// 
			this.windowZoomMenuItem.Enabled = false;
			this.windowZoomMenuItem.Index = 4;
			this.windowZoomMenuItem.Text = "Window Zoom";
			// 
			// menuItem15
			// 
			this.menuItem15.Enabled = false;
			this.menuItem15.Index = 5;
			this.menuItem15.Text = "-";
			// 
			// wholePageMenuItem
			// 
			this.wholePageMenuItem.Enabled = false;
			this.wholePageMenuItem.Index = 6;
			this.wholePageMenuItem.Text = "Celá stránka";
			// 
			// pageWidthMenuItem
			// 
			this.pageWidthMenuItem.Enabled = false;
			this.pageWidthMenuItem.Index = 7;
			this.pageWidthMenuItem.Text = "Šířka stránky";
			// 
			// actualSizeMenuItem
			// 
			this.actualSizeMenuItem.Enabled = false;
			this.actualSizeMenuItem.Index = 8;
			this.actualSizeMenuItem.Text = "Aktuální velikost";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 9;
			this.menuItem3.Text = "-";
			// 
			// customZoomMenuItem
			// 
			this.customZoomMenuItem.Enabled = false;
			this.customZoomMenuItem.Index = 10;
			this.customZoomMenuItem.Text = "Vlastní";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 2;
			this.menuItem9.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.firstPageMenuItem,
																					  this.prevPageMenuItem,
																					  this.nextPageMenuItem,
																					  this.lastPageMenuItem,
																					  this.menuItem6,
																					  this.gotoPageMenuItem,
																					  this.menuItem19,
																					  this.backwardMenuItem,
																					  this.forwardMenuItem});
			this.menuItem9.Text = "&Přejít na";
			// 
			// firstPageMenuItem
			// 
			this.firstPageMenuItem.Enabled = false;
			this.firstPageMenuItem.Index = 0;
			this.firstPageMenuItem.Text = "První strana";
			// 
			// prevPageMenuItem
			// 
			this.prevPageMenuItem.Enabled = false;
			this.prevPageMenuItem.Index = 1;
			this.prevPageMenuItem.Text = "Předchozí strana";
			// 
			// nextPageMenuItem
			// 
			this.nextPageMenuItem.Enabled = false;
			this.nextPageMenuItem.Index = 2;
			this.nextPageMenuItem.Text = "Další strana";
			// 
			// lastPageMenuItem
			// 
			this.lastPageMenuItem.Enabled = false;
			this.lastPageMenuItem.Index = 3;
			this.lastPageMenuItem.Text = "Poslední strana";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "-";
			// 
			// gotoPageMenuItem
			// 
			this.gotoPageMenuItem.Enabled = false;
			this.gotoPageMenuItem.Index = 5;
			this.gotoPageMenuItem.Text = "&Jít na stranu";
			// 
			// menuItem19
			// 
			this.menuItem19.Enabled = false;
			this.menuItem19.Index = 6;
			this.menuItem19.Text = "-";
			// 
			// backwardMenuItem
			// 
			this.backwardMenuItem.Enabled = false;
			this.backwardMenuItem.Index = 7;
			this.backwardMenuItem.Text = "Zpět";
			// 
			// forwardMenuItem
			// 
			this.forwardMenuItem.Enabled = false;
			this.forwardMenuItem.Index = 8;
			this.forwardMenuItem.Text = "Vpřed";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.findMenuItem,
																					  this.menuItem4,
																					  this.refreshMenuItem,
																					  this.editReportMenuItem});
			this.menuItem2.Text = "&Dokument";
			// 
			// findMenuItem
			// 
			this.findMenuItem.Enabled = false;
			this.findMenuItem.Index = 0;
			this.findMenuItem.Text = "Najít";
			// 
			// menuItem4
			// 
			this.menuItem4.Enabled = false;
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// refreshMenuItem
			// 
			this.refreshMenuItem.Enabled = false;
			this.refreshMenuItem.Index = 2;
			this.refreshMenuItem.Text = "Obnovit";
			// 
			// editReportMenuItem
			// 
			this.editReportMenuItem.Enabled = false;
			this.editReportMenuItem.Index = 3;
			this.editReportMenuItem.Text = "Upravit";
			// 
			// menuItem24
			// 
			this.menuItem24.Index = 4;
			this.menuItem24.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.aboutMenuItem});
			this.menuItem24.Text = "&Nápověda";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Index = 0;
			this.aboutMenuItem.Text = "&O aplikaci";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// PreviewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(652, 409);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.reportViewer});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "PreviewForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Náhled";
			this.ResumeLayout(false);

		}
		#endregion

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void aboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// releases it once the dialog returns; passing this makes the preview its owner.
			using(JalveVex.Reporting.Components.Design.AboutForm f = new JalveVex.Reporting.Components.Design.AboutForm())
			{
				f.ShowDialog(this);
			}
		}

        private void reportViewer_OnResetView(object sender, EventArgs e)
        {
            // The else belongs to the inner if. With a document, a non-empty Title is appended,
            // and otherwise its Name; with no document the caption is just the prefix. A null
            // Title does not equal string.Empty, so it takes the first branch and appends nothing.
            this.Text = "Preview Report ";
            if (this.ReportViewer.Document != null)
                if (this.ReportViewer.Document.Title != string.Empty)
                    this.Text += this.ReportViewer.Document.Title;
                else this.Text += this.ReportViewer.Document.Name;
        }
	}
}
