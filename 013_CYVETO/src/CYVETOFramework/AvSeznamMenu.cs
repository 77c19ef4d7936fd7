using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Menu agendy nezavisle na shellu: seznam polozek (ID, popisek, ikona, umisteni), ktere si shell
    /// zobrazi v menu, toolbaru, kontextovem menu nebo tlacitkach. Klik shell preda zpet pres
    /// Click(id) a UIDToItem(id).ItemClick(id).
    /// </summary>
    public class AvSeznamMenu : IAvSeznamMenu, IDisposable
    {
        public delegate void ClickDelegate(string uid);
        public delegate void ZmenaEnableNaMenuDelegate(string agendaId, string uid, bool enable);

        /// <summary>
        /// Klik na kteroukoli polozku menu (uid polozky).
        /// </summary>
        public event ClickDelegate OnClick;
        public event ZmenaEnableNaMenuDelegate SetEnableOnMenuItemEvent;
        public event EventHandler PopupEvent;

        private Item[] items = new Item[0];

        public AvSeznamMenu()
        {
        }

        public AvSeznamMenu(PraAgenda agenda)
        {
            this.Agenda = agenda;
            if (agenda != null)
                this.Caption = agenda.Label;
        }

        public PraAgenda Agenda { get; set; }

        /// <summary>
        /// ID menu = ID agendy, ke ktere menu patri.
        /// </summary>
        public string ID
        {
            get { return this.Agenda == null ? null : this.Agenda.ID; }
        }
        public string Caption { get; set; }
        public bool PopiskyToolbarVzdy { get; set; }

        public Item[] Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Nastavi polozky menu (null polozky se vynechaji) a priradi je tomuto menu.
        /// </summary>
        public virtual void SetItems(params Item[] items)
        {
            this.items = (items ?? new Item[0]).Where(i => i != null).ToArray();
            foreach (Item item in this.items)
                item.Menu = this;
        }

        public void AddItem(Item item)
        {
            this.SetItems(this.items.Concat(new[] { item }).ToArray());
        }

        public void RemoveItem(string uid)
        {
            this.items = this.items.Where(i => i.ID != uid).ToArray();
        }

        public void RemoveItem(Item item)
        {
            this.RemoveItem(item.ID);
        }

        /// <summary>
        /// Polozka podle ID; kdyz neexistuje, vyjimka (vyjimkaKdyzNeni) nebo null.
        /// </summary>
        public Item UIDToItem(string uid, bool vyjimkaKdyzNeni = true)
        {
            Item item = this.items.FirstOrDefault(i => i.ID == uid);
            if (item == null && vyjimkaKdyzNeni)
                throw new Exception("Položka menu " + uid + " neexistuje (" + this.Caption + ").");
            return item;
        }

        /// <summary>
        /// Ohlasi klik na polozku uid (obsluha OnClick menu); akci polozky spusti Item.ItemClick.
        /// </summary>
        public virtual void Click(string uid)
        {
            if (this.OnClick != null)
                this.OnClick(uid);
        }

        /// <summary>
        /// Povoli/zakaze polozku a oznami to shellu (SetEnableOnMenuItemEvent).
        /// </summary>
        public void SetEnableOnMenuItem(string uid, bool enable)
        {
            this.SetEnableOnMenuItem(this.ID, uid, enable);
        }

        /// <summary>
        /// Povoli/zakaze polozku uid menu agendy agendaId a oznami to shellu.
        /// </summary>
        public void SetEnableOnMenuItem(string agendaId, string uid, bool enable)
        {
            Item item = this.UIDToItem(uid, false);
            if (item != null)
                item.Enabled = enable;
            if (this.SetEnableOnMenuItemEvent != null)
                this.SetEnableOnMenuItemEvent(agendaId, uid, enable);
        }

        /// <summary>
        /// Tisk historie se zobrazuje jako podpolozka tisku.
        /// </summary>
        public Item GetItemPrintHistory(Item itemPrint, Item itemPrintHistory)
        {
            if (itemPrintHistory != null && itemPrint != null)
                itemPrintHistory.NadrizeneMenu = itemPrint;
            return itemPrintHistory;
        }

        /// <summary>
        /// Otevreni kontextoveho menu seznamu.
        /// </summary>
        public void OnPopup(object sender, EventArgs e)
        {
            if (this.PopupEvent != null)
                this.PopupEvent(sender, e);
        }

        /// <summary>
        /// Nacte ulozene uzivatelske nastaveni menu (popisky toolbaru vzdy), stejny klic jako AvToolBar.
        /// </summary>
        public void ReadOptionFromXML()
        {
            if (this.ID == null)
                return;
            this.PopiskyToolbarVzdy = TransparentProxy.AvClientUserConfigSingl.GetProperty(@"AvToolBar\" + this.ID + @"\PopiskyVzdy", this.PopiskyToolbarVzdy.ToString()) == true.ToString();
        }

        /// <summary>
        /// Uvolni polozky menu (kazda polozka uvolni sve obsluhy) a vazbu na agendu.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            foreach (Item item in this.items)
            {
                IOdstranSiObjekty uvolnit = item as IOdstranSiObjekty;
                if (uvolnit != null && !uvolnit.OdstranSiObjektyVolano)
                    uvolnit.OdstranSiObjekty();
            }
            this.OnClick = null;
            this.SetEnableOnMenuItemEvent = null;
            this.PopupEvent = null;
        }

        /// <summary>
        /// Uvolneni menu pri zavreni seznamu (viz OdstranSiObjekty).
        /// </summary>
        public void Dispose()
        {
            this.OdstranSiObjekty();
        }

        /// <summary>
        /// Polozka menu agendy.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Kde se polozka zobrazuje (priznaky); jednotlive nazvy jsou aliasy tehoz umisteni.
            /// MenuBar je horni menu okna, Grid kontextove menu seznamu; NoTop vsude krome horniho menu.
            /// </summary>
            [Flags]
            public enum ItemLocation
            {
                None = 0,
                PopUp = 1, Context = PopUp, contextMenu = PopUp, PopupMenu = PopUp, Grid = PopUp,
                ToolBar = 2, Toolbar = ToolBar, toolStrip = ToolBar,
                Buttons = 4, buttonBar = Buttons, ButtonGroup = Buttons, ButtonGroup1 = Buttons, SideButtons = Buttons,
                InMenu = 8, Menu = InMenu, Polozka = InMenu, HLAVNI = InMenu, MenuBar = InMenu,
                NewGroup = 16, addSeparator = NewGroup, Separator = NewGroup,
                Bottom = 32, Dole = Bottom, SpodniCast = Bottom,
                NoTop = PopUp | ToolBar | Buttons,
                Datoveng = 128, GR = Datoveng, GR_ALL = Datoveng,
                BASIC = 256, EDITACE = BASIC,
                ADVANCE = 512,
                RecordMenuFirst = 1024, Lokace_Radek = RecordMenuFirst, Lokace = RecordMenuFirst,
                LocationsMax = 2048, LocationsMax_Naming = LocationsMax,
                Standard = PopUp | ToolBar | Buttons | InMenu,
                HLAVNI_SKUPINA_MENU = Standard | BASIC,
                EDITACE_DODATECNA_SKUPINA_MENU = Standard | ADVANCE,
                BASIC_RIB_MENU = HLAVNI_SKUPINA_MENU,
                ADVANCE_RIB_MENU = EDITACE_DODATECNA_SKUPINA_MENU,
            }

            public event ClickDelegate OnItemClick;

            private bool enabled = true;

            public Item()
            {
                this.Group = ItemLocation.Standard;
                this.Visible = true;
                this.Pravo = "";
            }

            public Item(string id, string label, string description)
                : this(id, label, description, null)
            {
            }

            public Item(string id, string label, string description, string icoFile)
                : this()
            {
                this.ID = id;
                this.Label = label;
                this.Description = description;
                this.IcoFile = icoFile;
            }

            public string ID { get; set; }
            public string Label { get; set; }
            public string Description { get; set; }
            public string IcoFile { get; set; }
            /// <summary>
            /// Ikona pro horni menu/toolbar (kdyz chybi, pouzije se IcoFile).
            /// </summary>
            public string IcoFileNad { get; set; }
            public System.Windows.Forms.Shortcut Shortcut { get; set; }
            public ItemLocation Group { get; set; }
            public bool Visible { get; set; }
            public Item NadrizeneMenu { get; set; }
            public AvSeznamMenu Menu { get; internal set; }
            /// <summary>
            /// Menu, ktere polozku vlastni (totez co Menu).
            /// </summary>
            public AvSeznamMenu Parent
            {
                get { return this.Menu; }
            }
            /// <summary>
            /// Pravo (nazev prava), ktere uzivatel potrebuje ke spusteni polozky; prazdne = bez kontroly.
            /// </summary>
            public string Pravo { get; set; }

            /// <summary>
            /// Polozka je urcena jen pro aktualni ucetni rok (zapisove akce).
            /// </summary>
            public bool PouzeAktualniUcetniRok { get; set; }

            public bool Enabled
            {
                get { return this.enabled; }
                set { this.enabled = value; }
            }

            public void SetPropertyEnabled(bool enable)
            {
                this.Enabled = enable;
            }

            public bool ObsahujeItemLocation(ItemLocation location)
            {
                return (this.Group & location) == location;
            }

            /// <summary>
            /// Spusti akci polozky (obsluhy OnItemClick), pokud je povolena.
            /// </summary>
            public virtual void ItemClick(string uid)
            {
                if (this.enabled && this.OnItemClick != null)
                    this.OnItemClick(uid);
            }
        }
    }
}
