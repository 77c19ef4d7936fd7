/*
 * Configures a grid agenda over one record type: it names the loading procedure and the history
 * object, maps six column keys to display captions and to SQL column expressions, and returns the
 * edit form type and a new business object when asked. SestavDetailX adds a tab built by
 * getisp_eRidiciDokumentaceRezervaceDetailTab to the detail pane, and creates the pane first when
 * the base class returns none. GetMenu builds nine custom items and stores them in the protected
 * fields. It wires each item's Action to an empty virtual handler that a derived class can
 * override, then lists the items ahead of four taken from the menu itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.EDS.Akce
{
    public class AgendaRidiciDokumentaceGen : AgendaGrid
    {
        /// <summary>
        /// Each of the nine item fields stays null until GetMenu assigns it, so code that reads
        /// them before the menu is built sees null.
        /// </summary>
        protected AvItem itemRD_EX_ANTE = null;
        protected AvItem itemRD_EX_POST = null;
        protected AvItem menuItemPozadavekNaRezervaci = null;
        protected AvItem itemRD_Zaverecne_vyhodnoceni = null;
        protected AvItem itemTiskDokumentu = null;
        protected AvItem itemVyplnitDatumSchvaleni = null;
        protected AvItem itemVyplnitCisloJednaci = null;
        protected AvItem itemVyplnitCisloMF = null;
        protected AvItem itemVyplnitDatumMF = null;
		


        /// <summary>
        /// All three constructors only forward their arguments to AgendaGrid and add no state of
        /// their own.
        /// </summary>
        public AgendaRidiciDokumentaceGen(IDefiniceAgendy agenda) : base (agenda)
		{
		}

        public AgendaRidiciDokumentaceGen(CYVETO.CYVETOFramework.PraAgenda.NoInitializeEnum ee):base( ee)
		{
		}
		
            
        public AgendaRidiciDokumentaceGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou) 
			: base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
		{
			
		}
        /// <summary>
        /// Returns a fixed procedure name that does not depend on instance state.
        /// </summary>
        public override string ProceduraProNacteni
		{
            get { return "_eRidiciDokumentaceGrid"; }
		}

        /// <summary>
        /// Builds a new dictionary from column key to caption on each call. The keys are the same
        /// six used in SetSQLColumnMapping, so a column added or renamed here needs a matching
        /// entry there. Dictionary.Add throws ArgumentException if a key is repeated.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, string> GetColumnMapping()
        {
            System.Collections.Generic.Dictionary<string, string> reVal = new System.Collections.Generic.Dictionary<string, string>();
            reVal.Add("cisloJednaci", "Číslo jednací");
            reVal.Add("datumSchvaleni", "Datum schválení");
            reVal.Add("poradi", "Pořadové číslo");
            reVal.Add("rok", "Rok vydání");
            reVal.Add("vypracoval", "Dokument vydal");
            reVal.Add("platnyProVyhodnoceni", "Platný");
            return reVal;
        }
        
        /// <summary>
        /// Registers the SQL expression behind each grid column key, all prefixed with the HL
        /// alias. The key set matches GetColumnMapping one for one.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("cisloJednaci", "HL.cisloJednaci");
            SetSQLColumnMappingGrid("datumSchvaleni", "HL.datumSchvaleni");
            SetSQLColumnMappingGrid("poradi", "HL.poradi");
            SetSQLColumnMappingGrid("rok", "HL.rok");
            SetSQLColumnMappingGrid("vypracoval", "HL.vypracoval");
            SetSQLColumnMappingGrid("platnyProVyhodnoceni", "HL.platnyProVyhodnoceni");
        }
        
        /// <summary>
        /// Only the form type is returned, not an instance.
        /// </summary>
        public override Type GetTypeOfEditForm ()
		{
			return typeof (frmRidiciDokumentace);
		}

        /// <summary>
        /// Creates a fresh cRidiciDokumentace bound to the current session ID on every call.
        /// </summary>
        public override SmallBaseObject GetBusinessObject ()
		{
			return new cRidiciDokumentace (Session.Current.ID);
		}
			
		/// <summary>
		/// Returns a new frmGridSeznam on every call, built over
		/// _eRidiciDokumentaceRezervaceAgenda.
		/// </summary>
		protected virtual frmGridSeznam getisp_eRidiciDokumentaceRezervaceDetailTab()
		{

			// pd and pdc are parallel arrays: the entry at index i of pd pairs with the caption at
			// the same index of pdc. Both must keep the same length and order, six entries each.
			string [] pd = {"stavLong", "rezervaceCisloEkis", "rezervaceCisloIissp", "chyba", "datumOdpoved", "datumUkonceni"};
			string [] pdc = {"Stav", "Číslo rezervace přidělené v EKIS", "Číslo rezervace přidělené v IISSP", "Chybová hláška", "Datum odpovědi", "Datum ukončení"};


			return new frmGridSeznam("_eRidiciDokumentaceRezervaceAgenda", pd, pdc, false, "id", "eRidiciDokumentace_id");
		}

        /// <summary>
        /// Takes the detail pane from the base class and casts it, so a non-null result of another
        /// type throws InvalidCastException. When the base returns null, a new pane is built around
        /// one form instance and assigned to Seznam.ObjektProSynchronizaci. On both paths a tab
        /// holding a separate new instance is then added.
        /// </summary>
        public override object SestavDetailX()
        {
            CYVETO.XAMLControls.Agendy.CYVETODetailTabProAgendu agendaDetail  = (CYVETO.XAMLControls.Agendy.CYVETODetailTabProAgendu)base.SestavDetailX();
            if (agendaDetail == null)
            {
                agendaDetail = new CYVETO.XAMLControls.Agendy.CYVETODetailTabProAgendu(getisp_eRidiciDokumentaceRezervaceDetailTab());
                this.Seznam.ObjektProSynchronizaci = agendaDetail;
            }
            // Runs on both paths, so a pane that came from the base class also gains this tab.
            agendaDetail.AddFormAsTabPage(getisp_eRidiciDokumentaceRezervaceDetailTab(), "Žádosti o rezervaci");

            return agendaDetail;
        }
		
		protected override CYVETO.XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
		{
			CYVETO.XAMLControls.Agendy.CYVETOObecneMenu reVal = new CYVETO.XAMLControls.Agendy.CYVETOObecneMenu(this, null, null);

			// Runs before the custom items are created and before SetItems reads ItemDelete,
			// ItemPrint, ItemRefresh and ItemRefreshCriteria from reVal. Keep it first so those
			// reads come after it.
			reVal.AutomatickyVyplnPolozky();


            // Each item follows the same pattern: it is created against reVal and gets an ID equal
            // to its field name, a label, an empty description, the same icon path, a Pravo string
            // and an Action handler.
            itemRD_EX_ANTE = new AvItem(MenuItemType.Item, reVal);
            itemRD_EX_ANTE.ID = "itemRD_EX_ANTE";
            itemRD_EX_ANTE.Label = "Přidat ŘD &Ex ante";
            itemRD_EX_ANTE.Description = "";
			itemRD_EX_ANTE.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemRD_EX_ANTE.Pravo = "isp_eRidiciDokumentaceRD_EX_ANTE";
			itemRD_EX_ANTE.Action += new System.ComponentModel.CancelEventHandler( itemRD_EX_ANTE_OnItemClick );

            itemRD_EX_POST = new AvItem(MenuItemType.Item, reVal);
            itemRD_EX_POST.ID = "itemRD_EX_POST";
            itemRD_EX_POST.Label = "Přidat ŘD E&x post";
            itemRD_EX_POST.Description = "";
			itemRD_EX_POST.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemRD_EX_POST.Pravo = "isp_eRidiciDokumentaceRD_EX_POST";
			itemRD_EX_POST.Action += new System.ComponentModel.CancelEventHandler( itemRD_EX_POST_OnItemClick );

			// Unlike the other eight custom items, this one sets no IcoFile and no Pravo.
			menuItemPozadavekNaRezervaci = new AvItem ( MenuItemType.Item,reVal);           
            menuItemPozadavekNaRezervaci.ID = "menuItemPozadavekNaRezervaci";
			menuItemPozadavekNaRezervaci.Label = "Požadavek na &rezervaci";
			menuItemPozadavekNaRezervaci.Description = "";
			menuItemPozadavekNaRezervaci.Action += new CancelEventHandler( menuItemPozadavekNaRezervaci_OnItemClick );

            itemRD_Zaverecne_vyhodnoceni = new AvItem(MenuItemType.Item, reVal);
            itemRD_Zaverecne_vyhodnoceni.ID = "itemRD_Zaverecne_vyhodnoceni";
            itemRD_Zaverecne_vyhodnoceni.Label = "Vydat &závěrečné vyhodnocení";
            itemRD_Zaverecne_vyhodnoceni.Description = "";
			itemRD_Zaverecne_vyhodnoceni.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemRD_Zaverecne_vyhodnoceni.Pravo = "isp_eRidiciDokumentaceZAVERECNE_VYHODNOCENI";
			itemRD_Zaverecne_vyhodnoceni.Action += new System.ComponentModel.CancelEventHandler( itemRD_Zaverecne_vyhodnoceni_OnItemClick );

            itemTiskDokumentu = new AvItem(MenuItemType.Item, reVal);
            itemTiskDokumentu.ID = "itemTiskDokumentu";
            itemTiskDokumentu.Label = "Tis&k dokumentu";
            itemTiskDokumentu.Description = "";
			itemTiskDokumentu.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemTiskDokumentu.Pravo = "isp_eRidiciDokumentaceTISK_DOKUMENT";
			itemTiskDokumentu.Action += new System.ComponentModel.CancelEventHandler( itemTiskDokumentu_OnItemClick );

            itemVyplnitDatumSchvaleni = new AvItem(MenuItemType.Item, reVal);
            itemVyplnitDatumSchvaleni.ID = "itemVyplnitDatumSchvaleni";
            itemVyplnitDatumSchvaleni.Label = "V&yplnit datum schválení";
            itemVyplnitDatumSchvaleni.Description = "";
			itemVyplnitDatumSchvaleni.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemVyplnitDatumSchvaleni.Pravo = "isp_eRidiciDokumentaceDATUM";
			itemVyplnitDatumSchvaleni.Action += new System.ComponentModel.CancelEventHandler( itemVyplnitDatumSchvaleni_OnItemClick );

            itemVyplnitCisloJednaci = new AvItem(MenuItemType.Item, reVal);
            itemVyplnitCisloJednaci.ID = "itemVyplnitCisloJednaci";
            itemVyplnitCisloJednaci.Label = "Vyplnit číslo &jednací";
            itemVyplnitCisloJednaci.Description = "";
			itemVyplnitCisloJednaci.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemVyplnitCisloJednaci.Pravo = "isp_eRidiciDokumentaceCISLO_JEDNACI";
			itemVyplnitCisloJednaci.Action += new System.ComponentModel.CancelEventHandler( itemVyplnitCisloJednaci_OnItemClick );

            itemVyplnitCisloMF = new AvItem(MenuItemType.Item, reVal);
            itemVyplnitCisloMF.ID = "itemVyplnitCisloMF";
            itemVyplnitCisloMF.Label = "Vyplnit číslo &MF";
            itemVyplnitCisloMF.Description = "";
			itemVyplnitCisloMF.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemVyplnitCisloMF.Pravo = "isp_eRidiciDokumentaceCISLO_MF";
			itemVyplnitCisloMF.Action += new System.ComponentModel.CancelEventHandler( itemVyplnitCisloMF_OnItemClick );

            itemVyplnitDatumMF = new AvItem(MenuItemType.Item, reVal);
            itemVyplnitDatumMF.ID = "itemVyplnitDatumMF";
            itemVyplnitDatumMF.Label = "Vyplnit datum M&F";
            itemVyplnitDatumMF.Description = "";
			itemVyplnitDatumMF.IcoFile = @"\Images\EDS\EDS_Otevrit.ico";
            itemVyplnitDatumMF.Pravo = "isp_eRidiciDokumentaceDATUM_MF";
			itemVyplnitDatumMF.Action += new System.ComponentModel.CancelEventHandler( itemVyplnitDatumMF_OnItemClick );

			// The array lists the nine custom items, then four items provided by reVal. An item
			// created above but left out of this array is not passed to the menu.
			reVal.SetItems(new CYVETO.CYVETOFramework.AvSeznamMenu.Item[]
			{
				itemRD_EX_ANTE,
				itemRD_EX_POST,
				menuItemPozadavekNaRezervaci,
				itemRD_Zaverecne_vyhodnoceni,
				itemTiskDokumentu,
				itemVyplnitDatumSchvaleni,
				itemVyplnitCisloJednaci,
				itemVyplnitCisloMF,
				itemVyplnitDatumMF,
				reVal.ItemDelete,
				reVal.ItemPrint,
				reVal.ItemRefresh,
				reVal.ItemRefreshCriteria,
			});

			return reVal;
		}


            
        #region Synchronizace
        /// <summary>
        /// Returns a fixed object name, independent of instance state.
        /// </summary>
        public override string SQLObjectNameProHistorii
        {      
            get { return "isp_eRidiciDokumentace"; }
        }
        #endregion


        /// <summary>
        /// All nine handlers are empty protected virtual methods. Choosing an item therefore does
        /// nothing and leaves e.Cancel untouched unless a derived class overrides the handler.
        /// </summary>
        protected virtual void itemRD_EX_ANTE_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemRD_EX_POST_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void menuItemPozadavekNaRezervaci_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemRD_Zaverecne_vyhodnoceni_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemTiskDokumentu_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemVyplnitDatumSchvaleni_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemVyplnitCisloJednaci_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemVyplnitCisloMF_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        protected virtual void itemVyplnitDatumMF_OnItemClick (object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    
		
	}	
}
