/*
 * Shows agenda modules and their agendas as a tree built from a cached XML definition, together
 * with shortcut rows whose idParent is "SU" or "UZ" and which copy agenda rows. NactiXML fills one
 * DataTable, tableOfTree, with module rows and with agenda rows whose id is a four-digit counter
 * prefix plus the agenda Guid. ReadOptionFromXML then adds the saved SU and UZ shortcuts through
 * zkopDo, and the table is bound to the tree. Selection changes swap among three context menus.
 * Copy and remove actions edit tableOfTree and refresh one tree row, and SaveOptionToXML writes
 * the shortcut lists and expanded modules back to user configuration.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.Client;
using CYVETO.WinControls;
using CYVETO.Sys;
using CYVETO.CYVETOFramework.TransparentProxy;


namespace CYVETO.WinControls.Agendy
{	
	public class AvSeznamDefinovanychAgendTreeView : AvSeznamDefinovanychAgend
	{
		private System.Windows.Forms.Label lblPrepocitavani;
		/// <summary>
		/// Single backing store for the tree. Module rows leave idParent unset; agenda and shortcut
		/// rows hold the parent module Guid, "SU" or "UZ".
		/// </summary>
		private DataTable tableOfTree;
		private Container components = null;
		/// <summary>
		/// Guids of top-level modules to expand, read from configuration and replaced after each
		/// save; null until ReadOptionFromXML runs.
		/// </summary>
		private string[] expandedsModuls = null;

		/// <summary>
		/// Its value plus 1000 forms the four-character prefix of every agenda and shortcut id, so
		/// Substring(4) recovers the Guid: nodeIndex 5 and Guid "ABC" give "1005ABC". It only
		/// grows, keeping ids distinct, and the prefix stays four digits while it is below 9000.
		/// </summary>
		int nodeIndex = 0;
		/// <summary>
		/// Next free position in the tree's image list; it moves with nodeIndex during NactiXML but
		/// advances in zkopDo only when a new image is added, so the two can drift apart.
		/// </summary>
		int imageIndex = 0;

		private AvTreeView treeView;		
		public AvSeznamDefinovanychAgendTreeView()
		{
			// The tree's field mappings and the context menus are set up before NactiXML binds the
			// table; the event handlers are attached only after the initial load.
			AvTrace.WriteToTrace("Begin Konstruktor seznam agend TreeView",this,Session.Current.ID.ToString());
			InitializeComponent();

			treeView.IDIdentifier ="id";
			treeView.IDParentIdentifier ="idParent";
			treeView.IDText="name";
			treeView.ImageIndexField = "imgIndex";
			treeView.SelectedImageIndexField = "imgIndex";
			
			vytvorCMenuProAgendy();
			NactiXML();

			treeView.RowChange +=new AvTreeView.EventHandlerUID(treeView_RowChange);
			treeView.KeyUp +=new KeyEventHandler(treeView_KeyUp);
			treeView.DoubleClick +=new EventHandler(treeView_DoubleClick);
			AvTrace.WriteToTrace("End Konstruktor seznam agend TreeView",this,Session.Current.ID.ToString());
		}

		/// <summary>
		/// Expands only top-level nodes whose ID appears in expandedsModuls; nested nodes are not
		/// visited. Exceptions are reported through UserErrors instead of propagating.
		/// </summary>
		public override void InicializujZobrazeni()
		{
			try
			{
				if (expandedsModuls!=null)
				{
					foreach (AvTreeNode nd in treeView.Nodes)
					{
						foreach (String ida in expandedsModuls)
							if (ida == nd.ID) 
								nd.Expand();
					}
				}
			}
			catch (Exception Exc)
			{	
				CYVETOFramework.CYVETOErrors.UserErrors(Exc, Session.Current.ID, Session.Current.LoginName);
			}
		}
		private void treeView_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter opens the selected agenda by reusing the double-click path, which ignores its
			// arguments.
			if (e.KeyCode.Equals(Keys.Return))
				treeView_DoubleClick(null, null);
		} 

		private void treeView_DoubleClick(object sender, EventArgs e) 
		{			
			// Only rows with a non-empty idParent (agendas and SU/UZ shortcuts) open; module rows
			// do nothing. The four-character counter prefix is cut from id, so a shortcut opens
			// the same agenda as its source row.
			if (treeView.CurrentDataRow != null)
			{	if (treeView.CurrentDataRow["idParent"].ToString() != null && treeView.CurrentDataRow["idParent"].ToString() != "")
				{
					AvSeznamAgend.Item rec;
					rec = new AvSeznamAgend.Item();
					rec.Label = treeView.CurrentDataRow["name"].ToString();
					rec.ID = treeView.CurrentDataRow["id"].ToString().Substring(4);
					rec.AssemblyName =treeView.CurrentDataRow["AssemblyName"].ToString();
					rec.Description = treeView.CurrentDataRow["Description"].ToString();					
					rec.ClassName = treeView.CurrentDataRow["ClassName"].ToString();
					rec.Picture = treeView.CurrentDataRow["ICOFile"].ToString();
					agenda_OnSelect(rec.ID, rec);
				}
			}
		}


		/// <summary>
		/// Acts on whichever menu is currently assigned, so it has to run after ContextMenuStrip is
		/// set; the sixth item, the view submenu, is left as is. Hiding the first five keeps open,
		/// copy and remove, which read CurrentDataRow as an agenda row, away from module rows.
		/// </summary>
		private void nastavMenu(bool jeToAgenda)
		{
			treeView.ContextMenuStrip.Items[0].Visible = jeToAgenda;
			treeView.ContextMenuStrip.Items[1].Visible = jeToAgenda;
			treeView.ContextMenuStrip.Items[2].Visible = jeToAgenda;
			treeView.ContextMenuStrip.Items[3].Visible = jeToAgenda;
			treeView.ContextMenuStrip.Items[4].Visible = jeToAgenda;
		}

		/// <summary>
		/// "UZ" rows get the menu that removes from UZ, "SU" rows the one that removes from SU,
		/// other agenda rows the default menu. Agendas raise vyvolejZmenaOznaceniAgendy with the
		/// parent and stripped Guid; module rows raise vyvolejZmenaZalozkyModulu with the module
		/// id; with no current row only the menu is reset.
		/// </summary>
		private void treeView_RowChange(string UID, DataRow dr)
		{
			if (treeView.CurrentDataRow != null)
				if (dr["idParent"].ToString() != null && dr["idParent"].ToString() != "")
				{
					string idParent = dr["idParent"].ToString();

					switch (idParent)
					{
						case "UZ": 
							{
								treeView.ContextMenuStrip = cMenuProUzivatelskou;
								break;
							}
						case "SU": 
							{
								treeView.ContextMenuStrip = cMenuProPospusteni;
								break;
							}
						default:
							{
								treeView.ContextMenuStrip = cMenuProVetsinuModulu;
								break;
							}
					}

					nastavMenu(true);
					vyvolejZmenaOznaceniAgendy(this, idParent, dr["id"].ToString().Substring(4), dr["Description"].ToString());
				}
				else 
				{
					treeView.ContextMenuStrip = cMenuProVetsinuModulu;
					nastavMenu(false);
					vyvolejZmenaZalozkyModulu(this, dr["id"].ToString(), "", "");
				}
			else
			{
				treeView.ContextMenuStrip = cMenuProVetsinuModulu;
				nastavMenu(false);
			}
		}

		/// <summary>
		/// Builds three menus that differ only in their second and third items: the default copies
		/// to SU and UZ, the SU menu copies to UZ and removes from SU, the UZ menu copies to SU and
		/// removes from UZ. The six bitmaps are loaded once and shared; the view submenu gets no
		/// icon.
		/// </summary>
		private void vytvorCMenuProAgendy()
		{
			Bitmap menuBmp1 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\menu\\otevrit_agendu.ico", 16);
			Bitmap menuBmp2 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\menu\\po_spusteni.ico", 16);
			Bitmap menuBmp3 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\menu\\uzivatelska_zalozka.ico", 16);
			Bitmap menuBmp4 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\menu\\konec.ico", 16);
			Bitmap menuBmp5 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\rozbalit_vse.ico", 16);
			Bitmap menuBmp6 = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + "\\Images\\univerzalni\\zabalit_vse.ico", 16);

			AvMenuItem[] tempMenuItems;

			// Each menu gets its own three view-mode items, created anew before every menu, with
			// "Strom" checked.
			tempMenuItems = new AvMenuItem[3];
			tempMenuItems[0] = new AvMenuItem("Záložky",new EventHandler(nastavModulyZalozky));
			tempMenuItems[1] = new AvMenuItem("Ikony",new EventHandler(nastavModulyIkony));
			tempMenuItems[2] = new AvMenuItem("Strom",new EventHandler(nastavModulyStrom));
			tempMenuItems[2].Checked = true;

			AvMenuItem[] tempMenuItemsAgendy = new AvMenuItem[]
				{
					new AvMenuItem("Otevřít",new EventHandler(otevrit)),
					new AvMenuItem("Zkopírovat do záložky Po spuštění",new EventHandler(zkopDoPoSpusteni)),
					new AvMenuItem("Zkopírovat do Uživatelské záložky", new EventHandler(zkopDoUzivatelZal)),
					new AvMenuItem("Rozbalit vše", new EventHandler(rozbalitVse)),
					new AvMenuItem("Zabalit vše", new EventHandler(zabalitVse)),
					new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick))
				};
			// Item 5 is the view submenu, which nastavMenu never hides.
			tempMenuItemsAgendy[5].MenuItems.AddRange(new AvMenuItem[] {tempMenuItems[0],tempMenuItems[1],tempMenuItems[2]});

			tempMenuItemsAgendy[0].Icon = menuBmp1;
			tempMenuItemsAgendy[1].Icon = menuBmp2;
			tempMenuItemsAgendy[2].Icon = menuBmp3;
			tempMenuItemsAgendy[3].Icon = menuBmp5;
			tempMenuItemsAgendy[4].Icon = menuBmp6;
			
			this.cMenuProVetsinuModulu = new AvContextMenu(tempMenuItemsAgendy);



			tempMenuItems = new AvMenuItem[3];
			tempMenuItems[0] = new AvMenuItem("Záložky",new EventHandler(nastavModulyZalozky));
			tempMenuItems[1] = new AvMenuItem("Ikony",new EventHandler(nastavModulyIkony));
			tempMenuItems[2] = new AvMenuItem("Strom",new EventHandler(nastavModulyStrom));
			tempMenuItems[2].Checked = true;

			tempMenuItemsAgendy = new AvMenuItem[]
				{
					new AvMenuItem("Otevřít",new EventHandler(otevrit)),
					new AvMenuItem("Zkopírovat do Uživatelské záložky", new EventHandler(zkopDoUzivatelZal)),
					new AvMenuItem("Odebrat", new EventHandler(odebratZSU)),
					new AvMenuItem("Rozbalit vše", new EventHandler(rozbalitVse)),
					new AvMenuItem("Zabalit vše", new EventHandler(zabalitVse)),
					new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick))
				};
			tempMenuItemsAgendy[5].MenuItems.AddRange(new AvMenuItem[] {tempMenuItems[0],tempMenuItems[1],tempMenuItems[2]});

			tempMenuItemsAgendy[0].Icon = menuBmp1;
			tempMenuItemsAgendy[1].Icon = menuBmp3;
			tempMenuItemsAgendy[2].Icon = menuBmp4;
			tempMenuItemsAgendy[3].Icon = menuBmp5;
			tempMenuItemsAgendy[4].Icon = menuBmp6;

			cMenuProPospusteni = new AvContextMenu(tempMenuItemsAgendy);


			tempMenuItems = new AvMenuItem[3];
			tempMenuItems[0] = new AvMenuItem("Záložky",new EventHandler(nastavModulyZalozky));
			tempMenuItems[1] = new AvMenuItem("Ikony",new EventHandler(nastavModulyIkony));
			tempMenuItems[2] = new AvMenuItem("Strom",new EventHandler(nastavModulyStrom));
			tempMenuItems[2].Checked = true;

			tempMenuItemsAgendy = new AvMenuItem[]
				{
					new AvMenuItem("Otevřít",new EventHandler(otevrit)),
					new AvMenuItem("Zkopírovat do záložky Po spuštění",new EventHandler(zkopDoPoSpusteni)),
					new AvMenuItem("Odebrat", new EventHandler(odebratZUZ)),
					new AvMenuItem("Rozbalit vše", new EventHandler(rozbalitVse)),
					new AvMenuItem("Zabalit vše", new EventHandler(zabalitVse)),
					new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick))
				};
			tempMenuItemsAgendy[5].MenuItems.AddRange(new AvMenuItem[] {tempMenuItems[0],tempMenuItems[1],tempMenuItems[2]});

			tempMenuItemsAgendy[0].Icon = menuBmp1;
			tempMenuItemsAgendy[1].Icon = menuBmp2;
			tempMenuItemsAgendy[2].Icon = menuBmp4;
			tempMenuItemsAgendy[3].Icon = menuBmp5;
			tempMenuItemsAgendy[4].Icon = menuBmp6;

			this.cMenuProUzivatelskou = new AvContextMenu(tempMenuItemsAgendy);
		}

		private void rozbalitVse(object sender, EventArgs e)
		{
			treeView.ExpandAll();
		}
		private void zabalitVse(object sender, EventArgs e)
		{
			treeView.CollapseAll();
		}


		protected override void otevrit(object sender, EventArgs e)
		{
			treeView_DoubleClick(null, null);
		}

		protected override void zkopDoPoSpusteni
			(object sender, EventArgs e)
		{
			// The current row is an agenda row here because these items are hidden otherwise. Only
			// a non-empty returned id means a row was added, so only then is the tree refreshed.
			string row = zkopDo(treeView.CurrentDataRow["id"].ToString().Substring(4), true, true);
			if (row != null && row != "")
				treeView.RefreshRow(row, tableOfTree);
		}

		protected override void zkopDoUzivatelZal(object sender, System.EventArgs e)
		{
			string row = zkopDo(treeView.CurrentDataRow["id"].ToString().Substring(4), false, true);
			if (row != null && row != "")
				treeView.RefreshRow(row, tableOfTree);
		}

		/// <summary>
		/// The id of the deleted row is passed to RefreshRow so the tree drops that node.
		/// </summary>
		private void odebratZSU(object sender, System.EventArgs e)
		{
			string row = odeber(treeView.CurrentDataRow["id"].ToString().Substring(4), true);
			if (row != null && row != "")
				treeView.RefreshRow(row, tableOfTree);
		}

		private void odebratZUZ(object sender, System.EventArgs e)
		{
			string row = odeber(treeView.CurrentDataRow["id"].ToString().Substring(4), false);
			if (row != null && row != "")
				treeView.RefreshRow(row, tableOfTree);
		}

		
		#region Component Designer generated code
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
		#endregion

		/// <summary>
		/// The tree's field mappings are set to null here and overwritten by the constructor after
		/// this call; the hidden label is added after the tree.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPrepocitavani = new System.Windows.Forms.Label();
			this.treeView = new CYVETO.WinControls.Basic.AvTreeView();
			this.SuspendLayout();
			// 
			// lblPrepocitavani
			// 
			this.lblPrepocitavani.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrepocitavani.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.lblPrepocitavani.ForeColor = System.Drawing.Color.Navy;
			this.lblPrepocitavani.Location = new System.Drawing.Point(0, 0);
			this.lblPrepocitavani.Name = "lblPrepocitavani";
			this.lblPrepocitavani.Size = new System.Drawing.Size(568, 432);
			this.lblPrepocitavani.TabIndex = 0;
			this.lblPrepocitavani.Text = "Probíhá nastavení typu zobrazení...";
			this.lblPrepocitavani.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPrepocitavani.Visible = false;
			// 
			// treeView
			// 
			this.treeView.CurrentNodeID = "";
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.HideSelection = false;
			this.treeView.IDIdentifier = null;
			this.treeView.IDParentIdentifier = null;
			this.treeView.IDText = null;
			this.treeView.ImageIndex = -1;
			this.treeView.ImageIndexField = null;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Picture = null;
			this.treeView.SelectedImageIndex = -1;
			this.treeView.SelectedImageIndexField = null;
			this.treeView.SelectedPicture = null;
			this.treeView.Size = new System.Drawing.Size(568, 432);
			this.treeView.TabIndex = 1;
			// 
			// AvSeznamDefinovanychAgendTreeView
			// 
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.lblPrepocitavani);
			this.Name = "AvSeznamDefinovanychAgendTreeView";
			this.Size = new System.Drawing.Size(568, 432);
			this.ResumeLayout(false);
		}
				
		/// <summary>
		/// Ids ending in "_NODEL" are refused with a message and give null. Otherwise the first row
		/// under the chosen group whose stripped id equals uidAgendy is removed, the matching
		/// change flag is set and its full id returned; with no match the result is null and
		/// nothing changes.
		/// </summary>
		private string odeber(string uidAgendy, bool poSpust)
		{						
			String rozliseni=null;
			
			if (!uidAgendy.EndsWith("_NODEL"))
			{

				string idParent;
				if (poSpust) idParent = "SU"; else idParent = "UZ";		

				foreach (DataRow tempRow in tableOfTree.Rows)
				{
					if (tempRow["idParent"].ToString() == idParent && tempRow["id"].ToString().Substring(4) == uidAgendy)
					{
						rozliseni = tempRow["id"].ToString();
						tableOfTree.Rows.Remove(tempRow);
						if (poSpust) zmeniloSePospusteni = true; else zmenilaSeUzivatelska = true;
						// Leaving the loop right after Remove is required: continuing to enumerate
						// Rows after changing it would throw.
						break;
					}
				}	

			}
			else 
			{
				if (poSpust) AvMessageBox.Show("Tohoto zástupce nelze ze záložky Po spuštění odstranit." ,
						"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else AvMessageBox.Show("Tohoto zástupce nelze z Uživatelské záložky odstranit." ,
						"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return rozliseni;
		}

		/// <summary>
		/// Adds a shortcut row under "SU" (poSpust true) or "UZ" and returns its new id, or null
		/// when the definition lookup gives null, the id ends in "_NODEL", or the group already
		/// holds that agenda. vymazCache decides whether the change flag is set; loading from
		/// configuration passes false so restored shortcuts do not count as changes.
		/// </summary>
		private string zkopDo(string uidAgendy, bool poSpust, bool vymazCache)
		{
			String row = null;

			AvSeznamAgend.Item agendInfo = (AvSeznamAgend.Item)VratDefiniciAgendy(uidAgendy);

			if (agendInfo != null)
			{
				if (!uidAgendy.EndsWith("_NODEL"))
				{

					string idParent;
					if (poSpust) idParent = "SU"; else idParent = "UZ";

					string UIDbezDEL = uidAgendy;
					if (UIDbezDEL.EndsWith("_NODEL"))
						UIDbezDEL = UIDbezDEL.Remove(UIDbezDEL.Length-6, 6);
					foreach (DataRow tempRow in tableOfTree.Rows)
					{
						// nemuze to byt v jedne a tejze zalozce dvakrat
						if (tempRow["idParent"].ToString() == idParent && (tempRow["id"].ToString().Substring(4) == UIDbezDEL || tempRow["id"].ToString().Substring(4) == UIDbezDEL + "_NODEL"))
						{
							if (poSpust) 
								AvMessageBox.Show("Záložka Po spuštění již obsahuje zástupce agendy :\n\r" + agendInfo.Label + " (" + agendInfo.Description + ")" ,
									"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							else 
								AvMessageBox.Show("Uživatelská záložka již obsahuje zástupce agendy :\n\r" + agendInfo.Label + " (" + agendInfo.Description + ")" ,
									"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							// An empty idParent marks the duplicate case and skips the insert
							// below.
							idParent = "";
							break;
						}
					}


					if (idParent != "")
					{
						string imgIndexValue = null;
						// co ikonka je vyreseno v kodu
						foreach (DataRow tempRow in tableOfTree.Rows)
						{
							// Reuses the image of an agenda row with the same Guid, the last match
							// winning, so a shortcut shows the same icon without a duplicate
							// image; only when none exists is agendInfo.Picture added at position
							// imageIndex.
							if (tempRow["idParent"].ToString() != null && tempRow["idParent"].ToString() != "")
								if (tempRow["id"].ToString().Substring(4)  == agendInfo.ID)
									imgIndexValue = tempRow["imgIndex"].ToString();
						}
					
					
						DataRow newRow;

						newRow = tableOfTree.NewRow();
						// Same prefix scheme as NactiXML; nodeIndex is bumped after the add, so
						// the same agenda copied to SU and then to UZ gets ids such as "1042ABC"
						// and "1043ABC".
						newRow ["id"] = (nodeIndex+1000).ToString() + agendInfo.ID;
						newRow ["name"] = agendInfo.Label;
						newRow ["idParent"] = idParent;
						newRow ["Description"] = agendInfo.Description;
						newRow ["AssemblyName"] = agendInfo.AssemblyName;
						newRow ["ClassName"] = agendInfo.ClassName;
						if (imgIndexValue != null) newRow ["imgIndex"] = Convert.ToInt32(imgIndexValue);
						else
						{
							treeView.AddImage(agendInfo.Picture);
							newRow ["imgIndex"] = imageIndex;
							imageIndex++;
						}

						newRow ["ICOFile"] = agendInfo.Picture;

						tableOfTree.Rows.Add(newRow);

						if (vymazCache)
							if (poSpust) zmeniloSePospusteni = true; else zmenilaSeUzivatelska = true;
						
						row=newRow["id"].ToString();
						nodeIndex++;

					}
				}
				else 
				{
					if (poSpust) AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do záložky Po spuštění." ,
						"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					else AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do Uživatelské záložky." ,
						"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

			}

			return row;
		}


		/// <summary>
		/// StartUp fills "SU", UzivatelskaZalozka fills "UZ", ExpandedsModuls lists modules to
		/// expand, all pipe-separated. An empty setting splits into one empty string, which matches
		/// no module; the shortcut lists are guarded by a length check. Agendas the session may not
		/// access are skipped, and zkopDo can still show its messages during load.
		/// </summary>
		public void ReadOptionFromXML()
		{
			try
			{
				string preffXML="SeznamAgend";
				string agendyPoSpust = AvClientUserConfigSingl.GetProperty(preffXML + @"\StartUp","");
				string agendyUZ = AvClientUserConfigSingl.GetProperty(preffXML + @"\UzivatelskaZalozka","");
				expandedsModuls =  AvClientUserConfigSingl.GetProperty(preffXML + @"\ExpandedsModuls","").Split('|');

				if (agendyPoSpust.Length>0)
				{
					string[] agendyPoSpustBezPipe = agendyPoSpust.Split('|');
					foreach (String idAgendy in agendyPoSpustBezPipe)
					{
						if (Session.Current.Rights.IsAccessDeny(idAgendy))
							continue;
						
						zkopDo(idAgendy, true, false);
					}
				}

				if (agendyUZ.Length>0)
				{
					string[] agendyUZbezPipe = agendyUZ.Split('|');
					foreach (String idAgendy in agendyUZbezPipe)
					{
						if (Session.Current.Rights.IsAccessDeny(idAgendy))
							continue;
						zkopDo(idAgendy, false, false);
					}
				}
			}
			catch (Exception Exc)
			{	
				CYVETOFramework.CYVETOErrors.UserErrors(Exc, Session.Current.ID, Session.Current.LoginName);
			}
		}

		/// <summary>
		/// Form geometry is stored as height|width|left|top|viewStyle|treeHeight|treeWidth, so 600,
		/// 800, 10, 20, style v, 300, 200 give "600|800|10|20|v|300|200". The SU and UZ Guid lists
		/// and expanded modules are pipe-joined the same way; rows whose id ends in "_NODEL" are
		/// left out.
		/// </summary>
		public override void SaveOptionToXML(int heightForm,int widthForm, int left, int top, string viewStyle, int treeHeight, int treeWidth) 
		{
		
			try
			{
				try
				{
					// When KesujSiImageListy is set the current image list is kept in
					// imgListForTreeView, so a later NactiXML can reuse it instead of adding each
					// image again; any failure just drops the cache.
					if (KesujSiImageListy)
						imgListForTreeView = treeView.ImageList;
					else
						imgListForTreeView = null;
				}
				catch 
				{
					imgListForTreeView = null;
				}

				string preffXML="SeznamAgend";

				string agendyPoSpust = "";
				string agendyUZ = "";
				// This local shadows the field of the same name, which is why the field is updated
				// through this at the end.
				string expandedsModuls = "";

				
				// Only top-level nodes are checked, matching what InicializujZobrazeni expands.
				foreach (AvTreeNode atn in treeView.Nodes)
				{
					if (atn.IsExpanded)
						expandedsModuls += atn.ID +  "|";
				}

				foreach (DataRow tempRow in tableOfTree.Rows)
				{
					if (tempRow["idParent"].ToString() == "UZ")
						if (!tempRow ["id"].ToString().EndsWith("_NODEL"))
							agendyUZ += tempRow["id"].ToString().Substring(4) + "|";
					if (tempRow["idParent"].ToString() == "SU")
						if (!tempRow["id"].ToString().EndsWith("_NODEL"))
							agendyPoSpust += tempRow["id"].ToString().Substring(4) + "|";
				}

				if (expandedsModuls.EndsWith("|"))
					expandedsModuls = expandedsModuls.Substring(0, expandedsModuls.Length-1);

				if (agendyPoSpust.EndsWith("|"))
					agendyPoSpust = agendyPoSpust.Substring(0, agendyPoSpust.Length-1);

				if (agendyUZ.EndsWith("|"))
					agendyUZ = agendyUZ.Substring(0, agendyUZ.Length-1);

				PoleProSetProperty setP= new PoleProSetProperty();

				setP.PridejDoPoleProSetProperty(preffXML + @"\FormSettings",heightForm.ToString() + "|" + widthForm.ToString() + "|" + left.ToString()+ "|" +  top.ToString()+ "|" + viewStyle + "|" + treeHeight + "|" + treeWidth);
				setP.PridejDoPoleProSetProperty(preffXML + @"\StartUp",agendyPoSpust);
				setP.PridejDoPoleProSetProperty(preffXML + @"\UzivatelskaZalozka",agendyUZ);
				setP.PridejDoPoleProSetProperty(preffXML + @"\ExpandedsModuls",expandedsModuls);
				object[] pole = setP.VratPoleProSetProperty();
				setP = null;

				// The helper returns the four entries added above as two string arrays, passed to
				// SetProperty together.
				AvClientUserConfigSingl.SetProperty((String[])pole[0],(String[])pole[1]);

				this.expandedsModuls = expandedsModuls.Split('|');
			}
			catch (Exception Exc)
			{	
				CYVETOFramework.CYVETOErrors.UserErrors(Exc, Session.Current.ID, Session.Current.LoginName);
			}
		}
		
		/// <summary>
		/// ReadOptionFromXML must run before SetDataTable so the restored SU and UZ rows are part
		/// of the bound table, and expansion is applied only after RequeryFromDataSet has created
		/// the nodes.
		/// </summary>
		public void NactiXML()
		{
			AvTrace.WriteToTrace("Begin NactiXML TreeView",this,Session.Current.ID.ToString());
			
			tableOfTree= new DataTable();
			
			tableOfTree.Columns.Add("id",typeof(string));
			tableOfTree.Columns.Add("name",typeof(string));
			tableOfTree.Columns.Add("idParent",typeof(string));
			tableOfTree.Columns.Add("imgIndex",typeof(int));
			
			tableOfTree.Columns.Add("Description",typeof(string));
			tableOfTree.Columns.Add("AssemblyName",typeof(string));
			tableOfTree.Columns.Add("ClassName",typeof(string));
			tableOfTree.Columns.Add("ICOFile",typeof(string));

			// With a cached image list AddImage is skipped, which works only if the cache holds
			// images in the same order as the rows below; if assigning it fails, images are added
			// afresh.
			bool PridavatImageList = (imgListForTreeView == null);

			try
			{
				if (!PridavatImageList)
					treeView.ImageList = imgListForTreeView;
			}
			catch { imgListForTreeView = null; PridavatImageList = true; }

			DataRow newRow;

			
			XmlDocument doc = CYVETO.Client.Agendy.GetAgendyXMLFileZCache(CYVETOFramework.Session.Current.ID);

			foreach (XmlNode root in doc.DocumentElement) 
			{
				// The element check comes first so Attributes is read only on elements; modules
				// whose Guid is "hidden" in any letter case are skipped, as are modules the
				// session cannot access, together with all their agendas.
				if (root.NodeType==XmlNodeType.Element && root.Name=="MODUL" && root.Attributes["Guid"].Value.ToLower()!="hidden" )
				{
					XmlElement modul = (XmlElement)root;
					string IdModulu = modul.GetAttribute("Guid").ToString();
					if (CYVETOFramework.Session.Current.Rights.IsAccessDeny(IdModulu)) 
						continue;
					newRow = tableOfTree.NewRow();
					newRow ["id"] = IdModulu;
					newRow ["name"] = modul.GetAttribute("Name").ToString().Replace("&","");
					// imgIndex equals nodeIndex here because nodeIndex and imageIndex advance
					// together while one image is added per row.
					newRow ["imgIndex"] = nodeIndex;
					if (modul.Attributes["ICOFile"] != null)
					{
						if (PridavatImageList)
							treeView.AddImage(modul.GetAttribute("ICOFile").ToString());
						newRow["ICOFile"] = modul.GetAttribute("ICOFile").ToString();
					}
					else
					{
						if (PridavatImageList)
							treeView.AddImage(@"\Images\univerzalni\modul.ico");
						newRow["ICOFile"] = @"\Images\univerzalni\modul.ico";
					}

					tableOfTree.Rows.Add(newRow);
				
					nodeIndex++;
					imageIndex++;

					foreach (XmlNode node in modul)
					{
						if (node.NodeType==XmlNodeType.Element && node.Name=="AGENDA") 
						{
							XmlElement agenda = (XmlElement)node;
							if (CYVETOFramework.Session.Current.Rights.IsAccessDeny(agenda.GetAttribute("Guid").ToString())) 
								continue;
							newRow = tableOfTree.NewRow();
							// Counter plus 1000 followed by the Guid; the other handlers strip
							// these four characters with Substring(4).
							newRow ["id"] = ( nodeIndex+1000).ToString() + agenda.GetAttribute("Guid").ToString();
							newRow ["name"] = agenda.GetAttribute("Label").ToString().Replace("&","");
							newRow ["idParent"] = IdModulu;
							newRow ["imgIndex"] = nodeIndex;

							newRow ["Description"] = agenda.GetAttribute("Description").ToString();
							newRow ["AssemblyName"] = agenda.GetAttribute("AssemblyName").ToString();
							newRow ["ClassName"] = agenda.GetAttribute("ClassName").ToString();
							
							if (PridavatImageList) 
								treeView.AddImage(agenda.GetAttribute("ICOFile").ToString());
							newRow ["ICOFile"] = agenda.GetAttribute("ICOFile").ToString();

							tableOfTree.Rows.Add(newRow);
						
							nodeIndex++;
							imageIndex++;

						}
					}
				}
			}
			AvTrace.WriteToTrace("Temer End NactiXML TreeView",this,Session.Current.ID.ToString());

			ReadOptionFromXML();
			treeView.SetDataTable(tableOfTree,"id", "idParent", "name");
			treeView.RequeryFromDataSet();
			InicializujZobrazeni();

			AvTrace.WriteToTrace("End NactiXML TreeView",this,Session.Current.ID.ToString());

		}
	}
}
