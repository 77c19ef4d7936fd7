/*
 * Client-side helpers that fetch a stored document, save it to a file, open it, or sign and
 * time-stamp it, then keep the agenda's lists and containers up to date. Each fetch first asks
 * DMSUtils.SaveDocumentsToSQLInsteadOfELO for the current session. When it is true, the document
 * is read as a DMSDocumentInDB keyed by the record ID; otherwise it comes from the ELO container
 * keyed by DmsID. The GetDocumentOrShowError* methods show a message box and return false or null
 * on failure, so callers simply stop. Signing saves a temporary EloTemp copy through
 * SaveEloDocToFile and passes it to PodepsatAOrazitkovatDokument, which writes a new temp file and
 * updates the cDokumentDMS fields. The result is then checked in to ELO or attached in SQL.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Sys.Pdf;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SpisovaSluzba;

using System.Xml.Serialization;
using System.Diagnostics;
using CYVETO.XAMLControls;
using System.Windows;
using CYVETO.Prizpusobeni;
using System.Collections.Generic;
using CYVETO.WinControls.Custom;
using CYVETO.LanbeVan.DMS.Interfaces;
using CryptoUI = CYVETO.XAMLControls.CryptoUI;

namespace CYVETO.DMS {
    /// <summary>
    /// Holds only static members; its nested types just carry results back to callers.
    /// </summary>
    public class EloUtils {
        #region odvozenina z ELO
        /// <summary>
        /// kamVratitContInstanci chooses where cont goes. With 1 it becomes the form's primary
        /// container, and it also replaces the agenda's primary container, but only when the agenda
        /// is an AgendaDokumentyElo that already holds one and cont is not null. With 2 it becomes
        /// the active container, and any other value does nothing. The cast means that passing
        /// another container type with 1 throws InvalidCastException.
        /// </summary>
        public static void SetContainerPrimaryOrActive(EloDocFrmParametr edfp, BaseDocContainer cont, int kamVratitContInstanci, PraAgenda agenda) {
            AgendaDokumentyElo agendaElo = agenda as AgendaDokumentyElo;
            switch (kamVratitContInstanci) {
                case 1:
                    edfp.PrimaryContainer = (PrimaryDocContainer)cont;
                    if (agendaElo != null && agendaElo.agendaPrimaryContainer != null && cont != null) agendaElo.agendaPrimaryContainer = (PrimaryDocContainer)cont;
                    break;
                case 2:
                    edfp.activeContainer = cont;
                    break;
            }
        }
        /// <summary>
        /// Does nothing unless the agenda is an AgendaDokumentyElo whose Seznam implements
        /// ISeznamSCudly. When tvorimePrimaryCont is set and edfp is given, the agenda's primary
        /// record is copied from edfp before the list is requeried.
        /// </summary>
        public static void AktualizujStromDokumentu(bool tvorimePrimaryCont, EloDocFrmParametr edfp, PraAgenda agenda) {
            AgendaDokumentyElo agendaElo = agenda as AgendaDokumentyElo;
            if (agendaElo != null) {
                CYVETO.WinControls.Interfaces.ISeznamSCudly seznam = agendaElo.Seznam as CYVETO.WinControls.Interfaces.ISeznamSCudly;
                if (seznam != null) {
                    if (tvorimePrimaryCont && edfp != null) {
                        agendaElo.agendaPrimaryRecord = edfp.primaryRecord;
                        CYVETO.WinControls.Agendy.DataProSeznam dataProSeznam = seznam.ObjektProLoad as CYVETO.WinControls.Agendy.DataProSeznam;
                        // The grid is re-keyed to the new primary record only for the
                        // cDokumentDMS_Grid view of a record (with an ID). Other lists, and the agenda of all
                        // documents opened from the agenda list (no ID), are just requeried.
                        if (dataProSeznam != null && dataProSeznam.SQLObjectName.Equals("cDokumentDMS_Grid") && dataProSeznam.ID != null) dataProSeznam.ID = edfp.primaryRecord.ID;
                    }
                    // Requery runs for every matching list, whether or not the grid was re-keyed
                    // above.
                    seznam.Requery();
                    // The parent agenda's row for the primary record is refreshed only when there
                    // is a parent with a list and the record has a non-empty ID. The parent list
                    // is cast, so a list that does not implement ISeznamSCudlySeVsemaVlastnostma
                    // throws InvalidCastException.
                    if (agendaElo.NadAgenda != null && agendaElo.NadAgenda.Seznam != null && edfp != null && edfp.primaryRecord != null && !string.IsNullOrEmpty(edfp.primaryRecord.ID))
                        ((CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma)agendaElo.NadAgenda.Seznam).RefreshRow(edfp.primaryRecord.ID, false);
                }
            }
        }

        /// <summary>
        /// No destination is given, so the user is asked for a file name, and the editable form is
        /// saved.
        /// </summary>
        public static EloDocument.SaveDocFileAsBack SaveEloDocToFile(cDokumentDMS bo) { return SaveEloDocToFile(bo, (string)null, false, EloDocument.UlozitDokumentEnum.Editovatelny); }
        /// <summary>
        /// Returns null when the fetch fails, after its error has already been shown, or when the
        /// user cancels the dialog. Otherwise it returns the store's SaveDocFileAs result. With
        /// destFileName given, no dialog appears; with pridejOriginalFileNameKCeste it is treated
        /// as a folder, e.g. C:\Out plus stored report.pdf gives C:\Out\report.pdf.
        /// </summary>
        public static EloDocument.SaveDocFileAsBack SaveEloDocToFile(cDokumentDMS bo, string destFileName, bool pridejOriginalFileNameKCeste, EloDocument.UlozitDokumentEnum coUlozit) {
            EloDocument.SaveDocFileAsBack back = null;
            bool ok = false;
            string origName = null;
            EloDocument doc = null;
            DMSDocumentInDB saveDoc = null;
            // The branch taken here decides which of saveDoc and doc is filled; the save step
            // below repeats the same test to pick the matching one.
            if(DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)){
                ok = GetDocumentOrShowErrorSQLOnly((DBGuid)bo.ID, out saveDoc);
                if (ok) origName = saveDoc.FileName;
            } else {
                EloDocumentContainer cont;
                ok = GetDocumentOrShowErrorELOOnly(bo.DmsID, out cont, out doc);
                if (ok) origName = cont.Filename;
            }

            if(ok) {
                DialogResult dr = DialogResult.Cancel;

                if(string.IsNullOrEmpty(destFileName)) {

                    string ext = Path.GetExtension(origName);
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.RestoreDirectory = true;
                    dlg.AddExtension = true;
                    // The filter offers only the stored file's extension, e.g. ".pdf soubor
                    // |*.pdf" for report.pdf, and the stored name is proposed as the default.
                    dlg.Filter = ext + " soubor |*" + ext;

                    dlg.FileName = origName;
                    dr = dlg.ShowDialog();
                    if(dr == DialogResult.OK) destFileName = dlg.FileName;
                } else {
                    if(pridejOriginalFileNameKCeste) destFileName = Path.Combine(destFileName, origName);
                    // A path supplied by the caller counts as confirmed, so the save goes ahead
                    // without asking.
                    dr = DialogResult.OK;
                }
                
                if (dr == DialogResult.OK) {
                    // The wait window is closed in finally, so an exception thrown by the save
                    // does not leave it on screen.
                    var hide = CekaciOkno.NahodOkno("Probíhá stahování a ukládání dokumentů...");
                    try {
                        if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)) back = saveDoc.SaveDocFileAs(destFileName, coUlozit, Session.Current.ID);
                        else back = doc.SaveDocFileAs(destFileName, coUlozit, Session.Current.ID);
                    } finally {
                        CekaciOkno.ShodOkno(hide);
                    }
                }
            }
            return back;
        }
        /// <summary>
        /// Loads the record through ClientLoad and casts the result, so ClientLoad must return a
        /// cDokumentDMS for this ID.
        /// </summary>
        public static void ShowEloDoc(string cDokumentDMS_id) {
            cDokumentDMS doc = new cDokumentDMS(Session.Current.ID);
            doc = (cDokumentDMS)doc.ClientLoad(cDokumentDMS_id);
            ShowEloDoc(doc);
        }
        /// <summary>
        /// Fetches the stored file, writes it under its stored name into a fresh temporary folder
        /// and opens it with the program associated with its extension. The wait window covers
        /// fetch, write and start, and closes in finally whatever happens.
        /// </summary>
        public static void ShowEloDoc(cDokumentDMS bo) {
            var hide = CekaciOkno.NahodOkno("Probíhá načítání dokumentu z DMS databáze...");
            try {
                bool ok = false;
                EloDocument doc = null;
                DMSDocumentInDB saveDoc = null;
                string origName = null;
                if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)) {
                    ok = GetDocumentOrShowErrorSQLOnly((DBGuid)bo.ID, out saveDoc);
                    if (ok) origName = saveDoc.FileName;
                }
                else {
                    EloDocumentContainer cont;
                    ok = GetDocumentOrShowErrorELOOnly(bo.DmsID, out cont, out doc);
                    if (ok) origName = cont.Filename;
                }

                if (ok) {
                    // GetTempFileName creates an empty file with a unique name. Deleting it and
                    // creating a directory at that path gives a unique folder, so the original
                    // file name can be kept without clashing with other opened documents.
                    string file = Path.GetTempFileName();
                    File.Delete(file);
                    Directory.CreateDirectory(file);
                    string fileFile = Path.Combine(file, origName);

                    if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)) saveDoc.SaveDocFileAs(fileFile, EloDocument.UlozitDokumentEnum.Editovatelny, Session.Current.ID);
                    else doc.SaveDocFileAs(fileFile, Session.Current.ID);

                    try {
                        Process process = new Process();
                        process.StartInfo.FileName = fileFile;
                        // UseShellExecute lets a document, not just an executable, start through
                        // its file association. A type with no associated program makes Start
                        // throw, and that case is handled by the catch below.
                        process.StartInfo.UseShellExecute = true;
                        process.Start();
                        process.EnableRaisingEvents = true;
                    } catch (Exception ex) {
                        AvMessageBox.Show("Nepodařilo se spustit proces - soubor " + System.Environment.NewLine + "'" + fileFile + "'" + System.Environment.NewLine +
                            "Následuje chybové hlášení operačního systému:" + System.Environment.NewLine + ex.Message, "Chyba");
                    }
                }
            } finally {
                CekaciOkno.ShodOkno(hide);
            }
        }
        private static void process_Exited(object sender, EventArgs e) {
            Process pr = (Process)sender;
            try {
                File.Delete(pr.StartInfo.FileName);
                if(Directory.GetFileSystemEntries(Path.GetDirectoryName(pr.StartInfo.FileName)).Length == 0) {
                    Directory.Delete(Path.GetDirectoryName(pr.StartInfo.FileName));
                }
            } catch {
                //obcas nam deli problemy. Nevime ktery proces jeste drzi soubor. Ale je to ok. nedelejme nic v tom pripade
            }
        }
        /// <summary>
        /// Return type of GetDocumentOrShowError: the document from either store behind
        /// IDMSDocument, together with its stored file name. Being Serializable, it can be
        /// serialized only when the object in Document is serializable too.
        /// </summary>
        [Serializable]
        public class NH_GetDocumentOrShowError
        {
            string _fileName;
            public string FileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }
            IDMSDocument _document;
            public IDMSDocument Document
            {
                get { return _document; }
                set { _document = value; }
            }
        }
        /// <summary>
        /// Picks the store the same way as the other methods, using cDokumentDMS_id for SQL and
        /// dmsID for ELO. Returns null when the fetch failed and its message was shown.
        /// </summary>
        public static NH_GetDocumentOrShowError GetDocumentOrShowError(DBGuid cDokumentDMS_id, DBGuid dmsID) {
            NH_GetDocumentOrShowError back = null;
            if (DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)) {
                DMSDocumentInDB docInDB;
                if (GetDocumentOrShowErrorSQLOnly(cDokumentDMS_id, out docInDB)) {
                    back = new NH_GetDocumentOrShowError();
                    back.Document = docInDB;
                    back.FileName = docInDB.FileName;
                }
            }
            else {
                EloDocumentContainer cont;
                EloDocument doc;
                if (GetDocumentOrShowErrorELOOnly(dmsID, out cont, out doc)) {
                    back = new NH_GetDocumentOrShowError();
                    back.Document = doc;
                    back.FileName = cont.Filename;
                }
            }
            return back;
        }
        /// <summary>
        /// Looks the document up in the SQL store under a wait window and returns false after an
        /// error message when no record matches. If GetDMSFilesInfoFromDB throws, the exception
        /// propagates after the window is closed.
        /// </summary>
        public static bool GetDocumentOrShowErrorSQLOnly(DBGuid cDokumentDMS_id, out DMSDocumentInDB docInDB) {
            bool ok = false;
            var hide = CekaciOkno.NahodOkno("Navazování spojení s DMS databází");
            try {
                docInDB = DMSDocumentInDB.GetDMSFilesInfoFromDB(cDokumentDMS_id, Session.Current.ID);
                if (docInDB == null) AvMessageBox.Show("Nenalezen odpovídající záznam v DMS databázi", "Chyba");
                else ok = true;
            } finally {
                CekaciOkno.ShodOkno(hide);
            }
            return ok;
        }
        /// <summary>
        /// Fetches the ELO container by dmsID, then its active document, and returns true only when
        /// both exist. A missing container and a container without file data each get their own
        /// message. The wait window covers just the remote call, so it is gone before either
        /// message appears.
        /// </summary>
        public static bool GetDocumentOrShowErrorELOOnly(DBGuid dmsID, out EloDocumentContainer cont, out EloDocument doc) {
            doc = null;

            var hide = CekaciOkno.NahodOkno("Navazování spojení s DMS databází");
            try {
                cont = EloClientSingle_Proxy.GetDocumentById(Session.Current.ID, dmsID, null);
            } finally {
                CekaciOkno.ShodOkno(hide);
            }

            if(cont == null) {
                AvMessageBox.Show("Nenalezen odpovídající záznam v DMS databázi", "Chyba");
            } else {
                //Pokusime se získat aktivni dokument/objekt
                doc = cont.GetActiveDocument();
                if(doc == null) {
                    AvMessageBox.Show("Objekt dokumentu neobsahuje souborová data. Dokument dosud nebyl naskenován?", "Chyba");
                }
            }
            // cont can be non-null while the result is false, so callers must check the return
            // value rather than cont.
            return (doc != null);
        }

        #endregion

        #region podpisovani docu z ela

        /// <summary>
        /// Gets the document and container from edfp, then the stored file name. In SQL storage it
        /// comes from the database record, and a missing record returns an empty result with all
        /// flags false. Otherwise it comes from the container, which is cast to
        /// EloDocumentContainer.
        /// </summary>
        public static PodepsatNeboOrazitkovatDokumentZElaBack PodepsatNeboOrazitkovatDokumentZEla(EloDocFrmParametr edfp, bool orazitkovatVzdy, bool zaraditDoElVypravny, bool pouzeRazitko) {
            cDokumentDMS cdoc;
            BaseDocContainer cont;
            DMSUtilsServer.CDocContZEdfp(edfp, out cdoc, out cont);
            string dokumentDMSFileName = null;
            if(DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)) {
                DMSDocumentInDB saveDoc;
                if (!GetDocumentOrShowErrorSQLOnly((DBGuid)cdoc.ID, out saveDoc)) return new PodepsatNeboOrazitkovatDokumentZElaBack();
                dokumentDMSFileName = saveDoc.FileName;
            } else dokumentDMSFileName = ((EloDocumentContainer)cont).Filename;

            return PodepsatNeboOrazitkovatDokumentZEla(cdoc, cont, dokumentDMSFileName, orazitkovatVzdy, zaraditDoElVypravny, pouzeRazitko);
        }

        /// <summary>
        /// Throws OnlyMessageBoxException for .eml files, compared case-insensitively. Returns a
        /// result whose flags stay false when the user declines, the fetch fails or signing
        /// produces no file.
        /// </summary>
        public static PodepsatNeboOrazitkovatDokumentZElaBack PodepsatNeboOrazitkovatDokumentZEla(cDokumentDMS cdoc, BaseDocContainer cont, string fileName, bool orazitkovatVzdy, bool zaraditDoElVypravny, bool pouzeRazitko) {
            if (!string.IsNullOrEmpty(fileName) && Path.GetExtension(fileName).ToLowerInvariant() == ".eml") {
                throw new CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException("Jedná o dokument ze zásobníku. Nemůžeme konvertovat, podepisovat, nebo razítkovat.");
            }

            PodepsatNeboOrazitkovatDokumentZElaBack back = new PodepsatNeboOrazitkovatDokumentZElaBack();
            bool ok = false;
            // Without orazitkovatVzdy, it goes on at once for an unsigned document and asks before
            // re-signing a signed one. With orazitkovatVzdy, an unsigned document needs consent to
            // sign and stamp, while a signed one goes on when unstamped or asks when already
            // stamped. For example, a signed, stamped document asks once and stops on No.
            if (!orazitkovatVzdy && (!cdoc.ElektronickyPodpis || DialogResult.Yes == AvMessageBox.Show("Dokument je již elektronicky podepsán, přejete si dokument podepsat znovu?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))) ok = true;
            if (orazitkovatVzdy) {
                if (!cdoc.ElektronickyPodpis) {
                    if (DialogResult.Yes == AvMessageBox.Show("Dokument není elektronicky podepsán, přejete si dokument podepsat a orazítkovat?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) ok = true;
                } else if (!cdoc.CasoveRazitko || DialogResult.Yes == AvMessageBox.Show("Dokument je již časovým razítkem opatřen, přejete si dokument podepsat a orazítkovat znovu?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) ok = true;
            }
            if(ok) {
                string origFile = null;
                try {
                    // The temporary copy goes under <temp>/EloTemp with a new GUID name and the
                    // stored extension, e.g. <guid>.pdf. The unique base name lets the finally
                    // block find and delete it along with any sibling files.
                    origFile = Path.Combine(Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetTempPath(), "EloTemp"), Guid.NewGuid() + Path.GetExtension(fileName));
                    if (!Directory.Exists(Path.GetDirectoryName(origFile))) Directory.CreateDirectory(Path.GetDirectoryName(origFile));
                    // The document is fetched again here; null means the fetch failed or was
                    // refused, and the early return still runs the cleanup in finally.
                    EloDocument.SaveDocFileAsBack orig = SaveEloDocToFile(cdoc, origFile, false, EloDocument.UlozitDokumentEnum.Editovatelny);
                    if (orig == null) return back;
                    string file = null;
                    // The save result may name an original file or only a signed one; the original
                    // is preferred as the input for signing.
                    if (string.IsNullOrEmpty(orig.OriginalFileName)) file = orig.SignedFileName;
                    else file = orig.OriginalFileName;
                    string fileToSign = file;
                    bool callStamped = false;
                    // Arguments by position: backx is true (sign), useScanner is false,
                    // pouzeRazitko fills the callStamped parameter, and the local callStamped
                    // receives uspesneDokonceno.
                    string signedFile = PodepsatAOrazitkovatDokument(cdoc, ref fileToSign, orazitkovatVzdy, true, false, pouzeRazitko, out callStamped, null);

                    if (!string.IsNullOrWhiteSpace(signedFile)) {
                        //podepsano - zaradime do el.vypravny
                        if (!DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID)) DMSUtilsServer.CheckinFile(cdoc, ref cont, file, signedFile, false, Session.Current.ID);
                        else {
                            // The attachment keeps the stored base name with the signed file's
                            // extension, e.g. report.docx signed into <guid>.pdf is attached as
                            // report.pdf. The Trim calls strip spaces and the leading dot from the
                            // extension.
                            cdoc.AddAttachment(signedFile, Path.GetFileNameWithoutExtension(fileName) + "." + Path.GetExtension(signedFile).Trim().Trim('.').Trim(), null);
                            cdoc.SaveToSQL();
                        }
                        back.DokumentDMS = cdoc;
                        // These flags are read from cdoc, which PodepsatAOrazitkovatDokument
                        // updated in place.
                        back.Podepsano = cdoc.ElektronickyPodpis.IsTrue;
                        back.Orazitkovano = cdoc.CasoveRazitko.IsTrue;
                        if (zaraditDoElVypravny) {
                            try {
                                // Queuing for electronic dispatch is best effort. A failure is
                                // reported through UserErrors and leaves Zarazeno false, while the
                                // stored signed file and the other flags remain.
                                CYVETO.LanbeVan.SpisovaSluzba.cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(true, cdoc.ID, null, Session.Current.ID);
                                back.Zarazeno = true;
                            } catch (Exception ex) {
                                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                            }
                        }

                    } else {
                        //nepodepsano
                        CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Dokument nebyl uložen z následujících důvodů - nezdařila se konverze nebo dokument nebyl podepsán.", "Info", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Information);
                    }
                } finally {
                    // Deletes every EloTemp file named with the GUID base plus any extension, so
                    // the copy and its companions go. This also runs on the early return and when
                    // an exception is thrown.
                    if(!string.IsNullOrEmpty(origFile)) {
                        string[] origs = Directory.GetFiles(Path.GetDirectoryName(origFile), Path.GetFileNameWithoutExtension(origFile) + ".*");
                        if(origs != null && origs.Length > 0) foreach (string item in origs) File.Delete(item);
                    }
                }
            }
            return back;
        }
        
        /// <summary>
        /// A fresh instance, with all flags false and DokumentDMS null, means nothing was signed or
        /// stored.
        /// </summary>
        public class PodepsatNeboOrazitkovatDokumentZElaBack {
            public bool Podepsano = false;
            public bool Orazitkovano = false;
            public bool Zarazeno = false;
            public cDokumentDMS DokumentDMS = null;
        }
        //Vezme input soubor, prevede ziska data, podepise s razitkem pokud se jedna o povolenou pripony. Vrati docasny soubor
        public static string PodepsatAOrazitkovatDokument(cDokumentDMS cdoc, ref string fileName, bool orazitkovatVzdy, bool backx, bool useScanner, bool callStamped, out bool uspesneDokonceno, List<string> selectedPositions = null) {
            // The path is chosen by the WPF_PDFPreview parameter. One path calls the CryptoUI
            // handler with PDFConversionSettings; the other runs PDFConvertNG, writes its bytes to
            // EloTemp and updates cdoc's signature, stamp-date and format fields. Returns the new
            // file's path or null, and reports success separately through uspesneDokonceno.
            string file = null;

            // bool.Parse throws FormatException when the parameter text is not true or false, in
            // any letter case.
            bool isPDF = bool.Parse(cParametry.DejHodnotu("WPF_PDFPreview", Session.Current.ID, ""));

            if (isPDF) {

                // A time stamp is requested when orazitkovatVzdy is set, or when callStamped is
                // set and chckVyzadovatCasoveRazitkoVypravna is true. A non-null selectedPositions
                // turns on LikvidacniList, supplies the signature positions and turns off the
                // organisation mark.
                PDFConversionSettings settings = new PDFConversionSettings() {
                    Skenovat = useScanner, LikvidacniList = selectedPositions != null, PoziceLLPodpisu = selectedPositions,
                    Podepsat = backx, CasoveRazitko = orazitkovatVzdy || (callStamped && bool.Parse(cParametry.DejHodnotu("chckVyzadovatCasoveRazitkoVypravna", Session.Current.ID, ""))),
                    ZnackaOrganizace = selectedPositions == null && bool.Parse(cParametry.DejHodnotu("useZnacka", Session.Current.ID, "")),
                };

                // cdoc is passed by ref, so the handler may replace this method's parameter;
                // callers keep their own reference.
                file = CryptoUI.PDFConvertHandler.PodepsatAOrazitkovatDokument(ref cdoc, fileName, settings, Session.Current.LoginName.ToString(), Session.Current.ID.ToString());
                uspesneDokonceno = !string.IsNullOrEmpty(file);

            } else {
            // Records the source format and signature count so they can be compared with the
            // output. Scanner input is labelled scanner/tiff, and a .pdf is inspected and
            // relabelled pdf/a when it qualifies. Any other file keeps its lower-case extension,
            // e.g. docx.
            int COriginalPdfSignCount = 0;
            string COriginalPdfFormat = string.Empty;
                if (!useScanner) {//Zdroj je textovy objekt - muze to byt i PDF
                    COriginalPdfFormat = Path.GetExtension(fileName).TrimStart('.').ToLower();
                    if (COriginalPdfFormat == "pdf") {
                        byte[] lastActivePdfObjectFileContent = File.ReadAllBytes(fileName);
                        CYVETO.Sys.Pdf.PdfData diag = PdfWorker.Diagnostic(lastActivePdfObjectFileContent);
                        if (diag.isPdfa) COriginalPdfFormat = "pdf/a";
                        if (diag.signed) COriginalPdfSignCount = diag.signCounts;
                    }
                }
                else  COriginalPdfFormat = "scanner/tiff";        

            bool Fake = false;
            uspesneDokonceno = false;
            var hide = CekaciOkno.NahodOkno("Probíhá elektronické podepsání dokumentu...");
            try {
                Cryptography c = new Cryptography();
                string name = string.Empty;
                if (cdoc.Jmeno.Value != null) name = cdoc.Jmeno.ToString();


                cParamClient cc = new cParamClient(Session.Current.ID);
                cc.Reset();
                cc = (cParamClient)cc.ClientLoad(null);

                SignedData data = new SignedData();
                bool ok = false;

                SharedClasses.DokumentyElo.PDFConvertNG pdfj = new SharedClasses.DokumentyElo.PDFConvertNG();
                bool readonlyOk = false; bool convertedOverride = false; int lastStampSignature = 0;
                data = new SignedData();
                // Action returns the output bytes, and callStamped may be changed by it since it
                // is passed by ref. When Fake comes back set the bytes are dropped, so no file is
                // written and file stays null.
                data.Buffer = pdfj.Action(fileName,out readonlyOk,out convertedOverride,out lastStampSignature,backx,orazitkovatVzdy,useScanner,ref callStamped, out Fake,out ok, selectedPositions);
                {
                    if (Fake) { data.Buffer = null; }
                    else {
                        data.Format = SignedDataFormat.Signed;
                        // A positive lastStampSignature marks the data as signed. Together with
                        // callStamped it also sets all three stamp times to now, and those times
                        // then fill cdoc's stamp dates below.
                        if (lastStampSignature > 0 && callStamped) { data.StampObtained = DateTime.Now; data.StampReceived = DateTime.Now; data.StampRequestSent = DateTime.Now; }
                        if (lastStampSignature > 0) { readonlyOk = true; }
                        data.WasSigned = readonlyOk;
                    }
                }

                // Success follows Action's ok flag and does not depend on whether a file gets
                // written.
                uspesneDokonceno = ok;

                if (data.Buffer != null) {
                    file = Path.Combine(Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetTempPath(), "EloTemp"), Guid.NewGuid().ToString());
                    // Format was set to Signed just above whenever a buffer remains, so the file
                    // gets a .pdf extension.
                    switch (data.Format) {
                        case SignedDataFormat.Signed:
                            file += ".pdf";
                            break;
                        case SignedDataFormat.Detached:
                            file += ".sig";
                            if (Path.GetExtension(fileName).ToLower() != ".sign") file += "n";
                            break;
                        default:
                            file += Path.GetExtension(fileName);
                            break;
                    }
                    //vytvor adresar
                    if (!Directory.Exists(Path.GetDirectoryName(file))) Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, data.Buffer);
                    // The signature flag can only turn on here. An unsigned result, or a stamp
                    // time still at DateTime.MinValue, leaves each stamp date as it was, and
                    // CasoveRazitko then follows whether a receipt date exists.
                    cdoc.ElektronickyPodpis = cdoc.ElektronickyPodpis.IsTrue || data.WasSigned;
                        cdoc.DatumOdeslaniZadostiOcasoveRazitko = ((data.WasSigned && data.StampRequestSent != DateTime.MinValue) ? (DBDateTime)data.StampRequestSent : cdoc.DatumOdeslaniZadostiOcasoveRazitko);
                        cdoc.DatumDoruceniZadostiOcasoveRazitko = ((data.WasSigned && data.StampObtained != DateTime.MinValue) ? (DBDateTime)data.StampObtained : cdoc.DatumDoruceniZadostiOcasoveRazitko);
                        cdoc.DatumObdrzeniCasovehoRazitka = ((data.WasSigned && data.StampReceived != DateTime.MinValue) ? (DBDateTime)data.StampReceived : cdoc.DatumObdrzeniCasovehoRazitka);
                        cdoc.CasoveRazitko = !cdoc.DatumObdrzeniCasovehoRazitka.IsNull;
                        cdoc.VystupniFormat = PdfWorker.IsInOutputFormat(file);
                }

                // file is non-null only when the buffer was written above.
                if (file != null) {

                    string LastDocumentActivePdfObjectFormat = Path.GetExtension(file).TrimStart('.').ToLower();
                    int CLastDocActiveObjPdfSignCount = 0;

                    if (LastDocumentActivePdfObjectFormat == "pdf") {
                        byte[] lastActivePdfObjectFileContent = File.ReadAllBytes(file);
                        CYVETO.Sys.Pdf.PdfData diag = PdfWorker.Diagnostic(lastActivePdfObjectFileContent);
                        if (diag.isPdfa) LastDocumentActivePdfObjectFormat = "pdf/a";
                        if (diag.signed) CLastDocActiveObjPdfSignCount = diag.signCounts;
                    }

                    cdoc.PuvodniFormat = COriginalPdfFormat;
                    cdoc.NovyFormat = LastDocumentActivePdfObjectFormat;

                    // True when the format is unchanged and the signature count grew, when the
                    // format changed and the output has any signature, or for scanner input with
                    // any signature. For example, pdf with 1 signature becoming pdf with 2 gives
                    // true, and docx becoming pdf/a with 1 gives true. A pdf/a with 1 signature
                    // before and after gives false.
                    cdoc.NovePodepsany = (COriginalPdfFormat == LastDocumentActivePdfObjectFormat && COriginalPdfSignCount < CLastDocActiveObjPdfSignCount) ||
                        (COriginalPdfFormat != LastDocumentActivePdfObjectFormat && CLastDocActiveObjPdfSignCount > 0) || (useScanner && CLastDocActiveObjPdfSignCount > 0);

                }
            } finally {
                CekaciOkno.ShodOkno(hide);
            }

            }
            // Null on the handler path when it produced nothing, and on the other path when Action
            // yielded no bytes.
            return file;
        }

        public static void CheckSign(EloDocFrmParametr edfp) {
            if (edfp != null) {
                string origFile = null;
                try {
                    
                } finally {
                    if (!string.IsNullOrEmpty(origFile)) {
                        string[] origs = Directory.GetFiles(Path.GetDirectoryName(origFile), Path.GetFileNameWithoutExtension(origFile) + ".*");
                        if (origs != null && origs.Length > 0) foreach (string item in origs) File.Delete(item);
                    }
                }
            }
        }
        #endregion
    }
}
