using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.Client
{
    /// <summary>
    /// Spoustene agendy klienta: seznam definic agend (XML ze serveru, v cache), vytvoreni objektu agendy
    /// z definice (AssemblyName/ClassName), jeji zapojeni do okna (IFormProAgendu) a zavreni.
    /// Pod starsim jmenem je tataz trida CYVETO.WinControls.Prizpusobeni.Agendy.
    /// </summary>
    public class Agendy
    {
        /// <summary>
        /// Vysledek zavirani agendy: NelzeZavrit = agendu nelze zavrit, protoze na ni neco zavisi (popis v Dependency).
        /// </summary>
        public class VysledekZavreni
        {
            public bool NelzeZavrit;
            public string Dependency;
        }

        /// <summary>
        /// Spustene agendy v poradi spusteni; podle UID vraci null, kdyz agenda nebezi.
        /// </summary>
        public class KolekceSpustenychAgend : System.Collections.IEnumerable
        {
            private readonly List<PraAgenda> agendy = new List<PraAgenda>();

            public int Count
            {
                get { return agendy.Count; }
            }

            public PraAgenda this[int index]
            {
                get { return agendy[index]; }
            }

            public PraAgenda this[string uid]
            {
                get { return agendy.Find(delegate(PraAgenda a) { return a.ID == uid; }); }
            }

            internal void Add(PraAgenda agenda)
            {
                agendy.Add(agenda);
            }

            internal void Remove(PraAgenda agenda)
            {
                agendy.Remove(agenda);
            }

            internal void Clear()
            {
                agendy.Clear();
            }

            public IEnumerator GetEnumerator()
            {
                return agendy.GetEnumerator();
            }
        }

        /// <summary>
        /// Poradi, v jakem byly agendy aktivni; po zavreni agendy se aktualni stane ta posledni pred ni.
        /// </summary>
        public class PoradiAgend
        {
            private readonly List<string> poradi = new List<string>();

            internal void Aktivuj(string uid)
            {
                poradi.Remove(uid);
                poradi.Add(uid);
            }

            public void UmistiKdejeMistoPoZavreni(string uid)
            {
                poradi.Remove(uid);
                if (AktualniAgenda == null || AktualniAgenda.ID == uid)
                    AktualniAgenda = poradi.Count > 0 ? SpusteneAgendy[poradi[poradi.Count - 1]] : null;
            }

            internal void Clear()
            {
                poradi.Clear();
            }
        }

        private static readonly KolekceSpustenychAgend spusteneAgendy = new KolekceSpustenychAgend();
        private static readonly PoradiAgend radaAgend = new PoradiAgend();
        private static XmlDocument agendyXml = null;
        private static DBGuid agendyXmlSession;
        private static readonly object zamekXml = new object();

        public static PraAgenda AktualniAgenda;

        /// <summary>
        /// Po spusteni agendy ukazat, jak dlouho trvalo (bez doby, kdy byl otevren filtr).
        /// </summary>
        public static bool ZobrazovatCasSpusteniAgendy = false;

        /// <summary>
        /// Doba, po kterou byl pri spousteni agendy otevren filtr; od casu spusteni se odecita.
        /// </summary>
        public static TimeSpan DobaZobrazeniFiltru = TimeSpan.Zero;

        protected Agendy()
        {
        }

        public static KolekceSpustenychAgend SpusteneAgendy
        {
            get { return spusteneAgendy; }
        }

        public static PoradiAgend RadaAgend
        {
            get { return radaAgend; }
        }

        #region Seznam definic agend
        /// <summary>
        /// Nacte seznam agend prihlaseneho uzivatele ze serveru, pokud jeste neni v cache pro tuto session.
        /// </summary>
        public static void NactiSeznamAgend(DBGuid sessionId)
        {
            lock (zamekXml)
            {
                if (agendyXml != null && agendyXmlSession.Equals(sessionId))
                    return;
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("ROOT"));
                doc.DocumentElement.InnerXml = AgendyXMLFile_Proxy.SeznamAgend(CYVETOAplication.Instance.ApplicationIdentifier.ToString(), sessionId, CYVETOAplication.Instance.CYVETORozhrani);
                agendyXml = doc;
                agendyXmlSession = sessionId;
            }
        }

        /// <summary>
        /// XML s moduly (MODUL) a agendami (AGENDA) pro danou session, z cache.
        /// </summary>
        public static XmlDocument GetAgendyXMLFileZCache(DBGuid sessionId)
        {
            NactiSeznamAgend(sessionId);
            return agendyXml;
        }

        /// <summary>
        /// Zahodi seznam agend z cache (odhlaseni, zmena prav).
        /// </summary>
        public static void ClearSeznamAgend()
        {
            lock (zamekXml)
            {
                agendyXml = null;
            }
        }
        #endregion

        #region Vytvoreni a spusteni agendy
        /// <summary>
        /// Vytvori objekt agendy tridy ClassName z AssemblyName: s NoInitializeEnum konstruktorem (agenda, PraAgenda.NoInitializeEnum),
        /// jinak konstruktorem (IDefiniceAgendy). Nadrizena agenda se agende nastavi.
        /// </summary>
        public static PraAgenda VytvorObjektAgendyZDefinice(IDefiniceAgendy definice, PraAgenda nadAgenda, PraAgenda.NoInitializeEnum noInitialize)
        {
            Type typ = vratTypAgendy(definice);
            PraAgenda agenda = (PraAgenda)Activator.CreateInstance(typ, new object[] { noInitialize });
            if (nadAgenda != null)
                agenda.NadAgenda = nadAgenda;
            return agenda;
        }

        /// <summary>
        /// Vytvori podagendu tridy z definice konstruktorem (nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou).
        /// </summary>
        public static PraAgenda VytvorPodAgenduZDefinice(IDefiniceAgendy definice, PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
        {
            Type typ = vratTypAgendy(definice);
            return (PraAgenda)Activator.CreateInstance(typ, new object[] { nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou });
        }

        public static bool JeSpustenaAgenda(IDefiniceAgendy definice)
        {
            return definice != null && SpusteneAgendy[definice.ID] != null;
        }

        /// <summary>
        /// Spusti agendu z definice (nebo uz vytvoreny objekt agendy), zapoji ji do okna a nacte jeji ulozene nastaveni;
        /// bezici agendu jen prepne.
        /// Parametry se predaji konstruktoru (definice, parametry), pokud ho trida agendy ma.
        /// </summary>
        public static PraAgenda SpustAgendu(IDefiniceAgendy definice, IFormProAgendu formProAgendu, object parametryProAgendu = null)
        {
            if (definice == null)
                return null;

            PraAgenda bezici = SpusteneAgendy[definice.ID];
            if (bezici != null)
            {
                if (formProAgendu != null)
                    formProAgendu.SwitchTo(bezici.ID);
                AktualniAgenda = bezici;
                RadaAgend.Aktivuj(bezici.ID);
                return bezici;
            }

            DateTime start = DateTime.Now;
            DobaZobrazeniFiltru = TimeSpan.Zero;

            PraAgenda agenda = definice as PraAgenda;
            if (agenda == null)
            {
                Type typ = vratTypAgendy(definice);
                if (parametryProAgendu != null && typ.GetConstructor(new Type[] { typeof(IDefiniceAgendy), parametryProAgendu.GetType() }) != null)
                    agenda = (PraAgenda)Activator.CreateInstance(typ, new object[] { definice, parametryProAgendu });
                else
                    agenda = (PraAgenda)Activator.CreateInstance(typ, new object[] { definice });
            }

            SpusteneAgendy.Add(agenda);
            AktualniAgenda = agenda;
            RadaAgend.Aktivuj(agenda.ID);
            try
            {
                if (formProAgendu != null)
                {
                    formProAgendu.ZapojAgenduDoObehu(agenda);
                    formProAgendu.ReadOptionFromXML(agenda.ID);
                    // nova agenda se v okne prepne jako bezici (vybrana v seznamu spustenych agend)
                    formProAgendu.SwitchTo(agenda.ID);
                }
            }
            catch
            {
                SpusteneAgendy.Remove(agenda);
                RadaAgend.UmistiKdejeMistoPoZavreni(agenda.ID);
                throw;
            }
            // agenda je sestavena a zapojena: teprve hotovou agendu okno zavre (Zavrit agendu)
            agenda.ZavolejAfterLoadEvent();

            if (ZobrazovatCasSpusteniAgendy)
            {
                TimeSpan doba = DateTime.Now - start - DobaZobrazeniFiltru;
                CYVETOAplication.InfoWindow.UserInfo("Agenda " + agenda.Label + " spuštěna za " + doba.TotalSeconds.ToString("0.000") + " s.",
                    "Doba spuštění bez filtru: " + doba + ", filtr: " + DobaZobrazeniFiltru, Session.Current.ID);
            }
            return agenda;
        }

        private static Type vratTypAgendy(IDefiniceAgendy definice)
        {
            Assembly assembly = null;
            if (!String.IsNullOrEmpty(definice.AssemblyName))
                assembly = ZkontrolujExistenciDllka(Path.GetFileNameWithoutExtension(definice.AssemblyName), true);
            Type typ = assembly != null ? assembly.GetType(definice.ClassName) : null;
            if (typ == null)
                typ = Type.GetType(definice.ClassName);
            if (typ == null)
                typ = typeof(Agendy).Assembly.GetType(definice.ClassName);
            if (typ == null)
                throw new Exception("Třída agendy " + definice.ClassName + " (" + definice.AssemblyName + ") nebyla nalezena.");
            return typ;
        }

        /// <summary>
        /// Najde knihovnu dllName (.dll nebo .exe): nejprve mezi nactenymi, pak v adresari aplikace; s nahrat ji nacte.
        /// Vraci null, kdyz neexistuje (nebo se nemela nacitat).
        /// </summary>
        public static Assembly ZkontrolujExistenciDllka(string dllName, bool nahrat)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (String.Equals(a.GetName().Name, dllName, StringComparison.OrdinalIgnoreCase))
                    return a;
            foreach (string pripona in new string[] { ".dll", ".exe" })
            {
                string cesta = Path.Combine(Enviroment.GetAppPath(), dllName + pripona);
                if (File.Exists(cesta))
                    return nahrat ? Assembly.LoadFrom(cesta) : null;
            }
            return null;
        }
        #endregion

        #region Zavreni agendy
        /// <summary>
        /// Zavre agendu: pokud ma otevrenou podagendu, nezavre ji a vrati NelzeZavrit s popisem zavislosti.
        /// S jenKontrola se jen zjisti, zda ji lze zavrit. Jinak se ulozi jeji nastaveni, odebere z okna,
        /// vyradi ze spustenych (po posledni se obnovi zahlavi okna) a uvolni.
        /// </summary>
        public static VysledekZavreni ZavriAgendu(PraAgenda agenda, IFormProAgendu formProAgendu, bool jenKontrola)
        {
            VysledekZavreni vysledek = new VysledekZavreni();
            if (agenda == null)
                return vysledek;

            PraAgenda podAgenda = agenda.ExistPodAgendy();
            if (podAgenda != null)
            {
                vysledek.NelzeZavrit = true;
                vysledek.Dependency = "Agenda " + agenda.Label + " má otevřenou podřízenou agendu " + podAgenda.Label + ".";
                return vysledek;
            }
            if (jenKontrola)
                return vysledek;
            if (!agenda.MuzeSeZavrit())
            {
                vysledek.NelzeZavrit = true;
                vysledek.Dependency = "Agenda " + agenda.Label + " nebyla zavřena.";
                return vysledek;
            }

            // seznam agendy ulozi sve nastaveni (sloupce, razeni, seskupeni, filtr), ktere cte pri otevreni
            IOptionToXML seznam = agenda.Seznam as IOptionToXML;
            if (seznam != null)
                seznam.SaveOptionToXML();
            if (formProAgendu != null)
            {
                formProAgendu.SaveOptionToXML(agenda.ID);
                formProAgendu.ZavriAgendu(agenda.ID);
            }
            SpusteneAgendy.Remove(agenda);
            if (AktualniAgenda == agenda)
                AktualniAgenda = null;
            if (formProAgendu != null && SpusteneAgendy.Count == 0)
                formProAgendu.RefreshniZahlaviAplikacePriZavPoslAg();

            IOdstranSiObjekty odstranit = agenda;
            if (odstranit != null && !odstranit.OdstranSiObjektyVolano)
                odstranit.OdstranSiObjekty();
            IDisposable disposable = agenda as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            return vysledek;
        }

        /// <summary>
        /// Vyradi vsechny agendy ze seznamu spustenych (bez zavirani oken).
        /// </summary>
        public static void ClearSpusteneAgendy()
        {
            SpusteneAgendy.Clear();
            RadaAgend.Clear();
            AktualniAgenda = null;
        }
        #endregion
    }
}
