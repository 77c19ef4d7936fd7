/*
 * Shows the user's list of agendas in one of three interchangeable controls (Tabs, ListView or
 * TreeView) and returns the chosen item through SelectedItem with DialogResult.OK. The view style,
 * the window position and two remembered sizes (one for the tree view, one shared by tabs and list
 * view) are read from the user configuration as seven pipe-separated fields before the controls
 * are built. They are applied after construction and again after Load, and written back through
 * the agenda control when the form closes. Switching style at run time saves the settings,
 * rebuilds the agenda control and swaps the window between the two remembered sizes. The status
 * bar texts follow the module or agenda the user moves to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;

using CYVETO.Prizpusobeni;

namespace CYVETO.Client
{
	/// <summary>
	/// Summary description for frmSeznamAgend.
	/// </summary>
	public class frmSeznamAgend : CYVETO.WinControls.Basic.AvForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Set only when OnSelect delivers a non-null item, so it stays null when the form is
		/// closed with Escape or the close box; NastavSiCoPotrebujes resets it.
		/// </summary>
		public CYVETO.WinControls.Agendy.AvSeznamAgend.Item SelectedItem = null;
		/// <summary>
		/// Holds "Tabs", "ListView" or "TreeView"; initializeSeznamAgend turns any other value into
		/// "Tabs". It must be set before InitializeComponent, which builds the agenda control from
		/// it.
		/// </summary>
		private string viewStyle = "Tabs";
		/// <summary>
		/// -1 means no stored value. The tree fields hold the window size used in TreeView, and the
		/// lists fields hold the size shared by Tabs and ListView. The style not on screen keeps
		/// its size here until the next switch or save.
		/// </summary>
		private int treeHeight = -1,
			treeWidth = -1,
			listsHeight = -1,
			listsWidth = -1;

		private System.Windows.Forms.Label lblPrepocitavani;
		private CYVETO.WinControls.Basic.AvStatusBar statusBar;
		private System.Windows.Forms.StatusBarPanel statusBarPanelDescription;
		private System.Windows.Forms.StatusBarPanel statusBarPanelInfo;
		/// <summary>
		/// When false, Dispose skips all cleanup, including base.Dispose, so the form outlives a
		/// Dispose call.
		/// </summary>
		public bool MuzesSeDisposnout = true;
		private CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgend avSeznamDefinovanychAgend1;
		/// <summary>
		/// Configuration fields in this order: [0] lists height, [1] lists width, [2] left, [3]
		/// top, [4] view style, [5] tree height, [6] tree width. This is the same order in which
		/// MujClosing passes them to SaveOptionToXML.
		/// </summary>
		private string[] setting;

		public CYVETO.WinControls.Agendy.AvSeznamAgend.Item OnlyOneItem
		{
			get
			{
				return avSeznamDefinovanychAgend1.OnlyOneItem;
			}
		}
		public frmSeznamAgend()
		{
			Sys.AvTrace.WriteToTrace("Begin Konstruktor seznam agend",this,Session.Current.ID.ToString());

			// Vytáhne příznak zobrazení vlevo nebo nahoře
			readOptinFromXML();
			
			// readOptinFromXML has to run first, because InitializeComponent creates the agenda
			// control from viewStyle. nastavOption comes after, because it sets the form's Height
			// and Width.
			InitializeComponent();

			nastavOption();		

			this.Closing += new CancelEventHandler(MujClosing);

			avSeznamDefinovanychAgend1.InicializujZvolenouZalozku();

			// This button is not placed on the form; it only serves as the form's CancelButton,
			// and its Click handler closes the form.
			CYVETO.WinControls.Basic.AvButton cancelButton = new CYVETO.WinControls.Basic.AvButton();
			cancelButton.Click += new System.EventHandler(this.btnEsc_Click);
			this.CancelButton = cancelButton;

			Sys.AvTrace.WriteToTrace("End Konstruktor seznam agend",this,Session.Current.ID.ToString());
		}

		public void InicializujZobrazeni()
		{
			avSeznamDefinovanychAgend1.InicializujZobrazeni();
		}

		/// <summary>
		/// Creates a new agenda control for the current viewStyle and wires its events. It runs
		/// both while the form is built and on every style switch.
		/// </summary>
		private void initializeSeznamAgend()
		{
			switch (viewStyle)
			{
				case "ListView":
				{
					this.avSeznamDefinovanychAgend1 = new CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgendListView();
					break;
				}
				case "TreeView":
				{
					this.avSeznamDefinovanychAgend1 = new CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgendTreeView();
					break;
				}
				default://Tabs
				{
					viewStyle = "Tabs";
					this.avSeznamDefinovanychAgend1 = new CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgendTabs();
					break;
				}
			}
			avSeznamDefinovanychAgend1.Dock = DockStyle.Fill;
			avSeznamDefinovanychAgend1.Name = "avSeznamDefinovanychAgend1";
			avSeznamDefinovanychAgend1.Size = new System.Drawing.Size(568, 273);
			avSeznamDefinovanychAgend1.TabIndex = 0;
			avSeznamDefinovanychAgend1.OnSelect+=new CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgend.EventDoubleClick(avSeznamDefinovanychAgend1_OnSelect);
			avSeznamDefinovanychAgend1.ZmenaZalozkyModulu+=new CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgend.ZmenaZalozkyModuluDelegat(avSeznamDefinovanychAgend1_ZmenaZalozkyModulu);
			// Module-tab changes and agenda selection changes both update the status bar through
			// the same handler.
			avSeznamDefinovanychAgend1.ZmenaOznaceniAgendy += new CYVETO.WinControls.Agendy.AvSeznamDefinovanychAgend.ZmenaOznaceniAgendyDelegat(avSeznamDefinovanychAgend1_ZmenaZalozkyModulu);
			avSeznamDefinovanychAgend1.ZmenaTypuZobrazeni += new EventHandler(avSeznamDefinovanychAgend1_ZmenaTypuZobrazeni);
		}

		/// <summary>
		/// Vytáhne důležitý parametr z XML souboru: typ zobrazení (listView, TreeView, karty)
		/// </summary>
		private void readOptinFromXML()
		{
			Sys.AvTrace.WriteToTrace("Begin readOptinFromXML", this, Session.Current.ID.ToString());
			
			string key = "SeznamAgend";
			// The default stores no sizes and no position and uses the Tabs view. The
			// application-wide ListView display setting changes only the default style.
			string def = "-1|-1|-1|-1|Tabs|-1|-1";
			if (Prizpusobeni.CYVETOAplication.Instance.CYVETOZobrazeni == Prizpusobeni.CYVETOAplication.CYVETOTypZobrazeni.ListView)
				def = "-1|-1|-1|-1|ListView|-1|-1";
			// Nejprve se vše načte ze souboru
			setting = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(key + "\\FormSettings", def).Split('|');
			// A stored value that does not split into seven fields falls back to Tabs, and
			// nastavOption then leaves the size and position untouched.
			if (setting != null && setting.Length == 7)
				viewStyle = setting[4];
			else
				viewStyle = "Tabs";

			Sys.AvTrace.WriteToTrace("End readOptinFromXML", this, Session.Current.ID.ToString());
		}

		/// <summary>
		/// Applies the stored sizes and position to the form. With the default settings in Tabs
		/// view, the form keeps its designer size, both lists fields and treeHeight take that size,
		/// and treeWidth becomes 170. A non-numeric field throws FormatException, and a value
		/// outside Int16 range throws OverflowException.
		/// </summary>
		private void nastavOption()
		{
			if (setting != null && setting.Length == 7)
			{
				this.treeHeight = System.Convert.ToInt16(setting[5]);
				this.treeWidth = System.Convert.ToInt16(setting[6]);
				this.listsHeight = System.Convert.ToInt16(setting[0]);
				this.listsWidth = System.Convert.ToInt16(setting[1]);


				// In TreeView the tree size is applied, with a width of 170 if none is stored, and
				// an empty lists size is seeded from it. The other styles do the reverse.
				if (viewStyle == "TreeView")
				{
					if (treeHeight != -1)
						this.Height = treeHeight;
					if (treeWidth != -1)
						this.Width = treeWidth;
					else
						this.Width = 170;
					treeHeight = this.Height;
					treeWidth = this.Width;

					if (listsHeight == -1)
						listsHeight = this.Height;
					if (listsWidth == -1)
						listsWidth = this.Width;
				}
				else
				{
					if (listsHeight != -1)
						this.Height = listsHeight;
					if (listsWidth != -1)
						this.Width = listsWidth;
					listsHeight = this.Height;
					listsWidth = this.Width;

					if (treeHeight == -1)
						treeHeight = this.Height;

					if (treeWidth == -1)
						treeWidth = 170;
				}

				// The form is placed manually only when both left and top are stored; a lone left
				// or top is applied, but StartPosition stays as it was.
				bool l = false;

				if (setting[2] != "-1")
				{
					l = true;
					this.Left = System.Convert.ToInt16(setting[2]);
				}
				if (setting[3] != "-1")
				{
					this.Top = System.Convert.ToInt16(setting[3]);
					if (l == true)
						this.StartPosition = FormStartPosition.Manual;
				}
			}
		}

		/// <summary>
		/// Load scales the form by AutoScaleBaseSize; the stored size was saved already scaled, so it is
		/// set again after the scaling instead of being scaled once more at every start.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			nastavOption();
		}

		private void btnEsc_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( MuzesSeDisposnout ) 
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
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPrepocitavani = new System.Windows.Forms.Label();
			this.statusBar = new CYVETO.WinControls.Basic.AvStatusBar();
			this.statusBarPanelDescription = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelInfo = new System.Windows.Forms.StatusBarPanel();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPrepocitavani
			// 
			this.lblPrepocitavani.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPrepocitavani.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular);
			this.lblPrepocitavani.ForeColor = Color.Navy;
			this.lblPrepocitavani.Location = new System.Drawing.Point(118, 66);
			this.lblPrepocitavani.Name = "lblPrepocitavani";
			this.lblPrepocitavani.Size = new System.Drawing.Size(345, 27);
			this.lblPrepocitavani.TabIndex = 0;
			this.lblPrepocitavani.Text = "Probíhá nastavení typu zobrazení...";
			this.lblPrepocitavani.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrepocitavani.TextAlign = ContentAlignment.MiddleCenter;
			this.lblPrepocitavani.Visible = false;
			// 
			// avSeznamDefinovanychAgend1
			// 
			this.initializeSeznamAgend();

			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 357);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.statusBarPanelDescription,
																						 this.statusBarPanelInfo});
			this.statusBar.Size = new System.Drawing.Size(618, 20);
			this.statusBar.TabIndex = 0;
			this.statusBar.ShowPanels = true;
			// 
			// statusBarPanelDescription
			// 
			this.statusBarPanelDescription.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// statusBarPanelInfo
			// 
			this.statusBarPanelInfo.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			// 
			// frmSeznamAgend
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 385);
			this.Controls.Add(this.lblPrepocitavani);
			this.Controls.Add(this.avSeznamDefinovanychAgend1);
			this.Name = "frmSeznamAgend";
			this.Text = "Seznam agend";
			this.MinimizeBox = false;
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelInfo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Je volana pri změne typu významu.
		/// Změna z karet do listView nebo TreeView a naopak
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void avSeznamDefinovanychAgend1_ZmenaTypuZobrazeni(object sender,EventArgs e)
		{
			// Hands the switch to AvInvoke; sender carries the name of the new view style.
			AvInvoke(new CYVETOFramework.ObjectDelegate(avSeznamDefinovanychAgend1_ZmenaTypuZobrazeniVeVlakne),new object[] { sender });
		}

		/// <summary>
		/// Slouží pro pouštění ve vlákně
		/// </summary>
		/// <param name="sender"></param>
		private void avSeznamDefinovanychAgend1_ZmenaTypuZobrazeniVeVlakne(object sender)
		{
			try
			{
				// sender.ToString() is the new style name; choosing the style already shown does
				// nothing.
				if (viewStyle != sender.ToString())
				{
					string puvodniStyl = viewStyle;
					viewStyle = sender.ToString();
					this.lblPrepocitavani.Visible = true;
					this.lblPrepocitavani.BringToFront();
					this.statusBarPanelDescription.Text = "";
					this.statusBarPanelInfo.Text = "";
					// Lets the "setting view type" label paint before the rebuild.
					CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
					// Saves the current settings through the old control before it is replaced. At
					// this point viewStyle already holds the new style, and MujClosing ignores
					// both of its arguments.
					MujClosing("nenastavovat", null);
					this.SuspendLayout();
					// The status bar is removed and added again after the new control, so it keeps
					// its place after the agenda control in Controls.
					if (this.Controls.Contains(this.statusBar))
						this.Controls.Remove(this.statusBar);
					this.Controls.Remove(this.avSeznamDefinovanychAgend1);
					initializeSeznamAgend();
					// The new control stays hidden until layout resumes and pending events are
					// processed, and is shown only afterwards.
					avSeznamDefinovanychAgend1.Visible = false;
					this.Controls.Add(this.avSeznamDefinovanychAgend1);
					this.Controls.Add(this.statusBar);
					this.ResumeLayout(false);
					CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();	
					avSeznamDefinovanychAgend1.Visible = true;
					avSeznamDefinovanychAgend1.BringToFront();
					// Entering TreeView stores the current size as the lists size and applies the
					// tree size, and leaving TreeView does the opposite. Moving between Tabs and
					// ListView keeps the size.
					if (viewStyle == "TreeView")
					{
						listsHeight = this.Height;
						listsWidth = this.Width;
						this.Height = treeHeight;
						this.Width = treeWidth;
					}
					else
					{
						if (puvodniStyl == "TreeView")
						{
							treeHeight = this.Height;
							treeWidth = this.Width;
							this.Height = listsHeight;
							this.Width = listsWidth;
						}
					}	
					lblPrepocitavani.SendToBack();
					this.lblPrepocitavani.Visible = false;

					avSeznamDefinovanychAgend1.Focus();
				}
			}
			catch (System.Threading.ThreadAbortException)
			{
				// A thread abort is passed to Sys.SharedFramework.ResetAbort instead of
				// propagating. Any other error goes to CYVETOErrors.UserErrors with the session ID
				// and login name.
				Sys.SharedFramework.ResetAbort();
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
			}
		}

		/// <summary>
		/// Je volána, pokud došlo ke změne záložky modulu. Slouží k aktualizaci popisů, které popisují, co dělá dané tlačítko 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="UIDModulu"></param>
		/// <param name="UIDAgendy"></param>
		/// <param name="Description"></param>
		private void avSeznamDefinovanychAgend1_ZmenaZalozkyModulu(object sender, string UIDModulu, string UIDAgendy, string Description)
		{
			AvInvoke(new CYVETOFramework.String3Delegate(avSeznamDefinovanychAgend1_ZmenaZalozkyModuluVeVlakne),new object[] { UIDModulu,UIDAgendy,Description });
		}

		/// <summary>
		/// Tato funkce je volána ve vlastním vlákně
		/// </summary>
		/// <param name="UIDModulu"></param>
		/// <param name="UIDAgendy"></param>
		/// <param name="Description"></param>
		private void avSeznamDefinovanychAgend1_ZmenaZalozkyModuluVeVlakne(string UIDModulu, string UIDAgendy, string Description)
		{
			// InitializeComponent never adds the status bar, so it first appears with the first
			// module or agenda change.
			if (!this.Controls.Contains(this.statusBar))
				this.Controls.Add(this.statusBar);

			statusBarPanelDescription.Text = Description;
			// A label defined for the agenda takes precedence; otherwise the module's label is
			// shown.
			if (AvDefinicePopiskuKModulumAgendam.ObsahujeUID(UIDAgendy))
				statusBarPanelInfo.Text = AvDefinicePopiskuKModulumAgendam.VratPopisek(UIDAgendy);
			else
				statusBarPanelInfo.Text = AvDefinicePopiskuKModulumAgendam.VratPopisek(UIDModulu);
		}

		private void avSeznamDefinovanychAgend1_OnSelect(string uid,object e)
		{
			// A null item leaves the form open.
			if (e != null)
			{
				DialogResult = DialogResult.OK;
				SelectedItem = (CYVETO.WinControls.Agendy.AvSeznamAgend.Item)e;
				this.Close();
			}

			CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
		}

		/// <summary>
		/// Clears SelectedItem so that a reused form does not return the previous choice.
		/// </summary>
		public void NastavSiCoPotrebujes()
		{
			SelectedItem = null;
		}

		/// <summary>
		/// Persists the settings through the agenda control. The size now on screen goes into the
		/// slots of the current style, and the remembered size goes into the other style's slots.
		/// Example: in Tabs at height 400 and width 640, with a tree size of 300 by 170, it passes
		/// 400, 640, Left, Top, "Tabs", 300, 170.
		/// </summary>
		private void MujClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
			Sys.AvTrace.WriteToTrace("Begin MujClosing", this, Session.Current.ID.ToString());
			if (viewStyle == "TreeView")
				avSeznamDefinovanychAgend1.SaveOptionToXML(listsHeight, listsWidth, this.Left, this.Top, viewStyle,this.Height,this.Width);
			else
				avSeznamDefinovanychAgend1.SaveOptionToXML(this.Height, this.Width, this.Left, this.Top, viewStyle, treeHeight, treeWidth);
			Sys.AvTrace.WriteToTrace("End MujClosing", this, Session.Current.ID.ToString());
		}
	}
}
