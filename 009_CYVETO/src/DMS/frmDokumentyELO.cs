/*
 * Provides the base form for saving a file into the document store, either as the primary document
 * of a record or as a supplementary document attached to it; subclasses supply validation, content
 * acquisition and the document body. The constructor takes an EloDocFrmParametr and checks execute
 * rights for the printer and mailbox variants. UpravitPodleParam then picks primary or attachment
 * mode, sets the heading, proposes a name and points txtProNazev at the active name box. Both save
 * items run Validate and then ProcessDokument, which creates or edits the cDokumentDMS record,
 * checks in the file through the PopulateDocument callback, saves the agenda's primary entity and
 * updates the document tree. Save-and-add then swaps in a fresh parameter for a new attachment,
 * while plain save closes the form; ulozeniSelhalo and itemUlozOrUlozAPridej_Clicked carry the
 * outcome to the click handlers and the closing handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using Microsoft.Win32;
using CYVETO.Sys.Pdf;
using CYVETO.WinControls.Basic;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.DMS
{
    /// <summary>
    /// Not usable on its own: StartNewAcquiring, Validate and PopulateDocument throw
    /// NotSupportedException here, so every save path depends on a subclass overriding them.
    /// </summary>
    public class frmDokumentyElo : frmUlozAPridej
    {
        /// <summary>
        /// Optional record whose ID is sent along when the document is passed to the electronic
        /// dispatch call; when it is null, a null ID is sent.
        /// </summary>
        internal IObjectDMS entity;
        /// <summary>
        /// Describes the target record, containers and edit mode; it is read by UpravitPodleParam
        /// and ProcessDokument and replaced wholesale after save-and-add.
        /// </summary>
        public EloDocFrmParametr edfp;
        /// <summary>
        /// When true, ProcessDokument asks kontrolaElektronickehoPodpis first; a false answer skips
        /// the whole save while ulozeniSelhalo stays false.
        /// </summary>
        public bool KontrolovatElektronickyPodpis = false;

        /// <summary>
        /// Must be set before UpravitPodleParam runs, because it switches new documents to the
        /// "Elektronická …" default name instead of a numbered one; changing it later renames
        /// nothing until UpravitPodleParam runs again.
        /// </summary>
        public bool JeToElektronickaFaktura = false;

        public frmDokumentyElo ()
        {
            InitializeComponent();

            ZaraditDoElVypravnyVisible = false;
            // The keep-original checkbox starts from the session's storage setting even though the
            // checkbox itself stays hidden unless ZobrazitUlozeniOriginalnihoSouboru shows it.
            UlozitOriginalniSoubor = DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID);

            // Captures the designer label text before UpravitPodleParam overwrites the label, so
            // later calls after save-and-add format from the original text instead of an already
            // formatted one.
            lblPrimaryEntityNameFormatString = lblPrimaryEntityName.Text;
            btnUloz.ItemUloz.Click += ItemUloz_Click;
            btnUloz.ItemUlozAPridej.Click += ItemUlozAPridej_Click;
            ClosingForm += new System.ComponentModel.CancelEventHandler(frmDokumentyElo_ClosingForm);
        }

        public frmDokumentyElo(EloDocFrmParametr edfp)
            : this(edfp, false)
        {
        }

        public frmDokumentyElo(EloDocFrmParametr edfp, bool jeToElektronickaFaktura)
            : this()
        {
			JeToElektronickaFaktura = jeToElektronickaFaktura;

            // The required right is built from the document type plus a suffix for the printer and
            // mailbox subclasses; inside this base constructor the runtime type is already the
            // subclass, so the type checks see it. The plain form keeps an empty suffix and skips
            // the check.
            string athend = "";
            if (this is frmDokumentyEloPrinter) athend = "_Printer";
            if (this is frmDokumentyEloMail) athend = "_MailBox";
            if (athend.Length > 0)
                if (!Session.Current.Rights.IsAccessExecute("cDokumentDMS" + edfp.DocContainerTemplate.DocumentType.ToString() + athend))
                    throw new CYVETOFramework.Exceptions.AccessDeniedException("Přístup k funkci odmítnut.");                              

            this.edfp = edfp;
            UpravitPodleParam ();
            // Remembers the proposed name so ProcessDokument can tell whether the user edited it.
            puvodniVygenerovaneJmeno = txtProNazev.Text;
        }

        /// <summary>
        /// Refreshes the menu's agenda list only after a save item was clicked (whether or not that
        /// save succeeded) and only when the menu is a MenuDokumentyElo; errors are shown and do
        /// not cancel the close.
        /// </summary>
        void frmDokumentyElo_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (itemUlozOrUlozAPridej_Clicked)
                    if (Agenda != null && Agenda.AvMenu != null && Agenda.AvMenu is MenuDokumentyElo) ((MenuDokumentyElo)Agenda.AvMenu).RefreshAlfaAgend();
            }
            catch (Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }
        
        /// <summary>
        /// Finds the lowest free sequence number for a new attachment name and stores it in
        /// poradiDokumentu. It loads the documents whose CDokumentDMS_id equals the primary
        /// record's ID, starts at their count plus one, and increments while the generated name,
        /// compared lower-cased and trimmed, is taken. Example: attachments "Dokument 1 k 'X'" and
        /// "Dokument 3 k 'X'" give a start of 3, which is taken, so the result is 4. Without a
        /// primary record ID, poradiDokumentu keeps its previous value.
        /// </summary>
        private void nastavAktualniPoradiDokumentu(string entityName)
        {
            if (edfp.primaryRecord != null && !string.IsNullOrEmpty(edfp.primaryRecord.ID))
            {
                var vysledky = cDokumentDMS.LoadToList((DBGuid)Session.Current.ID.ToString(), HL => HL.CDokumentDMS_id.ToString() == edfp.primaryRecord.ID, null);
                List<string> vsechnaJmenaDokumentu = vysledky.Select(p => p.Jmeno.ToString().ToLower().Trim()).ToList();
                poradiDokumentu = vysledky.Count + 1;
                string suggestedName = vratJmenoSPoradovymCislem(entityName, poradiDokumentu).ToLower().Trim();

                // Ends because the name list is finite and each pass moves to a higher number.
                bool loop = true;
                while (loop)
                {
                    if (!vsechnaJmenaDokumentu.Contains(suggestedName))
                        loop = false;
                    else
                    {
                        poradiDokumentu++;
                        suggestedName = vratJmenoSPoradovymCislem(entityName, poradiDokumentu).ToLower().Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Switches the form between primary and attachment mode from edfp. It fills the record
        /// fields, sets the heading, enables only the name box that applies, points txtProNazev at
        /// that box and proposes a name; it runs at construction and again after save-and-add.
        /// </summary>
        private void UpravitPodleParam ()
        {
            string stringDocType = BaseDocContainer.DocumentTypeAsStringGenitive(edfp.DocContainerTemplate.DocumentType);

            string entityName = edfp.DocContainerTemplate.EntityName;
            // A missing entity name becomes empty, so the ToLower call used for e-invoice names
            // cannot throw.
            if (entityName == null) entityName = "";

            lblPrimaryEntityName.Text = String.Format(lblPrimaryEntityNameFormatString, stringDocType);
            txtPrimaryEntityName.Text = entityName;

            // Attachment mode: the primary document already exists, so its name is only shown,
            // primaryRecord must be set, and the attachment name is the one edited.
            if (edfp.primaryContainerDone)
            {
                txtPrimaryDocName.Enabled = false;
                txtAttachmentName.Enabled = true;

                // txtProNazev is the box ProcessDokument takes the name from.
                txtProNazev = txtAttachmentName;

                txtPrimaryDocName.Text = edfp.primaryRecord.Jmeno.ToString();

                // An existing attachment is being edited when IsEdit is set or the active
                // container already holds documents; activeRecord then supplies the name.
                if (edfp.IsEdit || (edfp.activeContainer != null && ((EloDocumentContainer)edfp.activeContainer).Documents.Count > 0))
                {
                    NadpisNadForm = "Doplňující dokument " + stringDocType + " - úprava";
                    txtAttachmentName.Text = edfp.activeRecord.Jmeno.ToString();
                }
                else
                {
                    NadpisNadForm = "Doplňující dokument " + stringDocType + " - nová";

                    if (JeToElektronickaFaktura)
                        txtAttachmentName.Text = "Elektronická " + entityName.ToLower();
                    else
                    {
                        // Only this numbered default sets kontrolovatJmeno, allowing
                        // ProcessDokument to renumber the name at save time if the user leaves it
                        // unchanged.
                        txtAttachmentName.Text = vratJmenoSPoradovymCislem(entityName);
                        kontrolovatJmeno = true;
                    }
                }
            }
            else
            {
                txtPrimaryDocName.Enabled = true;
                txtAttachmentName.Enabled = false;

                txtProNazev = txtPrimaryDocName;

                // The primary document counts as existing when IsEdit is set, or when the
                // container has documents and its main document is not flagged as deleted; a
                // deleted main document falls through to the new-document branch.
                if (edfp.IsEdit || (edfp.PrimaryContainer != null && edfp.PrimaryContainer.Documents.Count > 0 && !edfp.PrimaryContainer.JeSmazanHlavniDokument))
                {
                    NadpisNadForm = "Dokument " + stringDocType + " - úprava";
                    // primaryRecord is preferred, with activeRecord used when it is null.
                    txtPrimaryDocName.Text = (edfp.primaryRecord ?? edfp.activeRecord).Jmeno.ToString();                    
                }
                else
                {
                    NadpisNadForm = "Dokument " + stringDocType + " - nový";

                    // New primary documents get sequence number 0 without any lookup of existing
                    // names.
                    if (JeToElektronickaFaktura)
                        txtPrimaryDocName.Text = "Elektronická " + entityName.ToLower();
                    else
                        txtPrimaryDocName.Text = "Dokument 0 " + " k '" + entityName + "'";
                }
            }
        }
        
        /// <summary>
        /// Queries the store again on every call, so two calls can return different numbers if
        /// documents were added in between. Example: entity "Smlouva" with next free number 4 gives
        /// "Dokument 4 k 'Smlouva'".
        /// </summary>
        private string vratJmenoSPoradovymCislem(string entityName)
        {
            nastavAktualniPoradiDokumentu(entityName);
            return vratJmenoSPoradovymCislem(entityName, poradiDokumentu);
            
        }

        private string vratJmenoSPoradovymCislem(string entityName, int poradoveCislo)
        {
            return "Dokument " + poradoveCislo.ToString() + " k '" + entityName + "'";
        }

        /// <summary>
        /// Saves the document and keeps the form open for another supplementary document to the
        /// same record.
        /// </summary>
        public void ItemUlozAPridej_Click (object ignored1, EventArgs ignored2)
        {       
            if (Validate ())
            {
                ProcessDokument();
                // Set even when the save failed, so the closing handler still refreshes.
                itemUlozOrUlozAPridej_Clicked = true;
                if (ulozeniSelhalo)
                    return;

                StartNewAcquiring();
                
                // The fresh parameter replaces edfp; forcing primaryContainerDone and clearing the
                // active container and record leaves only IsEdit on the new parameter able to
                // select the edit branch, so normally the next free number is proposed.
                edfp = ((AgendaDokumentyElo)Agenda).ParamProPridaniPrilohy();
                
                edfp.primaryContainerDone = true;
                edfp.activeContainer = null;
                edfp.activeRecord = null;

                UpravitPodleParam();

                // Keeps the renumbering check in ProcessDokument aligned with the name proposed
                // for the next attachment.
                puvodniVygenerovaneJmeno = this.txtProNazev.Text;
            }
        }
        
        /// <summary>
        /// Saves the document, then closes the hosting window if there is one or disposes this
        /// control otherwise; a failed save leaves the form open for correction.
        /// </summary>
        public void ItemUloz_Click(object ignored1, EventArgs ignored2)
        {           
            if (Validate ())
            {
                ProcessDokument ();
                itemUlozOrUlozAPridej_Clicked = true;
                if (ulozeniSelhalo)
                    return;

                if (Thisform != null)
                    Thisform.Close();
                else
                    Dispose ();
            }
        }

        /// <summary>
        /// Subclass hook used when KontrolovatElektronickyPodpis is set: true lets the save
        /// proceed, false skips it.
        /// </summary>
        protected virtual bool kontrolaElektronickehoPodpis()
        {
            return false;
        }

        /// <summary>
        /// Performs one save. It shows a wait window, lets edfp create or prepare the record and
        /// container, names the container and checks in the file. It then saves the agenda's
        /// primary entity, runs the dispatch and post-processing hooks, and updates the tree and
        /// the primary or active container. An exception in the main part sets ulozeniSelhalo and
        /// is reported with the session ID and login name.
        /// </summary>
        private void ProcessDokument()
        {
            var cursor = WinControls.Custom.CekaciOkno.NahodOkno("Probíhá ukládání dokumentu...");
            EloDocument eloDoc = null;
            BaseDocContainer newDocCont = null;
            bool kontrolaPodpisu = true;

            if (KontrolovatElektronickyPodpis)
                kontrolaPodpisu = kontrolaElektronickehoPodpis();

            // Reset on every call so that an earlier failure does not keep the form open after a
            // later successful save.
            ulozeniSelhalo = false;
            // When the check refuses, the wait window is closed here, because the finally block
            // below is never reached.
            if (!kontrolaPodpisu)
                WinControls.Custom.CekaciOkno.ShodOkno(cursor);

            if (kontrolaPodpisu)
            {
                try
                {
                    // Disabled so a second save cannot start while this one runs; the finally
                    // block enables it again.
                    btnUloz.Enabled = false;

                    cDokumentDMS cdoc = null;

                    // Both cdoc and newDocCont come back through ref, and operations is handed to
                    // SetContainerPrimaryOrActive at the end.
                    int operations = edfp.InitOperationCreateEditDocument(ref cdoc, ref newDocCont);
                    cdoc.VymazPriznakElPodpisuRazitkaVystupnihoFormatu();

                    // An automatically proposed name that the user left untouched is recomputed,
                    // so a document saved in the meantime cannot cause a duplicate number; a typed
                    // name is kept as is. Example: "Dokument 2 k 'X'" was proposed, someone else
                    // saved number 2 first, so this save stores "Dokument 3 k 'X'".
                    if (kontrolovatJmeno && puvodniVygenerovaneJmeno == txtProNazev.Text)
                    {
                        ((EloDocumentContainer)newDocCont).Name = vratJmenoSPoradovymCislem(edfp.DocContainerTemplate.EntityName);
                    }
                    else
                    {
                        ((EloDocumentContainer)newDocCont).Name = txtProNazev.Text;
                    }

                    // CheckinFile calls back into PopulateDocument to fill the document; if the
                    // base version's exception reaches here, the outer catch marks the save as
                    // failed.
                    PopulateDocument populatingDelegate = PopulateDocument;
                    DMSUtilsServer.CheckinFile(cdoc, ref newDocCont, populatingDelegate);

                    // The result tells AktualizujStromDokumentu below how to refresh the document
                    // tree.
                    bool desidedPrimaryContainerDone = edfp.SaveAgendaPrimaryEntity();

                    // Errors from the dispatch and post-processing hooks are shown but do not mark
                    // the save as failed, and the tree update below still runs.
                    try
                    {
                        // Runs only while the checkbox is visible and passes its state, so an
                        // unchecked box still calls the service, with false.
                        if (ZaraditDoElVypravnyVisible)
                            LanbeVan.SpisovaSluzba.cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(ZaraditDoElVypravny, cdoc.ID,
                                        entity == null ? null : entity.ID, Session.Current.ID);

                        //Proved PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla pokud je implementovan
                        if (this.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla != null)
                            if (this.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla(Agenda.NadAgenda, ((AgendaDokumentyElo)Agenda).agendaPrimaryEntity,  cdoc))
                            {
                                ((MenuDokumentyElo)Agenda.AvMenu).ReadOnly = true;
                                ((MenuDokumentyElo)Agenda.AvMenu).RefreshAlfaAgend();
                            }

                    }
                    catch (Exception ex)
                    {
                        CYVETOErrors.UserErrors(ex);
                    }

                    // The tree is refreshed before the new container is set as primary or active.
                    EloUtils.AktualizujStromDokumentu(desidedPrimaryContainerDone, edfp, Agenda);
                    EloUtils.SetContainerPrimaryOrActive(edfp, newDocCont, operations, Agenda);
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (eloDoc != null && newDocCont != null)
                        {
                            ((EloDocumentContainer)newDocCont).RemoveDocument(eloDoc);
                        }
                    }
                    catch
                    {

                    }
                    // Both click handlers read this flag to keep the form open.
                    ulozeniSelhalo = true;
                    CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
                finally
                {
                    // Runs after success and failure alike, but is not entered when the signature
                    // check refused.
                    btnUloz.Enabled = true;
                    WinControls.Custom.CekaciOkno.ShodOkno(cursor);
                }
            }
        }

        #region elVypravna
        /// <summary>
        /// Panel height follows visibility: 97 pixels shows the checkbox row at y 77–78 and 77 cuts
        /// it off, and hiding also unchecks the box. ZobrazitUlozeniOriginalnihoSouboru sets the
        /// same height, so the last setter wins and hiding one after showing the other cuts off
        /// both rows.
        /// </summary>
        public bool ZaraditDoElVypravnyVisible
        {
            get
            {
                return chckZaraditDoElVypravny.Visible;
            }
            set
            {
                chckZaraditDoElVypravny.Visible = value;

                if (chckZaraditDoElVypravny.Visible)
                    panelRodic.Height = 97;
                else
                {
                    panelRodic.Height = 77;
                    ZaraditDoElVypravny = false;
                }
            }
        }

        /// <summary>
        /// Shares panelRodic's height with ZaraditDoElVypravnyVisible. Hiding unchecks the box,
        /// which overrides the session default set in the constructor, so
        /// podepsatAOrazitkovatDokument then goes through the EloUtils processing.
        /// </summary>
        public bool ZobrazitUlozeniOriginalnihoSouboru
        {
            get
            {
                return chbUlozitOriginalniSoubor.Visible;
            }
            set
            {
                chbUlozitOriginalniSoubor.Visible = value;

                if (chbUlozitOriginalniSoubor.Visible)
                {
                    this.panelRodic.Height = 97;                    
                }
                else
                {
                    this.panelRodic.Height = 77;
                    UlozitOriginalniSoubor = false;
                }
            }
        }

        /// <summary>
        /// Reads and writes the checkbox even while it is hidden, which is how the constructor's
        /// default takes effect without showing the option.
        /// </summary>
        public bool UlozitOriginalniSoubor
        {
            get
            {
                return this.chbUlozitOriginalniSoubor.Checked;
            }
            set
            {
                this.chbUlozitOriginalniSoubor.Checked = value;
            }
        }

        /// <summary>
        /// Vrací nebo nastavuje delegáta, kterým lze zaregistrovat zasílání dokumentu do elektronické výpravny a provedení ELO workflow v průběhu podepsání 
        /// nebo orazítkování dokumentu.
        /// </summary>
        public AgendaDokumentyElo.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla
        {
            get { return poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla; }
            set { poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = value; }
        }

        /// <summary>
        /// Backed by the checkbox; ProcessDokument sends it to the dispatch service only while the
        /// checkbox is visible.
        /// </summary>
        public bool ZaraditDoElVypravny
        {
            get
            {
                return this.chckZaraditDoElVypravny.Checked;
            }
            set
            {
                this.chckZaraditDoElVypravny.Checked = value;
            }
        }
        #endregion
        
        // must be overriden!
        virtual protected void StartNewAcquiring ()
        {
            // Called by save-and-add after a successful save, before the next document's
            // parameters are loaded.
            throw new NotSupportedException("frmDokumentyElo trida musi byt zdedena");
        }

        // must be overriden!
        public virtual bool Validate()
        {
            // Gates both save handlers; returning false leaves everything unsaved and the form
            // unchanged.
            throw new NotSupportedException("frmDokumentyElo trida musi byt zdedena");
        }

        // must be overriden!
        virtual protected EloDocumentContainer PopulateDocument(EloDocument doc, cDokumentDMS cdoc)
        {
            // Passed as the PopulateDocument delegate to DMSUtilsServer.CheckinFile.
            throw new NotSupportedException("frmDokumentyElo trida musi byt zdedena");
        }

        /// <summary>
        /// Without keep-original, delegates to EloUtils.PodepsatAOrazitkovatDokument, which may
        /// replace fileName through the ref parameter, and returns the hash that call reports. With
        /// keep-original, it only records in cdoc.VystupniFormat whether PdfWorker finds the file
        /// already in the output format, and returns null. Errors are shown to the user and yield
        /// null.
        /// </summary>
        virtual protected string podepsatAOrazitkovatDokument (ref string fileName, cDokumentDMS cdoc)
        {
            string old_hash = null;
            try
            {
                if (UlozitOriginalniSoubor == false)
                {
                    bool zmenena;
                    old_hash = EloUtils.PodepsatAOrazitkovatDokument(cdoc, ref fileName, false, false, false, false, out zmenena, null);
                }
                else cdoc.VystupniFormat = (DBBool)PdfWorker.IsInOutputFormat(fileName);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }

            return old_hash;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// panelRodic docks to the top with the record, name and checkbox rows, while the protected
        /// panelPotomek fills the rest for subclass controls.
        /// </summary>
        private void InitializeComponent ()
        {
            this.lblPrimaryEntityName = new CYVETO.WinControls.Basic.AvLabel();
            this.lblPrimaryDocName = new CYVETO.WinControls.Basic.AvLabel();
            this.txtPrimaryEntityName = new CYVETO.WinControls.Basic.AvTextBox();
            this.txtPrimaryDocName = new CYVETO.WinControls.Basic.AvTextBox();
            this.panelPotomek = new CYVETO.WinControls.Basic.AvPanel();
            this.panelRodic = new CYVETO.WinControls.Basic.AvPanel();
            this.chbUlozitOriginalniSoubor = new CYVETO.WinControls.Basic.AvCheckBox();
            this.chckZaraditDoElVypravny = new CYVETO.WinControls.Basic.AvCheckBox();
            this.txtAttachmentName = new CYVETO.WinControls.Basic.AvTextBox();
            this.lblAtachmentName = new CYVETO.WinControls.Basic.AvLabel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.panelRodic.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(150, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(275, 9);
            this.btnZrus.TabIndex = 2;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 173);
            this.DolniPanel.Size = new System.Drawing.Size(500, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.panelPotomek);
            // panelPotomek is added before panelRodic; WinForms docks the later-added control
            // first, so panelRodic takes the top strip and panelPotomek fills what remains.
            this.HorniPanel.Controls.Add(this.panelRodic);
            this.HorniPanel.Size = new System.Drawing.Size(500, 173);
            // 
            // lblPrimaryEntityName
            // 
            this.lblPrimaryEntityName.Location = new System.Drawing.Point(8, 10);
            this.lblPrimaryEntityName.Name = "lblPrimaryEntityName";
            this.lblPrimaryEntityName.Size = new System.Drawing.Size(48, 13);
            this.lblPrimaryEntityName.TabIndex = 0;
            // The constructor keeps this text as the format string that UpravitPodleParam fills
            // with the document type.
            this.lblPrimaryEntityName.Text = "Záznam:";
            this.lblPrimaryEntityName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrimaryDocName
            // 
            this.lblPrimaryDocName.Location = new System.Drawing.Point(8, 32);
            this.lblPrimaryDocName.Name = "lblPrimaryDocName";
            this.lblPrimaryDocName.Size = new System.Drawing.Size(92, 13);
            this.lblPrimaryDocName.TabIndex = 2;
            this.lblPrimaryDocName.Text = "Hlavní dokument:";
            this.lblPrimaryDocName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPrimaryEntityName
            // 
            this.txtPrimaryEntityName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrimaryEntityName.Enabled = false;
            this.txtPrimaryEntityName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrimaryEntityName.Location = new System.Drawing.Point(107, 7);
            this.txtPrimaryEntityName.Name = "txtPrimaryEntityName";
            this.txtPrimaryEntityName.NenastavovatNahodnouHodnotu = false;
            this.txtPrimaryEntityName.ObjektVyplneneHodnoty = null;
            this.txtPrimaryEntityName.Size = new System.Drawing.Size(381, 20);
            this.txtPrimaryEntityName.CYVETOWinFormHost = null;
            this.txtPrimaryEntityName.TabIndex = 1;
            // 
            // txtPrimaryDocName
            // 
            this.txtPrimaryDocName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrimaryDocName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtPrimaryDocName.Location = new System.Drawing.Point(107, 29);
            this.txtPrimaryDocName.Name = "txtPrimaryDocName";
            this.txtPrimaryDocName.NenastavovatNahodnouHodnotu = false;
            this.txtPrimaryDocName.ObjektVyplneneHodnoty = null;
            this.txtPrimaryDocName.Size = new System.Drawing.Size(381, 20);
            this.txtPrimaryDocName.CYVETOWinFormHost = null;
            this.txtPrimaryDocName.TabIndex = 3;
            // 
            // panelPotomek
            // 
            this.panelPotomek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPotomek.Location = new System.Drawing.Point(0, 98);
            this.panelPotomek.Name = "panelPotomek";
            this.panelPotomek.Size = new System.Drawing.Size(500, 75);
            this.panelPotomek.TabIndex = 1;
            // 
            // panelRodic
            // 
            this.panelRodic.Controls.Add(this.chbUlozitOriginalniSoubor);
            this.panelRodic.Controls.Add(this.chckZaraditDoElVypravny);
            this.panelRodic.Controls.Add(this.txtAttachmentName);
            this.panelRodic.Controls.Add(this.lblAtachmentName);
            this.panelRodic.Controls.Add(this.txtPrimaryDocName);
            this.panelRodic.Controls.Add(this.lblPrimaryEntityName);
            this.panelRodic.Controls.Add(this.txtPrimaryEntityName);
            this.panelRodic.Controls.Add(this.lblPrimaryDocName);
            this.panelRodic.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRodic.Location = new System.Drawing.Point(0, 0);
            this.panelRodic.Name = "panelRodic";
            // Height 98 here is replaced by 97 or 77 whenever either checkbox visibility property
            // is set.
            this.panelRodic.Size = new System.Drawing.Size(500, 98);
            this.panelRodic.TabIndex = 0;
            // 
            // chbUlozitOriginalniSoubor
            // 
            this.chbUlozitOriginalniSoubor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbUlozitOriginalniSoubor.GuidProText = null;
            this.chbUlozitOriginalniSoubor.Location = new System.Drawing.Point(266, 77);
            this.chbUlozitOriginalniSoubor.Name = "chbUlozitOriginalniSoubor";
            this.chbUlozitOriginalniSoubor.SelectionLength = 0;
            this.chbUlozitOriginalniSoubor.Size = new System.Drawing.Size(222, 20);
            this.chbUlozitOriginalniSoubor.CYVETOWinFormHost = null;
            this.chbUlozitOriginalniSoubor.TabIndex = 8;
            this.chbUlozitOriginalniSoubor.Text = "Uložit originální soubor (nekonvertovat)";
            this.chbUlozitOriginalniSoubor.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chbUlozitOriginalniSoubor.Visible = false;
            // 
            // chckZaraditDoElVypravny
            // 
            this.chckZaraditDoElVypravny.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chckZaraditDoElVypravny.GuidProText = null;
            this.chckZaraditDoElVypravny.Location = new System.Drawing.Point(7, 78);
            this.chckZaraditDoElVypravny.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chckZaraditDoElVypravny.Name = "chckZaraditDoElVypravny";
            this.chckZaraditDoElVypravny.SelectionLength = 0;
            this.chckZaraditDoElVypravny.Size = new System.Drawing.Size(165, 19);
            this.chckZaraditDoElVypravny.CYVETOWinFormHost = null;
            this.chckZaraditDoElVypravny.TabIndex = 6;
            this.chckZaraditDoElVypravny.Text = "Zařadit do el. výpravny:";
            this.chckZaraditDoElVypravny.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleLeft;
            this.chckZaraditDoElVypravny.Visible = false;
            // 
            // txtAttachmentName
            // 
            this.txtAttachmentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAttachmentName.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
            this.txtAttachmentName.Location = new System.Drawing.Point(107, 51);
            this.txtAttachmentName.Name = "txtAttachmentName";
            this.txtAttachmentName.NenastavovatNahodnouHodnotu = false;
            this.txtAttachmentName.ObjektVyplneneHodnoty = null;
            this.txtAttachmentName.Size = new System.Drawing.Size(381, 20);
            this.txtAttachmentName.CYVETOWinFormHost = null;
            this.txtAttachmentName.TabIndex = 5;
            // 
            // lblAtachmentName
            // 
            this.lblAtachmentName.Location = new System.Drawing.Point(8, 54);
            this.lblAtachmentName.Name = "lblAtachmentName";
            this.lblAtachmentName.Size = new System.Drawing.Size(60, 13);
            this.lblAtachmentName.TabIndex = 4;
            this.lblAtachmentName.Text = "Doplňující:";
            this.lblAtachmentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmDokumentyElo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "frmDokumentyElo";
            this.Size = new System.Drawing.Size(500, 213);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.panelRodic.ResumeLayout(false);
            this.panelRodic.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Last computed free sequence number; it stays 0 until nastavAktualniPoradiDokumentu finds
        /// a primary record.
        /// </summary>
        private int poradiDokumentu = 0;
        private string puvodniVygenerovaneJmeno = string.Empty;
        /// <summary>
        /// Set once a numbered attachment name has been proposed; it enables renumbering in
        /// ProcessDokument.
        /// </summary>
        private bool kontrolovatJmeno = false;
        /// <summary>
        /// Stays true once any save was attempted, so closing refreshes the agenda list.
        /// </summary>
        private bool itemUlozOrUlozAPridej_Clicked = false;
        /// <summary>
        /// Outcome of the last ProcessDokument call, checked by both click handlers.
        /// </summary>
        private bool ulozeniSelhalo = false;
        private AgendaDokumentyElo.PoPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoElaDelegate poPodepsaniOrazitkovaniZarazeniDoElVypAZacheckinDoEla = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Points at txtPrimaryDocName or txtAttachmentName depending on the mode chosen in
        /// UpravitPodleParam; the designer code does not set it.
        /// </summary>
        private AvTextBox txtProNazev;
        private string lblPrimaryEntityNameFormatString;
        private AvTextBox txtPrimaryEntityName;
        protected AvTextBox txtPrimaryDocName;
        protected AvPanel panelPotomek;
        private AvPanel panelRodic;
        private AvLabel lblPrimaryEntityName;
        private AvLabel lblPrimaryDocName;
        protected AvTextBox txtAttachmentName;
        private AvLabel lblAtachmentName;
        private AvCheckBox chckZaraditDoElVypravny;
        private AvCheckBox chbUlozitOriginalniSoubor;        
    }
}
