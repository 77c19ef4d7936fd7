/*
 * Builds the "Dokumenty" menu for a DMS document list and carries out its commands. Each
 * constructor chooses which items exist from its flags and hooks OnSelect to the menu's click
 * event. The first constructor also reads the user's rights into fields. OnSelect switches on the
 * clicked item's uid. Add and replace commands open a form or scan a file and check it in. The
 * other commands load the current row's document, act on it and then refresh the list, the parent
 * agenda's row or the document tree. Synchronize enables items from the read-only flag, the cached
 * rights and the selected row's state.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Sys;
using System.Data;
using System.Windows.Forms;

using CYVETO.DMS;

namespace CYVETO.DMS
{
    /// <summary>
    /// The first constructor, OnSelect and Synchronize cast the agenda to AgendaDokumentyElo, so
    /// any other agenda type fails there.
    /// </summary>
    public class MenuDokumentyElo : CYVETO.CYVETOFramework.AvSeznamMenu

    {
        private const string pripoj = "Znovu připojit";
        private const string odpoj = "Odpojit (smazat)";

        /// <summary>
        /// Vazba na delegate pro vykonani conversion checkoutu na pisemnosti dokumentu
        /// </summary>
        private AgendaDokumentyElo.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = null;
        /// <summary>
        /// Vazba na delegate pro vykonani conversion checkoutu na pisemnosti dokumentu
        /// </summary>
        public AgendaDokumentyElo.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla
        {
            get
            {
                return poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla;
            }
            set
            {
                poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = value;
            }
        }        


        /// <summary>
        /// Prefix for the rights keys: "cDokumentDMS" plus a document type, built at the end of the
        /// first constructor. The suffixes "_MailBox", "_Printer" and "_SmazVazbuNaDMS" each name
        /// one right. The prefix stays empty in the second constructor, and when the agenda has
        /// neither a primary container nor a primary record. In those cases rights are looked up
        /// under the bare suffix.
        /// </summary>
        string guidProPravo = "";        
        /// <summary>
        /// Jestli se ma zobrazit menu vypravit
        /// </summary>
        bool zobrazitMenuVypravit = false;
        /// <summary>
        /// Besides adding the VYPRAVIT item, OnSelect copies this flag into
        /// ZaraditDoElVypravnyVisible of every file form it opens.
        /// </summary>
        public bool ZobrazitMenuVypravit
        {
            get
            {
                return zobrazitMenuVypravit;
            }
        }

        /// <summary>
        /// Jestli se bude kontrolovat oprávnění na přístup k odpovídajícímu seznamu nebo ne, commit nebo export ano, něco jinýho ne
        /// </summary>
        bool kontrolovatPristup = false;


        /// <summary>
        /// Set only by the first constructor. Besides adding the send item, it is passed to the
        /// signing call in podepsatNeboOrazitkovatDokumentZEla.
        /// </summary>
        bool zobrazitMenuOdeslatPisemnostDoElVypravny = false;        

        /// <summary>
        /// Decides which items the first constructor adds, and through Synchronize which of them
        /// are enabled. The second constructor leaves it false.
        /// </summary>
        bool readOnly = false;

        /// <summary>
        /// The order of the list built below is the menu order. Each item's uid string is the key
        /// that OnSelect switches on and Synchronize enables, so all three places must stay in step
        /// when an item is added or renamed.
        /// </summary>
        public MenuDokumentyElo(PraAgenda ag, bool readOnly, bool zobrazitMenuPodepsatOrazitkovat, bool zobrazitMenuVypravit, bool kontrolovatPristup, bool zobrazitMenuOdeslatPisemnostDoElVypravny, bool zobrazitStitky)
            : base(ag)
        {
            this.readOnly = readOnly;

            this.Caption = "&Dokumenty";

            this.zobrazitMenuVypravit = zobrazitMenuVypravit;
            this.zobrazitMenuOdeslatPisemnostDoElVypravny = zobrazitMenuOdeslatPisemnostDoElVypravny;
            this.kontrolovatPristup = kontrolovatPristup;

            // Every item shares this base icon and gets its own overlay icon through IcoFileNad.
            string ico = "\\Images\\zamestnanci\\agenda_uzivatele.ico";            
            AvSeznamMenu.Item menuItemPridejDisk = new AvSeznamMenu.Item("PRIDEJ_DISK", "&Přidat hlavní dokument ze souboru", "Přidat hlavní dokument ze souboru", ico);
            menuItemPridejDisk.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";            
            
            AvSeznamMenu.Item menuItemPridejScanner = new AvSeznamMenu.Item("PRIDEJ_SCANNER", "Přidat hlavní dokument ze &scanneru", "Přidat hlavní dokument ze scanneru", ico);
            menuItemPridejScanner.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";

            AvSeznamMenu.Item menuItemPridejMail = new AvSeznamMenu.Item("PRIDEJ_MAIL", "Přidat hlavní dokument ze z&ásobníku", "Přidat hlavní dokument ze zásobníku", ico);
            menuItemPridejMail.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";

            AvSeznamMenu.Item menuItemPridejPrinter = new AvSeznamMenu.Item("PRIDEJ_PRINTER", "Přidat prostřednictvím štítku s čárovým &kódem", "Přidat hlavní dokument prostřednictvím štítku s čárovým &kódem", ico);
            menuItemPridejPrinter.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";

            // The Bottom flag goes on the item that ends each group. The printer item is added
            // only when labels are shown, so the flag goes to the printer item then and to the
            // mail item otherwise.
            if(zobrazitStitky)
                menuItemPridejPrinter.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            else
                menuItemPridejMail.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;

            AvSeznamMenu.Item menuItemPridejPriloaDisk = new AvSeznamMenu.Item("PRIDEJ_PRILOHU_DISK", "&Přidat doplňující dokument ze souboru", "Přidat doplňující dokument ze souboru", ico);
            menuItemPridejPriloaDisk.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";


            AvSeznamMenu.Item menuItemPridejPrilohuScanner = new AvSeznamMenu.Item("PRIDEJ_PRILOHU_SCANNER", "&Přidat doplňující dokument ze scanneru", "Přidat doplňující dokument ze scanneru", ico);
            menuItemPridejPrilohuScanner.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";

            AvSeznamMenu.Item menuItemPridejPrilohuMail = new AvSeznamMenu.Item("PRIDEJ_PRILOHU_MAIL", "&Přidat doplňující dokument ze zásobníku", "Přidat doplňující dokument ze zásobníku", ico);
            menuItemPridejPrilohuMail.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";
            
            AvSeznamMenu.Item menuItemPridejPrilohuPrinter = new AvSeznamMenu.Item("PRIDEJ_PRILOHU_PRINTER", "&Přidat doplňující dokument prostřednictvím štítku s čárovým &kódem", "Přidat doplňující dokument prostřednictvím štítku s čárovým &kódem", ico);
            menuItemPridejPrilohuPrinter.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";

            // Same choice for the group of attachment add items.
            if (zobrazitStitky)
                menuItemPridejPrilohuPrinter.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            else
                menuItemPridejPrilohuMail.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;

            AvSeznamMenu.Item menuItemPrejmenovat = new AvSeznamMenu.Item("PREJMENOVAT", "&Přejmenovat", "Přejmenuje záznam o dokumentu", ico);
            menuItemPrejmenovat.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";

            AvSeznamMenu.Item menuItemOpravDisk = new AvSeznamMenu.Item("OPRAV_DISK", "&Zaměnit dokument ze souboru", "Zaměnit dokument ze souboru", ico);
            menuItemOpravDisk.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";

            AvSeznamMenu.Item menuItemOpravScanner = new AvSeznamMenu.Item("OPRAV_SCANNER", "Zaměnit dokument ze &scanneru", "Zaměnit dokument ze scanneru", ico);
            menuItemOpravScanner.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";

            AvSeznamMenu.Item menuItemOpravMail = new AvSeznamMenu.Item("OPRAV_MAIL", "Zaměnit dokument ze &zásobníku", "Zaměnit dokument ze zásobníku", ico);
            menuItemOpravMail.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";
            
            AvSeznamMenu.Item menuItemOpravPrinter = new AvSeznamMenu.Item("OPRAV_PRINTER", "Vytisknout znovu štítek s čárovým &kódem", "Vytisknout znovu štítek s čárovým kódem", ico);
            menuItemOpravPrinter.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";

            // Same choice for the group of replace items.
            if (zobrazitStitky)
                menuItemOpravPrinter.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            else
                menuItemOpravMail.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;

            // One item works both ways: OnSelect detaches a connected document after confirmation
            // and reconnects a detached one without asking.
            AvSeznamMenu.Item menuItemSmaz = new AvSeznamMenu.Item("SMAZ", "Odpojit(&Smazat)/Připojit", "Nastaví příznak \"smazáno\".", ico);
            menuItemSmaz.IcoFileNad = "\\Images\\univerzalni\\smazat.ico";

            // Removes only the link between the agenda record and the document; the document
            // itself stays in the DMS.
            AvSeznamMenu.Item menuItemSmazVazbu = new AvSeznamMenu.Item("SMAZVAZBU", "Smazat vazbu na DMS", "Dokument zůstane jen v DMS", ico);
            menuItemSmazVazbu.IcoFileNad = "\\Images\\univerzalni\\smazat.ico";
            menuItemSmazVazbu.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;

            


            AvSeznamMenu.Item menuItemPodepsat = new AvSeznamMenu.Item("PODEPSAT", "Po&depsat/Zkonvertovat", "Elektronicky podepíše/zkonvertuje dokument.", ico);
            menuItemPodepsat.IcoFileNad = "\\Images\\univerzalni\\zobrazit.ico";

            AvSeznamMenu.Item menuItemOrazitkovat = new AvSeznamMenu.Item("ORAZITKOVAT", "Časo&vé razítko", "Vloží do elektronického podpisu časové razítko.", ico);
            menuItemOrazitkovat.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
          
            AvSeznamMenu.Item menuItemCheckSign = new AvSeznamMenu.Item("CHECKSIGN", "Zkontrolovat el. podpis [DEV]", "Zkontroluje platnost elektronického podpisu a časového razítka - Developer only.", ico);
            menuItemCheckSign.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
               
            AvSeznamMenu.Item menuItemVypravit = new AvSeznamMenu.Item("VYPRAVIT", "Vypravit/Nevypravit", "(Ne)označit dokument pro zpracování v elektronické výpravně.", ico);
            menuItemVypravit.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
            menuItemVypravit.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;

            AvSeznamMenu.Item menuItemOdeslatPisDoElVypravny = new AvSeznamMenu.Item("ODESLATPISDOELVYPRAVNY", "Odeslat písemnost do el. výpravny", "Odešle písemnost se zařazenými dokumenty do elektronické výpravny.", ico);
            menuItemOdeslatPisDoElVypravny.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
            menuItemOdeslatPisDoElVypravny.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;




            AvSeznamMenu.Item menuItemZobraz = new AvSeznamMenu.Item("ZOBRAZ", "&Zobrazit", "Stáhne dokument, uloží na disk a zobrazí v přidružené aplikaci.", ico);
            menuItemZobraz.IcoFileNad = "\\Images\\univerzalni\\zobrazit.ico";

            AvSeznamMenu.Item menuItemUloz = new AvSeznamMenu.Item("ULOZ", "&Uložit jako", "Stáhne dokument a uloží ho na vybrané místo.", ico);
            menuItemUloz.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
            menuItemUloz.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;

            AvSeznamMenu.Item menuItemRefresh = new AvSeznamMenu.Item("REFRESH", "Ob&novit", "Znovu načte seznam.", ico);
            menuItemRefresh.IcoFileNad = "\\Images\\univerzalni\\obnovit.ico";

           // A read-only menu keeps only Zobrazit, Uložit jako and Obnovit. For developers it also
           // keeps the signature check when signing is enabled.
           List<AvSeznamMenu.Item> items = new List<AvSeznamMenu.Item>();

            if (!readOnly)
            {
                items.Add(menuItemPridejDisk);
                items.Add(menuItemPridejScanner);
                items.Add(menuItemPridejMail);
                if (zobrazitStitky)
                    items.Add(menuItemPridejPrinter);

                items.Add(menuItemPridejPriloaDisk);
                items.Add(menuItemPridejPrilohuScanner);
                items.Add(menuItemPridejPrilohuMail);
                if (zobrazitStitky)
                    items.Add(menuItemPridejPrilohuPrinter);

                items.Add(menuItemOpravDisk);
                items.Add(menuItemOpravScanner);
                items.Add(menuItemOpravMail);
                if (zobrazitStitky)
                    items.Add(menuItemOpravPrinter);

                // Signing and time stamping appear only in an editable menu, and only when the
                // caller asks for them.
                if (zobrazitMenuPodepsatOrazitkovat)
                {
                    items.Add(menuItemPodepsat);
                    items.Add(menuItemOrazitkovat);

                }             
            }


            // The signature check needs the signing flag and a user whose AvTrace.UserType is
            // Developer; readOnly does not matter for it.
            if (zobrazitMenuPodepsatOrazitkovat && AvTrace.UserType == AvTrace.UserTypeEnum.Developer)
                items.Add(menuItemCheckSign);

            // VYPRAVIT and ODESLATPISDOELVYPRAVNY each need their own constructor flag as well as
            // an editable menu.
            if (!readOnly && zobrazitMenuVypravit)
            {
                items.Add(menuItemVypravit);                
            }

            if (!readOnly && zobrazitMenuOdeslatPisemnostDoElVypravny)
            {
                items.Add(menuItemOdeslatPisDoElVypravny);
            }

            items.Add(menuItemZobraz);

            if (!readOnly)
                items.Add(menuItemPrejmenovat);

            items.Add(menuItemUloz);

            if (!readOnly)
            {
                items.Add(menuItemSmaz);
                items.Add(menuItemSmazVazbu);
            }

            items.Add(menuItemRefresh);

            // Setting ReadOnly later does not rebuild this array. Items left out here stay out for
            // the life of the menu.
            this.SetItems(items.ToArray());

            // The prefix comes from the primary container's DocumentType when a container exists,
            // so the container wins when both are set. Otherwise the primary record's Typ is
            // converted through BaseDocContainer.AbbrevAsDocumentType.
            if (((AgendaDokumentyElo)ag).agendaPrimaryContainer != null)
                guidProPravo = "cDokumentDMS" + ((AgendaDokumentyElo)ag).agendaPrimaryContainer.DocumentType.ToString();
            else if(((AgendaDokumentyElo)ag).agendaPrimaryRecord != null)
                guidProPravo = "cDokumentDMS" + BaseDocContainer.AbbrevAsDocumentType(((AgendaDokumentyElo)ag).agendaPrimaryRecord.Typ.ToString()).ToString();

            // These three rights are read once here and cached, and Synchronize uses the cached
            // values. The click handlers for mail, printer and link removal ask the rights service
            // again on every click.
            bSmazatVazbu = CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_SmazVazbuNaDMS");
            addFromMailVisible = CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_MailBox");
            addFromPrinterVisible = CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_Printer");
            this.OnClick += new CYVETO.CYVETOFramework.AvSeznamMenu.ClickDelegate(OnSelect);
        }

        /// <summary>
        /// With pouzeZobrazitAObnovit true this menu offers only Zobrazit, Uložit jako and Obnovit;
        /// otherwise signing, time stamp and SIP exclusion come first. This constructor leaves
        /// readOnly, kontrolovatPristup, the three rights fields and guidProPravo at their initial
        /// values. As a result isAuthorized always returns true, and Synchronize treats the cached
        /// rights as not granted.
        /// </summary>
        public MenuDokumentyElo(PraAgenda ag, bool pouzeZobrazitAObnovit)
            : base(ag)
        {
            this.Caption = "&Dokumenty";

            string ico = "\\Images\\zamestnanci\\agenda_uzivatele.ico";
            List<AvSeznamMenu.Item> items = new List<AvSeznamMenu.Item>();

            AvSeznamMenu.Item menuItemZobraz = new AvSeznamMenu.Item("ZOBRAZ", "&Zobrazit", "Stáhne dokument, uloží na disk a zobrazí v přidružené aplikaci.", ico);
            menuItemZobraz.IcoFileNad = "\\Images\\univerzalni\\zobrazit.ico";
            AvSeznamMenu.Item menuItemRefresh = new AvSeznamMenu.Item("REFRESH", "Ob&novit", "Znovu načte seznam.", ico);
            menuItemRefresh.IcoFileNad = "\\Images\\univerzalni\\obnovit.ico";

            AvSeznamMenu.Item menuItemPodepsat = null;
            AvSeznamMenu.Item menuItemOrazitkovat = null;
            AvSeznamMenu.Item menuItemVynechatZPrenosu = null;
            AvSeznamMenu.Item menuItemUloz = null;

            // Items left null are skipped by the null checks below, so only the items created here
            // reach SetItems.
            if (!pouzeZobrazitAObnovit)
            {
                menuItemPodepsat = new AvSeznamMenu.Item("PODEPSAT", "Po&depsat/Zkonvertovat", "Elektronicky podepíše/zkonvertuje dokument.", ico);
                menuItemPodepsat.IcoFileNad = "\\Images\\univerzalni\\zobrazit.ico";
                menuItemOrazitkovat = new AvSeznamMenu.Item("ORAZITKOVAT", "Časo&vé razítko", "Vloží do elektronického podpisu časové razítko.", ico);
                menuItemOrazitkovat.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
                menuItemOrazitkovat.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
                menuItemVynechatZPrenosu = new AvSeznamMenu.Item("VYNECHATZPRENOSU", "Vynechat/nevynechat dokument ze SIP", "Vynechá dokument ze SIP přenosu do DESy.", ico);
                menuItemVynechatZPrenosu.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
                menuItemVynechatZPrenosu.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            }

            menuItemUloz = new AvSeznamMenu.Item("ULOZ", "&Uložit jako", "Stáhne dokument a uloží ho na vybrané místo.", ico);
            menuItemUloz.IcoFileNad = "\\Images\\univerzalni\\ulozit.ico";
            menuItemUloz.Group |= AvSeznamMenu.Item.ItemLocation.Bottom;
            if (menuItemPodepsat != null)
            {
                items.Add(menuItemPodepsat);
            }
            if (menuItemOrazitkovat != null)
            {
                items.Add(menuItemOrazitkovat);
            }
            if (menuItemVynechatZPrenosu != null)
            {
                items.Add(menuItemVynechatZPrenosu);
            }
            items.Add(menuItemZobraz);
            if (menuItemUloz != null)
            {
                items.Add(menuItemUloz);
            }
            items.Add(menuItemRefresh);
            this.SetItems(items.ToArray());

            this.OnClick += new CYVETO.CYVETOFramework.AvSeznamMenu.ClickDelegate(OnSelect);
        }

        /// <summary>
        /// jestli je agenda readOnly nebo ne
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            // The setter only stores the flag and rebuilds no items. It changes what later
            // Synchronize calls enable, not which items exist.
            set
            {
                this.readOnly = value;
            }
        }

        /// <summary>
        /// Cases that need a form only create it and assign frm; that form is shown once after the
        /// switch. Scanner, rename, delete, sign and the other cases finish their work inline. An
        /// unknown uid does nothing. Any exception, failed casts included, is passed to
        /// CYVETOErrors.UserErrors instead of leaving the handler.
        /// </summary>
        public void OnSelect(string uid)
        {
            try
            {
                AgendaDokumentyElo ag = (AgendaDokumentyElo)this.Agenda;
                ISeznamSCudly seznam = (ISeznamSCudly)ag.Seznam;

                // frm stays null for every case that finishes inline. param is assigned only in
                // the cases that use it.
                frmDokumentyElo frm = null;
                EloDocFrmParametr param;

                // When documents are stored in SQL instead of ELO, the template container is
                // rebuilt from the current primary entity before each command. It is null when
                // VratPrimarniKontejner has no container for that entity type.
                if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID))
                    ag.docContainerTemplate = VratPrimarniKontejner(ag.agendaPrimaryEntity, ag.IDNadrizenaAgenda);


                switch (uid)
                {
                    case "PRIDEJ_DISK":
                        {
                            ((AgendaDokumentyElo)this.Agenda).agendaPrimaryRecord = null;
                            // The agenda's primary record is set to null before ParamProPridani
                            // builds the parameter for the file form.
                            frm = new frmDokumentyEloFile(ag.ParamProPridani());
                            break;
                        }
                    case "PRIDEJ_SCANNER":
                        {
                            cDokumentDMS dokument = new cDokumentDMS(Session.Current.ID);
                            string scannedPath = "";
                            string dummyData = string.Empty;
                            bool close;
                            // The call returns the path of the scanned file. An empty path, or
                            // close set to true, ends the case without checking anything in.
                            scannedPath = EloUtils.PodepsatAOrazitkovatDokument(dokument, ref dummyData, false, false, true, false, out close, null);

                            if (!String.IsNullOrEmpty(scannedPath) && !close)
                            {
                                param = ag.ParamProPridani();
                                IObjectDMS entity = param.AgendaPrimaryEntity;
                                BaseDocContainer container = param.PrimaryContainer;

                                // The container name and document name are the fixed text plus the
                                // server's current time, so two scans differ only in their time.
                                container.Filename = "Naskenovaný dokument, " + Enviroment.ServerInfo.Now.ToString();
                                dokument.Jmeno = container.Filename;

                                // The container is passed by ref, so the check-in call may replace
                                // it with the one it actually used.
                                DMSUtilsServer.CheckinFile(dokument, ref container, scannedPath, null, true, Session.Current.ID, false);

                                // When the add parameter carries no entity, the agenda's own
                                // primary entity is used instead.
                                if (entity == null)
                                {
                                    AgendaDokumentyElo ade = (AgendaDokumentyElo)Agenda;
                                    entity = ade.agendaPrimaryEntity;
                                }
                                // načíst + uložit, by mělo zajistit to, že se objekty založí - pokud by neexistovaly
                                entity = (IObjectDMS)entity.ClientLoad(entity.ID);
                                // Stores the new document's ID on the entity and saves it. The new
                                // document then becomes the agenda's primary record.
                                entity.CDokumentDMS_ID = dokument.ID;
                                entity.ClientSave();

                                ag.SetPrimaryRecord(dokument);

                                // The first argument is true here because the primary entity was
                                // just saved. The attachment case passes false, and the replace
                                // case passes the result of SaveAgendaPrimaryEntity.
                                EloUtils.AktualizujStromDokumentu(true, param, this.Agenda);
                            }
                            break;
                        }

                    case "PRIDEJ_MAIL":
                        {
                            // Rights are checked again on each click rather than taken from the
                            // cached fields. A right that is missing now is refused with a message
                            // even if the menu showed the item.
                            if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_MailBox"))
                            {
                                frm = new frmDokumentyEloMail(ag.ParamProPridani());
                            }
                            else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            break;
                        }
                    case "PRIDEJ_PRINTER":
                        {
                            if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_Printer"))
                            {
                                frm = new frmDokumentyEloPrinter(ag.ParamProPridani());
                            }
                            else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            break;
                        }
                    case "PRIDEJ_PRILOHU_DISK":
                        {
                            param = ag.ParamProPridaniPrilohy();

                            frm = new frmDokumentyEloFile(param);
                            break;
                        }
                    case "PRIDEJ_PRILOHU_SCANNER":
                        {
                            param = ag.ParamProPridaniPrilohy();

                            
                            cDokumentDMS dok = null;
                            BaseDocContainer container = null;
                            // InitNewAttachment creates the document and its container through the
                            // ref arguments. Both are used only after a successful scan.
                            param.InitNewAttachment(ref dok, ref container);
                            string scannedPath = "";
                            string dummyData = string.Empty;
                            bool close;
                            scannedPath = EloUtils.PodepsatAOrazitkovatDokument(dok, ref dummyData, false, false, true, false, out close, null);

                            if (!String.IsNullOrEmpty(scannedPath) && !close)
                            {
                                // The container is enlisted, and the new document points at the
                                // main record through CDokumentDMS_id. Synchronize enables
                                // attachment adds only for rows where that column is empty.
                                param.SetEnlistmentToContainer(ref container);
                                dok.CDokumentDMS_id = param.primaryRecord.ID;

                                container.Filename = "Naskenovaný dokument, " + Enviroment.ServerInfo.Now.ToString();
                                dok.Jmeno = container.Filename;

                                DMSUtilsServer.CheckinFile(dok, ref container, scannedPath, null, true, Session.Current.ID, false);
                                
                                // Unlike the main-document scan, this case refreshes the list
                                // itself and passes false to the tree update.
                                seznam.RefreshDataset();

                                EloUtils.AktualizujStromDokumentu(false, param, this.Agenda);
                            }
                            break;
                        }

                    case "PRIDEJ_PRILOHU_MAIL":
                        {
                            if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_MailBox"))
                            {
                                param = ag.ParamProPridaniPrilohy();

                                // ParamProPridaniPrilohy may return null; then no form opens and
                                // no message is shown.
                                if (param != null)
                                    frm = new frmDokumentyEloMail(param);
                            }
                            else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            break;
                        }
                    case "PRIDEJ_PRILOHU_PRINTER":
                        {
                            if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_Printer"))
                            {
                                param = ag.ParamProPridaniPrilohy();
                                if (param != null)
                                    frm = new frmDokumentyEloPrinter(param);
                            }
                            else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            break;
                        }
                    case "PREJMENOVAT":
                        {
                            frmDokumentyDetail frmRename = new frmDokumentyDetail();
                            // The rename form is loaded from the row's id and the row itself, and
                            // is given the list as the object it refreshes.
                            frmRename.Nacti(seznam.CurrentDataRow["id"].ToString(), seznam.CurrentDataRow);
                            frmRename.objektProRefresh = seznam;
                            frmRename.ShowAsForm(ag);
                            break;
                        }

                    case "OPRAV_DISK":
                        {                            
                            // ParamProEdit may return null; then no form opens.
                            param = ag.ParamProEdit();
                            if (param != null)
                            {
                                frm = new frmDokumentyEloFile(param);
                            }
                            break;
                        }
                    case "OPRAV_SCANNER":
                        {
                            param = ag.ParamProEdit();
                            
                            cDokumentDMS dok = null;
                            BaseDocContainer container = null;                            
                            // Returns an operation code that SetContainerPrimaryOrActive needs
                            // after the check-in. dok and container are filled through the ref
                            // arguments.
                            int operationCreateEditDocument = param.InitOperationCreateEditDocument(ref dok, ref container);                                                        

                            // Clears the signature, time stamp and output-format marks before the
                            // new scan replaces the content.
                            dok.VymazPriznakElPodpisuRazitkaVystupnihoFormatu();

                            string scannedPath = "";
                            string dummyData = string.Empty;
                            bool close;
                            scannedPath = EloUtils.PodepsatAOrazitkovatDokument(dok, ref dummyData, false, false, true, false, out close, null);

                            if (!String.IsNullOrEmpty(scannedPath) && !close)
                            {
                                // Order after a successful scan: check the file in, save the
                                // primary entity, make the container primary or active with the
                                // stored operation code, then update the tree with the save
                                // result.
                                DMSUtilsServer.CheckinFile(dok, ref container, scannedPath, null, true, Session.Current.ID, false);
                                bool updated = param.SaveAgendaPrimaryEntity();
                                EloUtils.SetContainerPrimaryOrActive(param, container, operationCreateEditDocument, this.Agenda);
                                EloUtils.AktualizujStromDokumentu(updated, param, this.Agenda);
                            }
                            break;
                        }
                    case "OPRAV_MAIL":
                        {
                            if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_MailBox"))
                            {
                                param = ag.ParamProEdit();
                                if (param != null)
                                {
                                    frm = new frmDokumentyEloMail(param);
                                }
                            }
                            else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            break;
                        }
                    case "OPRAV_PRINTER":
                        {
                            if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_Printer"))
                            {
                                param = ag.ParamProEdit();
                                if (param != null)                                    
                                {
                                    // The active container is preferred; the primary container is
                                    // the fallback.
                                    BaseDocContainer container = param.activeContainer;
                                    if (container == null)
                                        container = param.PrimaryContainer;
                                    // Reprinting is refused as soon as Documents.Count is above
                                    // zero; a single attached file is enough to block it.
                                    if(container.Documents.Count > 0)
                                        Prizpusobeni.CYVETOAplication.MessageBox.Show("Štítky lze znovu tisknout jen pokud není žádný dokument k záznamu připojen.");
                                    else
                                    {
                                        frm = new frmDokumentyEloPrinter(param);
                                    }
                                }
                            }
                            else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            break;
                        }
                    case "SMAZVAZBU":
                        {
                            
                            // Without a selected row this case does nothing. The rights check
                            // comes after the row check, so an empty list never shows the denial
                            // message.
                            if (seznam.CurrentDataRow != null)
                            {
                                if (CYVETO.CYVETOFramework.Session.Current.Rights.IsAccessExecute(guidProPravo + "_SmazVazbuNaDMS"))
                                {
                                    if (Prizpusobeni.CYVETOAplication.MessageBox.Show("Opravdu si přejete smazat vazbu na dokument v DMS?", "Varování", Prizpusobeni.CYVETOMessageBoxButtons.YesNo, Prizpusobeni.CYVETOMessageBoxIcon.Question) == CYVETO.Prizpusobeni.CYVETODialogResult.Yes)
                                    {
                                        cDokumentDMS dokument = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(seznam.CurrentDataRow["id"].ToString());
                                        // DeleteAndClearRelation returns the updated primary
                                        // entity, which replaces the agenda's reference.
                                        ag.agendaPrimaryEntity = dokument.DeleteAndClearRelation(ag.agendaPrimaryEntity);
                                        seznam.RefreshRow(dokument.ID, false);
                                        // If the list has no current row after RefreshRow, the
                                        // agenda's primary record is cleared. A fresh primary
                                        // container is built and marked as having its main
                                        // document deleted, and both this list and the parent row
                                        // are refreshed.
                                        if (seznam.CurrentDataRow == null)
                                        {
                                            ag.agendaPrimaryRecord = null;
                                            ag.agendaPrimaryContainer = VratPrimarniKontejner(ag.agendaPrimaryEntity, ag.IDNadrizenaAgenda);
                                            if (ag.agendaPrimaryContainer != null)
                                            {
                                                ag.agendaPrimaryContainer.JeSmazanHlavniDokument = true;
                                            }
                                            seznam.RefreshDataset();
                                            RefreshAlfaAgend();
                                        }
                                    }
                                }
                                else Prizpusobeni.CYVETOAplication.MessageBox.Show("Přístup k funkci odmítnut.");
                            }
                            break;
                        }
                    case "SMAZ":
                        {
                            if (seznam.CurrentDataRow != null)
                            {
                                cDokumentDMS dokument = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(seznam.CurrentDataRow["id"].ToString());
                                // The document's Deleted value is compared with the Odpojeny value
                                // of the conversion table. A connected document is detached only
                                // after Yes, and the parent row is refreshed too. A detached one
                                // is reconnected at once, and only this list is refreshed.
                                if (!CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Odpojeny.Equals(dokument.Deleted.Value))
                                {
                                    if (Prizpusobeni.CYVETOAplication.MessageBox.Show("Opravdu si přejete odpojit tento dokument?", "Varování", Prizpusobeni.CYVETOMessageBoxButtons.YesNo, Prizpusobeni.CYVETOMessageBoxIcon.Question) == CYVETO.Prizpusobeni.CYVETODialogResult.Yes)
                                    {
                                        DMSUtilsSingle_Proxy.AttachDetachDMSDocument(dokument);
                                        seznam.RefreshDataset();
                                        RefreshAlfaAgend();
                                    }
                                }
                                else
                                {
                                    DMSUtilsSingle_Proxy.AttachDetachDMSDocument(dokument);
                                    seznam.RefreshDataset();
                                }
                            }
                            break;
                        }
                    case "ULOZ":
                        {
                            // isAuthorized shows its own denial message, so this case stays silent
                            // when it returns false.
                            if (seznam.CurrentDataRow != null &&
                                isAuthorized(seznam.CurrentDataRow))
                            {
                                cDokumentDMS dokument = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(seznam.CurrentDataRow["id"].ToString());

                                // Only a non-null result from SaveEloDocToFile shows the success
                                // message.
                                if (EloUtils.SaveEloDocToFile(dokument) != null)
                                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument byl úspěšně uložen.");


                            }
                            break;
                        }
                    case "ZOBRAZ":
                        {
                            if (seznam.CurrentDataRow != null &&
                                isAuthorized(seznam.CurrentDataRow))
                            {
                                EloUtils.ShowEloDoc(seznam.CurrentDataRow["id"].ToString());
                            }
                            break;
                        }

                    // Signing and stamping share one helper: pouzeRazitko is false for signing and
                    // true for stamping only. The helper reports its own errors, so the tree
                    // refresh after it runs even when signing fails.
                    case "PODEPSAT":
                        {
                            podepsatNeboOrazitkovatDokumentZEla(false, ag, seznam);
                            if (this.Agenda is AgendaDokumentyElo)
                            {
                                ((AgendaDokumentyElo)this.Agenda).ObnovStromPokudExistuje();
                            }
                            break;
                        }
                    case "ORAZITKOVAT":
                        {
                            podepsatNeboOrazitkovatDokumentZEla(true, ag, seznam);
                            if (this.Agenda is AgendaDokumentyElo)
                            {                                
                                ((AgendaDokumentyElo)this.Agenda).ObnovStromPokudExistuje();
                            }
                            break;
                        }
                    case "CHECKSIGN":
                        {
                            // Runs only with a current row; the check itself works on the edit
                            // parameter from ParamProEdit.
                            if(seznam.CurrentDataRow != null)
                                EloUtils.CheckSign(ag.ParamProEdit());
                            break;
                        }
                    case "VYPRAVIT":
                        {
                            if (seznam.CurrentDataRow != null)
                            {
                                
								// The proxy works on the document with this row id. Its result
								// picks the message below: true leads to the "zařazen" message,
								// false to the "vyřazen" message.
								bool pripravitJakoDokumentNaOdeslani = LanbeVan.SpisovaSluzba.cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(seznam.CurrentDataRow["id"].ToString(), null, Session.Current.ID);

                                seznam.RefreshDataset();
                                RefreshAlfaAgend();
                                
                                if (pripravitJakoDokumentNaOdeslani)
                                {
                                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument byl úspěšně zařazen do elektronické výpravny.");
                                }
                                else
                                {
                                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument byl úspěšně vyřazen z elektronické výpravny.");
                                }
                            }
                            break;
                        }
                    case "ODESLATPISDOELVYPRAVNY":
                        {
                            if (seznam.CurrentDataRow != null)
                            {
                                System.Data.DataTable dt = seznam.GetDataTable();
                                // The whole list table goes to ShowRegisteredDocumentsList
                                // together with the private callback. The callback runs the
                                // assigned delegate and returns its result.
                                AgendaDokumentyElo.ShowRegisteredDocumentsList(dt, poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla_doIt);
                            }
                            break;
                        }
                    case "REFRESH":
                        {
                            seznam.RefreshDataset();
                            break;
                        }
                    case "VYNECHATZPRENOSU":
                        {
                            if (seznam.CurrentDataRow != null)
                            {
                                // Field<bool> needs the "priloha" column to hold a non-null bool.
                                // Only attachment rows with a SIP file id are changed; an
                                // attachment without one is skipped with no message.
                                if (seznam.CurrentDataRow.Field<bool>("priloha"))
                                {
                                    if (!string.IsNullOrEmpty(seznam.CurrentDataRow["SipSouborId"].ToString()))
                                    {
                                        LanbeVan.ERMSSpravaElektronickychDokumentu.cERMSSIPSoubor dokument = new LanbeVan.ERMSSpravaElektronickychDokumentu.cERMSSIPSoubor(Session.Current.ID);
                                        dokument = (LanbeVan.ERMSSpravaElektronickychDokumentu.cERMSSIPSoubor)dokument.ClientLoad(seznam.CurrentDataRow["SipSouborId"].ToString());
                                        // The message follows the old value. Old false means the
                                        // file is now left out of the transfer; old true means it
                                        // is back in.
                                        bool vynechat = dokument.VynechatZPrenosu.ToBoolean();
                                        dokument.VynechatZPrenosu = !vynechat;
                                        dokument.ClientSave();
                                        if (!vynechat)
                                        {
                                            Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument byl úspěšně vynechán z přenosu.");
                                        }
                                        else
                                        {
                                            Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument byl úspěšně zařazen do přenosu.");
                                        }

                                        seznam.RefreshDataset();
                                    }
                                }
                                else
                                {
                                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Vynechání z přenosu je možné pouze pro dokumenty připojené jako doplňující dokument.");
                                }
                            }
                            break;
                        }
                }
                // Form cases only set frm. The file form also gets the dispatch checkbox
                // visibility and the option to keep the original file, then opens on the agenda.
                if (frm != null)
                {
                    if (frm is frmDokumentyEloFile)
                    {
                        frm.ZaraditDoElVypravnyVisible = zobrazitMenuVypravit;
                        frm.ZobrazitUlozeniOriginalnihoSouboru = true;
                    }
                    frm.ShowAsForm(ag);
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                
            }
        }


        /// <summary>
        /// Returns true unless access checking is on and the row is marked cSSISDSdoVlastnichRukou.
        /// For such a row, pristupKPisemnosti must be true and cFunkcniMisto_id must differ from
        /// the string form of Guid.Empty. Example: marked row, access true, workplace equal to
        /// Guid.Empty gives false. Every false result shows the info message here first.
        /// </summary>
        private bool isAuthorized(DataRow dr)
        {
            bool result = true;

            if (kontrolovatPristup)
            {

                // Field<bool> and Convert.ToBoolean both throw on DBNull, so both columns must be
                // filled whenever checking is on; the exception reaches OnSelect's handler.
                bool sisDoVlastnichRukou = dr.Field<bool>("cSSISDSdoVlastnichRukou");

                bool prilohaPisPristupna = Convert.ToBoolean(dr["pristupKPisemnosti"]);

                string dokPisemnostFunkcniMisto = dr["cFunkcniMisto_id"].ToString();
                bool dokPisemnostFunkcniMistoVydefinovano;

                Guid emptyGuid = Guid.Empty;
                
                dokPisemnostFunkcniMistoVydefinovano = dokPisemnostFunkcniMisto != emptyGuid.ToString();



                // A row not marked for personal delivery is granted outright. A marked row needs
                // both the access flag and a defined workplace.
                bool pristup = !sisDoVlastnichRukou ? true :
                    prilohaPisPristupna && dokPisemnostFunkcniMistoVydefinovano;
                if (!pristup)
                {
                    Prizpusobeni.CYVETOAplication.MessageBox.Show("Nemáte přístup k této příloze písemnosti do vlastních rukou.", "Info");
                    result = false;
                }



            }

            return result;
        }

        /// <summary>
        /// Maps the primary entity's runtime type to a matching document container; the first
        /// matching branch wins. Unlisted types and a null entity give null. The accounting and
        /// invoice containers also receive the agenda id, and received and issued invoices share
        /// FaDokladDocContainer.
        /// </summary>
        public PrimaryDocContainer VratPrimarniKontejner(IObjectDMS agendaPrimaryEntity, string idAgendy)
        {
            PrimaryDocContainer result = null;

            if(agendaPrimaryEntity is LanbeVan.SmlouvyAObjednavky.cSmlouva)
            {
                result = new LanbeVan.SmlouvyAObjednavky.SmlouvaDocContainer((LanbeVan.SmlouvyAObjednavky.cSmlouva)agendaPrimaryEntity);
            }
            else if(agendaPrimaryEntity is LanbeVan.SmlouvyAObjednavky.cObjednavka)
            {
                result = new LanbeVan.SmlouvyAObjednavky.ObjednavkaDocContainer((LanbeVan.SmlouvyAObjednavky.cObjednavka)agendaPrimaryEntity);
            }
            else if(agendaPrimaryEntity is LanbeVan.RTRozpocet.cRTNNVUvolneni)
            {
                result = new LanbeVan.RTRozpocet.RTNNVUvolneniDocContainer((LanbeVan.RTRozpocet.cRTNNVUvolneni)agendaPrimaryEntity);
            }
            else if (agendaPrimaryEntity is LanbeVan.RTRozpocet.cRTRozpoctoveOpatreni)
            {
                result = new LanbeVan.RTRozpocet.RTRozpoctoveOpatreniDocContainer((LanbeVan.RTRozpocet.cRTRozpoctoveOpatreni)agendaPrimaryEntity);
            }
            else if (agendaPrimaryEntity is LanbeVan.RTRozpocet.cRTZaznam)
            {
                result = new LanbeVan.RTRozpocet.RTZaznamDocContainer((LanbeVan.RTRozpocet.cRTZaznam)agendaPrimaryEntity);
            }
            else if(agendaPrimaryEntity is CYVETO.LanbeVan.SpisovaSluzba.cPisemnost)
            {
                result = new LanbeVan.SpisovaSluzba.PisemnostDocContainer((LanbeVan.SpisovaSluzba.cPisemnost)agendaPrimaryEntity);
            }
            else if (agendaPrimaryEntity is CYVETO.LanbeVan.SmlouvyAObjednavky.cZadanka)
            {
                result = new LanbeVan.SmlouvyAObjednavky.ZadankaDocContainer((LanbeVan.SmlouvyAObjednavky.cZadanka)agendaPrimaryEntity);
            }
            else if (agendaPrimaryEntity is CYVETO.LanbeVan.UTPodvojneUcetnictvi.cUTDoklad)
            {
                result = new LanbeVan.UTPodvojneUcetnictvi.UtDokladDocContainer((LanbeVan.UTPodvojneUcetnictvi.cUTDoklad)agendaPrimaryEntity,idAgendy);
            }
			else if (agendaPrimaryEntity is CYVETO.LanbeVan.PodvojneUcetnictvi.cUcDoklad)
			{
				result = new LanbeVan.PodvojneUcetnictvi.UcDokladDocContainer((LanbeVan.PodvojneUcetnictvi.cUcDoklad)agendaPrimaryEntity, idAgendy);
			}
            else if (agendaPrimaryEntity is CYVETO.LanbeVan.Fakturace.cFaPrijatyDoklad)
            {
                result = new LanbeVan.Fakturace.FaDokladDocContainer((LanbeVan.Fakturace.cFaPrijatyDoklad)agendaPrimaryEntity, idAgendy);
            }
            else if (agendaPrimaryEntity is CYVETO.LanbeVan.Fakturace.cFaVydanyDoklad)
            {
                result = new LanbeVan.Fakturace.FaDokladDocContainer((LanbeVan.Fakturace.cFaVydanyDoklad)agendaPrimaryEntity, idAgendy);
            }
                       

            return result;


        }


        /// <summary>
        /// Pro processovani pisemnosti
        /// </summary>
        /// <returns></returns>
        private bool poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla_doIt()
        {
            // The delegate property must be assigned before this runs; it is called with the
            // parent agenda, the primary entity and null. A true result switches the menu to
            // read-only, which later Synchronize calls honour. Both lists are refreshed whatever
            // the result, and the result goes back to ShowRegisteredDocumentsList.
            bool result = poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla(base.Agenda.NadAgenda, ((AgendaDokumentyElo)base.Agenda).agendaPrimaryEntity, null);
            
                if (result) this.ReadOnly = true;
            RefreshAgend();
            RefreshAlfaAgend();
            return result;
        }

        public void RefreshAgend()
        {
            ((ISeznamSCudly)base.Agenda.Seznam).RefreshDataset();
        }

        public void RefreshAlfaAgend()
        {
            // Refreshes only the parent agenda's row for the primary entity. It acts only when a
            // parent agenda exists and its list supports row refresh, and needs
            // agendaPrimaryEntity to be set.
            if ((base.Agenda.NadAgenda != null) && (base.Agenda.NadAgenda.Seznam is CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma))
                ((CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)base.Agenda.NadAgenda.Seznam).RefreshRow(((AgendaDokumentyElo)this.Agenda).agendaPrimaryEntity.ID, false);
        }


        /// <summary>
        /// Provadi podepsani dokumentu v DB
        /// </summary>
        /// <param name="pouzeRazitko"></param>
        /// <param name="agenda"></param>
        /// <param name="seznam"></param>
        private void podepsatNeboOrazitkovatDokumentZEla(bool pouzeRazitko, AgendaDokumentyElo agenda, ISeznamSCudly seznam)
        {
            // With no current row nothing happens. The wait window opens before any DMS work and
            // is closed in finally, so it goes away on success, failure and a null parameter
            // alike. Errors are reported here and not passed on.
            if (seznam.CurrentDataRow != null)
            {
                string cekOkno = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Navazování spojení s DMS databází...");
                try
                {
                    EloDocFrmParametr param = agenda.ParamProEdit();
                    if (param != null)
                    {
                        string cekOknoText = null;
                        if (pouzeRazitko)
                            cekOknoText = "Probíhá elektronické orazítkování";
                        else
                        {
                            cekOknoText = "Probíhá elektronické podepsání";
                            if (zobrazitMenuOdeslatPisemnostDoElVypravny)
                                cekOknoText += ", orazítkování";
                            

                        }

                        if (zobrazitMenuOdeslatPisemnostDoElVypravny)
                            cekOknoText += " a zařazení dokumentu do elektronické výpravny...";
                        else
                            cekOknoText += " dokumentu...";


                        // The window's text depends only on pouzeRazitko.
                        if (pouzeRazitko)
                            CYVETO.WinControls.Custom.CekaciOkno.ZmenText("Probíhá elektronické orazítkování dokumentu...");
                        else
                            CYVETO.WinControls.Custom.CekaciOkno.ZmenText("Probíhá elektronické podepsání dokumentu...");

                        // The result reports separately whether the document was signed, stamped
                        // and placed in the dispatch. The list refresh and the messages below run
                        // only when Podepsano is true.
                        EloUtils.PodepsatNeboOrazitkovatDokumentZElaBack vraceniDat = EloUtils.PodepsatNeboOrazitkovatDokumentZEla(param, pouzeRazitko, zobrazitMenuOdeslatPisemnostDoElVypravny, true);
                        if (vraceniDat.Podepsano)
                        {
                            seznam.RefreshDataset();

                            // In a stamp-only run with Orazitkovano false, the user is told that
                            // no stamp was added. The parent row is refreshed in either branch.
                            if (pouzeRazitko && !vraceniDat.Orazitkovano)
                                Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument nebyl elektronicky orazítkován.", "Info", Prizpusobeni.CYVETOMessageBoxButtons.OK, Prizpusobeni.CYVETOMessageBoxIcon.Information);
                            else
                            {
                                cekOknoText = "Dokument byl úspěšně elektronicky podepsán";
                                if(vraceniDat.Orazitkovano)
                                    cekOknoText += ", orazítkován"; 
                                if (vraceniDat.Zarazeno)
                                    cekOknoText += " a zařazen do elektronické výpravny.";
                            }
                            RefreshAlfaAgend();
                            
                        }

                        
                    }
                }
                catch (Exception ex)
                {
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                    
                }
                finally
                {
                    CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(cekOkno);
                }
            }


        }

        /// <summary>
        /// Rights cached by the first constructor under the rights prefix: removing the DMS link,
        /// adding from the mailbox, and adding through barcode labels. They stay false after the
        /// second constructor.
        /// </summary>
        bool bSmazatVazbu;
        bool addFromMailVisible;
        bool addFromPrinterVisible;

        /// <summary>
        /// Enables or disables the items for the current row dr, or for an empty selection when dr
        /// is null. Each decision combines readOnly, the cached rights, the agenda's own
        /// addFromMailVisible and addFromPrinterVisible flags, and the row's deleted and
        /// typDokumentu values.
        /// </summary>
        public void Synchronize(string UID, DataRow dr)
        {

            AgendaDokumentyElo ag = (AgendaDokumentyElo)this.Agenda;            

            // SetEnableOnMenuItem is keyed by this agenda ID together with the item uid.
            string gid = ag.ID;            

            // Without the link-removal right the item is disabled up front. With the right, its
            // state is set from the row below.
            if (!bSmazatVazbu)  SetEnableOnMenuItem(gid, "SMAZVAZBU", false);


            // SMAZ is first set from readOnly alone; both branches below set it again.
            SetEnableOnMenuItem(gid, "SMAZ", !readOnly);

            // Main-document adds need an editable menu, a sub-agenda and no primary record yet.
            // Once a main document exists, agendaPrimaryRecord is non-null and the file and
            // scanner adds go off.
            bool enablePridejXfromFile = !readOnly &&
                                       ag.jsemPodAgenda &&
                                       ag.agendaPrimaryRecord == null;
            SetEnableOnMenuItem(gid, "PRIDEJ_DISK", enablePridejXfromFile);
            SetEnableOnMenuItem(gid, "PRIDEJ_SCANNER", enablePridejXfromFile);
            // Adding from the mailbox is offered only when the parent agenda is
            // SS_PISEMNOSTI_K_VYRIZENI, and it then also needs the agenda's mail flag. In every
            // other agenda it is disabled.
            if(ag.IDNadrizenaAgenda != null && 
                ag.IDNadrizenaAgenda.Equals("SS_PISEMNOSTI_K_VYRIZENI"))
            {
                SetEnableOnMenuItem(gid, "PRIDEJ_MAIL", enablePridejXfromFile && ag.addFromMailVisible);
            }
            else
            {
                SetEnableOnMenuItem(gid, "PRIDEJ_MAIL", false);
            }
            SetEnableOnMenuItem(gid, "PRIDEJ_PRINTER", enablePridejXfromFile && ag.addFromPrinterVisible);

            if (dr != null)
            {

                // A row may be changed when the menu is editable and the row either has no
                // typDokumentu column or has typDokumentu 0. For example, typDokumentu 1 disables
                // replace, rename, link removal, signing, stamping and dispatch marking. The cast
                // requires the column to hold an int.
                bool enableModify = !readOnly && (
                    !dr.Table.Columns.Contains("typDokumentu") ||
                     (int)dr["typDokumentu"] == 0);

                // True when the row's deleted value equals the Zniceny value; every row action
                // below is switched off for such a row.
                bool enable_CDokumentDMSDel = dr["deleted"].ToString() == CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Zniceny;


                SetEnableOnMenuItem(gid, "OPRAV_DISK", enableModify && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "OPRAV_SCANNER", enableModify && !enable_CDokumentDMSDel);
                // Mail and printer replacement need both the agenda's flag and the cached right.
                SetEnableOnMenuItem(gid, "OPRAV_MAIL", enableModify && ag.addFromMailVisible && addFromMailVisible && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "OPRAV_PRINTER", enableModify && ag.addFromPrinterVisible && addFromPrinterVisible && !enable_CDokumentDMSDel);

                SetEnableOnMenuItem(gid, "PREJMENOVAT", enableModify && !enable_CDokumentDMSDel);
                // This setting of SMAZ follows only the deleted state, without readOnly.
                SetEnableOnMenuItem(gid, "SMAZ", !enable_CDokumentDMSDel);

                // With the right, link removal follows the same rule as the other modifying items.
                if (bSmazatVazbu)
                    SetEnableOnMenuItem(gid, "SMAZVAZBU", enableModify && !enable_CDokumentDMSDel);


                // Viewing and saving need the row's deleted value to equal Pripojeny, compared
                // ignoring case. A detached row can still be reconnected through SMAZ but cannot
                // be opened or saved.
                bool enableAccessToPris = string.Equals(dr["deleted"].ToString(), CYVETO.CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Pripojeny, StringComparison.OrdinalIgnoreCase);


                SetEnableOnMenuItem(gid, "ZOBRAZ", enableAccessToPris && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "ULOZ", enableAccessToPris && !enable_CDokumentDMSDel);


                // Signing, stamping and dispatch marking use the same rule as replacement.
                SetEnableOnMenuItem(gid, "PODEPSAT", enableModify && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "ORAZITKOVAT", enableModify && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "VYPRAVIT", enableModify && !enable_CDokumentDMSDel);

                // True when the row has no cDokumentDMS_ID; DBNull counts too, since concatenating
                // it with "" gives an empty string. So attachments can be added only while a row
                // without a parent document is selected.
                bool jeToPriloha = !readOnly && string.IsNullOrEmpty(dr["cDokumentDMS_ID"] + "");
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_DISK", jeToPriloha && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_SCANNER", jeToPriloha && !enable_CDokumentDMSDel);
                // Mail and printer attachment adds again need both the agenda's flag and the
                // cached right.
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_MAIL", jeToPriloha && ag.addFromMailVisible && addFromMailVisible && !enable_CDokumentDMSDel);
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_PRINTER", jeToPriloha && ag.addFromPrinterVisible && addFromPrinterVisible && !enable_CDokumentDMSDel);

            }
            else
            {
                // With no current row a main document can be added in any agenda that is not
                // read-only; the printer add needs its right as well.
                SetEnableOnMenuItem(gid, "PRIDEJ_DISK", !readOnly);
                SetEnableOnMenuItem(gid, "PRIDEJ_SCANNER", !readOnly);
                // With no row, the mailbox add still uses enablePridejXfromFile. It therefore also
                // needs a sub-agenda without a primary record, unlike the file and scanner adds
                // just above.
                if (ag.IDNadrizenaAgenda != null &&
                    ag.IDNadrizenaAgenda.Equals("SS_PISEMNOSTI_K_VYRIZENI"))
                {
                    SetEnableOnMenuItem(gid, "PRIDEJ_MAIL", enablePridejXfromFile && ag.addFromMailVisible);
                }
                else
                {
                    SetEnableOnMenuItem(gid, "PRIDEJ_MAIL", false);
                }
                SetEnableOnMenuItem(gid, "PRIDEJ_PRINTER", !readOnly && ag.addFromPrinterVisible && addFromPrinterVisible);

                // With nothing selected, every attachment add and every row action is turned off.
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_DISK", false);
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_SCANNER", false);
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_MAIL", false);
                SetEnableOnMenuItem(gid, "PRIDEJ_PRILOHU_PRINTER", false);

                SetEnableOnMenuItem(gid, "OPRAV_DISK", false);
                SetEnableOnMenuItem(gid, "OPRAV_SCANNER", false);
                SetEnableOnMenuItem(gid, "OPRAV_MAIL", false);
                SetEnableOnMenuItem(gid, "OPRAV_PRINTER", false);

                SetEnableOnMenuItem(gid, "PREJMENOVAT", false);
                SetEnableOnMenuItem(gid, "SMAZVAZBU", false);
                SetEnableOnMenuItem(gid, "SMAZ", false);


                
                SetEnableOnMenuItem(gid, "ULOZ", false);

                SetEnableOnMenuItem(gid, "ZOBRAZ", false);


                SetEnableOnMenuItem(gid, "PODEPSAT", false);
                SetEnableOnMenuItem(gid, "ORAZITKOVAT", false);
                SetEnableOnMenuItem(gid, "VYPRAVIT", false);
            }
        }
    }
}
