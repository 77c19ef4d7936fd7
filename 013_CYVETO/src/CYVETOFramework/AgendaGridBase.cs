using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad agendy se seznamem v gridu a editacnim formularem. Odvozena agenda rekne, kterym
    /// formularem se zaznam edituje (GetTypeOfEditForm) a ktery obchodni objekt formular plni
    /// (GetBusinessObject); menu agendy (Pridat, Opravit, Smazat) je pouziva.
    /// Seznam (GridProZobrazeniDat) se sestavi v konstruktoru: nacita ho procedura ProceduraProNacteni
    /// s parametry GetAdditionalParams, sloupce a jejich mapovani dava odvozena agenda.
    /// </summary>
    public class AgendaGridBase : PraAgenda
    {
        /// <summary>
        /// Seznam agendy (grid), ve kterem se zobrazuji data nactena procedurou ProceduraProNacteni.
        /// </summary>
        protected ISeznamSCudlySeVsemaVlastnostma gridProZobrazeniDat;

        public AgendaGridBase(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        public AgendaGridBase(IDefiniceAgendy agenda)
            : base(agenda)
        {
            InitGridProZobrazeniDat();
        }

        public AgendaGridBase(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
            InitGridProZobrazeniDat();
        }

        public ISeznamSCudlySeVsemaVlastnostma GridProZobrazeniDat
        {
            get { return gridProZobrazeniDat; }
        }

        /// <summary>
        /// Seznam agendy gridu je vzdy seznam s cudly (PraAgenda.Seznam s jeho rozhranim).
        /// </summary>
        public new ISeznamSCudlySeVsemaVlastnostma Seznam
        {
            get { return base.Seznam as ISeznamSCudlySeVsemaVlastnostma; }
            set { base.Seznam = value; }
        }

        /// <summary>
        /// Menu agendy sestavene GetMenu (standardni polozky Pridat, Opravit, Smazat, Tisk ...).
        /// </summary>
        protected CYVETOObecneMenu CYVETOMenu
        {
            get { return this.AvMenu as CYVETOObecneMenu; }
        }

        /// <summary>
        /// Jmeno procedury (SQL objektu), ktera nacita data seznamu; odvozena agenda ho vraci.
        /// </summary>
        public virtual string ProceduraProNacteni
        {
            get { return this.PrimaryTableName; }
        }

        /// <summary>
        /// Sloupec aktualniho radku seznamu s identifikatorem zaznamu pro historii.
        /// </summary>
        public virtual string IDProHistorii
        {
            get { return gridProZobrazeniDat != null && !String.IsNullOrEmpty(gridProZobrazeniDat.IDIdentifier) ? gridProZobrazeniDat.IDIdentifier : "id"; }
        }

        /// <summary>
        /// Typ editacniho formulare zaznamu; null znamena, ze agenda editacni formular nema.
        /// </summary>
        public virtual Type GetTypeOfEditForm()
        {
            return null;
        }

        /// <summary>
        /// Typ editacniho formulare pro dany ucel (napr. detail agendy); bez prepsani stejny jako GetTypeOfEditForm().
        /// </summary>
        public virtual Type GetTypeOfEditForm(GetTypeOfEditFormOrBusinessObjectParams parametry)
        {
            return GetTypeOfEditForm();
        }

        /// <summary>
        /// Novy obchodni objekt agendy pro editacni formular; null, kdyz ho agenda nema.
        /// </summary>
        public virtual SmallBaseObject GetBusinessObject()
        {
            return null;
        }

        /// <summary>
        /// Editacni formular zaznamu vytvoreny z typu GetTypeOfEditForm; null, kdyz agenda formular nema.
        /// </summary>
        public virtual IDetailForm GetEditForm()
        {
            Type typ = GetTypeOfEditForm();
            return typ == null ? null : CYVETO.XAMLControls.Agendy.AvItem.VytvorFormZTypu(this, typ);
        }

        #region sestaveni seznamu

        /// <summary>
        /// Seznam (grid) pro agendu z tovarny gridu podle rozhrani aplikace.
        /// </summary>
        protected virtual IDataGridProAgendu GetDataGridProAgendu()
        {
            return CYVETOAgendaGridGenerator.CreateAgendaGrid(this);
        }

        /// <summary>
        /// Sestavi seznam agendy: zdroj dat (ProceduraProNacteni s GetAdditionalParams), mapovani sloupcu,
        /// SQL a filtru, nacteni dat, ulozene nastaveni seznamu a menu; seznam synchronizuje agendu s aktualnim radkem.
        /// </summary>
        protected virtual void InitGridProZobrazeniDat()
        {
            this.gridProZobrazeniDat = (ISeznamSCudlySeVsemaVlastnostma)GetDataGridProAgendu();
            this.Seznam = this.gridProZobrazeniDat;
            this.gridProZobrazeniDat.UID = this.ID;
            this.gridProZobrazeniDat.IDIdentifier = "id";
            this.gridProZobrazeniDat.ObjektProLoad = GetOProNacteniDatForDetail();
            this.gridProZobrazeniDat.GuidForXML = this.IDForUserSettings;
            InitGridProZobrazeniDatMDA();
            AfterInitGridProZobrazeniDat();
            this.gridProZobrazeniDat.Requery();
            // ulozene nastaveni seznamu; seznam WinForms tim teprve zacne hlasit zmenu radku (LockChanges)
            this.gridProZobrazeniDat.ReadOptionFromXML(this.IDForUserSettings);
            this.AvMenu = GetMenu();
            pridejPolozkuWF4(this.AvMenu);
            // dvojklik na radek seznamu spusti polozku menu s priznakem ItemForDoubleClick
            this.gridProZobrazeniDat.ItemForDoubleClick = Array.Find(this.AvMenu.Items, i => i is CYVETO.XAMLControls.Agendy.AvItem && ((CYVETO.XAMLControls.Agendy.AvItem)i).ItemForDoubleClick);
            this.gridProZobrazeniDat.SynchronizeEvent += Synchronize;
        }

        /// <summary>
        /// Mapovani sloupcu seznamu z GetColumnMapping, SetSQLColumnMapping a SetFilterTypeMapping
        /// odvozene agendy, pak AfterInitGridProZobrazeniDatMDA.
        /// </summary>
        protected virtual void InitGridProZobrazeniDatMDA()
        {
            Dictionary<string, string> mapa = GetColumnMapping();
            if (mapa != null && mapa.Count > 0)
            {
                string[] sloupce = new string[mapa.Count];
                string[] nadpisy = new string[mapa.Count];
                mapa.Keys.CopyTo(sloupce, 0);
                mapa.Values.CopyTo(nadpisy, 0);
                this.gridProZobrazeniDat.ColumnMapping(sloupce, nadpisy);
            }
            SetSQLColumnMapping();
            SetFilterTypeMapping();
            AfterInitGridProZobrazeniDatMDA();
        }

        /// <summary>
        /// Sloupce seznamu (jmeno ve vysledku procedury -> nadpis sloupce).
        /// </summary>
        protected virtual Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Sloupce seznamu v detailu (frmGridSeznam); stejne jako v seznamu agendy.
        /// </summary>
        public virtual Dictionary<string, string> GetColumnMappingForDetail()
        {
            return GetColumnMapping();
        }

        /// <summary>
        /// Misto pro SetSQLColumnMappingGrid odvozene agendy; zakladni agenda zadne SQL mapovani nema.
        /// </summary>
        protected virtual void SetSQLColumnMapping()
        {
        }

        /// <summary>
        /// Misto pro SetFilterTypeMappingGrid odvozene agendy; zakladni agenda typy filtru nemeni.
        /// </summary>
        protected virtual void SetFilterTypeMapping()
        {
        }

        /// <summary>
        /// Vola se na konci InitGridProZobrazeniDatMDA; zvlastni nastaveni seznamu odvozene agendy.
        /// </summary>
        protected virtual void AfterInitGridProZobrazeniDatMDA()
        {
        }

        /// <summary>
        /// Vola se po sestaveni seznamu, pred nactenim dat a sestavenim menu.
        /// </summary>
        public virtual void AfterInitGridProZobrazeniDat()
        {
        }

        /// <summary>
        /// Dodatecne parametry procedury seznamu; bez prepsani parametry agendy (Parms.AdditionalParms).
        /// </summary>
        protected virtual Hashtable GetAdditionalParams()
        {
            return this.Parms == null ? null : this.Parms.AdditionalParms;
        }

        /// <summary>
        /// Zdroj dat seznamu: procedura ProceduraProNacteni s parametry GetAdditionalParams.
        /// </summary>
        public override DataProSeznam GetOProNacteniDatForDetail()
        {
            DataProSeznam data = new DataProSeznam(ProceduraProNacteni, Session.Current.ID);
            Hashtable parametry = GetAdditionalParams();
            if (parametry != null)
            {
                foreach (DictionaryEntry p in parametry)
                    data.PridejAdditionalParms(p.Key.ToString(), p.Value);
            }
            return data;
        }

        /// <summary>
        /// Menu agendy se standardnimi polozkami nad editacnim formularem a obchodnim objektem agendy;
        /// menu si je od agendy vyzada az pri akci (formular muze byt WPF, ktery pod WinForms neni).
        /// </summary>
        protected virtual CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this);
            menu.AutomatickyVyplnPolozky();
            return menu;
        }

        /// <summary>
        /// Agenda, ke ktere je pripojena definice workflow (cWF4DefiniceWFAgenda), ma v menu polozku
        /// Spustit workflow; jeji klik obslouzi pozadavekNaWF4.
        /// </summary>
        private void pridejPolozkuWF4(AvSeznamMenu menu)
        {
            if (menu == null || !existujeWFKTetoAgende())
                return;
            CYVETO.XAMLControls.Agendy.AvItem polozka = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.Normal, menu);
            polozka.ID = "menuItemWF4";
            polozka.Label = "Spustit &workflow";
            polozka.Description = "Spustí workflow pro vybraný záznam.";
            polozka.Action += (sender, e) => pozadavekNaWF4();
        }

        #endregion

        #region WF4

        /// <summary>
        /// Pozadavek z menu agendy na spusteni workflow pro aktualni zaznam; zakladni agenda workflow
        /// nespousti, obslouzi ho odvozena agenda (AgendaGrid).
        /// </summary>
        protected virtual void pozadavekNaWF4()
        {
        }

        /// <summary>
        /// Id agendy v tabulce agend (cAgenda.id podle kodu agendy = ID agendy); null, kdyz tam agenda neni.
        /// </summary>
        protected string getAgendaGuid()
        {
            if (String.IsNullOrEmpty(this.ID))
                return null;
            Guid? id = CYVETODataCommunication.GetValueOrDefaultFromDataStore<Guid?>("cAgenda", Session.Current.ID, "id", "HL.kodAgendy = @kodAgendy",
                new CYVETODataCommunication.CYVETODataProviderParameters("kodAgendy", this.ID));
            return id.HasValue ? id.Value.ToString() : null;
        }

        /// <summary>
        /// Je k teto agende pripojena nejaka definice workflow (cWF4DefiniceWFAgenda)?
        /// </summary>
        protected bool existujeWFKTetoAgende()
        {
            string guid = getAgendaGuid();
            if (guid == null)
                return false;
            return CYVETODataCommunication.GetResultRowCountFromDataStore("cWF4DefiniceWFAgenda", Session.Current.ID, "HL.cAgenda_id = @cAgenda_id",
                new CYVETODataCommunication.CYVETODataProviderParameters("cAgenda_id", new Guid(guid))) > 0;
        }

        #endregion

        /// <summary>
        /// Zmena aktualniho radku: detail a pak polozky, ktere si resi odvozena agenda.
        /// </summary>
        public override void Synchronize(string uid, DataRow dr)
        {
            base.Synchronize(uid, dr);
            SynchronizeNonCommonItems(uid, dr);
        }

        /// <summary>
        /// Pri zmene aktualniho radku nastavi odvozena agenda, co zavisi na radku (napr. povoleni polozek menu).
        /// </summary>
        protected virtual void SynchronizeNonCommonItems(string UID, DataRow dr)
        {
        }

        /// <summary>
        /// Dvojklik na radek seznamu agendy zobrazeneho v detailu (frmGridSeznam). Zakladni agenda na nej
        /// nereaguje; prepise ji agenda, ktera ma pro radek akci (napr. nahled prilohy).
        /// </summary>
        public virtual void AkceNaDoubleClickVDetailu(DataRow dr)
        {
        }
    }
}
