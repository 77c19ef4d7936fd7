/*
 * Builds the items of the appearance (Vzhled) menu for the main MDI form and handles their clicks,
 * acting on the agendas selected in SpusteneAgendy. vratPolozkyProMenuVzhled creates the items and
 * stores them in fields, and the popup and click handlers below work on those fields. Each time
 * the menu opens, mnuVzhled_Popup reads the AvFramesSeznamDetail frame of every selected agenda
 * and combines their title, grouping-box, detail and grid states to decide which items are enabled
 * or checked. The click handlers write the chosen setting back to those frames, to
 * SpusteneAgendy's dock, icon and hidden state, or to the form fields stylDockovaniPodagend and
 * roztahnoutPresCele. Frames are found in tabulkaObjektu under the agenda ID followed by "SD", and
 * VratZavisleFormyAgend maps the forms that agendas depend on to their agenda IDs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework;


namespace CYVETO.Client
{
	public partial class MainMdiContainer: AvForm, IMainMdiContainer, IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu
	{
		#region Menu Vzhled
		
		/// <summary>
		/// Recomputes the enabled and checked state of the items on every popup, so the menu
		/// follows the current selection. With no selected agenda, every agenda-specific item is
		/// disabled and unchecked. The items for the list of launched agendas are set on every
		/// popup, whether or not anything is selected.
		/// </summary>
		protected virtual void mnuVzhled_Popup(object sender, EventArgs e)
		{
			// Lets pending window messages run before the menu state is read. The same DoEvents
			// call before and after the work is repeated in most handlers below.
			Utils.AvApplicationDoEvents();
			if(SpusteneAgendy.SelectedItems.Length > 0)
			{
				// Enables mnuRozmisteniMenu during the first pass only. The net effect is that the
				// item is enabled whenever at least one agenda is selected.
				bool prvniAgenda = true;
				// The "all" flags start true and the "any" flags start false. A single agenda that
				// breaks the condition flips the flag for good: one agenda with a visible title
				// makes vsechnyAgendySchovanyNadpisAgendy false.
				bool vsechnyAgendySchovanyNadpisAgendy = true;
				bool nejakaAgendaMaGroupBoxGrupovani = false;
				bool vsechnyAgendyMajiGroupBoxGrupovaniSchovany = true;
				// Ends up as the strongest detail state among the selected agendas, ranked Neni <
				// Nevytvoren < Vytvoren. For example, agendas in the states Nevytvoren, Vytvoren,
				// Neni move the value Neni→Nevytvoren→Vytvoren, and the last agenda leaves it at
				// Vytvoren.
				AvFramesSeznamDetail.HasDetailEnum stavJakeJsouDetailyVybranychAgend = AvFramesSeznamDetail.HasDetailEnum.Neni;
				bool existujeNejakyAvSeznamScudlama = false;
				
				foreach (IDefiniceAgendy definice in SpusteneAgendy.SelectedItems)
				{
					// Every selected agenda is expected to have a frame registered under its ID.
					// If none is registered, the lookup gives null, and reading its members on the
					// next lines throws.
					AvFramesSeznamDetail ramce = VratFramesSeznamDetailAgendy(definice.ID);
					if (prvniAgenda)
					{
						nastavMenuItemEnabled(mnuRozmisteniMenu, true);
						prvniAgenda = false;
					}
					if (ramce.JeSchovanyNadpis == false) vsechnyAgendySchovanyNadpisAgendy = false;
					// A null grouping value is skipped entirely. It neither counts toward "some
					// agenda has a grouping box" nor clears "all grouping boxes hidden".
					if (ramce.JeSchovanyGrupovani.IsNull == false)
					{
						nejakaAgendaMaGroupBoxGrupovani = true;
						if (ramce.JeSchovanyGrupovani.ToBoolean() == false) vsechnyAgendyMajiGroupBoxGrupovaniSchovany = false;
					}
					// Nevytvoren is taken only while the state is still Neni. Because of this, a
					// later Nevytvoren agenda cannot downgrade a Vytvoren found earlier.
					if (ramce.HasDetail == AvFramesSeznamDetail.HasDetailEnum.Nevytvoren &&  
					    stavJakeJsouDetailyVybranychAgend == AvFramesSeznamDetail.HasDetailEnum.Neni) 
						stavJakeJsouDetailyVybranychAgend = AvFramesSeznamDetail.HasDetailEnum.Nevytvoren;
					if (ramce.HasDetail == AvFramesSeznamDetail.HasDetailEnum.Vytvoren) 
						stavJakeJsouDetailyVybranychAgend = AvFramesSeznamDetail.HasDetailEnum.Vytvoren;
					// One agenda with an AvSeznamSCudly list is enough to enable the reset-grid
					// item.
					if (ramce.SeznamJeAvSeznamSCudly)
          {
            existujeNejakyAvSeznamScudlama = true;
          }
			    
				}
				nastavMenuItemEnabled(mnuSnulovatNastaveniGridu, existujeNejakyAvSeznamScudlama);
				nastavMenuItemEnabled(mnuDetailDole, stavJakeJsouDetailyVybranychAgend == AvFramesSeznamDetail.HasDetailEnum.Vytvoren);
				nastavMenuItemEnabled(mnuDetailNahore, stavJakeJsouDetailyVybranychAgend == AvFramesSeznamDetail.HasDetailEnum.Vytvoren);
				nastavMenuItemEnabled(mnuDetailVlevo, stavJakeJsouDetailyVybranychAgend == AvFramesSeznamDetail.HasDetailEnum.Vytvoren);
				nastavMenuItemEnabled(mnuDetailVpravo, stavJakeJsouDetailyVybranychAgend == AvFramesSeznamDetail.HasDetailEnum.Vytvoren);
				nastavMenuItemEnabled(mnuSkryjDetail, stavJakeJsouDetailyVybranychAgend == AvFramesSeznamDetail.HasDetailEnum.Vytvoren);
				nastavMenuItemEnabled(mnuUkazDetail, stavJakeJsouDetailyVybranychAgend != AvFramesSeznamDetail.HasDetailEnum.Neni);
				
				
				nastavMenuItemEnabled(mnuSchovavatNadpisAgendy, true);
				// The item is checked only when every selected agenda hides its title. With a
				// mixed selection it shows unchecked, so the next click hides the title for all of
				// them.
				nastavMenuItemChecked(mnuSchovavatNadpisAgendy, vsechnyAgendySchovanyNadpisAgendy);
				nastavMenuItemEnabled(mnuSchovavatGrupovani, nejakaAgendaMaGroupBoxGrupovani);
				// When no selected agenda has a non-null grouping value, the item is both disabled
				// and unchecked.
				if (nejakaAgendaMaGroupBoxGrupovani) nastavMenuItemChecked(mnuSchovavatGrupovani, vsechnyAgendyMajiGroupBoxGrupovaniSchovany);
				else nastavMenuItemChecked(mnuSchovavatGrupovani, false);
			}
			else
			{
				// No agenda is selected, so every item that acts on selected agendas is turned
				// off.
				nastavMenuItemEnabled(mnuDetailDole, false);
				nastavMenuItemEnabled(mnuDetailNahore, false);
				nastavMenuItemEnabled(mnuDetailVlevo, false);
				nastavMenuItemEnabled(mnuDetailVpravo, false);
				nastavMenuItemEnabled(mnuSkryjDetail, false);
				nastavMenuItemEnabled(mnuUkazDetail, false);
				nastavMenuItemEnabled(mnuSnulovatNastaveniGridu, false);
				nastavMenuItemEnabled(mnuRozmisteniMenu, false);
				
				nastavMenuItemChecked(mnuSchovavatNadpisAgendy, false);
				nastavMenuItemEnabled(mnuSchovavatNadpisAgendy, false);
				nastavMenuItemChecked (mnuSchovavatGrupovani, false);
				nastavMenuItemEnabled(mnuSchovavatGrupovani, false);
			}
				
			// The launched-agenda section reflects SpusteneAgendy itself and is independent of the
			// selection.
			nastavMenuItemChecked(mnuSchovavatSezSpustAgend, SpusteneAgendy.JeSchovan);
			// Exactly one of the four position items ends up checked. The default branch covers
			// DockStyle.Left and also any other dock value, such as Fill or None, which all show
			// as "Vlevo".
			switch (SpusteneAgendy.Dock)
			{
				case DockStyle.Right:
					nastavMenuItemChecked(mnuSpusteneAgendyVlevo, false);
					nastavMenuItemChecked(mnuSpusteneAgendyVpravo, true);
					nastavMenuItemChecked(mnuSpusteneAgendyNahore, false);
					nastavMenuItemChecked(mnuSpusteneAgendyDole, false);
					break;
				case DockStyle.Top:
					nastavMenuItemChecked(mnuSpusteneAgendyVlevo, false);
					nastavMenuItemChecked(mnuSpusteneAgendyVpravo, false);
					nastavMenuItemChecked(mnuSpusteneAgendyNahore, true);
					nastavMenuItemChecked(mnuSpusteneAgendyDole, false);
					break;
				case DockStyle.Bottom:
					nastavMenuItemChecked(mnuSpusteneAgendyVlevo, false);
					nastavMenuItemChecked(mnuSpusteneAgendyVpravo, false);
					nastavMenuItemChecked(mnuSpusteneAgendyNahore, false);
					nastavMenuItemChecked(mnuSpusteneAgendyDole, true);
					break;
				default :
					nastavMenuItemChecked(mnuSpusteneAgendyVlevo, true);
					nastavMenuItemChecked(mnuSpusteneAgendyVpravo, false);
					nastavMenuItemChecked(mnuSpusteneAgendyNahore, false);
					nastavMenuItemChecked(mnuSpusteneAgendyDole, false);
					break;
			}
			// The large-icon and small-icon items are always opposite, both taken from one flag.
			nastavMenuItemChecked(mnuSpusteneAgendyLargeIcons, SpusteneAgendy.JsouZobrazenyVelkeIkony);
			nastavMenuItemChecked(mnuSpusteneAgendySmallIcons, !SpusteneAgendy.JsouZobrazenyVelkeIkony);
			Utils.AvApplicationDoEvents();
		}

        /// <summary>
        /// Creates new menu item objects, assigns them to the form's fields, wires each Click
        /// handler, and returns the top-level items in display order. If it is called again, the
        /// fields point to the new objects, and the popup handler then updates only the newest set.
        /// UID strings equal the field names, and ParentUID is null for every item.
        /// </summary>
        protected virtual ToolStripItem[] vratPolozkyProMenuVzhled()
        {
        	mnuSkryjDetail = new AvMenuItem();
        	mnuSkryjDetail.Icon = null;
        	mnuSkryjDetail.ParentUID = null;
        	mnuSkryjDetail.Text = "&Skrýt detail";
        	mnuSkryjDetail.UID = "mnuSkryjDetail";
        	mnuSkryjDetail.Click += new EventHandler(mnuSkryjDetail_Click);
        	
        	mnuUkazDetail = new AvMenuItem();
        	mnuUkazDetail.Icon = null;
        	mnuUkazDetail.ParentUID = null;
        	mnuUkazDetail.Text = "&Zobrazit detail";
        	mnuUkazDetail.UID = "mnuUkazDetail";
        	mnuUkazDetail.Click += new EventHandler(mnuUkazDetail_Click);
        	
        	mnuDetailDole = new AvMenuItem();
        	mnuDetailDole.Icon = null;
        	mnuDetailDole.ParentUID = null;
        	mnuDetailDole.Text = "&Detail dole";
        	mnuDetailDole.UID = "mnuDetailDole";
        	mnuDetailDole.Click += new EventHandler(mnuDetailDole_Click);
        	
        	mnuDetailNahore = new AvMenuItem();
        	mnuDetailNahore.Icon = null;
        	mnuDetailNahore.ParentUID = null;
        	mnuDetailNahore.Text = "D&etail nahoře";
        	mnuDetailNahore.UID = "mnuDetailNahore";
        	mnuDetailNahore.Click += new EventHandler(mnuDetailNahore_Click);
        	
        	mnuDetailVpravo = new AvMenuItem();
        	mnuDetailVpravo.Icon = null;
        	mnuDetailVpravo.ParentUID = null;
        	mnuDetailVpravo.Text = "De&tail vpravo";
        	mnuDetailVpravo.UID = "mnuDetailVpravo";
        	mnuDetailVpravo.Click += new EventHandler(mnuDetailVpravo_Click);
        	
        	mnuDetailVlevo = new AvMenuItem();
        	mnuDetailVlevo.Icon = null;
        	mnuDetailVlevo.ParentUID = null;
        	mnuDetailVlevo.Text = "Det&ail vlevo";
        	mnuDetailVlevo.UID = "mnuDetailVlevo";
        	mnuDetailVlevo.Click += new EventHandler(mnuDetailVlevo_Click);
			
        	// Separator between the detail-placement items and the layout items.
        	mnuOddel2 = new AvToolStripSeparator();

            mnuRozmisteniMenu = new AvMenuItem();
            mnuRozmisteniMenu.Icon = null;
            mnuRozmisteniMenu.ParentUID = null;
            mnuRozmisteniMenu.Text = "&Rozmístění menu";
            mnuRozmisteniMenu.UID = "mnuRozmisteniMenu";
            mnuRozmisteniMenu.Click += new EventHandler(mnuRozmisteniMenu_Click);
			
            // Hides the list once. Unlike mnuSchovavatSezSpustAgend, it does not change JeSchovan.
            mnuSpusteneAgendySkryt = new AvMenuItem();
            mnuSpusteneAgendySkryt.Icon = null;
            mnuSpusteneAgendySkryt.ParentUID = null;
            mnuSpusteneAgendySkryt.Text = "S&krýt";
            mnuSpusteneAgendySkryt.UID = "mnuSpusteneAgendySkryt";
            mnuSpusteneAgendySkryt.Click += new EventHandler(mnuSpusteneAgendySkryt_Click);
        	
        	mnuSpusteneAgendyVlevo = new AvMenuItem();
        	mnuSpusteneAgendyVlevo.Icon = null;
        	mnuSpusteneAgendyVlevo.ParentUID = null;
        	mnuSpusteneAgendyVlevo.Text = "&Vlevo";
        	mnuSpusteneAgendyVlevo.UID = "mnuSpusteneAgendyVlevo";
        	mnuSpusteneAgendyVlevo.Click += new EventHandler(mnuSpusteneAgendyVlevo_Click);
        	
        	mnuSpusteneAgendyVpravo = new AvMenuItem();
        	mnuSpusteneAgendyVpravo.Icon = null;
        	mnuSpusteneAgendyVpravo.ParentUID = null;
        	mnuSpusteneAgendyVpravo.Text = "V&pravo";
        	mnuSpusteneAgendyVpravo.UID = "mnuSpusteneAgendyVpravo";
        	mnuSpusteneAgendyVpravo.Click += new EventHandler(mnuSpusteneAgendyVpravo_Click);
        	
        	mnuSpusteneAgendyDole = new AvMenuItem();
        	mnuSpusteneAgendyDole.Icon = null;
        	mnuSpusteneAgendyDole.ParentUID = null;
        	mnuSpusteneAgendyDole.Text = "&Dole";
        	mnuSpusteneAgendyDole.UID = "mnuSpusteneAgendyDole";
        	mnuSpusteneAgendyDole.Click += new EventHandler(mnuSpusteneAgendyDole_Click);
        	
        	mnuSpusteneAgendyNahore = new AvMenuItem();
        	mnuSpusteneAgendyNahore.Icon = null;
        	mnuSpusteneAgendyNahore.ParentUID = null;
        	mnuSpusteneAgendyNahore.Text = "&Nahoře";
        	mnuSpusteneAgendyNahore.UID = "mnuSpusteneAgendyNahore";
        	mnuSpusteneAgendyNahore.Click += new EventHandler(mnuSpusteneAgendyNahore_Click);
            
            mnuSpusteneAgendySmallIcons = new AvMenuItem();
            mnuSpusteneAgendySmallIcons.Icon = null;
            mnuSpusteneAgendySmallIcons.ParentUID = null;
            mnuSpusteneAgendySmallIcons.Text = "&Malé ikony";
            mnuSpusteneAgendySmallIcons.UID = "mnuSpusteneAgendySmallIcons";
            mnuSpusteneAgendySmallIcons.Click += new EventHandler(mnuSpusteneAgendySmallIcons_Click);
        	
        	mnuSpusteneAgendyLargeIcons = new AvMenuItem();
        	mnuSpusteneAgendyLargeIcons.Icon = null;
        	mnuSpusteneAgendyLargeIcons.ParentUID = null;
        	mnuSpusteneAgendyLargeIcons.Text = "V&elké ikony";
        	mnuSpusteneAgendyLargeIcons.UID = "mnuSpusteneAgendyLargeIcons";
        	mnuSpusteneAgendyLargeIcons.Click += new EventHandler(mnuSpusteneAgendyLargeIcons_Click);
        	
            mnuSchovavatSezSpustAgend = new AvMenuItem();
            mnuSchovavatSezSpustAgend.Icon = null;
            mnuSchovavatSezSpustAgend.ParentUID = null;
            mnuSchovavatSezSpustAgend.Text = "&Skrývat agendy";
            mnuSchovavatSezSpustAgend.UID = "mnuSchovavatSezSpustAgend";
            mnuSchovavatSezSpustAgend.Click += new EventHandler(mnuSchovavatSezSpustAgend_Click);
        	
        	// Submenu holding eight list-related items. It has no Click handler of its own and is
        	// the only item here built with children.
        	mnuSpusteneAgendy = new AvMenuItem();
        	mnuSpusteneAgendy.Icon = null;
        	mnuSpusteneAgendy.ParentUID = null;
        	mnuSpusteneAgendy.Text = "Sez&nam spuštěných agend";
        	mnuSpusteneAgendy.UID = "mnuSpusteneAgendy";
        	mnuSpusteneAgendy.MenuItems.AddRange(new AvMenuItem[] {
        	                                     mnuSpusteneAgendySkryt,
        	                                     mnuSchovavatSezSpustAgend,
        	                                     mnuSpusteneAgendyVlevo,
        	                                     mnuSpusteneAgendyVpravo,
        	                                     mnuSpusteneAgendyNahore,
        	                                     mnuSpusteneAgendyDole,
        	                                     mnuSpusteneAgendySmallIcons,
        	                                     mnuSpusteneAgendyLargeIcons
        	});
        	
        	mnuOddel3 = new AvToolStripSeparator();
        	
        	mnuSchovavatNadpisAgendy = new AvMenuItem();
        	mnuSchovavatNadpisAgendy.Icon = null;
        	mnuSchovavatNadpisAgendy.ParentUID = null;
        	mnuSchovavatNadpisAgendy.Text = "Skrý&vat název agendy";
        	mnuSchovavatNadpisAgendy.UID = "mnuSchovavatNadpisAgendy";
        	mnuSchovavatNadpisAgendy.Click += new EventHandler(mnuSchovavatNadpisAgendy_Click);

            mnuSchovavatGrupovani = new AvMenuItem();
            mnuSchovavatGrupovani.Icon = null;
            mnuSchovavatGrupovani.ParentUID = null;
            mnuSchovavatGrupovani.Text = "Skrývat &pole pro seskupení";
            mnuSchovavatGrupovani.UID = "mnuSchovavatGrupovani";
            mnuSchovavatGrupovani.Click += new EventHandler(mnuSchovavatGrupovani_Click);
        	
        	// Starts checked. Its click handler treats checked as DockStyle.Left and unchecked as
        	// DockStyle.Top for stylDockovaniPodagend.
        	mnuAgendyHorizontalne = new AvMenuItem();
        	mnuAgendyHorizontalne.Checked = true;
        	mnuAgendyHorizontalne.Icon = null;
        	mnuAgendyHorizontalne.ParentUID = null;
        	mnuAgendyHorizontalne.Text = "Agendy horizontálně";
        	mnuAgendyHorizontalne.UID = "mnuAgendyHorizontalne";
        	mnuAgendyHorizontalne.Click += new EventHandler(mnuAgendyHorizontalne_Click);
        	
        	mnuAgendyPrizpusobovatVelikost = new AvMenuItem();
        	mnuAgendyPrizpusobovatVelikost.Icon = null;
        	mnuAgendyPrizpusobovatVelikost.ParentUID = null;
        	mnuAgendyPrizpusobovatVelikost.Text = "Velké agendy s Ctrl";
        	mnuAgendyPrizpusobovatVelikost.UID = "mnuAgendyPrizpusobovatVelikost";
        	mnuAgendyPrizpusobovatVelikost.Click += new EventHandler(mnuAgendyPrizpusobovatVelikost_Click);

            mnuOddel4 = new AvToolStripSeparator();

            mnuSnulovatNastaveniGridu = new AvMenuItem();
            mnuSnulovatNastaveniGridu.Icon = null;
            mnuSnulovatNastaveniGridu.ParentUID = null;
            mnuSnulovatNastaveniGridu.Text = "Zá&kladní nastavení seznamu";
            mnuSnulovatNastaveniGridu.UID = "mnuSnulovatNastaveniGridu";
            mnuSnulovatNastaveniGridu.Click += new EventHandler(mnuSnulovatNastaveniGridu_Click);
        	
        	// Only top-level items are returned; the eight list items are reached through
        	// mnuSpusteneAgendy. The separators split this array into four groups: detail
        	// placement, menu layout and list, title/grouping/agenda sizing, and grid reset.
        	return new ToolStripItem[]{
            	mnuSkryjDetail,
            	mnuUkazDetail,
            	mnuDetailDole,
            	mnuDetailNahore,
            	mnuDetailVpravo,
            	mnuDetailVlevo,
                mnuOddel2,
            	mnuRozmisteniMenu,
            	mnuSpusteneAgendy,
            	mnuOddel3,
            	mnuSchovavatNadpisAgendy,
            	mnuSchovavatGrupovani,
				mnuAgendyHorizontalne,
            	mnuAgendyPrizpusobovatVelikost,
                mnuOddel4,
				mnuSnulovatNastaveniGridu
            	};
        }
        #region Menu Vzhled/Detail
		
		/// <summary>
		/// Hides the detail of the selected agendas by passing false to ShowHideDetail.
		/// mnuUkazDetail_Click below passes true.
		/// </summary>
		protected virtual void mnuSkryjDetail_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			ShowHideDetail(false);
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuUkazDetail_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			ShowHideDetail(true);
			Utils.AvApplicationDoEvents();
		}
		
		/// <summary>
		/// The four placement handlers differ only in the DetailLocation value they pass to
		/// UmistiDetailProVybrane.
		/// </summary>
		protected virtual void mnuDetailDole_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			UmistiDetailProVybrane(AvFramesSeznamDetail.DetailLocation.Bottom);
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuDetailNahore_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			UmistiDetailProVybrane(AvFramesSeznamDetail.DetailLocation.Top);
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuDetailVpravo_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			UmistiDetailProVybrane(AvFramesSeznamDetail.DetailLocation.Right);
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuDetailVlevo_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			UmistiDetailProVybrane(AvFramesSeznamDetail.DetailLocation.Left);
			Utils.AvApplicationDoEvents();
		}
        	
        #endregion Menu Vzhled/Detail
        
        #region Menu Vzhled/Rozmístění menu
		
		/// <summary>
		/// Opens the menu editor for the selected agenda. If the agenda's frame returns no menu,
		/// only an information box is shown.
		/// </summary>
		protected virtual void mnuRozmisteniMenu_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			if (SpusteneAgendy.SelectedItems.Length > 0)
			{
				// Only the first selected agenda is edited, even when several are selected.
				string uidAgendy = SpusteneAgendy.SelectedItems[0].ID;
				AvFramesSeznamDetail ramceAgendy = VratFramesSeznamDetailAgendy(uidAgendy);
                AvSeznamMenu avMenuv = ramceAgendy.GetAvMenu(uidAgendy);
				if (avMenuv != null)
				{
					frmUpravaAgendy frm = new frmUpravaAgendy(avMenuv);
					frm.NadpisNadForm = "Úprava menu - agenda '" + SpusteneAgendy.SelectedItems[0].Label + "'";
					// The dialog works on the same menu object that the frame returned. On OK the
					// menu is removed and added again (RemoveMenu clears the toolbar host, so it is given
					// again) so the grid shows the edited items. The
					// module is then switched to and brought to the front.
					if (frm.ShowAsDialog() == DialogResult.OK)
					{
						ramceAgendy.RemoveMenu(uidAgendy, false);
						ramceAgendy.ControlProAddToToolbar = panelProAgendy;
						ramceAgendy.AddToGridMenu(avMenuv, uidAgendy);
						SwitchTo(uidAgendy);
						ramceAgendy.BringToFront();
					}
				}
				else
					AvMessageBox.Show("Agenda nemá definované vlastní menu.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			Utils.AvApplicationDoEvents();
		}
		
		#endregion Menu Vzhled/Rozmístění menu
		
		#region Menu Vzhled/Spuštěné agendy
		
		/// <summary>
		/// Calls SkryjSe without touching JeSchovan or any check mark, so the next popup still
		/// shows the stored hidden setting.
		/// </summary>
		protected virtual void mnuSpusteneAgendySkryt_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			SpusteneAgendy.SkryjSe();
			Utils.AvApplicationDoEvents();
		}
		
		/// <summary>
		/// Switches the list to small icons. The popup derives both icon check marks from this one
		/// flag.
		/// </summary>
		protected virtual void mnuSpusteneAgendySmallIcons_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
            SpusteneAgendy.JsouZobrazenyVelkeIkony = false;
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuSpusteneAgendyLargeIcons_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			SpusteneAgendy.JsouZobrazenyVelkeIkony = true;
			Utils.AvApplicationDoEvents();
		}
		/// <summary>
		/// Top docking is applied in every display mode. The Bottom, Right and Left handlers below
		/// skip the change when CYVETOZobrazeni is Telerik.
		/// </summary>
		protected virtual void mnuSpusteneAgendyNahore_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			SpusteneAgendy.Dock = DockStyle.Top;
			Utils.AvApplicationDoEvents();
		}
		
		/// <summary>
		/// In the Telerik display mode the click does nothing, and the next popup keeps showing the
		/// current dock.
		/// </summary>
		protected virtual void mnuSpusteneAgendyDole_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Telerik)
				SpusteneAgendy.Dock = DockStyle.Bottom;
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuSpusteneAgendyVpravo_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Telerik)
				SpusteneAgendy.Dock = DockStyle.Right;
			Utils.AvApplicationDoEvents();
		}
		
		protected virtual void mnuSpusteneAgendyVlevo_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Telerik)
				SpusteneAgendy.Dock = DockStyle.Left;
			Utils.AvApplicationDoEvents();
		}
		
		/// <summary>
		/// Toggles the check mark first, then copies it to JeSchovan and hides or shows the list
		/// right away. The mark and the stored flag therefore agree, and the popup later resyncs
		/// the mark from JeSchovan anyway.
		/// </summary>
		protected virtual void mnuSchovavatSezSpustAgend_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			mnuSchovavatSezSpustAgend.Checked = !mnuSchovavatSezSpustAgend.Checked;
			SpusteneAgendy.JeSchovan = mnuSchovavatSezSpustAgend.Checked;
			if (mnuSchovavatSezSpustAgend.Checked)
				SpusteneAgendy.SkryjSe();
			else
				SpusteneAgendy.ZobrazSe();
			Utils.AvApplicationDoEvents();
		}
		
		#endregion Menu Vzhled/Spuštěné agendy
	
		#region Schovávat nadpis agendy
		
		/// <summary>
		/// Toggles the mark once and applies the same value to every selected agenda, so a mixed
		/// selection becomes uniform. For example, with one agenda hidden and one visible, the
		/// popup shows the item unchecked, so a click checks it and hides both titles.
		/// </summary>
		protected virtual void mnuSchovavatNadpisAgendy_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			if (SpusteneAgendy.SelectedItems.Length > 0)
			{
				mnuSchovavatNadpisAgendy.Checked = !mnuSchovavatNadpisAgendy.Checked;
				foreach(IDefiniceAgendy definice in SpusteneAgendy.SelectedItems)
				{
					AvFramesSeznamDetail ramce = VratFramesSeznamDetailAgendy(definice.ID);
					ramce.JeSchovanyNadpis = mnuSchovavatNadpisAgendy.Checked;
				}
			}
			Utils.AvApplicationDoEvents();
		}

		/// <summary>
		/// The key is the agenda ID followed by "SD"; for ID "A1" the key is "A1SD". A missing key
		/// yields null. An entry of another type makes the cast throw InvalidCastException.
		/// </summary>
		public AvFramesSeznamDetail VratFramesSeznamDetailAgendy(string uid)
		{
			return (AvFramesSeznamDetail)tabulkaObjektu[uid + "SD"];
		}
		#endregion Schovávat nadpis agendy
		
		#region Schovávat Group Box Grupování
		/// <summary>
		/// Works like the title toggle, converting the new bool to DBBool. It writes to every
		/// selected frame, including those whose value read as null when the popup was built.
		/// </summary>
		protected virtual void mnuSchovavatGrupovani_Click(object sender, EventArgs e)
		{
			Utils.AvApplicationDoEvents();
			if (SpusteneAgendy.SelectedItems.Length > 0)
			{
				mnuSchovavatGrupovani.Checked = !mnuSchovavatGrupovani.Checked;
				foreach(IDefiniceAgendy definice in SpusteneAgendy.SelectedItems)
				{
					AvFramesSeznamDetail ramce = VratFramesSeznamDetailAgendy(definice.ID);
					ramce.JeSchovanyGrupovani = (DBBool)mnuSchovavatGrupovani.Checked;
				}
			}
			Utils.AvApplicationDoEvents();
		}
		#endregion Schovávat Group Box Grupování
		#region Velké agendy s Ctrl
		/// <summary>
		/// Only flips the mark and stores the matching dock style in stylDockovaniPodagend. Nothing
		/// here lays out agendas that are already shown, and unlike most handlers it makes no
		/// DoEvents calls.
		/// </summary>
		protected virtual void mnuAgendyHorizontalne_Click(object sender, EventArgs e)
		{
			mnuAgendyHorizontalne.Checked = !mnuAgendyHorizontalne.Checked;
			if (mnuAgendyHorizontalne.Checked)
				stylDockovaniPodagend = DockStyle.Left;
			else
				stylDockovaniPodagend = DockStyle.Top;
		}

		/// <summary>
		/// Copies the toggled mark into roztahnoutPresCele and does nothing else.
		/// </summary>
		protected virtual void mnuAgendyPrizpusobovatVelikost_Click(object sender, EventArgs e)
		{
			mnuAgendyPrizpusobovatVelikost.Checked = !mnuAgendyPrizpusobovatVelikost.Checked;
			roztahnoutPresCele = mnuAgendyPrizpusobovatVelikost.Checked;
		}
		#endregion Velké agendy s Ctrl
        #region Základní nastavení seznamu
        /// <summary>
        /// Resets the saved list layout of the selected agendas after a confirmation. If no
        /// selected agenda has an AvSeznamSCudly list, no question is asked, souhlas stays false,
        /// and nothing is reset.
        /// </summary>
        protected virtual void mnuSnulovatNastaveniGridu_Click(object sender, EventArgs e)
        {
            Utils.AvApplicationDoEvents();
            if (SpusteneAgendy.SelectedItems.Length > 0)
            {
                bool souhlas = false;
                // Collects the titles of the eligible agendas, one per line. The list is shown in
                // the confirmation dialog when more than one agenda is selected.
                string seznamyAgend = "";
                AvFramesSeznamDetail ramce;
                foreach (IDefiniceAgendy definice in SpusteneAgendy.SelectedItems)
                {
                    ramce = VratFramesSeznamDetailAgendy(definice.ID);
                    if (ramce.SeznamJeAvSeznamSCudly)
                    {
                        if (seznamyAgend != "") seznamyAgend += "\r\n";
                        seznamyAgend += ramce.NadpisNadAgendou;
                    }
                }
                if (seznamyAgend != "")
                {
                    // The choice of dialog depends on how many agendas are selected, not on how
                    // many are eligible. Two selected agendas with only one eligible still get the
                    // detailed dialog listing that one title.
                    if (SpusteneAgendy.SelectedItems.Length > 1)
                    {
                        if (DialogResult.Yes == AvMessageBoxDetail.Show("Opravdu si přejete nastavit základní nastavení seznamu\n\rpro vybrané agendy?", "Info", MessageBoxButtons.YesNo,
                                                              MessageBoxDefaultButton.Button1, false, seznamyAgend, "Agendy, u kterých se změna projeví:", false))
                            souhlas = true;
                    }
                    else
                    {
                        if (DialogResult.Yes == AvMessageBox.Show("Opravdu si přejete nastavit základní nastavení seznamu?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            souhlas = true;
                    }
                }
                if (souhlas)
                {
                    foreach (IDefiniceAgendy definice in SpusteneAgendy.SelectedItems)
                    {
                        // The reset checks the interface on each agenda's Seznam object, not the
                        // frame flag used above. Any selected agenda whose list implements
                        // ISeznamSCudlySeVsemaVlastnostma is reset once the user agrees.
                        Control tridaSeznam = (Control)Agendy.SpusteneAgendy[definice.ID].Seznam;
                        if (tridaSeznam is ISeznamSCudlySeVsemaVlastnostma)
                            ((ISeznamSCudlySeVsemaVlastnostma)tridaSeznam).SmazNastaveniZXml();
                    }
                }
            }
            Utils.AvApplicationDoEvents();
        }
        #endregion Základní nastavení seznamu
        /// <summary>
        /// Creates the window (Okno) menu item. Both Popup and Click are wired to mnuOkno_Click, so
        /// the handler runs when the menu opens as well as when the item is clicked.
        /// </summary>
        protected virtual AvMenuItem vratMenuOkno()
        {
            mnuOkno = new AvMenuItem();
            mnuOkno.Icon = null;
            mnuOkno.ParentUID = null;
            mnuOkno.Text = "&Okno";
            mnuOkno.UID = "mnuOkno";
            mnuOkno.Popup += new EventHandler(mnuOkno_Click);
            mnuOkno.Click += new EventHandler(mnuOkno_Click);
            return mnuOkno;
        }

        /// <summary>
        /// Maps each form that a launched agenda depends on to that agenda's ID. Controls that are
        /// neither AvFormBasedOnUserControl nor Form are skipped. If no agenda has such a
        /// dependency, it returns null rather than an empty table.
        /// </summary>
        public Hashtable VratZavisleFormyAgend()
        {
            Hashtable tbFormyAgend = null;
            Control[] zavisleControly;
            for (int i = 0; i < Agendy.SpusteneAgendy.Count; i++)
            {
                zavisleControly = Agendy.SpusteneAgendy[i].GetDependency();
                if (zavisleControly != null)
                {
                    foreach (Control control in zavisleControly)
                    {
                        if (control != null)
                        {
                            // This case is tested before the plain Form case, and the key is the
                            // wrapped form from Thisform, not the control itself.
                            if (control is AvFormBasedOnUserControl)
                            {
                                if (tbFormyAgend == null)
                                    tbFormyAgend = new Hashtable();
                                // A form may appear under only one agenda, because Hashtable.Add
                                // throws ArgumentException on a duplicate key.
                                tbFormyAgend.Add(((AvFormBasedOnUserControl)control).Thisform, Agendy.SpusteneAgendy[i].ID);
                            }
                            else
                            {
                                if (control is Form)
                                {
                                    if (tbFormyAgend == null)
                                        tbFormyAgend = new Hashtable();
                                    tbFormyAgend.Add((Form)control, Agendy.SpusteneAgendy[i].ID);
                                }
                            }
                        }
                    }
                }
            }
            return tbFormyAgend;
        }
        #endregion Menu Vzhled
	}
}
