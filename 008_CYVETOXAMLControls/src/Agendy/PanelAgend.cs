using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.XAMLControls.Agendy
{
	/// <summary>
	///	Třída poskytující panel se seznamem agend.
	/// </summary>
	public class PanelAgend : CYVETO.XAMLControls.Basic.CYVETOUserControl
	{
		public ContentControl contentControl;
	    public WrapPanel MyWrapPanel;
		Border borderPanel;
		public ListView MyListView;
		public GridView MyGridView;
		public ObservableCollection<AgendaIkonaPopis> PodrobnostiList;
		ScrollViewer scrollViewer;

		/// <summary>
		/// Typ volby umístění seznamu agend.
		/// </summary>
		public enum TypSeznamuAgend
		{
			Ikony = 0,

			Seznam = 1,

            Podrobnosti = 2
		}

		/// <summary>
		/// Způsob zobrazení agend.
		/// </summary>
		public enum TypZobrazeni
		{
			SeznamAgend = 0,
			SpusteneAgendy = 1,
			SpusteneAgendyNalezato = 2,
			Ikony = 3,
			Seznam = 4,
			Podrobnosti = 5
		}

		// Proměnná určující, zda-li se mají ukládat uživatelská nastavení
		bool ukladatNastaveni;

		// Aktuální agenda
		AgendaIkonaPopis _selectedAgenda;

		public AgendaIkonaPopis SelectedAgenda 
		{
			get { return _selectedAgenda; }
			set { _selectedAgenda = value; }
		}

        /// <summary>
        /// Metoda, která vrací infomace o umístění seznamu spuštěných agend z přizpůsobení.
        /// Pokud hodnotu z nastavení nelze převést, vrací umístění v levém panelu.
        /// </summary>
        /// <returns></returns>
        public static Dock ZjistiUmisteniSeznamuSpustenychAgendZPrizpusobeni()
        {
            Dock umisteni = Dock.Left;
            // The saved value is accepted only if it names a Dock member, so a bad setting falls
            // back to Left instead of throwing from Enum.Parse.
            if (Enum.IsDefined(typeof(Dock), HlavniTrida.Instance.SeznamSpustenychAgendUmisteniDefault.ToString()))
                umisteni = (Dock)Enum.Parse(typeof(Dock), HlavniTrida.Instance.SeznamSpustenychAgendUmisteniDefault.ToString());
            return umisteni;
        }
        /// <summary>
        /// Metoda, kytra vrací informaci o velikosti ikon seznamu spuštěných agend
        /// </summary>
        /// <returns></returns>
        public static CYVETOVelikostIkonSpustenychAgendEnum ZjistiVelikostIkonSeznamuSpustenychAgendZPrizpusobeni()
        {
            return HlavniTrida.Instance.SeznamSpustenychAgendMaleIkonyDefault;
        }

		// Pozice, na které se zobrazuje menu agend
		Dock pozice = Dock.Left;

		// Zpsob zobrazení agend.
		TypZobrazeni zobrazeni = TypZobrazeni.SeznamAgend;

		// Velikost ikon agend.
		CYVETOVelikostIkonSpustenychAgendEnum ikony = CYVETOVelikostIkonSpustenychAgendEnum.Velke;

		/// <summary>
		/// Konstruktor třídy PanelAgend
		/// </summary>
		public PanelAgend(bool ukladatNastaveni = true)
		{
			this.ukladatNastaveni = ukladatNastaveni;
            pozice = ZjistiUmisteniSeznamuSpustenychAgendZPrizpusobeni();
			contentControl = new ContentControl();
			this.Background = Brushes.White;
			MyWrapPanel = new WrapPanel();
			borderPanel = new Border();

			CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(borderPanel, "PanelAgendBorder");
			borderPanel.Child = this.MyWrapPanel;


			//---WrapPanel s Agendama --
			MyListView = new ListView();
			MyGridView = new GridView();
			
			// kolekce se zobrazenými agendami
			PodrobnostiList = new ObservableCollection<AgendaIkonaPopis>();
			
			// sloupce pro zobrazení podrobností v GridView (Label, Description)
			GridViewColumn x = new GridViewColumn();
			// The first column has no binding, so its content comes from the row style set on the
			// list view.
			x.Header = "Položka";
			x.Width = 200;
			MyGridView.Columns.Add(x);
			
			x = new GridViewColumn();
			x.DisplayMemberBinding = new Binding("Description");
			x.Header = "Podrobnosti";
			x.Width = 250;
			MyGridView.Columns.Add(x);
			
			MyListView.View = MyGridView;
			MyListView.ItemsSource = PodrobnostiList;
			
			MyListView.ItemContainerStyle = CYVETO.XAMLControls.Utils.ThemeUtils.FindStyleInResources("SeznamAgendPodrobnostiVelkeIkony");
			MyListView.SelectionMode = SelectionMode.Single;
			MyListView.SelectionChanged += new SelectionChangedEventHandler(agenda_SelectionChanged);
			
			scrollViewer = new ScrollViewer();
			// The icon views scroll the bordered wrap panel; ZmenaZobrazeni puts the list view
			// here instead for the details view.
			scrollViewer.Content = borderPanel;
			scrollViewer.Focusable = false;
			
			contentControl.Content = scrollViewer;			
			// The panel also keeps MyListView and PodrobnostiList, so switching to the details
			// view only changes the scroll viewer's content.
			this.AddChild (contentControl);
		}

		/// <summary>
		/// Při změně výběru v podrobnostech nastaví vybranou agendu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void agenda_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count > 0 && e.AddedItems[0] is AgendaIkonaPopis)
			{
				SelectedAgenda = (AgendaIkonaPopis)e.AddedItems[0];
			}
		}
		
        /// <summary>
        /// Načtení stromu agend do z XML elementu vygenerovaného sStabRoot
        /// </summary>
        /// <param name="element">Element stromu agend (PraAgenda) pro konkrétní modul.</param>
        /// <param name="contextMenu">Menu s ppst ikony</param>
		public void NactiAgendy(XmlElement element, CYVETO.XAMLControls.Basic.CYVETOContextMenu contextMenu)
		{
			XmlElement node;

			foreach (XmlNode child in element)
			{
				if (child.NodeType == XmlNodeType.Element && child.Name == "AGENDA")
				{
					node = (XmlElement)child;

					// Agendas the user may not access are skipped before any icon is built.
					if (Session.Current.Rights.IsAccessDeny(node.GetAttribute("Guid").ToString())) continue;

					// ExModulUzBezi is swallowed so one agenda does not stop the rest from
					// loading; if the first add succeeds and the second throws, the agenda is left
					// only on the panel.
					try
					{
						pridejAgenduNaPanel(node, contextMenu);
						pridejAgenduDoPodrobnosti(node, contextMenu);
					}
					catch (ExModulUzBezi) 
					{ }
				}
			}
		}

		/// <summary>
		/// Přidání agendy do podrobností
		/// </summary>
		/// <param name="agendaElement">XmlElement agendy</param>
		/// <param name="contextMenu"></param>
		/// <param name="typZobrazeniPopisku"></param>
		private void pridejAgenduDoPodrobnosti(XmlElement agendaElement, ContextMenu contextMenu, AgendaIkonaPopis.TypPozicePopisku typZobrazeniPopisku = AgendaIkonaPopis.TypPozicePopisku.Right)
		{
			AgendaIkonaPopis agendaIkonaPopis = CreateAgendaIkonaPopis(agendaElement, typZobrazeniPopisku);
			agendaIkonaPopis.ContextMenu = contextMenu;			
			PodrobnostiList.Add(agendaIkonaPopis);
		}

        /// <summary>
        /// Přidání agendy na panel. AgendaIkonaPopis je jeden řádek.
        /// </summary>
        /// <param name="elementAgendy"></param>
        /// <param name="typZobrazeniPopisku"></param>
        /// <param name="contextMenu">Menu ppst agend</param>
        private void pridejAgenduNaPanel(XmlElement elementAgendy, ContextMenu contextMenu, AgendaIkonaPopis.TypPozicePopisku typZobrazeniPopisku = AgendaIkonaPopis.TypPozicePopisku.Bottom)
		{
			AgendaIkonaPopis agendaIkonaPopis = CreateAgendaIkonaPopis(elementAgendy, typZobrazeniPopisku);
			agendaIkonaPopis.ContextMenu = contextMenu;			
			MyWrapPanel.Children.Add(agendaIkonaPopis);
		}

		/// <summary>
		/// Vrátí kolekci všech AgendIkonaPopis
		/// </summary>
		public List<AgendaIkonaPopis> Agendy
		{
			get	
			{
				List<AgendaIkonaPopis> ie = new List<AgendaIkonaPopis>();
				foreach (object o in MyWrapPanel.Children)
					if (o is AgendaIkonaPopis)
						ie.Add((AgendaIkonaPopis)o);
				return ie;
			}
		}

		/// <summary>
		/// Přidání agendy
		/// </summary>
		/// <param name="agendaIkonaPopis">Agenda</param>
		/// <param name="contextMenu">Context menu pro agendu</param>
		public void PridejAgendu(AgendaIkonaPopis agendaIkonaPopis, ContextMenu contextMenu)
		{
			AgendaIkonaPopis.TypPozicePopisku typPozicePopisku = AgendaIkonaPopis.TypPozicePopisku.Right;
			
            if (zobrazeni == TypZobrazeni.Ikony)
                typPozicePopisku = AgendaIkonaPopis.TypPozicePopisku.Bottom;

			// A clone is used so the new icon does not share the XmlElement of the icon it was
			// copied from.
			XmlElement elementAgenda = agendaIkonaPopis.XmlElement.Clone() as XmlElement;
			pridejAgenduNaPanel(elementAgendy: elementAgenda, typZobrazeniPopisku: typPozicePopisku, contextMenu: contextMenu);
			pridejAgenduDoPodrobnosti(elementAgenda, contextMenu);
		}

		/// <summary>
		/// Odebrání uložené agendy
		/// </summary>
		/// <param name="agendaIkonaPopis">Agenda k odebrání</param>
		public void OdeberAgendu(AgendaIkonaPopis agendaIkonaPopis)
		{
			// Removal matches by Guid, not by instance, because the panel and details list hold
			// separate objects for the same agenda; SingleOrDefault throws on duplicate Guids, and
			// a missing item turns the Remove into a no-op.
			AgendaIkonaPopis agendaIkona = (from p in PodrobnostiList.OfType<AgendaIkonaPopis>()
										   where p.Guid == agendaIkonaPopis.Guid
										   select p).SingleOrDefault();
			PodrobnostiList.Remove(agendaIkona);

			AgendaIkonaPopis agenda = (from p in MyWrapPanel.Children.OfType<AgendaIkonaPopis>()
									  where p.Guid == agendaIkonaPopis.Guid
									  select p).SingleOrDefault();
			MyWrapPanel.Children.Remove(agenda);
		}

		/// <summary>
		/// Vytvoří prázdný XML element agendy
		/// </summary>
		/// <returns></returns>
        public XmlElement CreateAgendaXmlElement()
		{
			XmlDocument myXmlDocument = new XmlDocument();
			XmlNode myXmlNode = myXmlDocument.CreateElement("AGENDA");

			XmlAttribute attribut = myXmlDocument.CreateAttribute("Label");
			myXmlNode.Attributes.Append(attribut);

			attribut = myXmlDocument.CreateAttribute("Guid");
			myXmlNode.Attributes.Append(attribut);

			attribut = myXmlDocument.CreateAttribute("ICOFile");
			myXmlNode.Attributes.Append(attribut);

			attribut = myXmlDocument.CreateAttribute("Description");
			myXmlNode.Attributes.Append(attribut);

			myXmlDocument.AppendChild(myXmlNode);

			return myXmlNode as XmlElement;

		}

		public AgendaIkonaPopis CreateAgendaIkonaPopis(XmlElement element, AgendaIkonaPopis.TypPozicePopisku pozicePopisku, bool jeModul = false)
		{
			AgendaIkonaPopis agendaIkonaPopis = new AgendaIkonaPopis();
			string atributName = jeModul ? "Name" : "Label";
			// Ampersands are dropped from the label, so "&Faktury" is shown as "Faktury".
			agendaIkonaPopis.Text = element.GetAttribute(atributName).ToString().Replace("&", "");
			agendaIkonaPopis.Guid = element.GetAttribute("Guid").ToString();
			agendaIkonaPopis.ICOFile = element.GetAttribute("ICOFile").ToString();
			agendaIkonaPopis.Description = element.GetAttribute("Description").ToString();
			agendaIkonaPopis.XmlElement = element;
			agendaIkonaPopis.MouseRightButtonUp += new MouseButtonEventHandler(agenda_MouseRightButtonUp);
			agendaIkonaPopis.Click += new RoutedEventHandler(agendaIkonaPopis_Click);
			agendaIkonaPopis.MouseDoubleClick += new MouseButtonEventHandler(agenda_MouseDoubleClick);
			agendaIkonaPopis.AgendaEnterEvent += new EventHandler(agenda_AgendaEnterEvent);
			agendaIkonaPopis.PozicePopisku = pozicePopisku;
			return agendaIkonaPopis;
		}

		/// <summary>
		/// Metoda, která sladí panel se seznamem spuštěných agend: první ikona je vždy Seznam agend,
		/// nově spuštěné agendy se přidají (podagendy za svou nadřazenou agendu) a ukončené se odeberou.
		/// </summary>
		public void NactiSpusteneAgendy()
		{
            // Captured before the panel is rebuilt, because the new icons start unselected.
            var oznaceneAgendy = VratOznaceneAgendy();

            // Every child is cast to AgendaIkonaPopis, so the wrap panel must hold nothing else or
            // this throws InvalidCastException; the panel is rebuilt from this list, and removing
            // or re-adding items here does not touch the panel until it is cleared.
            var children = MyWrapPanel.Children.Cast<AgendaIkonaPopis>().ToList();

            // Pozice se převezme z první ikony v panelu.
            if (children.Any())
            {
                // The panel position is taken from the first icon, which keeps the border style in
                // line with the icons after the panel moves.
                pozice = children[0].PoziceIkony;
                refreshBorderDlePozice();
            }

            // První ikona je vždy Seznam agend, odebere se a na konci se vloží znovu.
            if (children.Count > 0) 
                children.RemoveAt(0);

		    List<PraAgenda> listSpustenychAgend = new List<PraAgenda>();
			for (int i = 0; i < CYVETO.Client.Agendy.SpusteneAgendy.Count; i++)
			{
				listSpustenychAgend.Add(CYVETO.Client.Agendy.SpusteneAgendy[i]);
			}

            // klasický přidávaní
			if ((MyWrapPanel.Children.Count - 1) < listSpustenychAgend.Count)
			{
                foreach (PraAgenda praAgenda in listSpustenychAgend)
                {
                    // Only agendas without an icon yet get one, so calling this repeatedly does
                    // not create duplicates.
                    if (children.Any(p => p.Guid == praAgenda.ID) == false)
                    {
                        var agenda = vytvorNovouIkonu(praAgenda);

                        // Top-level agendas go to the end; sub-agendas go right after their parent
                        // so they stay grouped under it.
                        if (string.IsNullOrEmpty(agenda.GuidNadAgenda))
						{
                            children.Add(agenda);
							continue;
						}

						// SingleOrDefault throws if two icons share the parent's Guid; if the
						// parent has no icon, the sub-agenda is silently not shown.
						var nadrizena = children.SingleOrDefault(p => p.Guid == agenda.GuidNadAgenda);

						if(nadrizena != null)
						{
							children.Insert(children.IndexOf(nadrizena) + 1, agenda);
						}
                    }
                }
            }
            else // odebírací
            {
			    // Starts at 1 to skip the "Seznam agend" icon. Single throws if the icon is
			    // missing from the list or duplicated, so the panel and the list must hold the
			    // same running agendas.
			    for (int i = 1; i < MyWrapPanel.Children.Count; i++)
			    {                   
                    var ikona = (AgendaIkonaPopis) MyWrapPanel.Children[i];
                    if (listSpustenychAgend.Any(p => p.ID == ikona.Guid) == false)
                        children.Remove(children.Single(p => p.Guid == ikona.Guid));
			    }
            }

		    // A new "Seznam agend" icon is created on every sync and always goes first, which is
		    // what the removal at the start and the skip in the loop rely on.
		    children.Insert(0, getIkonaSeznamAgend());

            // The panel is cleared and refilled in the list's order, so sub-agenda positions take
            // effect.
            MyWrapPanel.Children.Clear();
            foreach (var agenda in children)
                MyWrapPanel.Children.Add(agenda);

			// Znovu se označí agendy, které byly označené
			foreach (var agenda in oznaceneAgendy)
			    OznacAgendu(agenda, false);
		}

		/// <summary>
		/// Nastaví styl rámečku panelu podle jeho pozice.
		/// </summary>
		private void refreshBorderDlePozice()
		{
			string styl = "PanelAgendNoBorder";
			if (pozice == Dock.Top) styl = "PanelAgendBorderTop";
			if (pozice == Dock.Bottom) styl = "PanelAgendBorderBottom";
			CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(borderPanel, styl);
		}
        
        /// <summary>
        /// metoda, která dopočítě margin pro agendu popdle jejího předka a jejího předka a tak dál
        /// </summary>
        /// <param name="agendaIkona">agenda, které se má nastavit margin</param>
        /// <param name="praAgenda">praAgenda v entitní vrstvě podle, které se dopočítá velikost marginu</param>
		private void setMargin(AgendaIkonaPopis agendaIkona, PraAgenda praAgenda)
		{
			// Recursion goes up the parent chain, so each ancestor level adds 25 to the left
			// margin in vertical orientation; an agenda two levels deep gets its left margin plus
			// 50. Horizontally only the sub-agenda flag is set.
			if(praAgenda.NadAgenda != null)
			{
			    if(MyWrapPanel.Orientation == Orientation.Vertical)
					agendaIkona.Margin = new System.Windows.Thickness(agendaIkona.Margin.Left + 25, 2, 2, 2);
			    else
				    agendaIkona.CYVETOIsPodAgenda = true;

				setMargin(agendaIkona, praAgenda.NadAgenda);
			}
		}

	    /// <summary>
		/// Vytvoření nové ikony agendy
		/// </summary>
		/// <param name="praAgenda"></param>
		private AgendaIkonaPopis vytvorNovouIkonu(PraAgenda praAgenda)
		{
		    // Icons in the running strip have no right-click or Enter handler, unlike icons built
		    // by CreateAgendaIkonaPopis.
		    var agenda = new AgendaIkonaPopis { MinWidth = 130, VeSpustenychAgendach = true };
		    if (praAgenda.UzivatelMuzeZavritAgendu)
		    {
		        agenda.ContextMenu = getContextMenuProSpusteneAgendy();
		        agenda.ShowCloseButton = true;
		    }

		    agenda.Text = praAgenda.Label;
		    agenda.PoziceIkony = pozice;
		    agenda.Guid = praAgenda.ID;
		    agenda.ICOFile = praAgenda.Picture;

		    agenda.Click += agendaIkonaPopis_Click;
		    agenda.MouseDoubleClick += agenda_MouseDoubleClick;
		    agenda.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
		    agenda.VerticalAlignment = System.Windows.VerticalAlignment.Top;

		    if (praAgenda.NadAgenda != null)
		        agenda.GuidNadAgenda = praAgenda.NadAgenda.ID;

		    setMargin(agenda, praAgenda);

            return agenda;
        }
		
        /// <summary>
        /// Vytvoří ikonu "Seznam agend", která do panelu vždy vchazí jako první.
        /// </summary>
        /// <returns></returns>
	    private AgendaIkonaPopis getIkonaSeznamAgend()
	    {
	        var seznamAgendIkona = new AgendaIkonaPopis
	                                   {
	                                       PoziceIkony = pozice,
	                                       MinWidth = 130,
	                                       VeSpustenychAgendach = true,
	                                       Text = "Seznam agend",
	                                       Guid = "CYVETO_seznamAgend",
	                                       ICOFile = "/Images/openHnus.ico"
	                                   };
            seznamAgendIkona.Click += agendaIkonaPopis_Click;
			seznamAgendIkona.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
			seznamAgendIkona.VerticalAlignment = System.Windows.VerticalAlignment.Top;

            return seznamAgendIkona;
	    }
		
        /// <summary>
		/// metoda, která po odhlášení odstraní z panelu spuštěné agendy
		/// </summary>
		public void OdstranAgendyPoOdhlaseni()
		{
			
			//Odstraní všechny
			MyWrapPanel.Children.Clear();
			//Uvolním spuštěné agendy
            CYVETO.Client.Agendy.ClearSpusteneAgendy();
		    MyWrapPanel.Children.Add(getIkonaSeznamAgend());
         
		}

		/// <summary>
		/// Metoda, která vytvoří kontextové menu pro spuštěné agendy
		/// </summary>
        private CYVETO.XAMLControls.Basic.CYVETOContextMenu getContextMenuProSpusteneAgendy()
        {
            var menu = new Basic.CYVETOContextMenu();
            var itemaClose = new XAMLControls.Basic.CYVETOMenuItem("Zavřít agendu");
            itemaClose.Click += itemaClose_Click;

            menu.Items.Add(itemaClose);

            return menu;
        }

		/// <summary>
		/// metoda, která odchytí zavření agendy z contextového menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void itemaClose_Click(object sender, EventArgs e)
		{
			List<string> spustene = this.VratOznaceneAgendy();
			foreach (string tid in spustene)
                MainFrame.RefToME.ZavriAgenduSeVsimVsudy(tid);
		}

		/// <summary>
		/// metoda pro nastavení "rámečku" vybrané agendy
		/// </summary>
		/// <param name="uid"></param>
		/// <param name="ctrl"></param>
		public void OznacAgendu(string uid, bool ctrl)
		{
			foreach (UIElement o in MyWrapPanel.Children)
				if (o is AgendaIkonaPopis)
				{
					if (((AgendaIkonaPopis)o).Guid == uid)
					{
						((AgendaIkonaPopis)o).Selected = true;
						SelectedAgenda = ((AgendaIkonaPopis)o);
					}
					else
					{
						// Without Ctrl, every other icon is deselected, leaving a single
						// selection; with Ctrl, earlier selections are kept.
						if (!ctrl) ((AgendaIkonaPopis)o).Selected = false;
					}
				}

            // nastavení aktuální agendy
			CYVETO.Client.Agendy.AktualniAgenda = CYVETO.Client.Agendy.SpusteneAgendy[uid];
		}

		/// <summary>
		/// metoda, která provede vrácení uid všech oznaených agend
		/// </summary>
		/// <returns></returns>
		public List<string> VratOznaceneAgendy()
		{
			List<string> paramater = new List<string>();
			foreach (UIElement o in MyWrapPanel.Children)
				if (o is AgendaIkonaPopis)
				{
					if (((AgendaIkonaPopis)o).Selected) paramater.Add(((AgendaIkonaPopis)o).Guid);
				}

			return paramater;
		}

		/// <summary>
		/// metoda, která nastaví loaded style pro agendu
		/// </summary>
		/// <param name="uid"></param>
		/// <param name="nacitani"></param>
		public void OznacAgenduProNacitaniDat(string uid, bool nacitani)
		{
			// Loading state may be reported from a worker thread; WPF elements may be touched only
			// on their dispatcher thread, so the call is marshalled synchronously there.
			if (MyWrapPanel.Dispatcher.CheckAccess())
				oznacAgenduProNacitaniDat(uid, nacitani);
			else
				MyWrapPanel.Dispatcher.Invoke((Action) (
                    () =>
                        {
                            oznacAgenduProNacitaniDat(uid, nacitani);
                        }
                    ));
		}

		// Funkce toto řešící
		private void oznacAgenduProNacitaniDat(string uid, bool nacitani)
		{
			foreach (UIElement o in MyWrapPanel.Children)
				if (o is AgendaIkonaPopis)
				{
					AgendaIkonaPopis ai = o as AgendaIkonaPopis;
					if (ai.Guid == uid)
						ai.LoadingStyle = nacitani;
				}
		}

		/// <summary>
		/// Způsob zobrazení agend.
		/// </summary>
		public TypZobrazeni Zobrazeni
		{
			get
			{
				return zobrazeni;
			}
			set
			{
				zobrazeni = value;
				ZmenaZobrazeni();
				// The setting is written only when saving is enabled; the view is applied first,
				// so a failure while applying it means the setting is not saved.
				if (ukladatNastaveni) SeznamDefinovanychAgend.UzivatelskeNastaveni.TypZobrazeni = value;
			}
		}

		/// <summary>
		/// Nastaví informace o seznamu spuštěných agend (formát zobrazení a umístění v hp)
		/// </summary>
		/// <param name="zobrazeni"></param>
		/// <param name="pozice"></param>
		public void SetZobrazeniSpustenychAgend(TypZobrazeni zobrazeni, Dock pozice)
		{
			// Position and border are set before Zobrazeni, because ZmenaZobrazeni and
			// changeMargin read pozice.
			this.pozice = pozice;
			refreshBorderDlePozice();
            zmenaPoziceIkony(pozice);
			Zobrazeni = zobrazeni;
		}

		/// <summary>
		/// Pokyn ke změně formátu zobrazení agend.
		/// </summary>
		private void ZmenaZobrazeni()
		{
			if (zobrazeni == TypZobrazeni.SeznamAgend || zobrazeni == TypZobrazeni.SpusteneAgendyNalezato || zobrazeni == TypZobrazeni.Ikony)
				MyWrapPanel.Orientation = Orientation.Horizontal;
			if (zobrazeni == TypZobrazeni.SpusteneAgendy || zobrazeni == TypZobrazeni.Seznam)
			{
				MyWrapPanel.Orientation = Orientation.Vertical;
			}

            // Both scrollbars are reset first, then each view turns on only the direction it
            // scrolls in.
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

            if (zobrazeni == TypZobrazeni.Ikony)
			{
				zmenaIkonyPopis(AgendaIkonaPopis.TypPozicePopisku.Bottom);
				scrollViewer.Content = borderPanel;
                scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;               
			}

            if (zobrazeni == TypZobrazeni.Seznam)
			{
				zmenaIkonyPopis(AgendaIkonaPopis.TypPozicePopisku.Right);
				scrollViewer.Content = borderPanel;
                scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
			}

			if (zobrazeni == TypZobrazeni.Podrobnosti)
			{
				zmenaIkonyPopis(AgendaIkonaPopis.TypPozicePopisku.Right);
				scrollViewer.Content = MyListView;
				scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			}
			
			// Re-applying the saved icon size also saves it again when saving is enabled, and
			// ZmenaVelikostiIkony needs the current view to choose which controls to resize.
			if (SeznamDefinovanychAgend.UzivatelskeNastaveni != null)
				Ikony = SeznamDefinovanychAgend.UzivatelskeNastaveni.VelikostIkony;
			changeMargin();
		}

        /// <summary>
        /// Pokud se změní pozice panelu (resp. plovoucího panelu) se spuštěnými agendami,
        /// je nutné aktualizovat pozici ikon v agendách.
        /// </summary>
        /// <param name="pozice"></param>
		private void zmenaPoziceIkony(Dock pozice)
		{
			foreach(AgendaIkonaPopis agenda in MyWrapPanel.Children)
				agenda.PoziceIkony = pozice;
		}

		/// <summary>
		/// Pokud se změní pozice popisku agendy, je nutné tuto změnu udělat pro všechny 
		/// agendy v panelu se spuštěnými agendami.
		/// </summary>
		/// <param name="zobrazeniPopisku"></param>
		private void zmenaIkonyPopis(AgendaIkonaPopis.TypPozicePopisku zobrazeniPopisku)
		{
			foreach(AgendaIkonaPopis agenda in MyWrapPanel.Children)
				agenda.PozicePopisku = zobrazeniPopisku;
		}

		/// <summary>
		/// Pokud se změní zobrazení seznamu agend, je nutné změnit odsazení agendy v závislosti na
		/// typu zobrazení a pozici panelu.
		/// </summary>
		private void changeMargin()
		{
			
			foreach(AgendaIkonaPopis agenda in MyWrapPanel.Children)
			{
				// In horizontal layout, an indent that vertical layout stored in Left is moved to
				// Top, and back again on the next branch, so the indent survives switching views.
				if(agenda.Margin.Left > 2 && zobrazeni == TypZobrazeni.SpusteneAgendyNalezato)
				{
					if(pozice == Dock.Top)
                       agenda.Margin = new Thickness(2, 2, 1, 0);
                    else if (pozice == Dock.Bottom)
                       agenda.Margin = new Thickness(2, 0, 1, 2);
                    else
						agenda.Margin = new Thickness(2, agenda.Margin.Left, 2, 2);  
				}
				if(agenda.Margin.Top > 2 && zobrazeni == TypZobrazeni.SpusteneAgendy)
					agenda.Margin = new Thickness(agenda.Margin.Top, 2, 2, 2);
			}
		}

		/// <summary>
		/// Velikost ikon agend.
		/// </summary>
		public CYVETOVelikostIkonSpustenychAgendEnum Ikony
		{
			get
			{
				return ikony;
			}
			set
			{
				ikony = value;
				ZmenaVelikostiIkony();
				if (ukladatNastaveni) SeznamDefinovanychAgend.UzivatelskeNastaveni.VelikostIkony = value;
			}
		}

		/// <summary>
		/// Pokyn ke změně velikosti ikon agend.
		/// </summary>
		private void ZmenaVelikostiIkony()
		{
			AgendaIkonaPopis.VelikostIkon velikost = AgendaIkonaPopis.VelikostIkon.Velka;
			if (ikony == CYVETOVelikostIkonSpustenychAgendEnum.Male) velikost = AgendaIkonaPopis.VelikostIkon.Mala;

			if (ikony == CYVETOVelikostIkonSpustenychAgendEnum.MaleSpusteneAgendy) velikost = AgendaIkonaPopis.VelikostIkon.MalaSpusteneAgendy;
			

			if (Zobrazeni == TypZobrazeni.Seznam || Zobrazeni == TypZobrazeni.Ikony)
			{
				foreach (AgendaIkonaPopis aip in MyWrapPanel.Children)
					aip.Ikony = velikost;
			}

			if (Zobrazeni == TypZobrazeni.Podrobnosti)
			{
                // There is no details row style for MaleSpusteneAgendy, so that size keeps the
                // previous style.
                if(ikony == CYVETOVelikostIkonSpustenychAgendEnum.Velke)
				    MyListView.ItemContainerStyle = CYVETO.XAMLControls.Utils.ThemeUtils.FindStyleInResources("SeznamAgendPodrobnostiVelkeIkony");

                if(ikony == CYVETOVelikostIkonSpustenychAgendEnum.Male)
                    MyListView.ItemContainerStyle = CYVETO.XAMLControls.Utils.ThemeUtils.FindStyleInResources("SeznamAgendPodrobnostiMaleIkony");

                var items = (ObservableCollection<AgendaIkonaPopis>) MyListView.ItemsSource;
                foreach (var ikona in items)
                    ikona.Ikony = velikost;
			}
		}

		/// <summary>
		/// Delegát pro událost kliknutí na agendu
		/// </summary>
		/// <param name="guid"></param>
		/// <param name="ctrl"></param>
		public delegate void AgendaClick(string guid, bool ctrl);

		/// <summary>
		/// Událost kliknutí na agendu.
		/// </summary>
		public event AgendaClick AgendaClickEvent;

		/// <summary>
		/// Událost "Levé tlačítko myši nahoru", která se vyvolá při kliknutí na agendu v seznamu se všemi agendami.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void agenda_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			click(sender);
		}

		/// <summary>
		/// Událost "Kliknutí na tlačítko" pro ikonu agendy, která se vyvolá při kliknutí na agendu v panelu se spuštěnými agendami.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void agendaIkonaPopis_Click(object sender, RoutedEventArgs e)
		{
			click(sender);
		}

		/// <summary>
		/// Metoda volaná při kliknutí na agendu.
		/// </summary>
		/// <param name="sender"></param>
		private void click(object sender)
		{
			OznacAgendu(((AgendaIkonaPopis)sender).Guid, false);
			if (AgendaClickEvent != null)
			{
				// When no one is logged in, the click opens the login window instead of raising
				// the event, although the agenda has already been marked.
				if (MainFrame.RefToME.JePrihlasen)
				{
					bool ctrl = (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl));
					AgendaClickEvent(((AgendaIkonaPopis)sender).Guid, ctrl);
				}
				else
					MainFrame.RefToME.SetLoginWindow();
			}
				
		}

		/// <summary>
		/// Událost "pravé tlačítko myši nahoře", která se vyvolá při kliknutí na agendu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void agenda_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
		{
			OznacAgendu(((AgendaIkonaPopis)sender).Guid, false);
		}

		/// <summary>
		/// Delegát pro událost dvojkliknutí na agendu
		/// </summary>
		/// <param name="guid"></param>
		public delegate void AgendaDoubleClick(string guid);

		/// <summary>
		/// Událost dvojkliknutí na agendu.
		/// </summary>
		public event AgendaDoubleClick AgendaDoubleClickEvent;

		/// <summary>
		/// Událost "Dvojité kliknutí myši", která se vyvolá při dvojkliknutí na agendu.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void agenda_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (AgendaDoubleClickEvent != null)
			{
			    try
			    {                    
                    // The panel is dimmed and disabled while the handler runs, which blocks
                    // repeated double-clicks; finally restores it even if the handler throws.
                    this.Opacity = 0.2;
                    this.IsEnabled = false;
                    AgendaDoubleClickEvent(((AgendaIkonaPopis)sender).Guid);
			    }
			    finally
			    {
                    this.Opacity = 1;
                    this.IsEnabled = true;
			    }
			    
			}
		}

		/// <summary>
		/// Pressing Enter on an agenda opens it the same way as a double-click, but without dimming
		/// the panel.
		/// </summary>
		private void agenda_AgendaEnterEvent(object sender, EventArgs e)
		{
			if (AgendaDoubleClickEvent != null)
				AgendaDoubleClickEvent(((AgendaIkonaPopis)sender).Guid);
		}
	}
}
