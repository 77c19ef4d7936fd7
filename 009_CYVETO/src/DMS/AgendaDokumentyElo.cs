using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls;
using CYVETO.XAMLControls.Agendy;
using System.Windows.Controls;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.LanbeVan.SpisovaSluzba;
using System.Windows;
using CYVETO.WinControls.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using System.Data;
using System.Windows.Forms;
using CYVETO.Sys;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu;
using frmHistorieDoDetailu = CYVETO.XAMLControls.Agendy.frmHistorieDoDetailu;
using frmGridSeznam = CYVETO.XAMLControls.Agendy.frmGridSeznam;
using CYVETOErrors = CYVETO.CYVETOFramework.CYVETOErrors;

namespace CYVETO.DMS
{
    public class AgendaDokumentyElo : PraAgenda
    {

        // 2008-01-31 ~ Změna: změna práv na základě [SP-687] nefunkční práva na editaci přílohy nebo vloženého dokumentu v některých modulech
        public const string GuidProPravocDokumentDMS = "cDokumentDMS";

        // Podagenda AgendaSmazVazbuNaDMS
        public const string cDokumentDMS_SmazVazbuNaDMS = "_SmazVazbuNaDMS";
        public const string cDokumentDMS_MailBox = "_MailBox";
        public const string cDokumentDMS_Printer = "_Printer";

        // 2010-09-17 ~ Přidáno pro povolení delegátu prvku menu pro zařazení do elektronické výpravny a odeslání datovou zprávou
        // Delegat pro povolení prvku menu Podepsat/Orazítkovat/Zařadit do el. výpravny/Odeslat datovou zprávu
        public PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla
        {
            get
            {
                return ((MenuDokumentyElo)AvMenu).PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla;
            }
            set
            {
                ((MenuDokumentyElo)AvMenu).PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = value;
            }
        }

        // Delegát pro zobrazení seznamu registrovaných dokumentů a odeslání datovou zprávou
        public delegate bool ShowRegisteredDocumentsListDelegate();

        internal PrimaryDocContainer agendaPrimaryContainer; // podle tohoto objektu je agenda vytvořena

        internal cDokumentDMS agendaPrimaryRecord;           // podle tohoto objektu je agenda vytvořena

        internal IObjectDMS agendaPrimaryEntity;             // odkaz na objekt (cBaseAvDoc), který vyvolal agendu dokumentů (např. skladová přijemka)

        // z 14.6.2006
        public PrimaryDocContainer BackupDocContainer
        {
            set
            {
                this.backupDocContainer = value;
            }
        }

        // Evidenční číslo SIP balíčku
        private string sipEvidencniCislo;

        // Vrací metodou CreateAgendaDocumentyElo AgendaDokumentyElo třídu
        public static AgendaDokumentyElo CreateAgendaDocumentyElo<B, C>(string cBusinessObject_id, CYVETO.CYVETOFramework.PraAgenda nadAgenda, string popisDoNadpisu, string idAgendy = null)
            where B : SmallBaseObject, IObjectDMS
            where C : PrimaryDocContainer
        {
            // Vytvori objekt B na ktery je odkaz tridy AgendaDokumentyElo
            Type t = typeof(B);
            // The B instance is built with the current session ID and wrapped so that the remote
            // object, not the local one, is loaded and used from here on.
            SmallBaseObject t1 = new RemoteObjectClientWrapper<B>(
                (B)Activator.CreateInstance(t, Session.Current.ID)).RemoteObject;

            // Soucasti tohoto objektu je primo i ClientLoad
            t1 = (B)t1.ClientLoad(cBusinessObject_id);

            cDokumentDMS doc = null;
            C container = null;
            // Created only when documents are stored in SQL instead of ELO; otherwise it stays
            // null and the agenda gets no container template.
            C documentDeletedContainer = null; // Kontejner s nenačtenými dokumenty, které byly smazány v ELO

            object[] p = { t1 };

            // With an agenda ID the container constructor receives two arguments, so C must offer
            // a matching (object, string) constructor as well as the single-argument one.
            if (idAgendy != null)
            {
                p = new object[] { t1, idAgendy };
            }

            // bude se kontrolovat pokud je pripojeno eloVisu nebo je zapojen modul DMS
            if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID))
                documentDeletedContainer = (C)Activator.CreateInstance(typeof(C), p);

            // Exactly one of container and doc is set: a new container when the entity has no
            // linked DMS document yet, otherwise the existing document loaded by its ID.
            if (((IObjectDMS)t1).CDokumentDMS_ID.IsNull)
            {
                container = (C)Activator.CreateInstance(typeof(C), p);
            }
            else
            {
                doc = new cDokumentDMS(Session.Current.ID);
                doc = (cDokumentDMS)doc.ClientLoad(((IObjectDMS)t1).CDokumentDMS_ID.ToString());
            }

            // podle zda se jedná o typový objekt se vytvoří příslušný konstruktor
            AgendaDokumentyElo dokumenty = new AgendaDokumentyElo(nadAgenda, popisDoNadpisu,
                                                                container, doc, (IObjectDMS)t1, documentDeletedContainer);
            return dokumenty;
        }

        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, PrimaryDocContainer docContainerTemplate = null)
            : this(nadAgenda, popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, "cDokumentyProvazane", docContainerTemplate)
        {
        }

        private AvTreeViewSCudly tree;

        /// <summary>
        /// Šablona pro ukladani novych dokumentu.
        /// </summary>
        internal PrimaryDocContainer docContainerTemplate = null;

        // 2008-01-07 ~ Backup contejneru, pokud je použito ParamProPridani()
        private PrimaryDocContainer backupDocContainer = null;

        internal bool mamDefaultniZdroj = false;

        // ~ 20110627 ~ Indikace, že agenda dokumentů je připojena jako nodagenda (bylo vytvořeno pomocí konstruktoru AgendaDokumentyElo(...))
        public readonly bool jsemPodAgenda = false;

        // 2009-02-24 ~ vychozi hodnota pro visibility pomocnych polozek v menu
        public bool addFromMailVisible = false;
        public bool addFromPrinterVisible = true;

        // Volitelné pouze pro agendu v rámci výpravny.
        // Příznak zda se mají zobrazit v menu prvky pro zpracování pro výpravnu
        private bool zobrazitMenuOdeslatPisemnostDoElVypravny = false;

        public bool ZobrazitMenuOdeslatPisemnostDoElVypravny
        {
            get { return zobrazitMenuOdeslatPisemnostDoElVypravny; }
        }

        // Privatni boolean pro indikaci spusteni ERMS agendy
        bool spustiloERMS = false;

        // 2013-04-25 ~ #37745 - Při kontrole připojených dokumentů se je primárně testované, zda se SIP balíček nachází ve správném stavu. Následně se celý proces ukončí
        // a používá se pouze možnost aktualizace cesty pomocí okna Parametry objektu - DMS.
        bool pouzeZobrazitAObnovit = true;

        // Pro založení nové přílohy budeme potřebovat zadat konstruktoru (pro seznam dokumentů a jejich nasledne filtrovani): 
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, string cERMSSIP_id, string sipEvidencniCislo, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")
        {
            // This constructor is the ERMS path: the list source carries the SIP ID, and init is
            // called with bezimzERMS true, which builds the reduced menu.
            setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);

            jsemPodAgenda = true;

            DataProSeznam zdroj = new DataProSeznam("cDokumentyProvazane", Session.Current.ID);
            zdroj.ID = agendaPrimaryEntity.ID;
            zdroj.AdditionalParms.Add("objectName", agendaPrimaryEntity.SQLObjectName);
            zdroj.AdditionalParms.Add("cERMSSIP_id", cERMSSIP_id);

            // The close handler runs the SIP document check, but only when ERMS started this
            // agenda and the SIP state allowed checking at construction time.
            BeforeCloseEvent += new System.ComponentModel.CancelEventHandler(AgendaDokumentyElo_BeforeCloseEvent);
            this.sipEvidencniCislo = sipEvidencniCislo;

            // If the SIP is not in a checkable state, pouzeZobrazitAObnovit stays true, the menu
            // only offers view and refresh, and closing skips validation.
            if (cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(cERMSSIP_id, Session.Current.ID))
            {
                pouzeZobrazitAObnovit = false;
            }

            init(zdroj, false, true, false, false, false, true);
        }

        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, DataProSeznam zdroj, PrimaryDocContainer docContainerTemplate = null)
            : this(nadAgenda, popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, zdroj, false, false, false, false, docContainerTemplate)
        { }

        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, DataProSeznam zdroj, bool readOnly, bool polozkyPodepsatOrazitkovat, bool polozkaVypravit, bool kontrolovatPristup, bool zobrazitMenuOdeslatPisemnostDoElVypravny, bool zobrazitStitky = false, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")

        {
            // The right code is the prefix plus the document type taken from the container, or
            // else from the record; with neither, only the bare suffix "_load" is tested.
            string kodPrava = "";
            if (primaryContainer != null)
                kodPrava = GuidProPravocDokumentDMS + primaryContainer.DocumentType;
            else if (primaryRecord != null)
                kodPrava = GuidProPravocDokumentDMS + BaseDocContainer.AbbrevAsDocumentType(primaryRecord.Typ.ToString());

            // The access check runs before any field is set, so a denied user gets no partly
            // initialised agenda.
            if (!Session.Current.Rights.IsAccessExecute(kodPrava + "_load"))
                throw new AccessDeniedException("Přístup k funkci odmítnut.");

            setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);

            // ~ 20110627 ~ Indikace, že agenda dokumentů je připojena jako nodagenda (bylo vytvořeno pomocí konstruktoru AgendaDokumentyElo(...))
            jsemPodAgenda = true;

            // ~ Přidány parametry do konstruktoru pro editaci, přidání a accept tlačítko
            // z 14.6.2006
            // založení parametrů seznamu
            // pokud existuje objekt primaryRecord, pak filtr bude podle hlavicky - 1.moznost 
            //                  jinak se najde primaryContainer, pak za filtr se zada jeho aktualni vazba - 2.moznost 
            //                  jinak se najde pouze primaryEntity, pak za filtr se zada jeho aktualni vazba - 3.moznost
            if (zdroj == null)
            {
                zdroj = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);

                // agendaPrimaryRecord was set by setProperty just above, so this branch filters
                // the list by the primary record.
                if (agendaPrimaryRecord != null)
                {
                    zdroj.ID = agendaPrimaryRecord.ID;
                }
                else
                {
                    // new Guid() is the all-zero Guid; mamDefaultniZdroj records that the list was
                    // not filtered by a real record.
                    zdroj.ID = new Guid().ToString();
                    mamDefaultniZdroj = true;
                }
            }

            init(zdroj, readOnly, polozkyPodepsatOrazitkovat, polozkaVypravit, kontrolovatPristup,
                zobrazitMenuOdeslatPisemnostDoElVypravny, false, zobrazitStitky);

        }

        /// <summary>
        /// This overload matches the previous one, except it never shows the dispatch-office items,
        /// the ERMS menu or labels.
        /// </summary>
        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, DataProSeznam zdroj, bool readOnly, bool polozkyPodepsatOrazitkovat, bool polozkaVypravit, bool kontrolovatPristup, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")

        {
            string kodPrava = "";
            if (primaryContainer != null)
                kodPrava = GuidProPravocDokumentDMS + primaryContainer.DocumentType;
            else if (primaryRecord != null)
                kodPrava = GuidProPravocDokumentDMS + BaseDocContainer.AbbrevAsDocumentType(primaryRecord.Typ.ToString());

            if (!Session.Current.Rights.IsAccessExecute(kodPrava + "_load"))
                throw new AccessDeniedException("Přístup k funkci odmítnut.");

            setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);

            // ~ 20110627 ~ Indikace, že agenda dokumentů je připojena jako nodagenda (bylo vytvořeno pomocí konstruktoru AgendaDokumentyElo(...))
            jsemPodAgenda = true;

            // ~ Přidány parametry do konstruktoru pro editaci, přidání a accept tlačítko
            // z 14.6.2006
            // založení parametrů seznamu
            // pokud existuje objekt primaryRecord, pak filtr bude podle hlavicky - 1.moznost 
            //                  jinak se najde primaryContainer, pak za filtr se zada jeho aktualni vazba - 2.moznost 
            //                  jinak se najde pouze primaryEntity, pak za filtr se zada jeho aktualni vazba - 3.moznost
            if (zdroj == null)
            {
                zdroj = new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID);

                if (agendaPrimaryRecord != null)
                {
                    zdroj.ID = agendaPrimaryRecord.ID;
                }
                else
                {
                    zdroj.ID = new Guid().ToString();
                    mamDefaultniZdroj = true;
                }
            }

            init(zdroj, readOnly, polozkyPodepsatOrazitkovat, polozkaVypravit, kontrolovatPristup, false, false, false);

        }

        public AgendaDokumentyElo(PraAgenda nadAgenda, string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, string spProGrid, PrimaryDocContainer docContainerTemplate = null)
            : base(nadAgenda, "DokumentDMS" + popisDoNadpisu, "DokumentDMS")
        {
            setProperty(popisDoNadpisu, primaryContainer, primaryRecord, agendaPrimaryEntity, docContainerTemplate);

            // ~ 20110627 ~ Indikace, že agenda dokumentů je připojena jako nodagenda (bylo vytvořeno pomocí konstruktoru AgendaDokumentyElo(...))
            jsemPodAgenda = true;

            DataProSeznam zdroj = new DataProSeznam(spProGrid, Session.Current.ID);
            // With no primary entity, the list falls back to the all-zero Guid filter and is
            // marked as the default source.
            if (agendaPrimaryEntity != null)
            {
                zdroj.ID = agendaPrimaryEntity.ID;
                zdroj.AdditionalParms.Add("objectName", agendaPrimaryEntity.SQLObjectName);
            }
            else
            {
                zdroj.ID = new Guid().ToString();
                mamDefaultniZdroj = true;
            }

            // 2010-09-17 ~ Delegat je dosti zavisly na agendu z ktere byla spustena, proto je povolen
            // pro zavolani menu prvku - Podepsat/Orazitkovat
            bool polozkyPodepsatOrazitkovat = false;
            // Sign/stamp menu items are enabled only when the parent agenda is one of these
            // invoice, receivable, order, contract or protocol agendas.
            switch (nadAgenda.ID)
            {
                case "FA_PRIJATE_FAKTURY":
                case "FA_VYDANE_FAKTURY":
                case "FA_OSTATNI_PRIJMY":
                case "AC_ZAVAZKY_ZALOZENI":
                case "AC_POHLEDAVKY_ZALOZENI":
                case "FA_OSTATNI_PLATBY":
                case "SO_OBJEDNAVKY":
                case "SO_SMLOUVY":
                case "RT_ZAZNAM":
                case "UT_INVPROTOKOL":
                    polozkyPodepsatOrazitkovat = true;
                    break;
            }

            init(zdroj, false, polozkyPodepsatOrazitkovat, false, false, false, false, false);
        }

        /// <summary>
        /// Konstruktor pro agendu vyvolanou z definice agendy v rámci dokumentů v DMS, hodí se pro vytvoření
        /// agendy dokumentů definované ve vyvolávajím objektu
        /// </summary>
        /// <param name="agenda"></param>
        public AgendaDokumentyElo(IDefiniceAgendy agenda)
            : base(agenda)
        {
            // Built from an agenda definition without a primary record, container or entity, so
            // the parameter methods must cope with those being null.
            init(new DataProSeznam("cDokumentDMS_Grid", Session.Current.ID), false, false, false, false, false, false, false);
        }

        // 2010-10-18 ~ volani delegata z agendy, pokud neni dodan delegat, je volana nasledujici metoda
        public static bool ShowRegisteredDocumentsList(DataTable dt, ShowRegisteredDocumentsListDelegate method)
        {
            return ShowRegisteredDocumentsList(dt, method, true);
        }

        // 2010-09-29 ~ Zobrazení okna s přihlášenými dokumenty připojenými v rámci příslušné SIP a následné odeslání dokumentu DZ
        public static bool ShowRegisteredDocumentsList(DataTable dt, ShowRegisteredDocumentsListDelegate method, bool checkSign)
        {
            bool nastalOK = false;
            DataTable table = null;
            DataRow row = null;
            // 2011-11-03 ~ Test, zda je hlavní dokument podepsán elektronicky, indikace je DataColumn elektronickyPodpis
            bool signed = false;

            // 2010-09-15 ~ Vyhledání DataRow, který je součástí el. výpravny a v SIP balíčku je hlavním dokumentem (je přihlášen v ELO)
            foreach (DataRow r in dt.Rows)
            {
                // Only rows with a dispatch-office link count; if none have one, the method
                // reports that nothing can be sent and returns false.
                if (r["cSsElektronickaVypravnaDokumentDMS_id"] != DBNull.Value)
                {
                    // 2011-11-03 ~ Test, zda hlavní dokument připojen v SIP balíčku je podepsán elektronicky,
                    // pokud celé SIP neobsahuje tento typ dokumentu, musí být celý balíček podpsán ručně!
                    if (r["cDokumentDMS_id"] == DBNull.Value && r["elektronickyPodpis"] != DBNull.Value && (bool)r["elektronickyPodpis"] == true)
                    {
                        signed = true;
                    }

                    if (table == null)
                    {
                        table = new DataTable();
                        table.Columns.Add("Název");
                        table.Columns.Add("Č. j. MF");
                        table.Columns.Add("Datum", typeof(DateTime));
                        table.Columns.Add("Elektronický podpis", typeof(bool));
                        table.Columns.Add("Časové razítko", typeof(bool));
                    }

                    row = table.NewRow();
                    row["Název"] = r["jmeno"];
                    row["Č. j. MF"] = r["cislo"];
                    row["Datum"] = r["cas"];
                    row["Elektronický podpis"] = r["elektronickyPodpis"];
                    row["Časové razítko"] = r["casoveRazitko"];
                    table.Rows.Add(row);
                }
            }

            if (table != null && table.Rows.Count > 0)
            {
                // 2011-11-03 ~ Pokud má SIP balíček připojený dokument typu Dokument (= hlavní dokument) a ten není elektronicky
                // podepsán, pak nelze odeslat DZ!!! 
                if (checkSign == false || signed == true)
                {
                    if (DialogResult.Yes == AvMessageBoxDetail.Show("Písemnost obsahuje tyto dokumenty zařazené do elektronické výpravny, přejete si písemnost do elektronické výpravny odeslat?", "Info", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, true, table, "Dokumenty zařazené do elektronické výpravny:", false))
                    {
                        nastalOK = true;
                        // If no delegate is given, confirming in the dialog alone returns true;
                        // otherwise the result comes from the delegate.
                        if (method != null)
                            nastalOK = method();
                    }
                }
                else
                {
                    CYVETOAplication.MessageBox.Show("Hlavní dokument písemnosti není elektronicky podepsán a zařazen do elektronické výpravny, písemnost nelze elektronicky vypravit datovou zprávou.");
                }
            }
            else
            {
                CYVETOAplication.MessageBox.Show("Písemnost neobsahuje žádné dokumenty zařazené do elektronické výpravny, písemnost nelze elektronicky vypravit datovou zprávou.");
            }

            return nastalOK;
        }

        /// <summary>
        /// Metoda pro změnu primaryRecordu v agendě.
        /// </summary>
        public void SetPrimaryRecord(cDokumentDMS dokument)
        {
            agendaPrimaryRecord = dokument;
        }

        private void setProperty(string popisDoNadpisu, PrimaryDocContainer primaryContainer, cDokumentDMS primaryRecord, IObjectDMS agendaPrimaryEntity, PrimaryDocContainer docContainerTemplate)
        {
            // kontrola zda zadaný primaryContainer odpovídá zadanému primaryRecord pokud oba odkazy jsou definovány
            if (primaryContainer != null && primaryRecord != null)
            {
                // Container and record must refer to the same DMS object when both are given,
                // otherwise the ArgumentException stops construction.
                if (!primaryRecord.DmsID.Equals(primaryContainer.ID))
                {
                    throw new ArgumentException("Neodpovídá ID na primaryContainer a primaryRecord");
                }
            }

            this.docContainerTemplate = docContainerTemplate;
            agendaPrimaryContainer = primaryContainer;
            agendaPrimaryRecord = primaryRecord;
            this.agendaPrimaryEntity = agendaPrimaryEntity;

            this.Label = "Dokumenty k\n" + popisDoNadpisu;
            this.NadpisNadAgendou = "Dokumenty k " + popisDoNadpisu;
        }

        private void init(DataProSeznam zdroj, bool readOnly, bool polozkyPodepsatOrazitkovat, bool polozkaVypravit, bool kontrolovatPristup, 
            bool zobrazitMenuOdeslatPisemnostDoElVypravny, bool bezimzERMS, bool zobrazitStitky = false)
        {
            AvTrace.WriteToTrace("Begin AgendaDokumentyElo", this, Session.Current.ID.ToString());

            // Images must be added in this order, because the imgIndex column in the data selects
            // an image by position (0 to 9).
            tree = new AvTreeViewSCudly();

            tree.IDParentIdentifier = "cDokumentDMS_ID";
            tree.IDText = "jmeno";
            tree.AddImage("\\Images\\univerzalni\\blank.ico");              // imgIndex = 0
            tree.AddImage("\\Images\\univerzalni\\sign.ico");               // imgIndex = 1
            tree.AddImage("\\Images\\univerzalni\\signTimeStamp.ico");      // imgIndex = 2

            tree.AddImage("\\Images\\univerzalni\\elVypravna.ico");         // imgIndex = 3
            tree.AddImage("\\Images\\univerzalni\\elVypravnaPodpis.ico");   // imgIndex = 4

            tree.AddImage("\\Images\\univerzalni\\elVypravenyMail.ico");    // imgIndex = 5
            tree.AddImage("\\Images\\univerzalni\\elVypravenyMailDoruceny.ico"); // imgIndex = 6
            tree.AddImage("\\Images\\univerzalni\\elDorucenka.ico");        // imgIndex = 7
            tree.AddImage("\\Images\\univerzalni\\elNedorucenka.ico");      // imgIndex = 8

            tree.AddImage("\\Images\\univerzalni\\vystupniFormatDokumentu.ico"); // imgIndex = 9 

            tree.ImageIndexField = "imgIndex";
            tree.SelectedImageIndexField = "imgIndex";
            tree.ObjektProLoad = zdroj;

            // 2011-05-18 ~ #37745 Načítat celý strom hned
            tree.VzdyRozbaleno = true;

            Seznam = tree;

            // The tree is queried before the menu is built, so the menu is attached to an already
            // filled list.
            tree.Requery();

            MenuDokumentyElo menu = null;
            if(bezimzERMS)
            {                
                menu = new MenuDokumentyElo(this, pouzeZobrazitAObnovit);
                spustiloERMS = true;
            }
            else
            {
                menu = new MenuDokumentyElo(this, readOnly, polozkyPodepsatOrazitkovat, polozkaVypravit, kontrolovatPristup, 
                    zobrazitMenuOdeslatPisemnostDoElVypravny, zobrazitStitky);
                spustiloERMS = false;
            }
            AvMenu = menu;

            // Selection changes in the tree drive the menu's Synchronize, which keeps item
            // enabling in step with the current row.
            tree.SynchronizeEvent += new SynchronizeDelegate(menu.Synchronize);

            AvTrace.WriteToTrace("End AgendaDokumentyElo", this, Session.Current.ID.ToString());
        }

        public override object SestavDetailX()
        {
            CYVETODetailTabProAgendu detail = new CYVETODetailTabProAgendu(new frmDokumentyDetail());

            ((IDataGridProAgendu)Seznam).ObjektProSynchronizaci = detail;

            // 2008-01-23 ~ Změna: zobrazí informace o změnách vlastností (na zálozce)
            frmHistorieDoDetailu historieForm = new frmHistorieDoDetailu("cHistoryShow", GuidProPravocDokumentDMS, null);
            historieForm.Grid.ColumnMapping(
                 new string[] { "poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "interniCas", "login" },
                 new string[] { "Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Systémové datum", "Uživatel" });
            detail.AddFormAsTabPage(historieForm, "Historie", -1);

            return detail;
        }

        /// <summary>
        /// Delegát pro povolení prvku 'Podepsat/Orazítkovat/Zařadit do elektronické výpravny/Odeslat datovou zprávou' v menu
        /// </summary>
        /// <param name="agendaHlavnihoObjektu"></param>
        /// <param name="hlavniObjekt">Implementující rozhraní IObjectDMS</param>
        /// <param name="cdoc">Dokument DMS</param>
        /// <returns></returns>
        public delegate bool PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate(PraAgenda agendaHlavnihoObjektu, IObjectDMS hlavniObjekt, cDokumentDMS cdoc);

        public EloDocFrmParametr ParamProPridani()
        {
            // When no primary container is set, the backup container is used, so a container
            // assigned through BackupDocContainer still applies.
            if (agendaPrimaryContainer == null)
                agendaPrimaryContainer = backupDocContainer;
            // Passed by ref, so the server helper can replace the record, container and entity;
            // the agenda then uses the values it returns.
            EloDocFrmParametr eloParam = DMSUtilsServer.ParamProPridani(ref agendaPrimaryRecord,
                ref agendaPrimaryContainer, ref agendaPrimaryEntity, Session.Current.ID, docContainerTemplate);

            return eloParam;
        }

        public EloDocFrmParametr ParamProPridaniPrilohy()
        {
            EloDocFrmParametr p = null;
            ISeznamSCudly seznam = (ISeznamSCudly)Seznam;
            // With no row selected, null is returned and callers must handle it.
            if (seznam.CurrentDataRow != null)
                p = DMSUtilsServer.ParamProPridaniPrilohy(seznam.CurrentDataRow["id"].ToString(), Session.Current.ID,
                      ref agendaPrimaryContainer, docContainerTemplate, agendaPrimaryEntity);
            return p;
        }

        public EloDocFrmParametr ParamProEdit()
        {
            EloDocFrmParametr p = null;
            ISeznamSCudly seznam = (ISeznamSCudly)Seznam;
            if (seznam.CurrentDataRow != null)
                p = DMSUtilsServer.ParamProEdit(seznam.CurrentDataRow["id"].ToString(), ref agendaPrimaryRecord,
                       ref agendaPrimaryContainer, Session.Current.ID, docContainerTemplate, agendaPrimaryEntity);

            return p;
        }

        public override void PoPrepnutiDoAgendy()
        {
            // Once the document is in a dispatch-office process, the agenda becomes read-only;
            // this is checked on each switch by reloading the document.
            if (AgendaJeHotovaSestavena)
                if (((MenuDokumentyElo)AvMenu).ReadOnly == false && ((MenuDokumentyElo)AvMenu).ZobrazitMenuVypravit)
                    if (this.agendaPrimaryEntity is cPisemnost)
                    {
                        // The document is reloaded so that the dispatch state reflects the server
                        // and not the copy loaded when the agenda was opened.
                        this.agendaPrimaryEntity = (cPisemnost)this.agendaPrimaryEntity.ClientLoad(this.agendaPrimaryEntity.ID);
                        if (((cPisemnost)this.agendaPrimaryEntity).MamAktDispProElVypravnu())
                        {
                            ((MenuDokumentyElo)AvMenu).ReadOnly = true; // zakážeme jim všecko možné
                            ((ISeznamSCudly)Seznam).RefreshDataset();
                        }
                    }
        }

        private void ZkontrolovatPripojeneDokumenty(string sipId)
        {
            // 2018-08-04 ~ #66179 - Kontrola připojených dokumentů
            if (!cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(sipId, Session.Current.ID))
            {
                CYVETOAplication.MessageBox.Show(
                    string.Format("SIP balíček č.{0} není ve správném stavu pro kontrolu připojených dokumentů.", sipEvidencniCislo),
                    "Kontrola připojených dokumentů", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Error);
            }
            else
            {
                // If validation throws, the user is told the SIP stays invalid and the error is
                // logged; the exception is not rethrown, so closing goes on.
                try
                {
                    cERMSSIPSingl_Proxy.ZkontrolovatPripojeneDokumenty(sipId, Session.Current.ID.ToString());
                    CYVETOAplication.MessageBox.Show(string.Format("SIP balíček č.{0} byl posunut na V-validní.", sipEvidencniCislo));
                }
                catch(Exception ex)
                {
                    CYVETOAplication.MessageBox.Show(string.Format("SIP balíček č.{0} zůstal ve stavu N-nevalidní.", sipEvidencniCislo));
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName, this);
                }
            }            
        }

        void AgendaDokumentyElo_BeforeCloseEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (spustiloERMS && pouzeZobrazitAObnovit == false)
            {
                // 2013-03-21 ~ #37745 - Při kontrole připojených dokumentů se je primárně testované, zda se SIP balíček nachází ve správném stavu.

                ISeznamSCudly seznam = (ISeznamSCudly)this.Seznam;
                if (seznam.CurrentDataRow != null)
                {
                    // The SIP ID is read from the selected row; with no selection nothing is
                    // checked.
                    string sipId = seznam.CurrentDataRow["cERMSSIP_id"].ToString();
                    this.ZkontrolovatPripojeneDokumenty(sipId);

                    // Pokud existuje nadřazená agenda aktualizuj seznam
                    if (this.NadAgenda != null)
                    {
                        // Only a parent SIP agenda is refreshed, and only the row of the checked
                        // SIP, so it shows the new state.
                        if (this.NadAgenda.Seznam != null
                            && this.NadAgenda.ID == "ERMS_CERMSSIP")
                        {
                            ((IDataGridProAgendu)this.NadAgenda.Seznam).RefreshRow(sipId, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Obnoví strom dokumentů, pokud již existuje.
        /// </summary>
        public void ObnovStromPokudExistuje()
        {
            // The tree is null until init has run.
            if(this.tree != null)
            {
                this.tree.RefreshDataset();
            }
        }
    }
}
