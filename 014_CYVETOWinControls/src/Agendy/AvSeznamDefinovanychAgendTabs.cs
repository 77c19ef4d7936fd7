/*
 * Builds a tabbed list of agendas, one tab per module the current user may see, from the session's
 * cached agenda XML. Each tab page holds one AvSeznamAgend list as Controls[0], and almost every
 * method relies on that by casting it directly. NactiXML builds the tabs. ReadOptionFromXML then
 * fills the "SU" and "UZ" tabs from the client user config and reselects the last tab.
 * SaveOptionToXML writes window, view and tab state back, and refreshes the htImgLists image-list
 * cache that the next load reuses. View and icon-size handlers apply a choice to every tab and
 * keep the check marks at context-menu indices 3 to 7 in step.
 */
namespace CYVETO.WinControls.Agendy
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Data;

	using CYVETO.CYVETOFramework.Exceptions;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.TransparentProxy;

	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Utils;
	using CYVETO.Sys;
	using CYVETO.Client;

    /// <summary>
	/// Summary description for AvSeznamDefinovanychAgendTabs.
	/// </summary>
	public class AvSeznamDefinovanychAgendTabs : AvSeznamDefinovanychAgend
	{
		/// <summary>
		/// Centred "please wait" label. The icon-size and Details handlers show it while they
		/// re-render every tab, and hide it again in their finally blocks.
		/// </summary>
		private CYVETO.WinControls.Basic.AvLabel lblPrepocitavani;
		/// <summary>
		/// Every page added here gets exactly one AvSeznamAgend at Controls[0]. Its UID carries the
		/// module Guid or the special values "UZ" and "SU".
		/// </summary>
		private CYVETO.WinControls.Basic.AvTabControl avTabControl1;

		/// <summary>
		/// Working reference used only while NactiXML builds a page. Handlers get the relevant list
		/// from the selected tab instead.
		/// </summary>
		AvSeznamAgend myListView;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Pocet viditelnych ag. Pouziva se pri vyberu ag pockytikem nebo enterem.
		/// </summary>
		private int pocetViditelnychAgend;

		/// <summary>
		/// The order of steps matters. The context menus are created before NactiXML assigns them
		/// to each list. The tab-change handler is attached before loading, so a selection change
		/// made while restoring the last tab already runs it.
		/// </summary>
		public AvSeznamDefinovanychAgendTabs()
		{
			InitializeComponent();

			vytvorCMenuProAgendy(TypZobrazeniEnum.Zalozky);

			avTabControl1.SelectedIndexChanged += new System.EventHandler(avTabControl1_SelectedIndexChanged);
			// Reset here and again in NactiXML. It is then incremented once per agenda added from
			// the module XML.
			pocetViditelnychAgend = 0;

			NactiXML();

			// Called directly with null arguments, which the handler ignores. This publishes the
			// state of the tab shown after loading even if no change event fired.
			avTabControl1_SelectedIndexChanged(null, null);
		}

        #region protected override void Dispose( bool disposing )
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is disposed only on an explicit
            // Dispose, never from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


		#region private void nastavVisibleMenu(bool visible)
		/// <summary>
		/// Switches the selected list's context menu between two states. With visible true, every
		/// item except the one whose UID is "vseobecny" is shown. With false, only that item is
		/// shown. So with no agenda selected, only the general item remains.
		/// </summary>
		private void nastavVisibleMenu(bool visible)
		{
			if (this.avTabControl1.SelectedTab!=null && this.avTabControl1.SelectedTab.Controls!=null && this.avTabControl1.SelectedTab.Controls.Count>0)
			{
				object ttCont = this.avTabControl1.SelectedTab.Controls[0];
				AvSeznamAgend listCont =(AvSeznamAgend)ttCont;

				try
				{
					#region Zkrazeni menu agendy
					if (listCont.ContextMenuStrip!=null)
						foreach(AvMenuItem _mn in listCont.ContextMenuStrip.Items)
						{
							if (_mn.UID=="vseobecny") 
								_mn.Visible=!visible;
							else
								_mn.Visible=visible;
						}
					#endregion
				}
				catch (Exception ex)
				{
					// The same error policy recurs throughout the file. Ordinary users get the
					// exception reported through UserErrors. For developers, the list's context
					// menu is detached instead.
					if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
					{
						CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
					}
					else
					{
						listCont.ContextMenuStrip=null;
					}
				}
			}
		}
		#endregion

		#region private void myListView_OnOnlySelect(object sender, EventArgs e, AvSeznamAgend.Item agenda)
		/// <summary>
		/// Udalost je volana po oznaceni polozky v seznamu agend.
		/// </summary>
		private void myListView_OnOnlySelect(object sender, System.EventArgs e, AvSeznamAgend.Item agenda)
		{
			// A null agenda means the selection was cleared, so the agenda-specific menu items are
			// hidden.
			bool myVisible=true;

			if (agenda==null)
				myVisible=false;

			nastavVisibleMenu(myVisible);

			// Listeners receive the tab UID and the agenda ID and description, or two empty
			// strings when nothing is selected.
			if(avTabControl1.SelectedTab!=null)
			{
				if(agenda==null)
					vyvolejZmenaOznaceniAgendy(this, ((AvTabPage)this.avTabControl1.SelectedTab).UID, "", "");
				else
					vyvolejZmenaOznaceniAgendy(this, ((AvTabPage)this.avTabControl1.SelectedTab).UID, agenda.ID, agenda.Description);
			}
		}
		#endregion

            
		#region private void avTabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		/// <summary>
		/// Zobrazi vybranou zalozku. Tzn. udalost padne na aktivni listview pokud je nejakej oznaceny pak nastavi enabled vybrany polozky.
		/// </summary>
		private void avTabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The tab-change notification is raised first. Menu visibility is then set from
			// whether the newly selected list already has a selected agenda.
			InicializujZvolenouZalozku();

			if (avTabControl1.SelectedTab != null && avTabControl1.SelectedTab.Controls.Count > 0)
				nastavVisibleMenu(!(((AvSeznamAgend)avTabControl1.SelectedTab.Controls[0]).OznacenaAgenda==null));
		}
		#endregion

		#region public override void InicializujZvolenouZalozku()
		/// <summary>
		/// Raises the tab-change notification for the selected tab without touching menus. It
		/// requires the selected page to hold its list at Controls[0]; no check guards that.
		/// </summary>
		public override void InicializujZvolenouZalozku()
		{
			if(avTabControl1.SelectedTab!=null)
			{
				string zalozka = ((AvTabPage)avTabControl1.SelectedTab).UID;
				object ttCont = avTabControl1.SelectedTab.Controls[0];
				AvSeznamAgend listCont = (AvSeznamAgend)ttCont;
				if(listCont.OznacenaAgenda!=null)
					vyvolejZmenaZalozkyModulu(this, zalozka, listCont.OznacenaAgenda.ID, listCont.OznacenaAgenda.Description);
				else
					vyvolejZmenaZalozkyModulu(this, zalozka, "", "");
			}
		}
		#endregion
		
            
		#region public void NactiXML()
		/// <summary>
		/// Rebuilds all tabs from the cached agenda XML. The settings are read first because the
		/// column widths and view style are applied to each list as it is created. Saved "UZ" and
		/// "SU" contents are added only at the end, by ReadOptionFromXML.
		/// </summary>
		public void NactiXML()
		{
			// OnlyOneItem relies on this counter, which counts agendas added from module XML only.
			pocetViditelnychAgend = 0;

			CYVETO.Sys.AvTrace.WriteToTrace("Begin NactiXML", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());

			// Four strings: [0] icon size ("2" selects small icons, anything else large), [1] view
			// style name, [2] and [3] column widths. Example: the default "0|LargeIcon|200|300"
			// gives large icons, LargeIcon view, widths 200 and 300.
			string[] zalozkaVzhledSettings = this.ReadOptionFromXMLBeforeCreate();

			// A non-numeric stored width makes Convert.ToInt32 throw a FormatException here,
			// outside any try block.
			int myWidthSL = Convert.ToInt32(zalozkaVzhledSettings[2]);
			int myWidthDetails = Convert.ToInt32(zalozkaVzhledSettings[3]);

			System.Xml.XmlDocument XmlDocAgendyList = Client.Agendy.GetAgendyXMLFileZCache(CYVETO.CYVETOFramework.Session.Current.ID);
			// Passed to AddItem for each agenda. It is false only when a cached image list was
			// found for the tab being built.
			bool noKeepImage = true;

			//vypln me listview prislusnyma obrazkami
			foreach(System.Xml.XmlNode node in XmlDocAgendyList.DocumentElement)
			{
				// Only MODUL elements directly under the root become tabs. Other node kinds and
				// element names are skipped.
				if(node.NodeType == System.Xml.XmlNodeType.Element && node.Name == "MODUL")
				{
					System.Xml.XmlElement element = (System.Xml.XmlElement) node;
					// A module whose Guid the user's rights deny gets no tab, and its agendas are
					// not counted.
					if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessDeny(element.GetAttribute("Guid").ToString()))
					{
						continue;
					}
                    // The Guid is lowercased before comparing, so "Hidden" or "HIDDEN" also hide
                    // the module.
                    if (element.Attributes["Guid"].Value.ToLower() == "hidden") // hideny se nikdy nezobrazi
                        continue;
                      

					// Ampersands are removed from the module name, so "A&B" becomes the tab text
					// "AB".
					AvTabPage page = new AvTabPage(element.GetAttribute("Name").ToString().Replace("&",""));
					page.UID = element.GetAttribute("Guid").ToString();

					avTabControl1.Controls.Add(page);

					// myListView is overwritten for every module, so after the loop it refers to
					// the last created list only.
					myListView = new AvSeznamAgend();
					myListView.OnSelect+=new AvSeznamAgend.EventDoubleClick(agenda_OnSelect);
					myListView.OnOnlySelect += new AvSeznamAgend.OnOnlySelectDelagate(myListView_OnOnlySelect);
					myListView.SirkaSlPolozka=myWidthSL;
					myListView.SirkaSlPodrobnosti=myWidthDetails;

					// Reset for each module, so a cache hit for one tab does not carry over to the
					// next.
					noKeepImage=true;
					//Kdyz v kesi najdu obrazek danony rozmer taky ho pouziji .. jestli ne vygeneruju si 2 sady
					try
					{
						// A cached list keyed by this tab's UID is reused as the large image list.
						// The same images are copied into a 16×16 small list, which ImageList
						// scales to its own size. Any failure falls back to letting AddItem handle
						// the images.
						if (htImgLists!=null)
						{
							if (htImgLists.ContainsKey(page.UID))
							{
								System.Windows.Forms.ImageList il = (System.Windows.Forms.ImageList) htImgLists[page.UID];
								myListView.LargeImageList = il;
								if (myListView.SmallImageList==null)
								{
									myListView.SmallImageList = new ImageList();
									myListView.SmallImageList.ImageSize = new Size(16,16);
								}
								else
								{
									myListView.SmallImageList.Images.Clear(); 
								}

								foreach (Image x in il.Images)
									myListView.SmallImageList.Images.Add(x);

								noKeepImage=false;
							}
						}
					}
					catch
					{
						noKeepImage=true;
					}

					// Nastaveni context menu
					try
					{
                        // Each list gets one of three shared menu instances. A check mark set
                        // through one list therefore shows on every list sharing that menu.
                        switch (page.UID)
                        {
                            // Uzivatelska
                            case "UZ":
                                myListView.ContextMenuStrip = this.cMenuProUzivatelskou;
                                break;
                            // Po spusteni
                            case "SU":
                                myListView.ContextMenuStrip = this.cMenuProPospusteni;
                                break;
                            // Vsechny ostatni
                            default:
                                myListView.ContextMenuStrip = this.cMenuProVetsinuModulu;
                                break;

                           
                        }

						//Nastav se obrazek podle ulozeneho parametru
						switch (zalozkaVzhledSettings[1])
						{
							// Menu indices 5, 6 and 7 stand for LargeIcon, List and Details
							// throughout this file. Any other stored name, including "SmallIcon",
							// selects List.
							case "Details":
								((AvMenuItem)((AvContextMenu)myListView.ContextMenuStrip).MenuItems[7]).Checked = true; 
								myListView.ViewStyle = View.Details;
								break;
							case "LargeIcon":
								((AvMenuItem)((AvContextMenu)myListView.ContextMenuStrip).MenuItems[5]).Checked = true; 
								myListView.ViewStyle = View.LargeIcon;
								break;
							default:
								((AvMenuItem)((AvContextMenu)myListView.ContextMenuStrip).MenuItems[6]).Checked = true; 
								myListView.ViewStyle = View.List;
								break;

						}
					}
					catch (Exception ex)
					{
						if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
						{
							CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
						}
						else
						{
							myListView.ContextMenuStrip=null;
						}
					}

					// The list is docked to fill the page after its menu and view are set, and
					// before any agendas are added.
					page.Controls.Add(myListView);
					myListView.Dock = System.Windows.Forms.DockStyle.Fill;

					// Naplneni seznamu agend
					int poradi = 0;
					// poradi advances only after a successful add. Skipped or duplicate agendas
					// leave no gap: with three AGENDA elements where the second is denied, the
					// others get positions 0 and 1.
					foreach(System.Xml.XmlNode node1 in element)
					{
						if(node1.NodeType == System.Xml.XmlNodeType.Element && node1.Name == "AGENDA")
						{
							System.Xml.XmlElement element1 = (System.Xml.XmlElement) node1;
							// Agendas are filtered by the user's rights individually, even inside
							// a permitted module.
							if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessDeny(element1.GetAttribute("Guid").ToString()))
							{
								continue;
							}
								
							try
							{
								// AddItem throws ExModulUzBezi when the list already holds this
								// agenda. Then neither the visible count nor the position
								// advances.
								myListView.AddItem(element1.GetAttribute("Guid").ToString(),
									element1.GetAttribute("Label").ToString().Replace("&",""),
									element1.GetAttribute("Description").ToString(),
									element1.GetAttribute("ICOFile").ToString(),
									element1.GetAttribute("AssemblyName").ToString(),
									element1.GetAttribute("ClassName").ToString(), null, noKeepImage, poradi);
								pocetViditelnychAgend++;
								poradi++;
							}
							catch (ExModulUzBezi) 
							{
								// One message box is shown per duplicate, so a module listing the
								// same agenda several times shows several boxes.
								AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + element1.GetAttribute("Label").ToString().Replace("&","") + " (" + element1.GetAttribute("Description").ToString() + ")","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
							}
						}
					}

					// Menu index 3 marks small icons and index 4 marks large ones. This matches
					// the pairing used by nastavMaleIkony and nastavVelkeIkony.
					if (zalozkaVzhledSettings[0]=="2")
					{
						((AvMenuItem)((AvContextMenu)myListView.ContextMenuStrip).MenuItems[3]).Checked = true; 
						myListView.NastavImageList(false);
					}
					else
					{
						((AvMenuItem)((AvContextMenu)myListView.ContextMenuStrip).MenuItems[4]).Checked = true; 
						myListView.NastavImageList(true);
					}
				
				}
			}

			// ReadOptionFromXML must run after every page exists, because it finds the "SU" and
			// "UZ" lists by tab UID.
			CYVETO.Sys.AvTrace.WriteToTrace("Temer End NactiXML", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());

			//Nacti settings
			this.ReadOptionFromXML();

			CYVETO.Sys.AvTrace.WriteToTrace("End NactiXML", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
		}
		#endregion

		#region protected override void odebrat(object sender, System.EventArgs e)
		/// <summary>
		/// Odebere oznacenyho zastupce dane agendy ze seznamu zalozky.
		/// </summary>
		protected override void odebrat(object sender, System.EventArgs e)
		{
			// Removes the selected agenda from the selected tab, passing that tab's list and its
			// UID.
			deleteFromZalozka((AvSeznamAgend)avTabControl1.SelectedTab.Controls[0],((AvTabPage)avTabControl1.SelectedTab).UID);
		}
		#endregion

		#region protected override void nastavMaleIkony(object sender, System.EventArgs e)
		/// <summary>
		/// Da vsem tabpageuom v tabcontrolu maly icony.
		/// </summary>
		protected override void nastavMaleIkony(object sender, System.EventArgs e)
		{
			// JsouTamVelky is 2 for small icons and 1 for large ones, the same values the save and
			// restore code test. The switch runs only when the selected list is not already small.
			// It then applies to every tab, not just the visible one.
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont = (AvSeznamAgend)ttCont;
			if(listCont.JsouTamVelky != 2) //jestli jsou tam male stopro
			{
				//schovej aktivni tabstranku a zobraz c.ekej
				listCont.Visible = false;
				lblPrepocitavani.Visible = true;
				// Pumps pending messages so the wait label is painted before the slower re-render
				// of all tabs starts.
				CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

				try
				{
					foreach(AvTabPage page in avTabControl1.TabPages)
					{
						AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
						seznamAgend.NastavImageList(false);
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[3]).Checked = true; 
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[4]).Checked = false; 
					}
				}
				catch (Exception ex)
				{
					// Developers get no report and no menu change here; the exception is dropped
					// and the finally block still runs.
					if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
					{
						CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
					}
				}
				finally
				{
					// Always restores the label and the list, so an exception midway cannot leave
					// the tab blank.
					lblPrepocitavani.Visible = false;
					listCont.Visible=true;
				}

			}
		}
		#endregion

		#region protected override void nastavVelkeIkony(object sender, System.EventArgs e)
		/// <summary>
		/// Da vsem tabpageuom v tabcontrolu velky icony.
		/// </summary>
		protected override void nastavVelkeIkony(object sender, System.EventArgs e)
		{
			// Mirror of nastavMaleIkony. It is skipped when the selected list already reports 1
			// (large), and otherwise sets every tab to large icons with menu item 4 checked.
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont = (AvSeznamAgend)ttCont;
			if(listCont.JsouTamVelky != 1) //jestli jsou tam velky stopro
			{
				//schovej aktivni tabstranku a zobraz c.ekej
				listCont.Visible = false;
				lblPrepocitavani.Visible = true;
				CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

				try
				{
					foreach(AvTabPage page in avTabControl1.TabPages)
					{
						AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
						seznamAgend.NastavImageList(true);
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[3]).Checked = false; 
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[4]).Checked = true; 
					}
				}
				catch(Exception ex)
				{
					if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
					{
						CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
					}
				}
				finally
				{
					lblPrepocitavani.Visible = false;
					listCont.Visible=true;
				}
			}
		}
		#endregion

        #region protected override void nastavList(object sender, System.EventArgs e)
        /// <summary>
        /// Applies List view to every tab with no guard and no wait label. It checks only item 6 of
        /// indices 5 to 7, like a radio group.
        /// </summary>
        protected override void nastavList(object sender, System.EventArgs e)
		{
			try
			{
				foreach(AvTabPage page in avTabControl1.TabPages)
				{
					AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
					seznamAgend.ViewStyle = View.List;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[5]).Checked = false;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[6]).Checked = true;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[7]).Checked = false;

				}
			}
			catch (Exception ex)
			{
				if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
				{
					CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
				}
			}
		}
		#endregion

		#region protected override void nastavLargeIcon(object sender, System.EventArgs e)
		/// <summary>
		/// Applies LargeIcon view to every tab and checks only item 5.
		/// </summary>
		protected override void nastavLargeIcon(object sender, System.EventArgs e)
		{
			try
			{
				foreach(AvTabPage page in avTabControl1.TabPages)
				{
					AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
					seznamAgend.ViewStyle = View.LargeIcon;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[5]).Checked = true;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[6]).Checked = false;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[7]).Checked = false;
				}
			}
			catch (Exception ex)
			{
				if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
				{
					CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
				}
			}
		}
		#endregion

        #region protected override void nastavDetails(object sender, System.EventArgs e)
        /// <summary>
        /// Skipped when the selected list is already in Details view. Otherwise it shows the wait
        /// label and sets Details on every tab, with only item 7 checked.
        /// </summary>
        protected override void nastavDetails(object sender, System.EventArgs e)
		{
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont = (AvSeznamAgend)ttCont;
			if(listCont.ViewStyle != View.Details) // jestli tam jsou ty detaily?
			{
				//schovej aktivni tabstranku a zobraz c.ekej
				listCont.Visible = false;
				lblPrepocitavani.Visible = true;
				CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

				try
				{
					foreach(AvTabPage page in avTabControl1.TabPages)
					{
						AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
						seznamAgend.ViewStyle = View.Details;
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[5]).Checked = false;
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[6]).Checked = false;
						((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[7]).Checked = true;

					}
				}
				catch(Exception ex)
				{
					if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
					{
						CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
					}
				}
				finally
				{
					lblPrepocitavani.Visible = false;
					listCont.Visible=true;
				}
			}
		}
		#endregion

		#region private void nastavSmallIcon(object sender, System.EventArgs e)
		/// <summary>
		/// No menu index among 5 to 7 stands for SmallIcon, so all three check marks are cleared.
		/// </summary>
		private void nastavSmallIcon(object sender, System.EventArgs e)
		{
			try
			{
				foreach(AvTabPage page in avTabControl1.TabPages)
				{
					AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
					seznamAgend.ViewStyle = View.SmallIcon;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[5]).Checked = false;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[6]).Checked = false;
					((AvMenuItem)((AvContextMenu)seznamAgend.ContextMenuStrip).MenuItems[7]).Checked = false;

				}
			}
			catch (Exception ex)
			{
				if (AvTrace.UserType!=AvTrace.UserTypeEnum.Developer)
				{
					CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
				}
			}
		}
		#endregion


		#region protected override void otevrit(object sender, System.EventArgs e)
		/// <summary>
		/// Otevre se oznacena agenda.
		/// </summary>
		protected override void otevrit(object sender, System.EventArgs e)
		{
			// Opens the selected agenda through the same handler a double-click uses. With nothing
			// selected, it only hides the agenda-specific menu items.
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont = (AvSeznamAgend)ttCont;
			if(listCont.OznacenaAgenda != null)
				agenda_OnSelect(listCont.OznacenaAgenda.ID, listCont.OznacenaAgenda);
			else
				nastavVisibleMenu(false);
		}
		#endregion

		#region protected override void zkopDoPoSpusteni(object sender, System.EventArgs e)
		/// <summary>
		/// Nahraje do zalozky Po spusteni aktualne oznacenou agendu.
		/// </summary>
		protected override void zkopDoPoSpusteni(object sender, System.EventArgs e)
		{
			// "SU" is the UID of the tab filled from the StartUp setting.
			zkopDoXZal("SU");
		}
		#endregion

		#region protected override void zkopDoUzivatelZal(object sender, System.EventArgs e)
		/// <summary>
		/// Nahraje do uzivatelske zalozky aktualne oznacenou agendu.
		/// </summary>
		protected override void zkopDoUzivatelZal(object sender, System.EventArgs e)
		{
			zkopDoXZal("UZ");
		}
		#endregion
            
		#region private void zkopDoXZal(string zalozka)
		/// <summary>
		/// Kopiruje agendu z libovolne zalozky do zalozky, ktera je definovana v parametru.
		/// </summary>
		private void zkopDoXZal(string zalozka)
		{
			// Copies the selected agenda of the current tab into every page whose UID equals the
			// target, at position 0. IDs ending in "_NODEL" are refused with a message. Copying
			// into a tab that already holds the agenda, including the target tab itself, triggers
			// the duplicate message.
			AvSeznamAgend ac = (AvSeznamAgend) this.avTabControl1.SelectedTab.Controls[0];
			if(ac.OznacenaAgenda!=null)
			{
				if(!ac.OznacenaAgenda.ID.EndsWith("_NODEL"))
				{
					foreach(AvTabPage page in avTabControl1.TabPages)
					{
						if(page.UID == zalozka)
						{
							AvSeznamAgend seznamAgend = (AvSeznamAgend)page.Controls[0];
							try
							{
								seznamAgend.AddItem( ac.OznacenaAgenda.ID, ac.OznacenaAgenda.Label, ac.OznacenaAgenda.Description, ac.OznacenaAgenda.Picture, ac.OznacenaAgenda.AssemblyName, ac.OznacenaAgenda.ClassName, null, true, 0);
								// The image list is re-applied so the new item's picture appears
								// in the target's current icon size. A value of 2 keeps small
								// icons; anything else selects large.
								if(seznamAgend.JsouTamVelky == 2) seznamAgend.NastavImageList(false); else seznamAgend.NastavImageList(true);
							}
							catch (ExModulUzBezi)
							{
								if(zalozka == "SU")
								{
									AvMessageBox.Show("Záložka Po spuštění již obsahuje zástupce agendy :\n\r" + ac.OznacenaAgenda.Label + " (" + ac.OznacenaAgenda.Description + ")","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									AvMessageBox.Show("Uživatelská záložka již obsahuje zástupce agendy :\n\r" + ac.OznacenaAgenda.Label + " (" + ac.OznacenaAgenda.Description + ")","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
							}
						}
					}
				}
				else
				{
					if(zalozka == "SU")
					{
						AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do záložky Po spuštění.","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					else
					{
						AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do Uživatelské záložky.","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
			}
		}
		#endregion

		#region protected void KeyDownNaPage(object sender, KeyEventArgs e)
		/// <summary>
		/// Stisk ctrl+c pro kopirovani oznacene agendy do schranky.
		/// </summary>
		private void copyToClipBoard()
		{
			// Only the agenda ID goes to the clipboard, as text. pasteFromClipBoard turns it back
			// into a definition with VratDefiniciAgendy.
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont =(AvSeznamAgend)ttCont;

			if (listCont.OznacenaAgenda!=null)
			{
				if(!listCont.OznacenaAgenda.ID.EndsWith("_NODEL"))
					System.Windows.Forms.Clipboard.SetDataObject(listCont.OznacenaAgenda.ID);
				else
					CYVETO.WinControls.Basic.AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do Uživatelské záložky nebo záložky Po spuštění.","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Stisk ctrl+v pro vlozeni agendy ze schranky.
		/// </summary>
		private void pasteFromClipBoard()
		{
			// Pasting is accepted only on the "UZ" and "SU" tabs, and only when the clipboard
			// holds non-empty text.
			string zalozka = ((AvTabPage)avTabControl1.SelectedTab).UID;
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont =(AvSeznamAgend)ttCont;

			IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
			string idRows="";
			if(iData.GetDataPresent(DataFormats.Text))
			{
				idRows=((string)iData.GetData(DataFormats.Text));
			}

			if((zalozka=="UZ" || zalozka=="SU") && idRows.Length>0)
			{
				//Vloz agendu 
				AvSeznamAgend.Item agenda = null;
				try
				{
					// Text that does not resolve to an agenda ends in the silent catch below. A
					// null definition makes agenda.ID throw there, so arbitrary clipboard text
					// adds nothing.
					agenda = (AvSeznamAgend.Item) AvSeznamDefinovanychAgend.VratDefiniciAgendy(idRows);
					listCont.AddItem( agenda.ID, agenda.Label, agenda.Description, agenda.Picture, agenda.AssemblyName, agenda.ClassName, null, true, 0);
					if(listCont.JsouTamVelky == 2) listCont.NastavImageList(false); else listCont.NastavImageList(true);
				}
				catch (ExModulUzBezi)
				{
					// On a duplicate, agenda is already assigned, so the message can name it.
					AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + agenda.Label + " (" + agenda.Description + ")","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				catch
				{
					//NOTHING
				}
			}
		}
		/// <summary>
		/// Stisk delete pro mazani
		/// </summary>
		private void deleteFromZalozka()
		{
			// Deleting works only on the "UZ" and "SU" tabs. An ID ending in "_NODEL" is refused
			// with a message naming the tab. Otherwise the selected item is removed by its ID.
			string zalozka = ((AvTabPage)avTabControl1.SelectedTab).UID;
			object ttCont = avTabControl1.SelectedTab.Controls[0];
			AvSeznamAgend listCont =(AvSeznamAgend) ttCont;

			if(zalozka == "UZ" || zalozka == "SU")
				if(listCont.OznacenaAgenda != null)
				{
					//Pokud Guid konci na _NODEL, pak je agenda neodstranitelna ...
					if(listCont.OznacenaAgenda.ID.EndsWith("_NODEL")){
						if(zalozka=="UZ")
							AvMessageBox.Show("Tohoto zástupce nelze z Uživatelské záložky odstranit.","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
						else
							AvMessageBox.Show("Tohoto zástupce nelze ze záložky Po spuštění odstranit.","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}else 
						listCont.RemoveItem(listCont.OznacenaAgenda.ID);
				}
		}

		/// <summary>
		/// Attached to the tab control's KeyDown. Modifiers must equal exactly Control, so
		/// Ctrl+Shift+C does nothing. Delete acts whatever modifiers are held.
		/// </summary>
		protected void KeyDownNaPage(object sender, KeyEventArgs e) 
		{
			if (e.Modifiers.Equals(Keys.Control) && e.KeyCode.Equals(Keys.C))
			{
				copyToClipBoard();
			}
			if (e.Modifiers.Equals(Keys.Control) && e.KeyCode.Equals(Keys.V))
			{
				pasteFromClipBoard();
			}
			if (e.KeyCode.Equals(Keys.Delete))
			{
				deleteFromZalozka();
			}
		}
		#endregion

		#region public override void SaveOptionToXML(int heightForm, int widthForm, int left, int top, string viewStyle, int treeHeight, int treeWidth)
		/// <summary>
		/// Ulozi ob. nastaveni o zobrazeni agend.
		/// </summary>
		public override void SaveOptionToXML(int heightForm, int widthForm, int left, int top, String viewStyle, int treeHeight, int treeWidth) 
		{ 
			// Collects all settings into one PoleProSetProperty and writes them with a single
			// SetProperty call. An exception before that call leaves the stored config unchanged.
			try
			{
				string myStartup = "SeznamAgend";
				
				string startUpData = null;
				string uzivatelskaZalozkaData = null;
				string posledniVybranaZalozka = null;

				if(avTabControl1.SelectedTab != null)
					posledniVybranaZalozka = ((AvTabPage)avTabControl1.SelectedTab).UID;

				AvSeznamAgend seznamAglTemp = null;

				// Clearing the cache before re-adding matters: Hashtable.Add throws on an existing
				// key, so a second save would otherwise fail on the first tab UID. The "MODULY"
				// entry is kept across the clear.
				if(KesujSiImageListy) //jestli je cachovani ImageListu povoleno
				{
					//Projdi hastable a zahodi ty imglist ktery tam jsou
					if(htImgLists == null)
						htImgLists = new Hashtable();
					else
					{
						System.Windows.Forms.ImageList imageListModuly = null;
						//Kontrola jestli je tam ulozenej imagelist od parenta
						if (htImgLists.ContainsKey("MODULY"))
							imageListModuly = (ImageList) htImgLists["MODULY"];

						htImgLists.Clear();

						if (imageListModuly!=null)
							htImgLists.Add("MODULY",imageListModuly);
					}
				}

				//Prejde jednotlive listview a ulozi polohy zastupce do soubor.
				foreach(AvTabPage page in this.avTabControl1.TabPages)
				{
					// After the loop this holds the last tab's list. Its settings are saved as the
					// shared TabsSettings, since every view handler applies one setting to all
					// tabs.
					seznamAglTemp = (AvSeznamAgend) page.Controls[0];
					//Kesuj imglist...
					if(KesujSiImageListy)
						htImgLists.Add(page.UID,seznamAglTemp.LargeImageList);

					if(page.UID == "UZ" || page.UID == "SU")
					{
						// Joins the IDs with "|", skipping "_NODEL" ones. For ["A","B_NODEL"] the
						// loop yields "A|" and the trim below leaves "A". For ["A","B_NODEL","C"]
						// it yields "A|C".
						string[] GetIDs = seznamAglTemp.GetItemsID();
						string output = "";
						for(int x = 0; x < GetIDs.Length;x++)
						{
							if (!GetIDs[x].EndsWith("_NODEL"))
								output = output + GetIDs[x] + (x+1 == GetIDs.Length ? "" : "|");
						}
						//Zbyla posledni svisla cara , tak ji ozeru, aby v souboru neodkazovala na nikoho ...
						if (output.EndsWith("|"))
							output=output.Substring(0,output.Length-1);

						switch(page.UID)
						{
							case("UZ"):
                                uzivatelskaZalozkaData=output;
								break;
							case("SU"):
                                startUpData=output;
								break;
						}
					}
				}

				//Pridej do klientskeho userconfigu
				PoleProSetProperty poleProSet = new PoleProSetProperty();

				//Zaznamena klientski setting o rozmeru okna
				poleProSet.PridejDoPoleProSetProperty(myStartup + @"\FormSettings",heightForm.ToString()+"|"+widthForm.ToString()+"|"+left.ToString()+"|"+top.ToString()+"|"+viewStyle + "|" + treeHeight + "|" + treeWidth);
				// The four parts match what ReadOptionFromXMLBeforeCreate parses. For example,
				// "1|Details|200|300" is large icons in Details view. ViewStyle is written by enum
				// name.
				if(seznamAglTemp != null)
					poleProSet.PridejDoPoleProSetProperty(myStartup + @"\TabsSettings",seznamAglTemp.JsouTamVelky.ToString()+"|"+seznamAglTemp.ViewStyle.ToString()+"|"+seznamAglTemp.SirkaSlPolozka.ToString()+"|"+seznamAglTemp.SirkaSlPodrobnosti.ToString());

                // These values are null only when the tab does not exist. An existing empty tab
                // writes an empty string, which clears the saved list.
                if (startUpData!=null) 
                    poleProSet.PridejDoPoleProSetProperty(myStartup + @"\StartUp",startUpData);
                if (uzivatelskaZalozkaData!=null) 
                    poleProSet.PridejDoPoleProSetProperty(myStartup + @"\UzivatelskaZalozka",uzivatelskaZalozkaData);
                if (posledniVybranaZalozka!=null) 
                    poleProSet.PridejDoPoleProSetProperty(myStartup + @"\PosledniVybranaZalozka",posledniVybranaZalozka);

				object [] poleResult=poleProSet.VratPoleProSetProperty();
				poleProSet=null;

				AvClientUserConfigSingl.SetProperty((string[])poleResult[0],(string[])poleResult[1]);
				
			}
			catch(Exception ex)
			{
				// Reported for every user type. The image-list cache changes made above are not
				// undone.
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
		}
		#endregion

		#region public string[] ReadOptionFromXMLBeforeCreate()
		/// <summary>
		/// Precte nastaveni pro tabpaged - jejich existenci. (POTRIBNO PRECIST PRED VYTVORENIM ZALOZEK!)
		/// </summary>
		public string[] ReadOptionFromXMLBeforeCreate()
		{
			// Defaults are used when the stored value does not split into exactly four parts, for
			// example "1|Details|200". They are also used when reading throws, because
			// returnString is then never replaced.
			string[] returnString = new string[4];
			returnString[0] = "0";
			returnString[1] = "LargeIcon";
			returnString[2] = "200";
			returnString[3] = "300";


			try
			{
				string myStartup = "SeznamAgend";
				returnString = AvClientUserConfigSingl.GetProperty(myStartup + @"\TabsSettings","0|LargeIcon|200|300").Split('|');
				if (returnString.Length!=4)
				{
					returnString = new string[4];
					returnString[0] = "0";
					returnString[1] = "LargeIcon";
					returnString[2] = "200";
					returnString[3] = "300";
				}
			}
			catch (Exception ex)
			{
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
			}	

			return returnString;
		}
		#endregion

		#region public void ReadOptionFromXML()
		/// <summary>
		/// Precte jake jsou polozky v jednotlyvch zalozkach.
		/// </summary>
		public void ReadOptionFromXML() 
		{ 
		    try
			{
				string myStartup = "SeznamAgend";

				//Precti StartUp polozky
				string startUpData = AvClientUserConfigSingl.GetProperty(myStartup + @"\StartUp","");
				string uzivatelskaZalozkaData=AvClientUserConfigSingl.GetProperty(myStartup + @"\UzivatelskaZalozka","");
				string posledniVybranaZalozka = AvClientUserConfigSingl.GetProperty(myStartup + @"\PosledniVybranaZalozka","");

				//indexy
				int i;
				// With a cached image list, restored items are placed after those already in the
				// list. If the list holds 2 items and the saved data is "A|B", A and B get
				// positions 2 and 3.
				int offset = 0;
				bool noKeepImage=true;

				AvSeznamAgend seznamAglTemp = null;

				if(startUpData.Length>0)
				{
					//Chelibi si StartUp
					foreach(AvTabPage acTemp in avTabControl1.TabPages)
						if(acTemp.UID == "SU")
						{
							seznamAglTemp = (AvSeznamAgend) acTemp.Controls[0];
							break;
						}

					if(seznamAglTemp != null)
					{
						//kontrola jestli probihalo pospusteni s UI (potom muzem pouzit imgList
						try
						{
							// The cached "SU" images are skipped when the zmeniloSePospusteni flag
							// is set. In that case every item is added with noKeepImage true.
							if (htImgLists!=null && (!zmeniloSePospusteni))
							{
								if (htImgLists.ContainsKey("SU"))
								{
									//Doplneni imagelistu do nove naplnene taby
									System.Windows.Forms.ImageList il = (System.Windows.Forms.ImageList) htImgLists["SU"];
									seznamAglTemp.LargeImageList = il;
									
									if (seznamAglTemp.SmallImageList==null)
									{
										seznamAglTemp.SmallImageList = new ImageList();
										seznamAglTemp.SmallImageList.ImageSize = new Size(16,16);
									}
									else
									{
										seznamAglTemp.SmallImageList.Images.Clear(); 
									}

									foreach (Image x in il.Images)
										seznamAglTemp.SmallImageList.Images.Add(x);

									noKeepImage=false;

									offset=seznamAglTemp.GetItemsCount();
								}

							}
						}
						catch
						{
							offset=0;
							noKeepImage=true;
						}

						// Unknown or denied IDs are skipped, but i still advances. With "A|X|B"
						// where X is unknown, A gets position 0 and B position 2.
						string[] tempArray = startUpData.Split('|');
						for(i=0;i<tempArray.Length;i++)
						{
							IDefiniceAgendy vyraz = VratDefiniciAgendy(tempArray[i]);

							if(vyraz == null || CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessDeny(vyraz.ID))
							{
								continue;
							}
							else
							{
								AvSeznamAgend.Item agenda = (AvSeznamAgend.Item) vyraz;
								try
								{
									seznamAglTemp.AddItem(agenda.ID, agenda.Label, agenda.Description, agenda.Picture, agenda.AssemblyName, agenda.ClassName, null, noKeepImage, i+offset);
									// The image list is re-applied after each added item,
									// following the list's current icon size.
									if(seznamAglTemp.JsouTamVelky == 2) seznamAglTemp.NastavImageList(false); else seznamAglTemp.NastavImageList(true);
								}
								catch (ExModulUzBezi)
								{
									CYVETO.WinControls.Basic.AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + agenda.Label + " (" + agenda.Description + ")","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
							}
						}
					}
				}

				// Reset so that the "UZ" tab does not inherit the "SU" tab's cache decision.
				noKeepImage=true;

				if(uzivatelskaZalozkaData.Length>0)
				{
					seznamAglTemp = null;
					//Chelibi si Uzivatelskou
					foreach(AvTabPage acTemp in avTabControl1.TabPages)
						if(acTemp.UID == "UZ")
						{
							seznamAglTemp = (AvSeznamAgend) acTemp.Controls[0];
							break;
						}

					// Reset so that "UZ" positions start from its own item count, not from "SU".
					offset=0;
					if(seznamAglTemp != null)
					{

						//kontrola jestli probihalo pospusteni s UI (potom muzem pouzit imgList
						try
						{
							if (htImgLists!=null && (!zmenilaSeUzivatelska))
							{
								if (htImgLists.ContainsKey("UZ"))
								{
									//Doplneni imagelistu do nove naplnene taby
									System.Windows.Forms.ImageList il = (System.Windows.Forms.ImageList) htImgLists["UZ"];
									seznamAglTemp.LargeImageList = il;
									
									if (seznamAglTemp.SmallImageList==null)
									{
										seznamAglTemp.SmallImageList = new ImageList();
										seznamAglTemp.SmallImageList.ImageSize = new Size(16,16);
									}
									else
									{
										seznamAglTemp.SmallImageList.Images.Clear(); 
									}

									foreach (Image x in il.Images)
										seznamAglTemp.SmallImageList.Images.Add(x);

									noKeepImage=false;
									offset=seznamAglTemp.GetItemsCount();
								}

							}
						}
						catch
						{
							offset=0;
							noKeepImage=true;
						}

						foreach(AvTabPage acTemp in avTabControl1.TabPages)
							if(acTemp.UID == "UZ")
							{
								seznamAglTemp = (AvSeznamAgend) acTemp.Controls[0];
								break;
							}

						string[] tempArray = uzivatelskaZalozkaData.Split('|');
						for(i=0;i<tempArray.Length;i++)
						{
							IDefiniceAgendy vyraz = VratDefiniciAgendy(tempArray[i]);

							if(vyraz == null || CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessDeny(vyraz.ID))
							{
								continue;
							}
							else
							{
								AvSeznamAgend.Item agenda = (AvSeznamAgend.Item) vyraz;
								try 
								{
									// Even when agenda is null and nothing is added, the image
									// list is still re-applied.
									if(agenda != null)
										seznamAglTemp.AddItem(agenda.ID, agenda.Label, agenda.Description, agenda.Picture, agenda.AssemblyName, agenda.ClassName, null, noKeepImage, i+offset);
									if(seznamAglTemp.JsouTamVelky == 2) seznamAglTemp.NastavImageList(false); else seznamAglTemp.NastavImageList(true);
								}
								catch (ExModulUzBezi)
								{
									CYVETO.WinControls.Basic.AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + agenda.Label + " (" + agenda.Description + ")","Info",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
							}
						}
					}
				}


				// An empty value or an unknown UID leaves the current tab selected. On a match,
				// the notification is raised explicitly after the selection is set.
				if(posledniVybranaZalozka.Length>0)
				{
					foreach(AvTabPage acTemp in avTabControl1.TabPages)
						if(acTemp.UID == posledniVybranaZalozka)
						{
							avTabControl1.SelectedTab = acTemp;
							InicializujZvolenouZalozku();
							break;
						}
				}
			}
			catch(Exception ex)
			{
				CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
			}
			finally
			{
				//Usetri od refreshu imgCache - pocet tabu by se nemel zmenit
				AvSeznamDefinovanychAgend.zmeniloSePospusteni = false;
				// Both flags are cleared in finally, even after an error, so the next load may
				// reuse the image-list cache.
				AvSeznamDefinovanychAgend.zmenilaSeUzivatelska = false;
			}
		}
		#endregion

		#region public override AvSeznamAgend.Item OnlyOneItem
		/// <summary>
		/// Pokud je existuje pouze jedna agenda, tak o ni vraci hodnoty. Jinak vraci null.
		/// </summary>
		public override AvSeznamAgend.Item OnlyOneItem
		{
			// pocetViditelnychAgend counts only agendas added from module XML, not items restored
			// into "UZ" or "SU". The loop returns the single item of the first page, in tab order,
			// that has any items.
			get 
			{ 
				// With exactly one visible agenda, it is the only item of the first list that holds an item.
				if (pocetViditelnychAgend==1)
				{
					foreach(AvTabPage page in avTabControl1.TabPages)
						if (((AvSeznamAgend)page.Controls[0]).GetItemsCount() > 0) return ((AvSeznamAgend)page.Controls[0]).OnlyOneItem_2;
				}
				return null;
			}
		}
		#endregion

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.lblPrepocitavani = new CYVETO.WinControls.Basic.AvLabel();
			this.avTabControl1 = new CYVETO.WinControls.Basic.AvTabControl();
			this.SuspendLayout();
			// 
			// avTabControl1
			// 
			this.avTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.avTabControl1.Multiline = true;
			this.avTabControl1.Name = "avTabControl1";
			this.avTabControl1.SelectedIndex = 0;
			this.avTabControl1.Size = new System.Drawing.Size(464, 296);
			this.avTabControl1.TabIndex = 0;
			this.avTabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownNaPage);
			// 
			// lblPrepocitavani
			// 
			this.lblPrepocitavani.BackColor = System.Drawing.SystemColors.Control;
			this.lblPrepocitavani.Font = new System.Drawing.Font(this.lblPrepocitavani.Font.Name, 15.75F);
			this.lblPrepocitavani.ForeColor = System.Drawing.Color.Navy;
			this.lblPrepocitavani.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPrepocitavani.Location = new System.Drawing.Point(16, 24);
			this.lblPrepocitavani.Name = "lblPrepocitavani";
			this.lblPrepocitavani.Size = new System.Drawing.Size(345, 27);
			this.lblPrepocitavani.TabIndex = 0;
			this.lblPrepocitavani.Text = "Probíhá nastavení typu zobrazení...";
			this.lblPrepocitavani.Visible = false;
			// 
			// AvSeznamDefinovanychAgendTabs
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																												this.lblPrepocitavani,
																												this.avTabControl1});
			this.Name = "AvSeznamDefinovanychAgendTabs";
			this.Size = new System.Drawing.Size(464, 296);
			this.ResumeLayout(false);
			lblPrepocitavani.Left = this.Width/2-lblPrepocitavani.Width/2;
			lblPrepocitavani.Top = this.Height/2-lblPrepocitavani.Height/2;

		}
		#endregion
	}
}
