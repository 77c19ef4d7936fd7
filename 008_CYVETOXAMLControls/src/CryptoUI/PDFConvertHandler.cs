using System;
using System.Collections.Generic;
using CYVETO.DMS;
using CYVETO.Sys.Pdf;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.CryptoUI.GUI.CertificateStoreWindow;
using System.Security.Cryptography.X509Certificates;
using iTextSharp.text;
using System.IO;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.XAMLControls.CryptoUI
{
    /// <summary>
    /// The pipeline runs in this order: load the file or scan, make a PDF, convert it to PDF/A,
    /// show the preview window with signing or seal, then write a temp file. The result metadata is
    /// written back into the cDokumentDMS passed by ref.
    /// </summary>
    public static class PDFConvertHandler
    {
        /// <summary>
        /// Metoda, která zpracuje nastavení z přepravního okna pro konverzi dokumentu do pdf/a a podepsání dokumentu klientským nebo značkou organizace
        /// </summary>
        /// <param name="cDoc">Dokument v knihovně, pro který se načte kompletní požadovaná cesta</param>
        /// <param name="soubor">cesta k vybranému souboru (pokud se jedná o skeny, je zde NULL)</param>
        /// <param name="settings">nastavení pro PDFPreview</param>
        /// <param name="login">přihlášený uživatel</param>
        /// <param name="sessionId">určuje přihlášení na sw</param>
        /// <returns></returns>
        public static string PodepsatAOrazitkovatDokument(ref cDokumentDMS cDoc, string soubor, PDFConversionSettings settings, string login, string sessionId)
        {
            // Stays null unless all three processing stages returned data. Callers treat a null
            // path as "nothing produced".
            string path = null;
            int signCounts = 0;
            // This default is kept only for scans. For files it is replaced by the lowercase
            // extension without the dot, e.g. "C:\a\B.PDF" gives "pdf".
            string origFormat = "scanner/tiff";

            //Zjištění formátu souboru a jeho výchozího stavu v případě, že se jedná o konverzi souboru a NE skenování
            if (!settings.Skenovat)
            {
                // This runs before the try, so soubor must be a non-null path when not scanning.
                // Exceptions here and from ReadAllBytes reach the caller instead of a message box.
                string ext = Path.GetExtension(soubor).TrimStart('.').ToLower();
                origFormat = ext;
                if (ext == "pdf")
                {
                    byte[] tempPdfData = File.ReadAllBytes(soubor);
                    PdfData pDfData = PdfWorker.Diagnostic(tempPdfData);
                    if (pDfData.isPdfa) origFormat = "pdf/a";
                    // Remembers how many signatures existed before processing, so that new ones
                    // can be detected afterwards.
                    if (pDfData.signed) signCounts = pDfData.signCounts;
                }
            }

            // Helpers throw OnlyMessageBoxException for expected failures, which show only their
            // message. Any other exception goes to the error reporting.
            try
            {
                //Načtení zadaného dokumentu/skenování a vrácení jako PDF
                byte[] pdfData = vratDataDokumentuJakoPdf(soubor, settings, sessionId);

                //Validace získaného výstupu
                if (pdfData == null || pdfData.Length == 0)
                {
                    CYVETOAplication.MessageBox.Show(
                        "Během zpracování souboru/skenování se nepodařilo načíst žádná data. Konverze byla ukončena.", 
                        "Chyba při zpracování souboru/skenování", 
                        CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, 
                        CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning);
                    return null;
                }

                //Následuje konverze do pdf/a
                pdfData = PDFConverter.KonvertujPdfDoPdfA(pdfData);

                //Validace získaného výstupu
                if (pdfData == null || pdfData.Length == 0)
                {
                    CYVETOAplication.MessageBox.Show(
                        "Během konverze z pdf do pdf/a se nepodařilo načíst žádná data. Konverze byla ukončena.", 
                        "Chyba při konverzi do pdf/a", 
                        CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, 
                        CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning);
                    return null;
                }
                
                //Následuje kompletní zpracování PreviewOkna - jedná se o zpracování informací nentnutných pro vytvoření podpisu/razítka a to buď na konkrétní nebo na všechny nalezené pozice
                pdfData = zpracujKonverzniOkno(pdfData, settings, sessionId);

                //Validace získaného výstupu
                if (pdfData == null || pdfData.Length == 0)
                {
                    CYVETOAplication.MessageBox.Show("Během zpracování dokumentu pomocí nastavení definovaných na konverzním okně se nepodařilo načíst žádná data. Zpracování bylo ukončeno.", 
                        "Chyba při zpracování", 
                        CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, 
                        CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning);
                    return null;
                }
                
                //Pokud vše vše proběhlo v pořádku se vytvoří dočasný soubor
                path = PDFConverter.VytvorTempPdf(pdfData); 
                
                //Dotažení stavu PDF souboru z osnovního objektu
                PdfData afterFilesPdfData = PdfWorker.Diagnostic(pdfData);
                string newFormat = afterFilesPdfData.isPdfa ? "pdf/a" : "pdf";
                int newCountOfSign = afterFilesPdfData.signCounts;

                //Nastavení hodnot do objektu
                cDoc.ElektronickyPodpis = afterFilesPdfData.signed;
                cDoc.VystupniFormat = afterFilesPdfData.isPdfa;
                cDoc.PuvodniFormat = origFormat;
                cDoc.NovyFormat = (newFormat);
                // Same format, signatures 1 before and 2 after, gives true. "docx" becoming
                // "pdf/a" with any signature gives true. When the formats differ, every signature
                // counts as new, even one that existed before.
                cDoc.NovePodepsany = ((origFormat == newFormat && signCounts < newCountOfSign) || (origFormat != newFormat && newCountOfSign > 0) || (settings.Skenovat && newCountOfSign > 0));

                // The time-stamp dates are copied only when a time stamp was requested. Otherwise
                // cDoc keeps its previous values.
                if (settings.CasoveRazitko) 
                {
                    cDoc.DatumDoruceniZadostiOcasoveRazitko = settings.DatumDoruceniZadostiOCasoveRazitko;
                    cDoc.DatumObdrzeniCasovehoRazitka = settings.DatumObdrzeniCasovehoRazitka;
                    cDoc.DatumOdeslaniZadostiOcasoveRazitko = settings.DatumOdeslaniZadostiOCasoveRazitko;
                    cDoc.CasoveRazitko = settings.CasoveRazitko;
                }

                
                // Reached only when every stage produced data.
                CYVETOAplication.MessageBox.Show("Zpracování dokumentu bylo úspěšně dokončeno.");
            }
            catch (OnlyMessageBoxException ex)
            {
                CYVETOAplication.MessageBox.Show(ex.Message, "Chyba během konverze/podpisu dokumentu", 
                    CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, 
                    CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Warning); 
            }
            catch (Exception ex)
            { 
                //odchytnuti chyb
                CYVETOAplication.CYVETOErrors.UserErrors(ex, sessionId, login);
            }

            return path;
        }

        /// <summary>
        ///  Metoda, která zpracuje, jak získat data z vybrané sestavy/souboru/skenování - řeší případ, že se jedná buď off sestavu, okonvertován již pdf soubor, soubor jiného typu nebo data naskenovaná
        /// </summary>
        /// <param name="settings">nastavení pro PDFPreview</param>
        /// <param name="sessionId"></param>
        /// <param name="soubor">cesta k vybranému souboru (pokud se jedná o skeny, je zde NULL)</param>
        /// <returns></returns>
        private static byte[] vratDataDokumentuJakoPdf(string soubor, PDFConversionSettings settings, string sessionId)
        {
            // Stays null when not scanning and soubor is null or empty. The caller then shows its
            // "no data" message.
            byte[] responseData = null;
            //Pokud se dokument bude skenovat
            if (settings.Skenovat)
            {
                //Naskenování zadaného dokumentu a další konverze
                responseData = PDFConverter.NaskenujDokument();

                if (responseData == null || responseData.Length == 0) throw new OnlyMessageBoxException("Chyba během skenování dokumentu, systém nenačetl žádná data.");
                
            }
            else if (!string.IsNullOrEmpty(soubor))//Jednalo se o načtení nějakého souboru
            {
                // OnlyMessageBoxException is shown by the caller as a warning and the processing
                // ends.
                if (!File.Exists(soubor)) throw new OnlyMessageBoxException("Na uvedené cestě se nenachází žádný soubor, systém nenačetl žádná data.");

                // The comparison is case-insensitive. "tif" and "tiff" go to the TIFF converter;
                // every other non-PDF extension goes through PostScript using the path rather than
                // the bytes.
                string ext = Path.GetExtension(soubor).TrimStart('.').ToLower();
                //Pokud se ještě nejedná o pdf soubor
                if (ext != "pdf")
                {
                    //Další konverze
                    if (ext == "tif" || ext == "tiff")
                    {
                        responseData = PDFConverter.KonvertujTiffDoPDF(File.ReadAllBytes((soubor)));
                        if (responseData == null || responseData.Length == 0) throw new OnlyMessageBoxException("Chyba během konverze tiff dokumentu do pdf, systém nenačetl žádná data.");
                    
                    }
                    else
                    {
                        //Další konverze
                        responseData = PDFConverter.KonverzePostScript(soubor);
                        if (responseData == null || responseData.Length == 0) throw new OnlyMessageBoxException("Chyba během konverze dokumentu do pdf pomocí PostScriptu, systém nenačetl žádná data.");
                    
                    }
                }
                else
                {
                    //Jinak se data načtou jako PDF
                    responseData = File.ReadAllBytes(soubor);
                }
            }

            return responseData;

        }

        /// <summary>
        /// Metoda, která zpracuje nastavení z přepravního okna a na základě nastavení okna udělá další požadované úkony - získání certifikátu, podpis klientským certifikátem nebo podpis značkou organizace, výsledek vrací jako poe byte
        /// </summary>
        /// <param name="pdfa">pdf/a soubor</param>
        /// <param name="settings">nastavení pro PDFPreview</param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private static byte[] zpracujKonverzniOkno(byte[] pdfa, PDFConversionSettings settings, string sessionId)
        {
            PDFPreviewWindow preview = new PDFPreviewWindow();
            // All later steps use the settings returned by the preview window, not the object that
            // was passed in.
            settings = preview.ZobrazOkno(pdfa, settings);

            //Pokud nebylo konverzní okno ukončeno normálně zobrazí se hláška pro uživatele, že nedošlo k připojení a skončí se
            if (!settings.Ukonceno) throw new OnlyMessageBoxException("Konverzní okno bylo ukončeno, konec zpracování dokumenty, data nebudou uložena.");
            
                

                //Pokud se má dokument podepisovat pomoci znacky organizace
                if (settings.ZnackaOrganizace)
                {
                    TimeStampSingl_Proxy.KontrolaZnackyOrganizace(sessionId);
                    pdfa = PDFSignerSingl_Proxy.PodepisPDFZnackouOrganizace(pdfa, settings, sessionId);
                }
                else
                {
                    //Pokud je požadavek na podepsání klientským certifikátem nebo na podepsání klientským certifikátem pro všehcy nalezené pozice
                    if (settings.LikvidacniList && settings.PoziceLLPodpisu != null && settings.PoziceLLPodpisu.Count > 0)
                    {
                        X509Certificate2 certifikat = null;
                        CertificateStoreWindow store = new CertificateStoreWindow(TypDatumu.NotBefore, "Certifikáty");
                        // Only the first selected certificate is used. Cancelling or selecting
                        // nothing aborts with a message.
                        if (store.ShowDialog() == true && store.SelectedCertificates != null && store.SelectedCertificates.Length > 0) certifikat = store.SelectedCertificates[0];
                        if (certifikat == null) throw new OnlyMessageBoxException("Nebyl zvolen klientský certifikát, konec zpracování dokumentu, data nebudou uložena.");


                        //Pokud se jednalo o podpis na všechny nalezené pozice - načtou se všechny pozice z dokumentu a postupně dokument na všechny pozice podepíše
                        Dictionary<Rectangle, int> pozice = PDFConverter.VratPozicePodpisu(pdfa, settings);
                        // Each pass signs the output of the previous one, so signatures
                        // accumulate. Page and rectangle in settings are overwritten on every pass
                        // and end holding the last position. If no positions are returned, the
                        // document stays unsigned.
                        foreach (var pos in pozice)
                        {
                            settings.CisloStrankyPodpisu = pos.Value;
                            settings.LLPodpisUmisteni = pos.Key;
                            pdfa = PDFSigner.PodepisPDFCertifikatem(pdfa, certifikat, settings, sessionId);
                        }

                    }
                    else if (settings.Podepsat)
                    {
                        X509Certificate2 certifikat = null;
                        CertificateStoreWindow store = new CertificateStoreWindow(TypDatumu.NotBefore, "Certifikáty");
                        if (store.ShowDialog() == true && store.SelectedCertificates != null && store.SelectedCertificates.Length > 0) certifikat = store.SelectedCertificates[0];
                        if (certifikat == null) throw new OnlyMessageBoxException("Nebyl zvolen klientský certifikát, konec zpracování dokumentu, data nebudou uložena.");
                        
                        
                        pdfa = PDFSigner.PodepisPDFCertifikatem(pdfa, certifikat, settings, sessionId);
                    
                    }
                
                }
               
            

            return pdfa;
        
        
        }
        
    }
}
