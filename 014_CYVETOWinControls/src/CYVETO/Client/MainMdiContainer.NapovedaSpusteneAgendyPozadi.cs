using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Xml.Linq;
#if PouzitCYVETO
#endif
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Utils;
using CYVETO.Servis;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using System.Data;

namespace CYVETO.Client
{
    public partial class MainMdiContainer : AvForm, IMainMdiContainer, IMainAppForm, IMemoryTestFormProAgendu, IFormProAgendu
    {
        protected virtual void mnuOkno_Click(object sender, EventArgs e)
        {
            Utils.AvApplicationDoEvents();

            mnuOkno.MenuItems.Clear();
            Hashtable htFormy = VratZavisleFormyAgend();
            if (htFormy != null && htFormy.Count > 0)
            {
                AvMenuItem[] arrMenu = new AvMenuItem[htFormy.Count];
                openWindows = new Form[htFormy.Count];
                int i = 0;
                foreach (DictionaryEntry key in htFormy)
                {
                    openWindows[i] = (Form)key.Key;
                    arrMenu[i] = new AvMenuItem(((Form)key.Key).Text, mnuOkno_Select);
                    arrMenu[i].UID = i.ToString();
                    i += 1;
                }
                mnuOkno.MenuItems.AddRange(arrMenu);
            }

            Utils.AvApplicationDoEvents();
        }

        protected virtual AvMenuItem vratMenuNapoveda()
        {
            mnuNapoveda = new AvMenuItem();
            mnuNapoveda.Icon = null;
            mnuNapoveda.MenuItems.AddRange(vratPolozkyProMenuNapoveda());
            mnuNapoveda.ParentUID = null;
            mnuNapoveda.Text = "&Nápověda";
            mnuNapoveda.UID = "mnuNapoveda";

            return mnuNapoveda;
        }

        protected virtual AvMenuItem[] vratPolozkyProMenuNapoveda()
        {
            mnuOProgramu = new AvMenuItem();
            mnuOProgramu.Enabled = false;
            mnuOProgramu.Icon = null;
            mnuOProgramu.ParentUID = null;
            mnuOProgramu.Text = "O a&plikaci";
            mnuOProgramu.UID = "mnuOProgramu";
            mnuOProgramu.Click += mnuOProgramu_Click;

            if (Enviroment.JsemNaProseku())
            {
                mnuTestPrenosuDataSetuWCF = new AvMenuItem();
                mnuTestPrenosuDataSetuWCF.Enabled = true;
                mnuTestPrenosuDataSetuWCF.Icon = null;
                mnuTestPrenosuDataSetuWCF.ParentUID = null;
                mnuTestPrenosuDataSetuWCF.Text = "Test přenosu DataSetu přes WCF...";
                mnuTestPrenosuDataSetuWCF.ToolTipText = "Pro testovací účely. Volba je viditelná jen na Proseku.";
                mnuTestPrenosuDataSetuWCF.UID = "mnuTestPrenosuDataSetuWCF";
                mnuTestPrenosuDataSetuWCF.Click += (sender, ea) =>
                    {
                        TestPrenos testPrenos = new TestPrenos();
                        testPrenos.ShowDialog();
                        Stopwatch stopWatch = null;
                        DataTable dataTable = null;
                        String vysledek = "";
                        XElement root = new XElement("Test");
                        if (testPrenos.RunDataSet)
                        {
                            var memoryBefore = KontrolaPameti.GetAlocatedMemorySize();

                            stopWatch = Stopwatch.StartNew();
                            dataTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("VelkeMnozstviDat", Session.Current.ID);
                            stopWatch.Stop(); 
                            
                            long memoryAfter = GC.GetTotalMemory(false);

                            vysledek =
                                "Nový způsob - DataSet\r\n\r\n" +
                                "Doba načítání [ms]: " + stopWatch.ElapsedMilliseconds +
                                "\r\nPočet záznamů: " + dataTable.Rows.Count +
                                "\r\nPamet: " + Sys.Data.Utils.BytesCountToString(KontrolaPameti.GetAlocatedMemorySize()) +
                                "\r\nPamet před GC.Collect(): " + Sys.Data.Utils.BytesCountToString(memoryAfter);

                            CYVETOAplication.MessageBox.Show(vysledek, mnuTestPrenosuDataSetuWCF.Text);

                            dataTable = null;

                            root.Add(new XElement("DataSet", vysledek));
                        }
                        if (testPrenos.RunDataTable)
                        {
                            var memoryBefore = KontrolaPameti.GetAlocatedMemorySize();

                            stopWatch = Stopwatch.StartNew();
                            dataTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010_testDataTableWCF("VelkeMnozstviDat", Session.Current.ID);
                            stopWatch.Stop();

                            long memoryAfter = GC.GetTotalMemory(false);

                            vysledek =
                                "Nový způsob - DataTable\r\n\r\n" +
                                "Doba načítání [ms]: " + stopWatch.ElapsedMilliseconds +
                                "\r\nPočet záznamů: " + dataTable.Rows.Count +
                                "\r\nPamet: " + Sys.Data.Utils.BytesCountToString(KontrolaPameti.GetAlocatedMemorySize()) +
                                "\r\nPamet před GC.Collect(): " + Sys.Data.Utils.BytesCountToString(memoryAfter);

                            CYVETOAplication.MessageBox.Show(vysledek, mnuTestPrenosuDataSetuWCF.Text);

                            dataTable = null;

                            root.Add(new XElement("DataTable", vysledek));
                        }
                        if (testPrenos.RunOld)
                        {
                            var memoryBefore = KontrolaPameti.GetAlocatedMemorySize();

                            stopWatch = Stopwatch.StartNew();
                            dataTable = CYVETODataCommunication.GetDataTableFromDataStoreVS2010_testDataTableWCF_old_test("VelkeMnozstviDat", Session.Current.ID);
                            stopWatch.Stop();

                            long memoryAfter = GC.GetTotalMemory(false);

                            vysledek =
                                "Starý způsob - CYVETODataProviderReturnValue\r\n\r\n" +
                                "Doba načítání [ms]: " + stopWatch.ElapsedMilliseconds +
                                "\r\nPočet záznamů: " + dataTable.Rows.Count +
                                "\r\nPamet: " + Sys.Data.Utils.BytesCountToString(KontrolaPameti.GetAlocatedMemorySize()) +
                                "\r\nPamet před GC.Collect(): " + Sys.Data.Utils.BytesCountToString(memoryAfter);

                            CYVETOAplication.MessageBox.Show(vysledek, mnuTestPrenosuDataSetuWCF.Text);

                            dataTable = null;

                            root.Add(new XElement("Old", vysledek));
                        }

                        var memoryAfterGC = KontrolaPameti.GetAlocatedMemorySize();

                        var xDoc = new XDocument(root);
                        xDoc.Save(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "test.xml"));

                        Application.DoEvents();

                        var memoryAfterGCReallyRight = KontrolaPameti.GetAlocatedMemorySize();

                        CYVETOAplication.MessageBox.Show("Hotovo.\r\n\r\nPamet po uvolneni: " + Sys.Data.Utils.BytesCountToString(KontrolaPameti.GetAlocatedMemorySize()) +
                            "\r\n\r\nSpust si jeste fnc 'Velikost zabrané paměti (dříve GC.Collect)' z menu 'O aplikaci', v tomhle miste je zjistovani pameti nejiste (50:50 ze se uvolnila)." +
                            "\r\n\r\nVýsledek byl uložen na plochu - test.xml", "Informace o paměti");
                    };
                mnuGCCollect = new AvMenuItem();
                mnuGCCollect.Enabled = true;
                mnuGCCollect.Icon = null;
                mnuGCCollect.ParentUID = null;
                mnuGCCollect.Text = "Velikost zabrané paměti (dříve GC.Collect)";
                mnuGCCollect.ToolTipText = "Pro testovací účely. Volba je viditelná jen na Proseku.";
                mnuGCCollect.UID = "mnuGCCollect";
                mnuGCCollect.Click += (sender, ea) =>
                    {
                        CYVETOAplication.MessageBox.Show("Velikost zabrané paměti " + Sys.Data.Utils.BytesCountToString(KontrolaPameti.GetAlocatedMemorySize()), "Informace o paměti");
                    };
                mnuUvolnovaniPameti = new AvMenuItem();
                mnuUvolnovaniPameti.Text = "Protokol uvolňování paměti";
                mnuUvolnovaniPameti.ToolTipText = "Pro testovací účely. Volba je viditelná jen na Proseku.";
                mnuUvolnovaniPameti.UID = "mnuMemoryDisposeProtocol";
                mnuUvolnovaniPameti.Click += (sender, ea) => CYVETOError.UserErrorsDeveloperOnlyHandled(() =>
                    {
                        String protokol = MemoryDifferenceLoger.GetProtocol();
                        CYVETODialogResult result = CYVETOAplication.MessageBox.Show(
                          "Protokol bude zkopírován do schránky." + Environment.NewLine + protokol,
                          "Protokol o uvolňování paměti agendami.",
                          CYVETOMessageBoxButtons.YesNo);

                        if (result == CYVETODialogResult.Yes)
                            Clipboard.SetText(protokol, TextDataFormat.UnicodeText);
                    });
            }
            mnuUserClipboard = new AvMenuItem();
            mnuUserClipboard.Enabled = false;
            mnuUserClipboard.Icon = null;
            mnuUserClipboard.ParentUID = null;
            mnuUserClipboard.Text = "Uživatelská schránka";
            mnuUserClipboard.UID = "mnuUserClipboard";
            mnuUserClipboard.Click += mnuUserClipboard_Click;

            mnuUkazHelp = new AvMenuItem();
            mnuUkazHelp.Icon = null;
            mnuUkazHelp.ParentUID = null;
            mnuUkazHelp.Text = "&Zobrazit nápovědu";
            mnuUkazHelp.UID = "mnuUkazHelp";
            mnuUkazHelp.Shortcut = Shortcut.F1;
            mnuUkazHelp.Click += mnuUkazHelp_Click;

            AvMenuItem[] arrValue;

            if(!Enviroment.JsemNaProseku())
            {
                arrValue = new AvMenuItem[3];
                arrValue[0] = mnuOProgramu;
                arrValue[1] = mnuUserClipboard;
                arrValue[2] = mnuUkazHelp;
            }
            else
            {
                arrValue = new AvMenuItem[6];
                arrValue[0] = mnuOProgramu;
                arrValue[1] = mnuGCCollect;
                arrValue[2] = mnuUvolnovaniPameti;
                arrValue[3] = mnuUserClipboard;
                arrValue[4] = mnuUkazHelp;
                arrValue[5] = mnuTestPrenosuDataSetuWCF;
            }

            return arrValue;
        }

        protected virtual void mnuOProgramu_Click(object sender, EventArgs e)
        {
            Utils.AvApplicationDoEvents();

            String nazevAssembly = "";
            if (SpusteneAgendy.SelectedItems.Length > 0)
            {
                if (SpusteneAgendy.SelectedItems[0] is PraAgenda)
                    try
                    {
                        PraAgenda vybra = (PraAgenda)SpusteneAgendy.SelectedItems[0];
                        nazevAssembly = vybra.AssemblyName.Remove(0, 2);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex.Message);
                    }
            }
            zobrazInformaceOProgramu(nazevAssembly);

            Utils.AvApplicationDoEvents();
        }

        protected virtual void mnuUserClipboard_Click(object sender, EventArgs e)
        {
            frmUzivatelskeSchranky frmSch = new frmUzivatelskeSchranky(null);
            frmSch.ShowAsDialog();
            if (frmSch.Thisform != null)
                frmSch.Thisform.Dispose();
        }

        protected virtual void mnuUkazHelp_Click(object sender, EventArgs e)
        {
            UkazHelp();
        }

        public void UkazHelp()
        {
            ReadServerFiles streamReader = new ReadServerFiles();

            String adresar = Enviroment.AdresarKterySeNemaze + "\\Helpy";
            String jmenoSouboru = "OvladaniAplikace.chm";
            PraAgenda vybraneAgendy = null;
            if (SpusteneAgendy.SelectedItems.Length > 0)
            {
                if (SpusteneAgendy.SelectedItems[0] is PraAgenda)
                {
                    vybraneAgendy = (PraAgenda)SpusteneAgendy.SelectedItems[0];
                    
                    jmenoSouboru = vybraneAgendy.AssemblyName.Remove(0, 2) + ".chm";

                    if (vybraneAgendy.CYVETOHelpFile != null) jmenoSouboru = vybraneAgendy.CYVETOHelpFile;
                }
            }
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + adresar + "\\" + jmenoSouboru)
                && AvMessageBox.Show("Soubor nápovědy nebyl nalezen.\nPřejete si stáhnout soubor nápovědy z aplikačního serveru ?", "Nápověda", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            try
            {
                if ((HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.CYVETOPro || HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.SSWALL || HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.ALLgende) && vybraneAgendy != null)
                {
                    string adresaKeSpecTematueNapovedy = string.Format("{0}.htm", vybraneAgendy.CYVETOTopicID);
                    Help.ShowHelp(this, streamReader.ReturnLocation(jmenoSouboru, adresar, adresar), HelpNavigator.Topic, adresaKeSpecTematueNapovedy);
                }
                else
                {
                    Help.ShowHelp(this, streamReader.ReturnLocation(jmenoSouboru, adresar, adresar));
                }
            }
            catch
            {
                try
                {
                    Help.ShowHelp(this, streamReader.ReturnLocation("OvladaniAplikace.chm", adresar, adresar));
                }
                catch
                {
                    AvMessageBox.Show("Nápověda k vybranému modulu nebyla nalezena.", "Nápověda", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }

            Utils.AvApplicationDoEvents();
        }

        #region IMainMdiContainer Members

        public virtual void UmistiDoCtrlProSpusteneAgendy(Control ctrl)
        {
            this.Controls.AddRange(new Control[] { this.panelProRamecek, ctrl, this.StatusBar1 });
        }

        #endregion

        protected void inicializujPrvekProSeznamSpustenychAgend()
        {
            SpusteneAgendy = HlavniTrida.Instance.VratSeznamSpustenychAgend();
            if (SpusteneAgendy == null) SpusteneAgendy = new SeznamSpustenychAgend();
            SpusteneAgendy.OnOtevriSeznamAgend += SpusteneAgendy_OnOtevriSeznamAgend;
            SpusteneAgendy.OnSelectEvent += SpusteneAgendy_OnSelectEvent;
            SpusteneAgendy.ZavriAgendu += SpusteneAgendy_ZavriAgendu;

            if (!SpusteneAgendy.JeSkryvatelny && !SpusteneAgendy.JeUmistitelnyNahoreDoleVpravoVlevo && !SpusteneAgendy.MaVelkemMaleIkony)
            {
                nastavMenuItemVisible(this.mnuSpusteneAgendy, false);
            }
            else
            {
                nastavMenuItemVisible(this.mnuSpusteneAgendy, true);

                Boolean viditelne = false;
                if (SpusteneAgendy.JeSkryvatelny) viditelne = true;
                nastavMenuItemVisible(this.mnuSpusteneAgendySkryt, viditelne);
                nastavMenuItemVisible(this.mnuSchovavatSezSpustAgend, viditelne);

                viditelne = false;
                if (SpusteneAgendy.JeUmistitelnyNahoreDoleVpravoVlevo) viditelne = true;
                nastavMenuItemVisible(this.mnuSpusteneAgendyVlevo, viditelne);
                nastavMenuItemVisible(this.mnuSpusteneAgendyVpravo, viditelne);
                nastavMenuItemVisible(this.mnuSpusteneAgendyNahore, viditelne);
                nastavMenuItemVisible(this.mnuSpusteneAgendyDole, viditelne);

                viditelne = false;
                if (SpusteneAgendy.MaVelkemMaleIkony) viditelne = true;
                nastavMenuItemVisible(this.mnuSpusteneAgendySmallIcons, viditelne);
                nastavMenuItemVisible(this.mnuSpusteneAgendyLargeIcons, viditelne);
            }

            if (SpusteneAgendy.JsemCtrlUmistVMDICtrl)
            {
                SpusteneAgendy.ProbehloZobrazeniSkryti += SpusteneAgendy_ProbehloZobrazeniSkryti;
                SpusteneAgendy.DockChanged += SpusteneAgendy_DockChanged;

                //Nakonfiguruj: 
                //1. SeznamSpustenychAgend
                SpusteneAgendy.TabIndex = 2;
                SpusteneAgendy.Name = "SpusteneAgendy";
            }

            SpusteneAgendy.ZapojSeDoObehu(this);
            SpusteneAgendy.NastavDefault();
        }

        protected virtual void SpusteneAgendy_OnOtevriSeznamAgend()
        {
            if (mnuLogin.Enabled)
                this.MainMdiContainer_Load(this, null);
            else
                spustNeboPrepniNaAgendu(AvSeznamAgend.NovaAgenda, null);
        }

        protected virtual void SpusteneAgendy_OnSelectEvent(string uid, IDefiniceAgendy agenda)
        {
            Utils.AvApplicationDoEvents();

            SwitchTo(agenda.ID);

            Utils.AvApplicationDoEvents();
        }

        protected virtual void SpusteneAgendy_ZavriAgendu(object sender, EventArgs e)
        {
            if (sender != null && sender.ToString() != "")
            {
                try
                {
                    Utils.AvApplicationDoEvents();

                    ZavriAgenduSeVsimVsudy(sender.ToString());

                    Utils.AvApplicationDoEvents();
                }
                catch (Exception exp)
                {
                    CYVETOErrors.UserErrors(exp);
                }
            }
        }

        protected virtual void SpusteneAgendy_ProbehloZobrazeniSkryti(object sender, EventArgs e)
        {
            nastavVelikostViceAgend();
        }

        protected virtual void SpusteneAgendy_DockChanged(object sender, EventArgs e)
        {
            nastavVelikostViceAgend();
        }

        private void CekaciOkno_ZmenaCursoruCekaciOknoEvent(object sender, EventArgs e)
        {
            try
            {
                this.AvInvoke(new ObjectDelegate(CekaciOkno_ZmenaCursoruCekaciOknoThisEventVlakno), sender);

                if (panelProAgendy != null) panelProAgendy.AvInvoke(new ObjectDelegate(CekaciOkno_ZmenaCursoruCekaciOknoEventVlakno_panelProAgendy), sender);
                if (panelProRamecek != null) panelProRamecek.AvInvoke(new ObjectDelegate(CekaciOkno_ZmenaCursoruCekaciOknoEventVlakno_panelProRamecek), sender);
                if (pictureDoPozadi != null) pictureDoPozadi.AvInvoke(new ObjectDelegate(CekaciOkno_ZmenaCursoruCekaciOknoEventVlakno_pictureDoPozadi), sender);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().IndexOf("handle") == -1)
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        //vola se z CekaciOkno_ZmenaCursoruCekaciOknoEvent vzdy
        private void CekaciOkno_ZmenaCursoruCekaciOknoThisEventVlakno(object sender)
        {
            this.Cursor = (Cursor)sender;
            Cursor.Current = this.Cursor;
        }
        //vola se z CekaciOkno_ZmenaCursoruCekaciOknoEvent vzdy
        private void CekaciOkno_ZmenaCursoruCekaciOknoEventVlakno_panelProAgendy(object sender)
        {
            this.Cursor = (Cursor)sender;
            if (panelProAgendy != null) panelProAgendy.Cursor = this.Cursor;
        }
        //vola se z CekaciOkno_ZmenaCursoruCekaciOknoEvent vzdy
        private void CekaciOkno_ZmenaCursoruCekaciOknoEventVlakno_panelProRamecek(object sender)
        {
            this.Cursor = (Cursor)sender;
            if (panelProRamecek != null) panelProRamecek.Cursor = this.Cursor;
        }
        //vola se z CekaciOkno_ZmenaCursoruCekaciOknoEvent vzdy
        private void CekaciOkno_ZmenaCursoruCekaciOknoEventVlakno_pictureDoPozadi(object sender)
        {
            this.Cursor = (Cursor)sender;
            if (pictureDoPozadi != null) pictureDoPozadi.Cursor = this.Cursor;
        }

        private bool zeptejSeNaUkonceniNacitani(String uidAgendy)
        {
            bool result = true;
            PraAgenda agenda = Agendy.SpusteneAgendy[uidAgendy];
            if (agenda != null)
            {
                String text = "načítání";
                if (agenda.ProbihaZpracovaniDat)
                {
                    text = "zpracování";
                    if (!agenda.LzePriZpracDatUkoncitAgendu)
                    {
                        result = false;
                        AvMessageBox.Show("V agendě " + agenda.Label + " stále probíhá zpracování dat, agendu není možné zavřít.");
                    }
                }
                if (result && ((agenda.Seznam is ISeznamSCudlySeVsemaVlastnostma && ((ISeznamSCudlySeVsemaVlastnostma)agenda.Seznam).ProbihaNacitaniDat)
                    || (agenda.ProbihaZpracovaniDat && agenda.LzePriZpracDatUkoncitAgendu)))
                {
                    if (AvMessageBox.Show("V agendě " + agenda.Label + " stále probíhá " + text + " dat, opravdu si přejete agendu zavřít?", "Info", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.No)
                        result = false;
                }
            }
            return result;
        }

        public Color BarvaPozadiPuvodni
        {
            get { return barvaPozadiPuvodni; }
        }

        #region IMainAppForm Members

        /// <summary>
        /// Nastavi pri inicializaci vlastnosti zobrazeni obrazku v pozadi.
        /// </summary>
        /// <param name="zobraz">Zobrazit obrazek v pozadi nebo ne</param>
        /// <param name="hodiny">Zobrazit analogove hodiny v pozadi nebo ne</param>
        /// <param name="poloPruhledne">Budou analogove hodiny zobrazovany jako polopruhledne</param>
        /// <param name="cesta">cesta k obrazku v pozadi</param>
        /// <param name="barvaPozadi">barva pozadi volna casti za obrazkem</param>
        /// <param name="pozice">Pozice obrazku v pozadi: default - stred, tile, stretch</param>
        public void NastavObrazekDoPozadi(Boolean zobraz, Boolean hodiny, Boolean poloPruhledne, String cesta, String pozice, String barvaPozadi)
        {
            try
            {
                if (barvaPozadi != null && barvaPozadi != "")
                {
                    String[] barva = barvaPozadi.Split(new char[] { ';' });
                    try
                    {
                        pictureDoPozadi.BackColor = Color.FromArgb(Convert.ToInt32(barva[0]), Convert.ToInt32(barva[1]), Convert.ToInt32(barva[2]));
                    }
                    catch
                    {
                        pictureDoPozadi.BackColor = barvaPozadiPuvodni;
                    }
                }
                else
                {
                    pictureDoPozadi.BackColor = barvaPozadiPuvodni;
                }

                if (zobraz)
                {
                    Boolean chyba = false;
                    if (cesta != null && cesta != "")
                    {
                        if (File.Exists(cesta))
                        {
                            try
                            {
                                Image overa = Image.FromFile(cesta);
                                overa = null;
                            }
                            catch
                            {
                                chyba = true;
                            }

                            if (!chyba)
                            {
                                switch (pozice)
                                {
                                    case "stretch":
                                        pictureDoPozadi.Image = Image.FromFile(cesta);
                                        pictureDoPozadi.SizeMode = PictureBoxSizeMode.StretchImage;
                                        pictureDoPozadi.BackgroundImage = null;
                                        break;
                                    case "tile":
                                        pictureDoPozadi.Image = null;
                                        pictureDoPozadi.BackgroundImage = Image.FromFile(cesta);
                                        break;
                                    default:
                                        pictureDoPozadi.Image = Image.FromFile(cesta);
                                        pictureDoPozadi.SizeMode = PictureBoxSizeMode.CenterImage;
                                        pictureDoPozadi.BackgroundImage = null;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            chyba = true;
                        }
                    }
                    else
                    {
                        chyba = true;
                    }
                    if (chyba)
                    {
                        pictureDoPozadi.BackgroundImage = null;
                        pictureDoPozadi.Image = null;
                    }
                }
                else
                {
                    pictureDoPozadi.BackColor = barvaPozadiPuvodni;
                    pictureDoPozadi.BackgroundImage = null;
                    pictureDoPozadi.Image = null;
                }
                zobrazSkryjHodiny(zobraz ? hodiny : false, poloPruhledne);
            }
            catch (Exception exp)
            {
                zobrazSkryjHodiny(false, false);
                pictureDoPozadi.BackColor = barvaPozadiPuvodni;
                pictureDoPozadi.BackgroundImage = null;
                pictureDoPozadi.Image = null;

                CYVETOErrors.UserErrors(exp, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Zobrazi, skryje analogove hodiny.
        /// </summary>
        /// <param name="zobraz">Hodnota vlastnosti visible hodin.</param>
        /// <param name="poloPruhledne">Budou hodiny zobrazeny polopruhledne nebo ne.</param>
        private void zobrazSkryjHodiny(Boolean zobraz, Boolean poloPruhledne)
        {
            try
            {
                hodinyPoloPruhledne = poloPruhledne;
                if (zobraz)
                {
                    if (aClock == null) aClock = new AnalogClock();

                    aClock.BackColor = Color.Transparent; //bez nastaveni je hodiny prekryvani cela MDI obrazovka, kdyz je hodiny nadradene v panelu pro MDI

                    NastavVseZavisleNaBarveGradientu();

                    nastavVelikostAPoziciHodin();

                    pictureDoPozadi.Controls.Add(aClock);
                    aClock.Start();
                }
                else
                {
                    pictureDoPozadi.Controls.Clear();
                    if (aClock != null)
                    {
                        aClock.Stop();
                        aClock.Dispose();
                        aClock = null;
                    }
                }
            }
            catch (Exception exp)
            {
                CYVETOErrors.UserErrors(exp, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void NastavVseZavisleNaBarveGradientu()
        {
            try
            {
                if (aClock != null)
                {
                    if (hodinyPoloPruhledne)
                    {
                        aClock.BarvaHodinOd = System.Drawing.Color.FromArgb(128, AvStyle.GradientDarkColor);
                        aClock.BarvaHodinDo = System.Drawing.Color.FromArgb(128, AvStyle.GradientLightColor);
                    }
                    else
                    {
                        aClock.BarvaHodinOd = AvStyle.GradientDarkColor;
                        aClock.BarvaHodinDo = AvStyle.GradientLightColor;
                    }
                }
            }
            catch (Exception exp)
            {
                CYVETOErrors.UserErrors(exp, Session.Current.ID, Session.Current.LoginName);
            }
        }

        #endregion
    }
}
