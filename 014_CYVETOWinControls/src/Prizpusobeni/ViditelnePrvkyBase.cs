using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Prizpusobeni
{
    /// <summary>
    /// Vychozi prizpusobeni aplikace: vlastnosti beziciho klienta (identifikator, rozhrani, rezim, texty
    /// do splash screenu) a tovarna prvku. Prvky samy vytvari az potomek pro konkretni rozhrani
    /// (ViditelnePrvky pro WinForms); zakladni trida zadne rozhrani nezna.
    /// </summary>
    public class ViditelnePrvkyBase
    {
        private readonly bool lightMode;

        public ViditelnePrvkyBase()
            : this(false)
        {
        }

        public ViditelnePrvkyBase(bool lightMode)
        {
            this.lightMode = lightMode;
        }

        #region vlastnosti aplikace

        /// <summary>
        /// Zjednoduseny rezim: misto plneho menu hlavniho okna jen menu agend (cLightMenu).
        /// </summary>
        public virtual bool LightMode
        {
            get { return lightMode; }
        }

        public virtual CYVETOAplication.ApplicationIdentifierEnum ApplicationIdentifier
        {
            get { return CYVETOAplication.Instance.ApplicationIdentifier; }
        }

        public virtual bool BezimSWebovymRozhranim
        {
            get { return CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.Web; }
        }

        /// <summary>
        /// Prefix cisla sestavy aplikace (prazdny: cisla sestav bez prefixu).
        /// </summary>
        public virtual string PrefixProCisloSestavy
        {
            get { return ""; }
        }

        /// <summary>
        /// Zda se u tisku sestavy zobrazuje nahled (jinak se tiskne rovnou).
        /// </summary>
        public virtual bool ZobrazeniReportTisky
        {
            get { return true; }
        }

        public virtual CYVETOAplication.CYVETOTopBottomRightLeftEnum SeznamSpustenychAgendUmisteniDefault
        {
            get { return CYVETOAplication.CYVETOTopBottomRightLeftEnum.Left; }
        }

        public virtual CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum SeznamSpustenychAgendMaleIkonyDefault
        {
            get { return CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velka; }
        }

        public virtual string NazevAplikaceDoSplashScreen
        {
            get { return CYVETOAplication.Instance.ApplicationName; }
        }

        /// <summary>
        /// Soubor obrazku do splash screenu (null: obrazek z prostredku).
        /// </summary>
        public virtual string ObrazekDoSplashScreen
        {
            get { return null; }
        }

        public virtual bool NadpisNadAgendouPovolen
        {
            get { return true; }
        }

        /// <summary>
        /// Pripona klice v registrech, pod kterym si aplikace uklada nastaveni (odlisi varianty jedne aplikace).
        /// </summary>
        public virtual string PostfixProUlozeniNastaveniDoRegistru
        {
            get { return ""; }
        }

        /// <summary>
        /// Ikona oken aplikace (null: ikona z prostredku formulare).
        /// </summary>
        public virtual Icon GetMainIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Jmeno WPF tematu aplikace (null: vychozi tema).
        /// </summary>
        public virtual string GetAppTheme()
        {
            return null;
        }

        #endregion

        #region start a odhlaseni

        /// <summary>
        /// Startovaci udaje ze serveru: srovna cas klienta s casem serveru (Enviroment.ServerInfo.Now).
        /// </summary>
        public virtual void GetServerInfo()
        {
            if (Enviroment.BezimBezDatabaze)
                return;
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cServerInfo", DBGuid.Null);
            if (dt.Rows.Count > 0 && dt.Rows[0]["cas"] != DBNull.Value)
                Enviroment.ServerInfo.SesynchronizujCasSeServerem(Convert.ToDateTime(dt.Rows[0]["cas"]));
        }

        /// <summary>
        /// Po odhlaseni uzivatele: zahodi nastaveni prevzata od predchoziho uzivatele.
        /// </summary>
        public virtual void UzivatelOdhlasen()
        {
            ObjektProStareSestavy = null;
        }

        #endregion

        #region tovarna prvku

        public virtual ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(PraAgenda agenda)
        {
            throw bezRozhrani("seznam agendy");
        }

        public virtual ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly()
        {
            throw bezRozhrani("seznam");
        }

        public virtual ISeznamSCudlySeVsemaVlastnostma VratSeznamSCudly(IContainer components)
        {
            throw bezRozhrani("seznam");
        }

        public virtual ISeznamSpustenychAgend VratSeznamSpustenychAgend()
        {
            throw bezRozhrani("seznam spuštěných agend");
        }

        public virtual IfrmReportsSeVsemaVlastnostma VratFrmReports()
        {
            throw bezRozhrani("formulář sestavy");
        }

        /// <summary>
        /// Objekt starych sestav (ISestavyOld), kdyz je aplikace ma.
        /// </summary>
        public virtual object ObjektProStareSestavy
        {
            get { return null; }
            set { }
        }

        private static InvalidOperationException bezRozhrani(string prvek)
        {
            return new InvalidOperationException("Přizpůsobení aplikace neurčuje uživatelské rozhraní, nelze vytvořit " + prvek
                + " (HlavniTrida.Instance je " + typeof(ViditelnePrvkyBase).Name + ").");
        }

        #endregion
    }
}
