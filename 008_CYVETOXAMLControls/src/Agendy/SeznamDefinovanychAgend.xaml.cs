/*
 * Builds the list of agendas the user may see and the context menus that control how it is shown.
 * The constructor loads the user settings into a static object shared by every instance, then runs
 * Init. It copies the user's saved agenda guids into the "SU" and "UZ" modules of the cached
 * agenda XML, builds the context menu, walks the XML handing each visible module to
 * NastavElementDoAgendy, ticks the menu items that match the settings, and finally runs Finish.
 * The empty virtual methods are where a derived class does the filtering, icon sizing, opening and
 * copying. Switching the module view closes this form and shows a new list instance, and removal
 * keeps the settings and the cached XML in step.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using CYVETO.Client;
using CYVETO.Prizpusobeni;


namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Interaction logic for SeznamDefinovanychAgend.xaml
    /// </summary>
    public partial class SeznamDefinovanychAgend : BasicForms.CYVETOBaseForm
    {


        /// <summary>
        /// Created in initContextMenu, so these are null until the constructor reaches that call;
        /// OznacPolozkyVContextMenu sets IsChecked on them and must only run afterwards.
        /// </summary>
        protected Basic.CYVETOMenuItem ItemMaleIkony;
        protected Basic.CYVETOMenuItem ItemVelkeIkony;
        protected Basic.CYVETOMenuItem ItemIkony;
        protected Basic.CYVETOMenuItem ItemSeznam;
        protected Basic.CYVETOMenuItem ItemPodrobnosti;
        protected Basic.CYVETOMenuItem ItemZobrazeniModulu;
        /// <summary>
        /// These three items go into the submenu of ItemZobrazeniModulu, not into the root menu.
        /// </summary>
        Basic.CYVETOMenuItem itemZobrazeniModuluZalozky;
        Basic.CYVETOMenuItem itemZobrazeniModuluIkony;
        Basic.CYVETOMenuItem itemZobrazeniModuluStrom;
        /// <summary>
        /// Root menu that AddItemToContextMenu appends to; it is created at the start of
        /// initContextMenu and assigned to ContextMenu at its end.
        /// </summary>
        Basic.CYVETOContextMenu contextMenu;

        /// <summary>
        /// Static, so every instance reads and writes the same settings object. A click handler
        /// changes it before constructing the next list, and the new instance's constructor then
        /// ticks its menu from the changed value.
        /// </summary>
        public static UzivatelskeNastaveniAgend UzivatelskeNastaveni;

        public SeznamDefinovanychAgend()
        {
            InitializeComponent();

            // Runs first because setAgendyExtraZalozkyToXml and OznacPolozkyVContextMenu both read
            // UzivatelskeNastaveni.
            ReadOptionFromXML();

            Init();

            // Runs before sestavAgendy, which reads the agenda XML through the same cache call
            // with the same session ID.
            setAgendyExtraZalozkyToXml();

            // The menu has to exist before OznacPolozkyVContextMenu sets check marks on its items.
            initContextMenu();
            sestavAgendy();
            OznacPolozkyVContextMenu();
            Finish();

            PreviewTextInput += new TextCompositionEventHandler( SeznamDefinovanychAgend_PreviewTextInput );
        }

        #region Filtrace agend

        /// <summary>
        /// Text typed anywhere else on the screen goes to the filter; in the filter box itself the
        /// box takes it. Backspace arrives as "\b" and removes the last character, which does
        /// nothing on an empty filter. Input longer than one character is ignored.
        /// </summary>
        void SeznamDefinovanychAgend_PreviewTextInput( object sender, TextCompositionEventArgs e )
        {
            if ( txtFiltr.IsKeyboardFocusWithin )
                return;

            // Each append raises TextChanged, so every typed character runs filtrujAgendy again
            // with the whole filter text.
            if ( e.Text.Length == 1 && e.Text != "\b" )
                txtFiltr.Text += e.Text;

            if ( e.Text == "\b" )
                if ( txtFiltr.Text.Length > 0 )
                    txtFiltr.Text = txtFiltr.Text.Substring( 0, txtFiltr.Text.Length - 1 );
        }

        private void txtFiltr_TextChanged( object sender, TextChangedEventArgs e )
        {
            // Passes the full current text, including "" after btnClear_Click empties the box.
            filtrujAgendy( txtFiltr.Text );
        }

        /// <summary>
        /// Does nothing here; filtering happens only where a derived class provides it.
        /// </summary>
        protected virtual void filtrujAgendy( string _retezec )
        {
        }

        #endregion Filtrace agend

        #region ContextMenu včetně nastavení zobrazení jednotlivých modulů

        /// <summary>
        /// Clears all eight check marks, then ticks one item per group from the shared settings, so
        /// a previous choice never stays ticked alongside the new one.
        /// </summary>
        protected void OznacPolozkyVContextMenu()
        {
            ItemMaleIkony.IsChecked = false;
            ItemVelkeIkony.IsChecked = false;
            ItemIkony.IsChecked = false;
            ItemPodrobnosti.IsChecked = false;
            ItemSeznam.IsChecked = false;
            itemZobrazeniModuluZalozky.IsChecked = false;
            itemZobrazeniModuluIkony.IsChecked = false;
            itemZobrazeniModuluStrom.IsChecked = false;

            // Any size other than Male ticks ItemVelkeIkony, so exactly one of the two size items
            // ends up checked.
            if ( UzivatelskeNastaveni.VelikostIkony == CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Male ) ItemMaleIkony.IsChecked = true;
            else ItemVelkeIkony.IsChecked = true;

            // Neither switch has a default, so a value outside the three listed cases leaves every
            // item of that group unchecked.
            switch ( UzivatelskeNastaveni.TypZobrazeni )
            {
                case PanelAgend.TypZobrazeni.Ikony: { ItemIkony.IsChecked = true; } break;
                case PanelAgend.TypZobrazeni.Podrobnosti: { ItemPodrobnosti.IsChecked = true; } break;
                case PanelAgend.TypZobrazeni.Seznam: { ItemSeznam.IsChecked = true; } break;
            }
            switch ( UzivatelskeNastaveni.SeznamDefinovanychAgend )
            {
                case UzivatelskeNastaveniAgend.TypAgendy.Tabs: { itemZobrazeniModuluZalozky.IsChecked = true; } break;
                case UzivatelskeNastaveniAgend.TypAgendy.ListView: { itemZobrazeniModuluIkony.IsChecked = true; } break;
                case UzivatelskeNastaveniAgend.TypAgendy.TreeView: { itemZobrazeniModuluStrom.IsChecked = true; } break;
            }

        }

        /// <summary>
        /// These view handlers are empty in this class; clicking them changes nothing unless a
        /// derived class overrides them.
        /// </summary>
        protected virtual void ItemMaleIkony_Click( object sender, EventArgs e )
        {
        }

        protected virtual void ItemVelkeIkony_Click( object sender, EventArgs e )
        {
        }

        protected virtual void ItemIkony_Click( object sender, EventArgs e )
        {
        }
        protected virtual void ItemSeznam_Click( object sender, EventArgs e )
        {
        }
        protected virtual void ItemPodrobnosti_Click( object sender, EventArgs e )
        {
        }

        protected virtual void ItemZobrazeniModulu_Click( object sender, EventArgs e )
        {
        }

        protected virtual void ItemZobrazeniModuluZalozky_Click( object sender, EventArgs e )
        {
            // The setting changes before the new list is built, so that list's constructor ticks
            // Záložky; the same order holds in the two handlers below.
            UzivatelskeNastaveni.SeznamDefinovanychAgend = UzivatelskeNastaveniAgend.TypAgendy.Tabs;
            zmenaZobrazeniModulu( new SeznamDefinovanychAgendTabs() );
        }

        protected virtual void ItemZobrazeniModuluIkony_Click( object sender, EventArgs e )
        {
            UzivatelskeNastaveni.SeznamDefinovanychAgend = UzivatelskeNastaveniAgend.TypAgendy.ListView;
            zmenaZobrazeniModulu( new SeznamDefinovanychAgendIkony() );
        }

        protected virtual void ItemZobrazeniModuluStrom_Click( object sender, EventArgs e )
        {
            UzivatelskeNastaveni.SeznamDefinovanychAgend = UzivatelskeNastaveniAgend.TypAgendy.TreeView;
            zmenaZobrazeniModulu( new SeznamDefinovanychAgendStrom() );
        }

        /// <summary>
        /// Do contextMenu se přidá položky pro ovládání zobrazení spuštěných agend
        /// </summary>
        protected virtual void NastavPolozkyContextMenuZobrazeni()
        {
            // Called from initContextMenu after all items exist; the three view-mode items reach
            // the menu only as children of ItemZobrazeniModulu.
            AddItemToContextMenu( ItemMaleIkony );
            AddItemToContextMenu( ItemVelkeIkony );
            AddItemToContextMenu( ItemIkony );
            AddItemToContextMenu( ItemSeznam );
            AddItemToContextMenu( ItemPodrobnosti );
            AddItemToContextMenu( ItemZobrazeniModulu );
        }


        private void initContextMenu()
        {
            contextMenu = new Basic.CYVETOContextMenu();
            // ItemIkony and itemZobrazeniModuluIkony share the text "Ikony"; the user tells them
            // apart only by whether the item sits in the root menu or in the submenu.
            ItemMaleIkony = new Basic.CYVETOMenuItem( "Malé ikony" );
            ItemMaleIkony.Click += new EventHandler( ItemMaleIkony_Click );

            ItemVelkeIkony = new Basic.CYVETOMenuItem( "Velké ikony" );
            ItemVelkeIkony.Click += new EventHandler( ItemVelkeIkony_Click );

            ItemIkony = new Basic.CYVETOMenuItem( "Ikony" );
            ItemIkony.Click += new EventHandler( ItemIkony_Click );

            ItemSeznam = new Basic.CYVETOMenuItem( "Seznam" );
            ItemSeznam.Click += new EventHandler( ItemSeznam_Click );

            ItemPodrobnosti = new Basic.CYVETOMenuItem( "Podrobnosti" );
            ItemPodrobnosti.Click += new EventHandler( ItemPodrobnosti_Click );

            ItemZobrazeniModulu = new Basic.CYVETOMenuItem( "Zobrazení modulů" );
            ItemZobrazeniModulu.Click += new EventHandler( ItemZobrazeniModulu_Click );

            itemZobrazeniModuluZalozky = new Basic.CYVETOMenuItem( "Záložky" );
            itemZobrazeniModuluZalozky.Click += new EventHandler( ItemZobrazeniModuluZalozky_Click );

            itemZobrazeniModuluIkony = new Basic.CYVETOMenuItem( "Ikony" );
            itemZobrazeniModuluIkony.Click += new EventHandler( ItemZobrazeniModuluIkony_Click );

            itemZobrazeniModuluStrom = new Basic.CYVETOMenuItem( "Strom" );
            itemZobrazeniModuluStrom.Click += new EventHandler( ItemZobrazeniModuluStrom_Click );

            ItemZobrazeniModulu.Items.Add( itemZobrazeniModuluZalozky );
            ItemZobrazeniModulu.Items.Add( itemZobrazeniModuluIkony );
            ItemZobrazeniModulu.Items.Add( itemZobrazeniModuluStrom );

            NastavPolozkyContextMenuZobrazeni();

            // Only now is the finished menu attached to the control.
            ContextMenu = contextMenu;
        }

        protected void AddItemToContextMenu( Basic.CYVETOMenuItem menuItem )
        {
            contextMenu.Items.Add( menuItem );
        }

        /// <summary>
        /// CloseForm does nothing unless this form has its own window. The main frame then shows
        /// the new list, and this instance re-ticks its own items from the settings the click
        /// handler has already changed.
        /// </summary>
        private void zmenaZobrazeniModulu( SeznamDefinovanychAgend seznam )
        {
            CloseForm();
            MainFrame.RefToME.UkazSeznamAgend( seznam );
            OznacPolozkyVContextMenu();
        }

        #endregion ContextMenu včetně nastavení zobrazení jednotlivých modulů

        #region služby

        /// <summary>
        /// Runs after the settings are loaded but before the menu or the agenda XML is processed,
        /// so an override here cannot use the Item fields yet.
        /// </summary>
        protected virtual void Init()
        {

        }

        /// <summary>
        /// Receives one MODUL element per module that sestavAgendy decides to show.
        /// </summary>
        protected virtual void NastavElementDoAgendy( System.Xml.XmlElement element )
        {

        }

        #endregion služby

        /// <summary>
        /// zde se zavolá metoda kterou si dotvoří každé zdělené agendy
        /// </summary>
        protected virtual void Finish()
        {
        }


        /// <summary>
        /// The menu handlers pass "UZ" or "SU" as the target module.
        /// </summary>
        protected virtual void PridejAgenduDoZalozky( string modulGuid )
        {

        }

        protected virtual void OdeberAgenduZeZalozky()
        {

        }

        protected virtual void OtevritAgendu()
        {

        }

        /// <summary>
        /// Walks the top-level MODUL elements and skips any whose Guid is "hidden" in any letter
        /// case or whose access the rights deny. Every MODUL must carry a Guid attribute, because
        /// its value is read directly. A module is shown when at least one child AGENDA is allowed.
        /// For example, a module with agendas A (denied) and B (allowed) is shown, while one with
        /// only A is not, unless its Guid is "SU".
        /// </summary>
        private void sestavAgendy()
        {
            System.Xml.XmlDocument agendyXMLDoc = Client.Agendy.GetAgendyXMLFileZCache( CYVETOFramework.Session.Current.ID );

            foreach ( System.Xml.XmlNode xmlNode in agendyXMLDoc.DocumentElement )
            {
                if ( xmlNode.NodeType == System.Xml.XmlNodeType.Element && xmlNode.Name == "MODUL" && xmlNode.Attributes["Guid"].Value.ToLower() != "hidden" )
                {

                    System.Xml.XmlElement modul = ( System.Xml.XmlElement )xmlNode;
                    if ( CYVETOFramework.Session.Current.Rights.IsAccessDeny( ( ( System.Xml.XmlElement )xmlNode ).GetAttribute( "Guid" ).ToString() ) )
                    {
                        continue;
                    }


                    // Only whether an allowed agenda exists matters, so the loop stops at the
                    // first allowed AGENDA.
                    bool bylAgendaKeZobrazeni = false;
                    foreach ( System.Xml.XmlNode xmlAgend in modul )
                    {
                        if ( xmlAgend.NodeType == System.Xml.XmlNodeType.Element && xmlAgend.Name == "AGENDA" )
                        {
                            System.Xml.XmlElement agenda = ( System.Xml.XmlElement )xmlAgend;

                            if ( CYVETOFramework.Session.Current.Rights.IsAccessDeny( agenda.GetAttribute( "Guid" ).ToString() ) )
                            {
                                continue;
                            }

                            bylAgendaKeZobrazeni = true;

                            break;
                        }
                    }
                    // The "SU" module is shown even with no allowed agenda; this test is
                    // case-sensitive, unlike the "hidden" test.
                    if ( bylAgendaKeZobrazeni || xmlNode.Attributes["Guid"].Value == "SU" )
                        NastavElementDoAgendy( modul );
                }
            }
        }

        #region Práce s panelem uživatelských agend

        /// <summary>
        /// Either SelectSingleNode can return null when the module is absent; setAgendaInZalozkaXml
        /// then does nothing for it.
        /// </summary>
        private void setAgendyExtraZalozkyToXml()
        {
            System.Xml.XmlDocument agendyXMLDoc = Client.Agendy.GetAgendyXMLFileZCache( CYVETOFramework.Session.Current.ID );
            System.Xml.XmlNode spusteneAgendy = agendyXMLDoc.SelectSingleNode( "/ROOT/MODUL[@Guid='SU']" );
            System.Xml.XmlNode uzivatelskeAgendy = agendyXMLDoc.SelectSingleNode( "/ROOT/MODUL[@Guid='UZ']" );

            setAgendaInZalozkaXml( agendyXMLDoc, spusteneAgendy );
            setAgendaInZalozkaXml( agendyXMLDoc, uzivatelskeAgendy );
        }

        /// <summary>
        /// Naplní guidy agend, protože je uživatel přidal do panelu uživatelských agend
        /// </summary>
        /// <param name="agendyXMLDoc">uloží se xml s agendami</param>
        /// <param name="modulXmlNode">doplňovaný modul se záložkou</param>
        private void setAgendaInZalozkaXml( System.Xml.XmlDocument agendyXMLDoc, System.Xml.XmlNode modulXmlNode )
        {
            if ( modulXmlNode != null )
            {
                string guid = ( ( System.Xml.XmlElement )modulXmlNode ).GetAttribute( "Guid" );
                // "SU" takes the AgendyPoSpusteni list; any other module guid, including "UZ",
                // takes AgendyUzivatelskaZalozka.
                List<string> seznamAgendPodleGuidModulu = guid == "SU" ? UzivatelskeNastaveni.AgendyPoSpusteni : UzivatelskeNastaveni.AgendyUzivatelskaZalozka;
                if ( modulXmlNode != null && seznamAgendPodleGuidModulu != null && seznamAgendPodleGuidModulu.Count > 0 )
                {
                    foreach ( string agendaGuid in seznamAgendPodleGuidModulu )
                    {
                        // A guid that does not resolve to an agenda element returns null and is
                        // skipped.
                        System.Xml.XmlElement agendaXml = CYVETOSeznamDefinovanychAgend.VratElementAgendyZXML( CYVETOFramework.Session.Current.ID, agendaGuid, agendyXMLDoc );
                        if ( agendaXml != null )
                        {
                            // Skips agendas the module already contains, so a saved list [A, A]
                            // adds A only once, and running this again adds nothing.
                            string xpath = string.Format( "AGENDA[@Guid='{0}']", agendaXml.GetAttribute( "Guid" ) );
                            System.Xml.XmlNode agendaInModul = modulXmlNode.SelectSingleNode( xpath );
                            if ( agendaXml != null && agendaInModul == null )
                            {
                                // Appends a copy, because appending the found element itself would
                                // move it out of its own module.
                                modulXmlNode.AppendChild( agendaXml.Clone() );
                            }
                        }
                    }
                }
            }
        }

        public void RemoveAgendaFrom( PanelAgend panelAgenda, AgendaIkonaPopis agenda, string modulGuid )
        {
            // Removes the item from the panel first, then from the settings and the cached XML.
            panelAgenda.OdeberAgendu( agenda );
            RemoveAgendaFromXml( modulGuid, agenda.Guid );
        }

        public void RemoveAgendaFromXml( string modulGuid, string agendaGuid )
        {
            // The settings are updated for any modulGuid, but the XML changes only for "SU" or
            // "UZ"; any other value leaves modulNode null.
            UzivatelskeNastaveni.OdeberAgenduZeZalozky( modulGuid, agendaGuid );


            System.Xml.XmlDocument agendyXMLDoc = Client.Agendy.GetAgendyXMLFileZCache( CYVETOFramework.Session.Current.ID );
            System.Xml.XmlNode modulNode = null;
            switch ( modulGuid )
            {
                case "SU":
                    modulNode = agendyXMLDoc.SelectSingleNode( "/ROOT/MODUL[@Guid='SU']" );
                    break;
                case "UZ":
                    modulNode = agendyXMLDoc.SelectSingleNode( "/ROOT/MODUL[@Guid='UZ']" );
                    break;
            }
            if ( modulNode != null )
            {
                // SelectSingleNode returns only the first match, so each call removes at most one
                // AGENDA with this guid.
                string xpath = string.Format( "AGENDA[@Guid='{0}']", agendaGuid );
                System.Xml.XmlNode agendaNode = modulNode.SelectSingleNode( xpath );
                if ( agendaNode != null )
                {
                    modulNode.RemoveChild( agendaNode );
                }
            }
        }

        #endregion

        #region Zobrazovat jiné ContextMenu v Uživatelské a Spuštěné agendě než v ALl
        /// <summary>
        /// Menu for an ordinary module: open, or copy into either of the two modules.
        /// </summary>
        private Basic.CYVETOContextMenu getContextMenuProAgendy()
        {
            Basic.CYVETOContextMenu contextMenu = new Basic.CYVETOContextMenu();
            Basic.CYVETOMenuItem itemOtevrit = new Basic.CYVETOMenuItem( "Otevřít" );
            itemOtevrit.Click += new EventHandler( ItemOtevritAgendu_Click );
            contextMenu.Items.Add( itemOtevrit );

            Basic.CYVETOMenuItem itemPridejDoPoSpusteni = new Basic.CYVETOMenuItem( "Zkopírovat do záložky Po spuštění" );
            itemPridejDoPoSpusteni.Click += new EventHandler( ItemZkopirovatAgenduDoPoSpusteni_Click );
            contextMenu.Items.Add( itemPridejDoPoSpusteni );

            Basic.CYVETOMenuItem itemPridejDoUzivatelskeZalozky = new Basic.CYVETOMenuItem( "Zkopírovat do Uživatelské záložky" );
            itemPridejDoUzivatelskeZalozky.Click += new EventHandler( ItemZkopirovatAgenduDoUzivtalelZal_Click );
            contextMenu.Items.Add( itemPridejDoUzivatelskeZalozky );

            return contextMenu;
        }

        /// <summary>
        /// "SU" gets open, remove and copy to "UZ"; "UZ" gets open, remove and copy to "SU"; any
        /// other guid gets only open and remove.
        /// </summary>
        public Basic.CYVETOContextMenu GetContextMenuAgendyExZalozky( string guid )
        {
            Basic.CYVETOContextMenu contextMenu = new Basic.CYVETOContextMenu();
            Basic.CYVETOMenuItem itemOtevrit = new Basic.CYVETOMenuItem( "Otevřít" );
            itemOtevrit.Click += new EventHandler( ItemOtevritAgendu_Click );
            contextMenu.Items.Add( itemOtevrit );

            Basic.CYVETOMenuItem itemOdeber = new Basic.CYVETOMenuItem( "Odebrat" );
            itemOdeber.Click += new EventHandler( ItemOdebratAgenduZeZalozky_Click );
            contextMenu.Items.Add( itemOdeber );

            if ( guid == "SU" )
            {
                Basic.CYVETOMenuItem itemPridejDoUzivatelskeZalozky = new Basic.CYVETOMenuItem( "Zkopírovat do Uživatelské záložky" );
                itemPridejDoUzivatelskeZalozky.Click += new EventHandler( ItemZkopirovatAgenduDoUzivtalelZal_Click );
                contextMenu.Items.Add( itemPridejDoUzivatelskeZalozky );
            }
            else if ( guid == "UZ" )
            {
                Basic.CYVETOMenuItem itemPridejDoPoSpusteni = new Basic.CYVETOMenuItem( "Zkopírovat do záložky Po spuštění" );
                itemPridejDoPoSpusteni.Click += new EventHandler( ItemZkopirovatAgenduDoPoSpusteni_Click );
                contextMenu.Items.Add( itemPridejDoPoSpusteni );
            }

            return contextMenu;
        }

        /// <summary>
        /// Builds a new menu on every call. Its handlers pass no agenda along, so which agenda is
        /// meant is left to the overriding OtevritAgendu, PridejAgenduDoZalozky and
        /// OdeberAgenduZeZalozky.
        /// </summary>
        public Basic.CYVETOContextMenu GetContextMenu( System.Xml.XmlElement element )
        {
            Basic.CYVETOContextMenu contextMenu = null;
            string modulGuid = element.GetAttribute( "Guid" );
            if ( modulGuid == "SU" || modulGuid == "UZ" )
            {
                contextMenu = GetContextMenuAgendyExZalozky( modulGuid );
            }
            else
            {
                contextMenu = getContextMenuProAgendy();
            }

            return contextMenu;
        }

        protected virtual void ItemOdebratAgenduZeZalozky_Click( object sender, EventArgs e )
        {
            OdeberAgenduZeZalozky();
        }

        protected virtual void ItemZkopirovatAgenduDoUzivtalelZal_Click( object sender, EventArgs e )
        {
            PridejAgenduDoZalozky( "UZ" );
        }

        protected virtual void ItemZkopirovatAgenduDoPoSpusteni_Click( object sender, EventArgs e )
        {
            PridejAgenduDoZalozky( "SU" );
        }

        protected virtual void ItemOtevritAgendu_Click( object sender, EventArgs e )
        {
            OtevritAgendu();
        }

        #endregion

        private void btnClear_Click( object sender, RoutedEventArgs e )
        {
            // Goes through TextChanged, so the filter runs again with an empty string.
            txtFiltr.Text = "";
        }

        protected virtual void SaveOptionToXML()
        {
            UzivatelskeNastaveni.UlozUzivatelskeNastaveni();
        }

        /// <summary>
        /// Only the first instance creates and loads the shared settings; later instances reuse
        /// them. When Sys.AvTrace.BezimBezDatabaze is true, the defaults of the new object are kept
        /// and nothing is loaded.
        /// </summary>
        public virtual void ReadOptionFromXML()
        {
            if ( UzivatelskeNastaveni == null )
            {
                UzivatelskeNastaveni = new UzivatelskeNastaveniAgend();
                if ( !Sys.AvTrace.BezimBezDatabaze )
                    UzivatelskeNastaveni.NactiUzivatelskeNastaveni();
            }
        }
    }
}
