/*
 * Opens a Word document for a record and writes it back to the server when Word closes.
 * OtevriDokumentVeWordu copies the stored idDokumentu.doc into the temp folder under a unique
 * name. If that file is absent it copies the dotSoubor.dot template, and if that is missing too it
 * creates an empty file. It then shows the file through WordApplication and, unless a stored
 * document was found, fills and saves the form fields. The close handler uploads a saved document
 * under its original name, and BudemMazatVJinymVlkakne deletes the temp files on a background
 * thread.
 */
namespace CYVETO.EDS.Base
{
    using System;
    using System.Windows.Forms;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using CYVETO.WinControls.Agendy;
    using CYVETO.WinControls.Basic;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Utils;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Otevírání a ukládání dokumentů ve Wordu.
    /// </summary>
    public class isWord
    {
        /// <summary>
        /// These are the server folder names passed to ReadServerFiles. adr is the local temp
        /// folder shared by the open and close paths.
        /// </summary>
        private static string AdresarProSablony = "Dokumenty\\Sablony";
        private static string AdresarProDokumenty = "Dokumenty";
        private static string adr = Path.GetTempPath();

        //Třída umožnuje zjednodušit zadávání proměnných
        public class Variables
        {           
            /// <summary>
            /// Row 0 holds the field names and row 1 the values; poradi is the next free column.
            /// </summary>
            string [,]pole;
            int poradi = 0;

            public Variables(int velikostPole)
            {
                pole = new string[2,velikostPole];
            }

            public void Add(string polozka, string hodnota)
            {               
                // Once every column is used, further calls only show a message and the pair is
                // dropped.
                if (poradi == pole.GetLength(1))
                {
                    AvMessageBox.Show("Zaraž, pole je menší");
                }
                else
                {
                    // Names are normalised by removing spaces, turning dots into underscores,
                    // cutting to 16 characters and prefixing "pole". For example, "Nazev projektu
                    // celkem" becomes "Nazevprojektucelkem", then "Nazevprojektucel", then
                    // "poleNazevprojektucel".
                    polozka = polozka.Replace(" ","").Replace(".","_");
                    if (polozka.Length > 16) polozka = polozka.Substring(0,16);

                    polozka = "pole" + polozka;

                    pole[0,poradi] = polozka;
                    pole[1,poradi] = hodnota;

                    poradi++;
                }
            }

            /// <summary>
            /// Returns the internal array itself; columns never filled stay null.
            /// </summary>
            public string [,]GetVariables()
            {
                return pole;
            }
        }

        public isWord()
        {
        }

        public static void OtevriDokumentVeWordu(string idDokumentu, string dotSoubor, string[,] formFields)
        {
            //Vytvoření potřebných proměnných
            string soubor = idDokumentu + ".doc";
            // The GUID gives each opening its own temp file. soubor keeps the server name used
            // later when saving back.
            string ovFile = idDokumentu + "__" + Guid.NewGuid().ToString() + ".doc";

            dotSoubor += ".dot";

            //Objekt z projektu Server , pro stažení souboru
            ReadServerFiles ff = new ReadServerFiles();
            try
            {
                //Ptám se zda dokument existuje
                if (ff.FileExistOnServerDisk(soubor, AdresarProDokumenty))
                {
                    ff.CopyFile(soubor, adr, AdresarProDokumenty);
                    // The server copy arrives in adr under its server name and is then renamed to
                    // the unique name.
                    File.Move(adr + "\\" + soubor, adr + "\\" + ovFile);
                    // An existing document is opened as stored, without refilling its fields.
                    formFields = null;
                }
                else
                {
                    //Ptám se zda Sablona existuje
                    if (ff.FileExistOnServerDisk(dotSoubor, AdresarProSablony))
                    {
                        ff.CopyFile(dotSoubor, adr, AdresarProSablony);
                        File.Move(adr + "\\" + dotSoubor, adr + "\\" + ovFile);
                    }
                    else
                    {
                        AvMessageBox.Show("Soubor se šablonou " + AdresarProSablony + "\\" + dotSoubor +
                            " nelze na serveru nalézt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // An empty file lets the flow still reach Word without a template;
                        // formFields stays set and is filled into it.
                        FileStream fs = File.Create(adr + "\\" + ovFile);
                        fs.Close();
                    }
                }
            }
            catch (CYVETO.CYVETOFramework.Exceptions.FileNotFoundException e)
            {
                e.Source = e.Source;
                // Either not-found exception ends the call with a warning before Word is started.
                AvMessageBox.Show("Soubor " + idDokumentu + " nelze na serveru nalézt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (System.IO.FileNotFoundException e)
            {
                e.Source = e.Source;
                AvMessageBox.Show("Soubor " + idDokumentu + " nelze na serveru nalézt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            catch (Exception ex)
            {
                // A file locked on the client is recognised by the English exception text. Any
                // other error goes to CYVETOErrors.UserErrors, and the method returns in both
                // cases.
                if (ex.Message.IndexOf("used by another process") != -1)
                { AvMessageBox.Show("Soubor " + idDokumentu + " nelze dočasně uložit na clientu,\n\rsoubor je na clientu používán.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                else
                {
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
                return;
            }

            //Vytvořím objekt WordApplication pomocí zjednodušeného modelu
            WordApplication word = new WordApplication();
            word.Tag = idDokumentu;

            word.TextDotazuNaUlozeniPriZavirani = "Přejete si provedené změny uložit do " + idDokumentu;
            word.PuvodniJmenoSouboru = soubor;
            word.PtatSeNaUlozeni = true;
            // The handler attached here runs when the document closes. It uploads under its
            // original-name argument only when the document was saved.
            word.ZavreniDokumentu +=new WordApplication.ZavreniDokumentuEvent(word_ZavreniDokumentu);

            // The result is compared as text with "0". Any other value is reported, but the method
            // still goes on to fill the fields.
            var result = word.ShowDocument(adr + ovFile, false, false, true, null, null, WordApplication.ProtectTypes.wdNoProtection).ToString();
            if (result != "0")
            {
                var exc = new Exception("Chyba při aktivaci Microsoft Word: \n\r\n\r" + result);
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }           

            if (formFields != null)
            {
                // Field filling returns its errors instead of throwing. A failed Save is added to
                // the same collection, so the user sees one warning and the whole collection is
                // reported once.
                ExceptionCollection exeptions = word.VyplnFormFields(formFields);

                try
                {
                    word.Save();
                }
                catch (Exception ex)
                {
                    var errorException = new HromadnaZmenaException("Ukládání dokumentu", ex, Session.Current.ID);
                    exeptions.Add(errorException);
                } // catch

                if (exeptions.Count > 0)
                {
                    AvMessageBox.Show("Během vyplnění a uložení dokumentu došlo k jedné či více chybám.",
                        "Informace", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    CYVETOErrors.UserErrors(exeptions, Session.Current.ID, Session.Current.LoginName);
                }
            } // if (formFields != null)

        }


        static void word_ZavreniDokumentu(bool dokumentUlozen, string pathFile,string puvFile, object tag)
        {
            System.Windows.Forms.Application.DoEvents();
            string newFile = null;
            // newFile2 is the temp file Word used. newFile stays null when nothing was saved, and
            // the cleanup then counts it as already deleted.
            string newFile2 = System.IO.Path.GetFileName(pathFile);
            try
            {
                if (dokumentUlozen)
                {
                    // The saved temp file is copied under a fresh GUID name. That copy is handed
                    // to SaveToServerDisk together with puvFile and the documents folder.
                    newFile = Guid.NewGuid().ToString() + ".doc";
                    File.Copy(adr + "\\" + newFile2, adr + "\\" + newFile);
                    ReadServerFiles ff = new ReadServerFiles();
                    ff.SaveToServerDisk(newFile, puvFile, Path.GetTempPath(), AdresarProDokumenty, false);                    
                    InfoWindow.UserInfo("Soubor " + puvFile + " byl uložen na serveru.",
                    "Soubor " + puvFile + " byl uložen na serveru.\n\r" + "Byly použity dočasné soubory\n\r" + newFile + "\n\r" + newFile2,
                    Session.Current.ID, true);
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                // Cleanup runs whether or not the upload succeeded. It runs on its own thread so
                // the close handler does not wait for the files to be released.
                BudemMazatVJinymVlkakne obj = new BudemMazatVJinymVlkakne(adr, newFile, newFile2);
                Thread t = new Thread(obj.SmazatVJinymVlakne);
                t.Start();
            }

        }


        #region BudemMazatZaOkamziku

        /// <summary>
        /// Holds the temp folder and the two file names for a deferred delete.
        /// </summary>
        internal class BudemMazatVJinymVlkakne
        {
            string adr;
            string newFile;
            string newFile2;
            public BudemMazatVJinymVlkakne(string adr, string newFile, string newFile2)
            {
                this.adr = adr;
                this.newFile = newFile;
                this.newFile2 = newFile2;
            }

            public void SmazatVJinymVlakne()
            {
                // Up to 20 rounds with a 500 ms pause give the files about ten seconds to be
                // released. Delete errors are swallowed and retried in the next round.
                int count = 0;
                bool DeleteA = false;
                bool DeleteB = false;

                while (count < 20)
                {
                    try
                    {
                        // A missing name counts as done. A name whose file is not on disk is
                        // rechecked in every round until the rounds run out.
                        if (newFile == null || newFile == "") DeleteA = true;

                        if (!DeleteA && File.Exists(adr + "\\" + newFile))
                        {
                            File.Delete(adr + "\\" + newFile);
                            DeleteA = true;
                        }
                    }
                    catch
                    { }

                    try
                    {
                        if (newFile2 == null || newFile2 == "") DeleteB = true;

                        if (!DeleteB && File.Exists(adr + "\\" + newFile2))
                        {
                            File.Delete(adr + "\\" + newFile2);
                            DeleteB = true;
                        }
                    }
                    catch
                    { }

                    // The thread ends early once both files are handled.
                    if (DeleteA && DeleteB) return;
                    else
                    {
                        Thread.Sleep(500);
                        count++;
                    }
                }
            }
        }

        #endregion


    }

}
