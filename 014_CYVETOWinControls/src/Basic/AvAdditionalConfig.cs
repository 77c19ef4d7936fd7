using System;

using System.IO;
using System.Threading;
using System.Xml;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Basic
{
    public class AvAdditionalConfig
    {
        /// <summary>
        /// Holds the per-machine file; the default copy in the application folder is only merged
        /// into it by ZkontrolujDefaultniAddConfig.
        /// </summary>
        private XmlDocument myXmlDocument = new XmlDocument();
        /// <summary>
        /// Static flag: only one FileSystemWatcher is created per process, on the first save that
        /// finds the file present.
        /// </summary>
        private static bool pannaFSW = true;
        /// <summary>
        /// Static flag: the visual style is read only on the first load, and later file changes do
        /// not switch it.
        /// </summary>
        private static bool pannaXPStyle = true;

        public AvAdditionalConfig()
        {
            this.NactiAdditionalConfig();
        }

        /// <summary>
        /// Načte obsah souboru additional.config do instance AvAdditionalConfig.
        /// </summary>
        public void NactiAdditionalConfig()
        {
            try
            {
                // XmlResolver set to null so that no external DTDs or entities are resolved during
                // loading.
                myXmlDocument.XmlResolver = null;
                if (File.Exists(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config"))
                    myXmlDocument.Load(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config");
                else
                {
                    // A missing file yields an empty root element, so later lookups fall back to
                    // their defaults.
                    XmlNode nc = myXmlDocument.CreateNode(XmlNodeType.Element, "configuration", "");
                    myXmlDocument.AppendChild(nc);
                }  
            }
            catch (Exception ex)
            {
                //není zde ZalogujExceptionANikdyNespadni, kvůli startu aplikace na WindowsXP
                myXmlDocument = new XmlDocument();
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void UlozAdditionalConfig()
        {
            try
            {
                //Otestuj zda existuje adresář kam se má ukládat konfigurace,
                //jinak založ
                if (!Directory.Exists(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze))
                    Directory.CreateDirectory(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze);
                    
                myXmlDocument.Save(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config");
                // The watcher starts only after the file exists; a save made before that fails to
                // create it leaves nothing watched.
                nastavSledovani();
            }
            catch (Exception ex)
            {
                //není zde ZalogujExceptionANikdyNespadni, protože pokud je problém s uložením
                //chyby a aplikace nemůže běžet
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Returns the given default when the element or attribute is missing or when reading
        /// fails. Only the first element with the name is used, at any depth.
        /// </summary>
        public string VratHodnotu(string jmenoNody, string jmenoAtributu, string kdyzNicNenajde)
        {
            try
            {
                // Lookup is by tag name anywhere in the document, not only directly under
                // configuration.
                if (myXmlDocument.GetElementsByTagName(jmenoNody).Count > 0)
                {
                    XmlNodeList xnl = myXmlDocument.GetElementsByTagName(jmenoNody);
                    if (xnl[0].Attributes[jmenoAtributu] != null)
                        kdyzNicNenajde = xnl[0].Attributes[jmenoAtributu].Value;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return kdyzNicNenajde;
        }

        public void ZapisHodnotu(string jmenoNody, string jmenoAtributu, string hodnota)
        {
            try
            {
                XmlNodeList xnl;
                XmlNode n;
                if (myXmlDocument.GetElementsByTagName("configuration").Count == 0)
                {
                    //vytvoř elementy
                    n = myXmlDocument.CreateNode(XmlNodeType.Element, "configuration", "");
                    myXmlDocument.AppendChild(n);
                }
                // A new element is put directly under the first configuration element; if one with
                // the same name exists elsewhere, that one is updated.
                if (myXmlDocument.GetElementsByTagName(jmenoNody).Count == 0)
                {
                    //vytvoř elementy
                    n = myXmlDocument.CreateNode(XmlNodeType.Element, jmenoNody, "");
                    myXmlDocument.GetElementsByTagName("configuration")[0].AppendChild(n);
                }

                // Changes are kept in memory only until UlozAdditionalConfig writes them to disk.
                xnl = myXmlDocument.GetElementsByTagName(jmenoNody);
                if (xnl[0].Attributes[jmenoAtributu] != null)
                    xnl[0].Attributes[jmenoAtributu].Value = hodnota;
                else
                {
                    XmlNode atribut = myXmlDocument.CreateNode(XmlNodeType.Attribute, jmenoAtributu, "");
                    atribut.Value = hodnota;
                    xnl[0].Attributes.SetNamedItem(atribut);
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Napáše eventu, že byl additional.config upravován.
        /// </summary>
        public static event EventHandler ZmenaAdditionalConfig;

        private static void zmenaAddConfig(Object sender, FileSystemEventArgs ea)
        {
            NactiANastavAdditionalConfig();
        }

        private static void nastavSledovani()
        {
            if (AvAdditionalConfig.pannaFSW == true && File.Exists(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config"))
            {
                try
                {
                    FileSystemWatcher fsw = new FileSystemWatcher(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze, "additional.config");
                    fsw.Changed += new FileSystemEventHandler(zmenaAddConfig);
                    // Only LastWrite changes are reported, and one save can raise several events,
                    // each reloading all settings.
                    fsw.NotifyFilter = NotifyFilters.LastWrite;
                    fsw.EnableRaisingEvents = true;
                    // Cleared only on success, so a failure lets a later call try again.
                    AvAdditionalConfig.pannaFSW = false;
                }
                catch (System.Exception ex)
                {
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }
        }

        /// <summary>
        /// Metoda, která prověří zda existuje soubor ve složce, kde jsouje aplikace se soubromy additional.config.
        /// Pokud existuje, tak koukne zda existuje ve složce jménem vyhrazeným v AvAddresarKterySeNemaze.cs
        /// Pokud existuje v ní existuje, tak proběhne kontrola, jestli administrátor nevytvořil v default addtional.config
        /// nové elementy nebo ten samý obsah nepřepsal do nových uzlů a zkopíruje je do isolovaného adresáře. Pokud tam take dannz soubor
        /// neexistuje, tak prostě nakopíruje default additional.config do adresáře AvAdresarKetySeNemaze (within PROGRAMPATH), kde se uchovává
        /// a nebo si ho každý staví do adresáře s binárkar pro kádýr počítač.
        /// </summary>
        public static void ZkontrolujDefaultniAddConfig()
        {
            try
            {
                //kdyz existuje addtional.config ve slozce, kde je program
                if (File.Exists(Enviroment.GetAppPath() + "\\" + "additional.config"))
                {
                    //kdyz existuje ve slozce vyhrazene pro konfiguraku
                    if (File.Exists(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config"))
                    {
                        //dva dokumeny nactu
                        XmlDocument doc1;
                        try
                        {
                            doc1 = new XmlDocument();
                            doc1.XmlResolver = null;
                            // An empty or damaged per-machine file is replaced by an empty
                            // document and then rebuilt from the defaults.
                            doc1.Load(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config");
                        }
                        catch (XmlException)
                        {
                            //soubor je prázdný nebo vadný -> prepíšeme ho defaultní
                            doc1 = new XmlDocument();
                        }
                        XmlDocument doc2 = new XmlDocument();
                        doc2.XmlResolver = null;
                        // A damaged default file is not caught here and is only logged by the
                        // outer handler, leaving the per-machine file as it was.
                        doc2.Load(Enviroment.GetAppPath() + "\\" + "additional.config");

                        //ujistim se, ze existuje konfiguracni uzel
                        if (doc1.GetElementsByTagName("configuration").Count == 0)
                        {
                            XmlNode xn = doc1.CreateNode(XmlNodeType.Element, "configuration", "");
                            doc1.AppendChild(xn);
                        }
                        //setridim je
                        if (doc2.GetElementsByTagName("configuration").Count > 0)
                            doplnCilovouNodu(doc1, doc2.GetElementsByTagName("configuration")[0], doc1.GetElementsByTagName("configuration")[0]);
                            
                        doc1.Save(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config");
                    }
                    else
                    {
                        //vytvořit adresář pokud neexistuje
                        if (!Directory.Exists(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze))
                            Directory.CreateDirectory(Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze);
                        //jinak prostě zkopíruj defaultní do tohoto adresáře
                        File.Copy(Enviroment.GetAppPath() + "\\" + "additional.config", Enviroment.GetAppPath() + "\\" + Enviroment.AdresarKterySeNemaze + "\\additional.config");
                    }
                }
            }
            catch (System.Exception ex)
            {
                //není tu zalogujexception, protože jde stejně jen o 
                //další pokusy, ktere jesou kvůli vytvoření složky pro additional.config
                //kdy při 2 pokusu o naloadu aplikace už je složka
                //vytvořená
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Merges the defaults into cil without overwriting anything. Elements are matched by name
        /// and values already present win. Example: default &lt;Log a="1" b="2"/&gt; and machine
        /// &lt;Log a="9"/&gt; give &lt;Log a="9" b="2"/&gt;.
        /// </summary>
        private static void doplnCilovouNodu(XmlDocument xmlDoc, XmlNode zdroj, XmlNode cil)
        {
            XmlNode pomocna = null, druha = null;
            bool existuje;
            //Doplň/zkopíruj do cílové nody atributy zdrojové nody, které v ní neexistují
            //Doplň do cilové nody všechny chybějici nody zdrojové nody.
                foreach (XmlNode n in zdroj.ChildNodes)
                {
                    if (n.NodeType != XmlNodeType.Element)
                        continue;
                    existuje = false;
                    foreach (XmlNode pn in cil.ChildNodes)
                        if (pn.Name == n.Name)
                        {
                            // Only the first target child with the same name is matched; a later
                            // duplicate is merged into that same element.
                            pomocna = pn;
                            existuje = true;
                            break;
                        }
                    if (!existuje)
                    {
                        pomocna = xmlDoc.CreateNode(XmlNodeType.Element, n.Name, "");
                        cil.AppendChild(pomocna);
                    }
                    // Non-element children such as comments or text are skipped above, so
                    // Attributes is set here.
                    foreach (XmlAttribute attr in n.Attributes)
                    {
                        existuje = false;
                        foreach (XmlAttribute attrp in pomocna.Attributes)
                            if (attrp.Name == attr.Name)
                            {
                                existuje = true;
                                break;
                            }
                        if (!existuje)
                        {
                            druha = xmlDoc.CreateNode(XmlNodeType.Attribute, attr.Name, "");
                            druha.Value = attr.Value;
                            pomocna.Attributes.SetNamedItem(druha);
                        }
                    }
                }
                // Second pass: recurses one level down for each matched pair, so nested defaults
                // are merged at every depth.
                foreach (XmlNode n in zdroj.ChildNodes)
                {
                    existuje = false;
                    foreach (XmlNode npomo in cil.ChildNodes)
                        if (npomo.Name == n.Name)
                        {
                            pomocna = npomo;
                            existuje = true;
                            break;
                        }
                    if (existuje)
                        doplnCilovouNodu(xmlDoc, n, pomocna);

                }
        }
        
        public static void NactiANastavAdditionalConfig()
        {
            nastavSledovani();
            //je to tu kvuli programu, ktery se spousti ze site->nastavovat slozku pro konfiguraci, 
            //postupne, protoze by se mohlo stat ze neni
            //nastaven ve sledovani, ktere v prubehu behu aplikace bylo opraveno.

            //system thread.sleep je tu kvuli FSW, ktery posila zpravu, ze se zmenil soubor, ale protoze
            //je to v event systemu, tak se zmeni drive, nez se vykona ostatni kod a loadovana hodnota je
            //vztazena k predchozimu souboru.. aneb k predchozimu obsahu velmi predchoziho souboru
            Thread.Sleep(100);
            // A new instance reads the file again from disk, so the values below reflect the
            // latest content.
            AvAdditionalConfig aac = new AvAdditionalConfig();
            string sh;
            try
            {
                #region vizualni styly
                if (pannaXPStyle)
                {
                    sh = aac.VratHodnotu("VisualStyle", "theme", "Standard");
                    // The application display mode overrides the theme in the file.
                    if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.XPStyle)
                    {
                        sh = "xpstyle";
                    }
                    // Theme names are compared without regard to case; unknown values give the
                    // Standard style.
                    switch (sh.ToLower())
                    {
                        case ("adaptive256colors"):
                            Enviroment.VisualStyleClient = Enviroment.VisualStyleEnum.Adapt;
                            break;
                        case ("xpstyle"):
                            if (AvStyle.MaXPStyleZelenou())
                                Enviroment.VisualStyleClient = Enviroment.VisualStyleEnum.XPStyle;
                            else
                                Enviroment.VisualStyleClient = Enviroment.VisualStyleEnum.XPStyleBlue;
                            break;
                        default:
                            Enviroment.VisualStyleClient = Enviroment.VisualStyleEnum.Standard;
                            break;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            // Cleared even after a failure, so a bad style setting is never tried again in this
            // run.
            pannaXPStyle = false;
            try
            {
                #region komprese
                sh = aac.VratHodnotu("CompressProperties", "OdJakeVelikosti", "1024");
                try
                {
                    // A value that is not a number falls back to 1024, the same value used when
                    // the attribute is missing.
                    Sys.AvTrace.Compress.OdJakeVelikosti = Convert.ToInt32(sh);
                }
                catch
                {
                    Sys.AvTrace.Compress.OdJakeVelikosti = 1024;
                }

                sh = aac.VratHodnotu("CompressProperties", "Komprimovat", "false");
                try
                {
                    // Convert.ToBoolean accepts only "true" or "false" in any case; other values
                    // turn compression off.
                    Sys.AvTrace.Compress.Komprimovat = Convert.ToBoolean(sh);
                }
                catch
                {
                    Sys.AvTrace.Compress.Komprimovat = false;
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }

            // Subscribers are told after every reload, both from the watcher thread and from a
            // direct call, so handlers must be ready to run on a non-UI thread.
            if (ZmenaAdditionalConfig != null)
                ZmenaAdditionalConfig(null, new EventArgs());
        }
    }
}
