using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad kazde agendy obou shellu (WinForms i WPF): definice agendy (IDefiniceAgendy), seznam
    /// (Seznam), menu (AvMenu), detail a nadrizena/podrizene agendy. Shell agendu zobrazi, prepina
    /// do ni (PoPrepnutiDoAgendy) a pri zmene radku seznamu vola Synchronize.
    /// </summary>
    public class PraAgenda : IDefiniceAgendy, IOdstranSiObjekty
    {
        /// <summary>
        /// Konstruktor s touto hodnotou agendu jen vytvori (bez sestaveni seznamu a menu).
        /// </summary>
        public enum NoInitializeEnum
        {
            None,
            yes,
            NoInitialize = yes,
        }

        /// <summary>
        /// Vychozi umisteni detailu vuci seznamu (Default = podle nastaveni uzivatele).
        /// </summary>
        public enum DetailLocationEnum
        {
            Default,
            Top,
            Bottom,
            Right,
            Left,
        }

        /// <summary>
        /// Stav agendy ve webove nadstavbe: vybrany zaznam, ovladac akce a jeho parametry.
        /// </summary>
        public class WebovaNadstavbaAgendy
        {
            public string IdZvolenehoZaznamuVSeznamu { get; set; }
            public string WusrControlProAkci { get; set; }
            public string WusrControlProSeznam { get; set; }
            public object ParametryProAkci { get; set; }
            public bool RefreshSeznam { get; set; }
        }

        public delegate void ZmenaProbihaZpracovaniDatDelegate(string agendaId, bool probiha, string text, bool lzeUkoncitAgendu, bool zvyraznit);

        public event ZmenaProbihaZpracovaniDatDelegate ZmenaProbihaZpracovaniDatEvent;
        public event StringDelegate ZmenaNadpisNadAgendouEvent;
        public event CancelEventHandler BeforeCloseEvent;
        public event EventHandler AfterLoadEvent;

        private string nadpisNadAgendou;
        private PraAgenda nadAgenda;
        private readonly List<PraAgenda> podAgendy = new List<PraAgenda>();
        private readonly Dictionary<int, string> infoBar = new Dictionary<int, string>();
        private bool odstranSiObjektyVolano;
        private bool prepnutoDoAgendy;
        private readonly List<System.Windows.Forms.Control> zavisleControly = new List<System.Windows.Forms.Control>();

        #region konstruktory

        public PraAgenda()
        {
            this.UzivatelMuzeZavritAgendu = true;
            this.PrirazovatUdalostMenu = true;
            this.LzePriZpracDatUkoncitAgendu = true;
            this.WebovaNadstavba = new WebovaNadstavbaAgendy();
            this.Parms = new ParametryProAgendu();
            this.Operace = "OLD";
        }

        /// <summary>
        /// Agenda podle definice: prevezme jeji identifikaci, popis a parametry.
        /// </summary>
        public PraAgenda(IDefiniceAgendy definice)
            : this()
        {
            if (definice == null)
                return;
            this.ID = definice.ID;
            this.IDForUserSettings = definice.IDForUserSettings ?? definice.ID;
            this.Label = definice.Label;
            this.Description = definice.Description;
            this.Picture = definice.Picture;
            this.AssemblyName = definice.AssemblyName;
            this.ClassName = definice.ClassName;
            this.IDNadrizenaAgenda = definice.IDNadrizenaAgenda;
            this.GuidProFrmWorking = definice.GuidProFrmWorking;
            this.Parms = definice.Parms ?? new ParametryProAgendu();
            this.UzivatelMuzeZavritAgendu = definice.UzivatelMuzeZavritAgendu;
            this.IsOtlookTreeAgenda = definice.IsOtlookTreeAgenda;
            this.OtlookTreeAgendaFixedDataConditions = definice.OtlookTreeAgendaFixedDataConditions;
            this.NadpisNadAgendou = definice.Label;
        }

        /// <summary>
        /// Agenda bez sestaveni (odvozena trida pri NoInitialize neseskladava seznam ani menu).
        /// </summary>
        public PraAgenda(NoInitializeEnum noInitialize)
            : this()
        {
        }

        /// <summary>
        /// Podagenda nadrizene agendy s vlastnim ID a klicem pro ulozeni nastaveni uzivatele.
        /// </summary>
        public PraAgenda(PraAgenda nadAgenda, string IDAgendy, string idForXML)
            : this(nadAgenda, null, IDAgendy, idForXML, null)
        {
        }

        /// <summary>
        /// Podagenda: nadrizena agenda, dodatecne parametry (Parms.AdditionalParms), ID a nadpis.
        /// </summary>
        public PraAgenda(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : this()
        {
            this.ID = IDAgendy;
            this.IDForUserSettings = idForXML ?? IDAgendy;
            this.Label = nadpisNadAgendou;
            this.NadpisNadAgendou = nadpisNadAgendou;
            this.Parms.ID = IDAgendy;
            this.Parms.AdditionalParms = addp;
            this.NadAgenda = nadAgenda;
        }

        #endregion

        #region definice agendy (IDefiniceAgendy)

        public string ID { get; set; }
        public string IDForUserSettings { get; set; }
        public string Label { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
        public string IDNadrizenaAgenda { get; set; }
        public string GuidProFrmWorking { get; set; }
        public ParametryProAgendu Parms { get; set; }
        public bool UzivatelMuzeZavritAgendu { get; set; }
        public bool IsOtlookTreeAgenda { get; set; }
        public string OtlookTreeAgendaFixedDataConditions { get; set; }

        #endregion

        #region obsah agendy

        /// <summary>
        /// Seznam agendy (WinForms seznam s cudly, strom, nebo WPF grid).
        /// </summary>
        public object Seznam { get; set; }

        /// <summary>
        /// Zdroj dat pro seznam teto agendy zobrazeny v detailu (frmGridSeznam): zdroj dat seznamu agendy.
        /// </summary>
        public virtual CYVETO.WinControls.Agendy.DataProSeznam GetOProNacteniDatForDetail()
        {
            CYVETO.WinControls.Interfaces.ISeznamProMenu seznam = this.Seznam as CYVETO.WinControls.Interfaces.ISeznamProMenu;
            return seznam == null ? null : seznam.ObjektProLoad as CYVETO.WinControls.Agendy.DataProSeznam;
        }

        public AvSeznamMenu AvMenu { get; set; }

        /// <summary>
        /// Detail agendy (zalozky s formulari), sestaveny SestavDetail/SestavDetailX.
        /// </summary>
        public System.Windows.Forms.Control Detail { get; set; }

        /// <summary>
        /// Probihajici operace agendy (OLD, ADD, EDIT ...).
        /// </summary>
        public string Operace { get; set; }

        /// <summary>
        /// Zda polozky standardniho menu dostanou akce (AvItem.SetAction).
        /// </summary>
        public bool PrirazovatUdalostMenu { get; set; }

        public bool SestavujiDetail { get; set; }
        public bool AgendaJeHotovaSestavena { get; set; }
        public WebovaNadstavbaAgendy WebovaNadstavba { get; set; }
        public string GuidNadAgenda { get; set; }
        public string CYVETOHelpFile { get; set; }
        public object PoziceIkony { get; set; }
        private System.Windows.Forms.StatusBar connectionForStatusBar;
        /// <summary>
        /// Stavova lista okna, do jejichz panelu agenda pise SetInfoBarText.
        /// </summary>
        public System.Windows.Forms.StatusBar ConnectionForStatusBar
        {
            get { return this.connectionForStatusBar; }
            set
            {
                this.connectionForStatusBar = value;
                this.zobrazInfoBar();
            }
        }
        public double? DetailSizeDefault { get; set; }
        public DetailLocationEnum DetailLocationDefault { get; set; }

        public string NadpisNadAgendou
        {
            get { return this.nadpisNadAgendou; }
            set
            {
                this.nadpisNadAgendou = value;
                if (this.ZmenaNadpisNadAgendouEvent != null)
                    this.ZmenaNadpisNadAgendouEvent(value);
            }
        }

        /// <summary>
        /// Nadrizena agenda; agenda se u ni zaregistruje jako podrizena (ExistPodAgendy).
        /// </summary>
        public PraAgenda NadAgenda
        {
            get { return this.nadAgenda; }
            set
            {
                if (this.nadAgenda != null)
                    this.nadAgenda.podAgendy.Remove(this);
                this.nadAgenda = value;
                if (value != null)
                {
                    value.podAgendy.Add(this);
                    this.GuidNadAgenda = value.ID;
                }
            }
        }

        /// <summary>
        /// Otevrena podrizena agenda (posledni otevrena), nebo null.
        /// </summary>
        public PraAgenda ExistPodAgendy()
        {
            return this.podAgendy.Count == 0 ? null : this.podAgendy[this.podAgendy.Count - 1];
        }

        /// <summary>
        /// Hlavni tabulka seznamu agendy a jeji prefix (pro filtr seznamu).
        /// </summary>
        public virtual string PrimaryTableName { get; set; }
        public virtual string PrimaryTablePrefix { get; set; }

        private string cyvetoTopicID;
        /// <summary>
        /// Tema napovedy agendy ([tema].htm); bez nastaveni ID agendy.
        /// </summary>
        public string CYVETOTopicID
        {
            get { return this.cyvetoTopicID ?? this.ID; }
            set { this.cyvetoTopicID = value; }
        }

        /// <summary>
        /// Otevrene formulare zavisle na agende (napr. detail otevreny z jejiho seznamu).
        /// </summary>
        public void AddDependency(System.Windows.Forms.Control control)
        {
            if (control != null && !this.zavisleControly.Contains(control))
                this.zavisleControly.Add(control);
        }

        public void RemoveDependency(System.Windows.Forms.Control control)
        {
            this.zavisleControly.Remove(control);
        }

        /// <summary>
        /// Zavisle WinForms formulare agendy; null, kdyz zadne nejsou.
        /// </summary>
        public System.Windows.Forms.Control[] GetDependency()
        {
            return this.zavisleControly.Count == 0 ? null : this.zavisleControly.ToArray();
        }

        /// <summary>
        /// Zavisle WPF formulare agendy: WPF formulare se u agendy neregistruji (jen WinForms pres
        /// AddDependency), proto null.
        /// </summary>
        public List<System.Windows.Controls.Control> GetDependencyXaml()
        {
            return null;
        }

        public virtual string SQLObjectNameProHistorii
        {
            get { return null; }
        }

        #endregion

        #region zpracovani dat

        public bool ProbihaZpracovaniDat { get; private set; }
        public string TextProbihaZpracovaniDat { get; private set; }
        public bool LzePriZpracDatUkoncitAgendu { get; set; }

        /// <summary>
        /// Oznami shellu, ze agenda zpracovava data (zobrazi text, pripadne zakaze zavreni agendy).
        /// </summary>
        public void NahodProbihaZpracovaniDat(string text, bool lzeUkoncitAgendu, bool zvyraznit)
        {
            this.ProbihaZpracovaniDat = true;
            this.TextProbihaZpracovaniDat = text;
            this.LzePriZpracDatUkoncitAgendu = lzeUkoncitAgendu;
            if (this.ZmenaProbihaZpracovaniDatEvent != null)
                this.ZmenaProbihaZpracovaniDatEvent(this.ID, true, text, lzeUkoncitAgendu, zvyraznit);
        }

        public void ShodProbihaZpracovaniDat()
        {
            this.ProbihaZpracovaniDat = false;
            this.TextProbihaZpracovaniDat = null;
            this.LzePriZpracDatUkoncitAgendu = true;
            if (this.ZmenaProbihaZpracovaniDatEvent != null)
                this.ZmenaProbihaZpracovaniDatEvent(this.ID, false, null, true, false);
        }

        #endregion

        #region menu a stavova lista

        /// <summary>
        /// Povoli/zakaze polozku menu podle ID: v menu agendy i v seznamu, ktery menu zobrazuje.
        /// </summary>
        public virtual void SetEnableOnMenuItem(string id, bool enable)
        {
            if (this.AvMenu != null)
            {
                AvSeznamMenu.Item item = this.AvMenu.UIDToItem(id, false);
                if (item != null)
                    item.SetPropertyEnabled(enable);
            }
        }

        /// <summary>
        /// Text panelu stavove listy agendy s indexem index; zobrazi se v pripojene stavove liste
        /// (ConnectionForStatusBar), i kdyz se pripoji az pozdeji.
        /// </summary>
        public virtual void SetInfoBarText(int index, string text)
        {
            this.infoBar[index] = text;
            this.zobrazInfoBar();
        }

        private void zobrazInfoBar()
        {
            if (this.connectionForStatusBar == null)
                return;
            foreach (KeyValuePair<int, string> panel in this.infoBar)
                if (panel.Key >= 0 && panel.Key < this.connectionForStatusBar.Panels.Count)
                    this.connectionForStatusBar.Panels[panel.Key].Text = panel.Value;
        }

        #endregion

        #region virtualni kroky agendy

        /// <summary>
        /// Sestavi detail agendy (WinForms) a vrati ho; vychozi agenda detail nema (null).
        /// </summary>
        public virtual System.Windows.Forms.Control SestavDetail()
        {
            return null;
        }

        /// <summary>
        /// Sestavi detail agendy pro WPF shell a vrati ho (null = bez detailu).
        /// </summary>
        public virtual object SestavDetailX()
        {
            return this.Detail;
        }

        /// <summary>
        /// Volano shellem po prepnuti do agendy.
        /// </summary>
        public virtual void PoPrepnutiDoAgendy()
        {
        }

        /// <summary>
        /// Prepnuti do agendy: pri prvnim prepnuti ji shell ohlasi PoPrepnutiDoAgendy.
        /// </summary>
        public void PrepnutiDoAgendyProbehlo_internal()
        {
            bool prvni = !this.prepnutoDoAgendy;
            this.prepnutoDoAgendy = true;
            if (prvni)
                this.PoPrepnutiDoAgendy();
        }

        /// <summary>
        /// Agenda je sestavena a jeji data nactena: oznaci se jako hotova a vyvola AfterLoadEvent.
        /// </summary>
        public virtual void ZavolejAfterLoadEvent()
        {
            this.AgendaJeHotovaSestavena = true;
            // seznam WinForms hlasi zmenu radku az po nacteni sveho nastaveni (LockChanges) a detail synchronizuje az po prvni synchronizaci;
            // AgendaGridBase cte nastaveni sveho seznamu sama (InitGridProZobrazeniDat) a jeji detail je WPF
            CYVETO.WinControls.Agendy.AvSeznamSCudly seznam = this.Seznam as CYVETO.WinControls.Agendy.AvSeznamSCudly;
            if (seznam != null && !(this is AgendaGridBase))
            {
                seznam.ReadOptionFromXML();
                seznam.FirstSynchronize();
            }
            if (this.AfterLoadEvent != null)
                this.AfterLoadEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Zmena aktualniho radku seznamu: preda ho detailu, pokud umi synchronizaci.
        /// </summary>
        public virtual void Synchronize(string uid, DataRow dr)
        {
            if (this.WebovaNadstavba != null)
                this.WebovaNadstavba.IdZvolenehoZaznamuVSeznamu = uid;
            CYVETO.WinControls.Interfaces.AvISynchronize detail = this.Detail as CYVETO.WinControls.Interfaces.AvISynchronize;
            if (detail != null)
                detail.Synchronize(uid, dr);
        }

        /// <summary>
        /// Dotaz pred zavrenim agendy; obsluha muze zavreni zrusit (vraci false).
        /// </summary>
        public bool MuzeSeZavrit()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (this.BeforeCloseEvent != null)
                this.BeforeCloseEvent(this, e);
            return !e.Cancel;
        }

        public bool OdstranSiObjektyVolano
        {
            get { return this.odstranSiObjektyVolano; }
        }

        /// <summary>
        /// Agenda bezi modalne ve vlastnim okne (frmOknoProAgendu).
        /// </summary>
        public bool JeSpustenaModalne { get; set; }

        /// <summary>
        /// Agenda uz byla pri zavreni uvolnena (OdstranSiObjekty).
        /// </summary>
        public bool IsDisposed
        {
            get { return this.odstranSiObjektyVolano; }
        }

        /// <summary>
        /// Uvolni vazby agendy: odregistruje se u nadrizene agendy a uvolni menu.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            this.odstranSiObjektyVolano = true;
            if (this.nadAgenda != null)
                this.nadAgenda.podAgendy.Remove(this);
            IOdstranSiObjekty menu = this.AvMenu as IOdstranSiObjekty;
            if (menu != null && !menu.OdstranSiObjektyVolano)
                menu.OdstranSiObjekty();
        }

        #endregion
    }
}
