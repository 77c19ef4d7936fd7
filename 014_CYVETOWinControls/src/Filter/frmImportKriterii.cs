/*
 * Moves saved filter criteria between agendas through .sec files. ExportujKriteria copies the
 * chosen criteria from a cSeznamKriterii into a DataSet table and can merge in the rows of an
 * existing file. It then writes two compressed, binary-serialized strings: a marker and the
 * DataSet XML. ImportujKriteria reads such a file back through vratDataSetZeSouboruSEC and shows
 * this form with the rows plus a tick column. btnOK_Click takes the ticked rows sorted by
 * SQLObjectName, rejects duplicate agenda/name pairs, adds each row to its agenda's list, saves
 * each list and calls the refresh delegate.
 */
using System;
using System.Collections.Generic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.BasicForms;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CYVETO.WinControls.Filter;
using CYVETO.CYVETOFramework;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Modal dialog that lists the criteria read from a file. The user ticks the rows to import,
    /// and OK imports them into their agendas.
    /// </summary>
    public class frmImportKriterii : frmOkZrus
    {
        /// <summary>
        /// Holds the table passed to NastavTablu. The menu handlers and btnOK_Click all read it
        /// back through GetDataTable, so they edit that same table.
        /// </summary>
        private AvRWGrid2 grid;

        #region Metody pro import/export kriterií

        /// <summary>
        /// Parameterless callback type used to tell the owning agenda that its saved criteria
        /// changed.
        /// </summary>
        public delegate void EventHnadlerBezParam();
        /// <summary>
        /// Invoked after at least one agenda list was saved, and also after any exception during
        /// import, so the owner reloads whatever was already written.
        /// </summary>
        private EventHnadlerBezParam metodaProRefresh;

        /// <summary>
        /// Otevře okno pro import kriterií a v případě že uživatel vybere soubor obsahující kriteria zobrazí okno frmImportKriterii, kde
        /// si uživatel potvrdí import, která kriteria se mají provést
        /// </summary>
        /// <param name="metodaProRefresh">Metoda, která volá refresh u objektu, jehož kriteria se importují, a tedy musí po importu nového kritéria
        /// obnovit svůj filtr (např pokud se jedná o filtr agendu, tak její filter.RefreshData())
        /// </param>
        public static bool ImportujKriteria(string pouzeProSqlObjName, EventHnadlerBezParam metodaProRefresh)
        {
            // Callers get true on every path, including cancellation and errors reported by
            // message box.
            bool ok = true;
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();

                dlg.Title = "Import uložených kriterií";
                // A typed name that does not exist is accepted by the dialog and then reported by
                // the File.Exists check below.
                dlg.CheckFileExists = false;
                dlg.Multiselect = false;

                dlg.DefaultExt = ".sec";
                dlg.Filter = "Soubor exportovaných kriterií (*.sec)|*.sec";
                dlg.FilterIndex = 3;

                // Puts the process's current directory back after the dialog closes, so later
                // relative paths are not affected by the folder the user browsed to.
                dlg.RestoreDirectory = true;
                // Cancelling the dialog leaves the method without any message.
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    if (dlg.FileName != null && dlg.FileName != "")
                    {
                        if (File.Exists(dlg.FileName))
                        {
                            // Returns null when the file does not start with the criteria marker.
                            // Read and deserialization errors are not caught there and land in the
                            // catch blocks of this method.
                            DataSet ds = vratDataSetZeSouboruSEC(dlg.FileName);
                            // A file that has the marker but whose XML yields no table gets the
                            // same "cannot read" message as a foreign file.
                            if (ds != null && ds.Tables.Count > 0)
                            {                               
                                // NastavTablu adds the tick column. MetodaProRefresh must be set
                                // before ShowAsDialog, because btnOK_Click calls it while the
                                // dialog is open.
                                frmImportKriterii frm = new frmImportKriterii();
                                frm.NastavTablu(ds.Tables[0]);
                                frm.MetodaProRefresh = metodaProRefresh;
                                frm.ShowAsDialog();
                            }
                            else
                                AvMessageBox.Show("Soubor exportovaných kriterií nelze číst:\n\rSoubor mohl být poškozen nebo se nejedná o soubor kriterií.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                            AvMessageBox.Show(dlg.FileName + "\n\rTento soubor nebyl nalezen.\n\rPřesvědčete se, zda jste zadali správný název souboru.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch (FileNotFoundException e)
            {
                // Can still occur if the file disappears between the existence check and opening
                // the stream.
                CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName, null);
            }
            catch (SerializationException)
            {
                // Raised by PouzeBajtovePoleBinder for any serialized type other than byte[], and
                // by a damaged stream.
                AvMessageBox.Show("Soubor exportovaných kriterií nelze číst:\n\rSoubor mohl být poškozen nebo se nejedná o soubor kriterií.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (UnauthorizedAccessException)
            {
                AvMessageBox.Show("Soubor exportovaných kriterií nelze číst: Přístup byl odepřen.\n\r\n\rOvěřte, zda máte práva pro čtení z disku či souboru.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                // Any other exception whose message contains the text "System.FormatException"
                // gets the damaged-file message. Everything else goes to the general error report.
                if (e.Message.IndexOf("System.FormatException") > -1)
                    AvMessageBox.Show("Soubor exportovaných kriterií nelze číst:\n\rSoubor mohl být poškozen nebo se nejedná o soubor nastavení.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else
                    CYVETOErrors.UserErrors(e);
            }
            return ok;
        }

        /// <summary>
        /// Pokusí se načíst soubor kriterií. V případě úspěchu vrátí načtající data v DataSetu, v případě chyby vrací null
        /// </summary>
        /// <param name="path">Disková cesta k souboru kriterií (.sec)</param>
        /// <returns></returns>
        private static DataSet vratDataSetZeSouboruSEC(string path)
        {
            // Stays null unless the second string is present and non-empty, so callers treat null
            // as "not a criteria file".
            DataSet ds = null;
            // Opened before the try, so a failure to open propagates without needing a close.
            // FileNotFoundException and UnauthorizedAccessException reach the caller.
            Stream str = new FileStream(path, FileMode.Open, FileAccess.Read);
            string komprimovanyText;
            try
            {
                // The file layout is two serialized byte arrays, each holding compressed text. The
                // first is the marker "SouborExportovanychKriterii" and the second is the DataSet
                // XML. This must stay in step with the writing order in ExportujKriteria.
                IFormatter f = new BinaryFormatter();
                // Any type name in the stream other than byte[] makes Deserialize throw, so only
                // byte arrays reach the casts below.
                f.Binder = new PouzeBajtovePoleBinder();
                komprimovanyText = Compression.TextDecompress((byte[]) f.Deserialize(str));
                // When the first string is not the marker, the sentinel "kaniecFilma" replaces the
                // text so the check below returns null without reading a second object.
                if (komprimovanyText == "SouborExportovanychKriterii")
                    komprimovanyText = Compression.TextDecompress((byte[]) f.Deserialize(str));
                else
                    komprimovanyText = "kaniecFilma";
            }
            finally
            {
                // Closes the file even when deserialization throws; the exception still propagates
                // to the caller.
                str.Close();
            }

            // Null, empty and the sentinel all yield a null DataSet.
            if (komprimovanyText != null &&
                komprimovanyText != "" &&
                komprimovanyText != "kaniecFilma")
            {
                TextReader tr = new StringReader(komprimovanyText);
                DataSet cDs = new DataSet();
                // The XML is written without a schema, so ReadXml infers one and every column
                // comes back as a string column named as in the export table.
                cDs.ReadXml(tr);
                ds = cDs;
            }
            return ds;
        }

        /// <summary>
        /// Povolí v souboru kriterií pouze pole bajtů, jakýkoliv jiný typ odmítne.
        /// </summary>
        private sealed class PouzeBajtovePoleBinder : SerializationBinder
        {
            /// <summary>
            /// The assembly name is ignored and only the type's full name is compared. For example,
            /// "System.Byte[]" passes, while any other name throws and aborts the whole read.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(byte[]).FullName)
                    return typeof(byte[]);
                throw new SerializationException("Soubor obsahuje nepovolený typ dat.");
            }
        }

        /// <summary>
        /// Vyexportuje vybraná kriteria do .sec souboru, který zbývá archiv, takže pokud je již v souboru nějaký
        /// import, nabídne se jeho náhrada a připojení.
        /// </summary>
        public static void ExportujKriteria(string[] selKritNames, cSeznamKriterii seznamKriterii, string SQLObjectName, string NazevNadrizAgendy)
        {
            // File dialogs, reading and writing all sit inside this try; failures end in the catch
            // blocks at the bottom and nothing is returned.
            try
            {
                // A null or empty selection only shows the "select criteria first" message at the
                // end.
                if (selKritNames != null && selKritNames.Length > 0)
                {
                    //připraví exportovací tabulku - obsahuje veškeré údaje o vybraných kriteriích, které tedy jsou ve stejném pořadí v tabulce i objektu!
                    //včetně názvů agendy!!
                    DataTable dt = new DataTable("criteria");
                    // These column names are read back by name in btnOK_Click, in the grid
                    // metadata and in the overwrite preview. Renaming one breaks reading files
                    // written with the other name.
                    dt.Columns.Add("SQLObjectName");
                    dt.Columns.Add("nazevNadrizAgendy");
                    dt.Columns.Add("datumExportu");
                    dt.Columns.Add("nazev");
                    dt.Columns.Add("vyraz");
                    dt.Columns.Add("celyCSVyraz");
                    dt.Columns.Add("sqlPodSeznamVyraz");
                    dt.Columns.Add("podSeznamVyraz");
                    dt.Columns.Add("podSeznamNazev");
                    dt.Columns.Add("isDefault");
                    dt.Columns.Add("logicOperator");
                    dt.Columns.Add("isCount");
                    
                    // The DataSet name becomes the root element of the XML written by GetXml.
                    DataSet ds = new DataSet("criteriaExport");
                    ds.Tables.Add(dt);

                    //naplní tabulku pro export
                    int pocet = 0;
                    // Position of kritName in seznamKriterii.Nazvy. The same position is used for
                    // Vyrazy, CeleCSVyrazy and the other lists, so those lists must be parallel to
                    // Nazvy in both order and length.
                    int pocitadlo;
                    DataRow dr;
                    // Each selected name is compared with every stored name, and each match adds
                    // one row. For example, selecting "A" with Nazvy = ["A","B","A"] adds two
                    // rows, taken from positions 0 and 2. A selected name with no match adds
                    // nothing.
                    foreach (string selKritNam in selKritNames)
                    {
                        pocitadlo = 0;
                        foreach (string kritName in seznamKriterii.Nazvy)
                        {
                            if (kritName == selKritNam)
                            {
                                dr = dt.NewRow();
                                dr["SQLObjectName"] = SQLObjectName;
                                dr["nazevNadrizAgendy"] = NazevNadrizAgendy;
                                
                                // Export date as a string based on the server clock. The preview
                                // and the import grid show it as stored.
                                dr["datumExportu"] = Enviroment.ServerInfo.Now.CYVETOToShortDateString(true);
                                dr["nazev"] = kritName;
                                dr["vyraz"] = seznamKriterii.Vyrazy[pocitadlo].ToString();
                                dr["celyCSVyraz"] = seznamKriterii.CeleCSVyrazy[pocitadlo].ToString();

                                dr["sqlPodSeznamVyraz"] = seznamKriterii.SqlVyrazyPodseznamu[pocitadlo].ToString();
                                dr["podSeznamVyraz"] = seznamKriterii.VyrazyPodseznamu[pocitadlo].ToString();
                                dr["podSeznamNazev"] = seznamKriterii.NazvyPodseznamu[pocitadlo].ToString();
                                dr["isDefault"] = seznamKriterii.IsDefaults[pocitadlo].ToString();
                                dr["logicOperator"] = seznamKriterii.LogicOperators[pocitadlo].ToString();
                                dr["isCount"] = seznamKriterii.IsCounts[pocitadlo].ToString();
                                dt.Rows.Add(dr);
                                pocet++;
                            }
                            pocitadlo++;
                        }
                    }

                    // pocet is 0 when none of the selected names exist in the list; the "informace
                    // nebyly nalezeny" message is shown instead of a file dialog.
                    if (pocet > 0)
                    {
                        SaveFileDialog dlg = new SaveFileDialog();

                        dlg.Title = "Export uložených kriterií";
                        dlg.CheckFileExists = false;
                        // The overwrite warning is turned off because an existing file is handled
                        // below, with a choice between replacing and appending.
                        dlg.OverwritePrompt = false;
                        
                        dlg.DefaultExt = ".sec";
                        dlg.Filter = "Soubor exportovaných kriterií (*.sec)|*.sec";
                        dlg.FilterIndex = 1;

                        dlg.RestoreDirectory = true;
                        string pouzivatel = Session.Current.LoginName.ToString();
                        // A login that is empty or made only of backslashes gives no user part.
                        // Otherwise at least one other character remains, so the loop below stops
                        // before the string is empty.
                        if (pouzivatel.Replace("\\", "") != "")
                        {
                            while (pouzivatel.LastIndexOf("\\") == pouzivatel.Length - 1)
                            {
                                pouzivatel = pouzivatel.Substring(0, pouzivatel.Length - 1);
                            }
                            // This Substring keeps the leading backslash; the Replace chain below
                            // removes it.
                            if (pouzivatel.LastIndexOf("\\") > -1)
                                pouzivatel = pouzivatel.Substring(pouzivatel.LastIndexOf("\\"), pouzivatel.Length - pouzivatel.LastIndexOf("\\"));
                        }
                        else
                            pouzivatel = "";
                        pouzivatel = pouzivatel.Replace("\\", "").Replace("/", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
                        // The suggested name is a fixed prefix plus the date, followed by the user
                        // part only when something of it is left.
                        if (pouzivatel != "")
                            pouzivatel = "LanbeVan, export. kriteria - " + Enviroment.ServerInfo.Now.CYVETOToShortDateString(true) + ", " + pouzivatel;
                        else
                            pouzivatel = "LanbeVan, export. kriteria - " + Enviroment.ServerInfo.Now.CYVETOToShortDateString(true);
                        dlg.FileName = pouzivatel;
                        // Cancelling the save dialog ends the export silently, with the built
                        // table discarded.
                        if (DialogResult.OK == dlg.ShowDialog())
                        {
                            if (dlg.FileName != null && dlg.FileName != "")
                            {
                                // Yes means write the new rows only, No means append to the
                                // existing file's rows, and Cancel means write nothing. Yes is the
                                // result when the file does not exist.
                                DialogResult vypZvol = DialogResult.Yes;
                                if (File.Exists(dlg.FileName))
                                {
                                    DataTable kriteria = null;
                                    DataSet ndsTemp = null;
                                    try
                                    {
                                        // The existing file is read with the same reader as
                                        // import. The preview table is built only if the file
                                        // parses to at least one table.
                                        ndsTemp = vratDataSetZeSouboruSEC(dlg.FileName);
                                        if (ndsTemp != null && ndsTemp.Tables.Count > 0)
                                        {
                                            // Preview with four columns, shown in the detail box
                                            // so the user sees what the file already holds.
                                            kriteria = new DataTable();
                                            kriteria.Columns.Add("Agenda");
                                            kriteria.Columns.Add("Název");
                                            kriteria.Columns.Add("Datum exportu");
                                            kriteria.Columns.Add("Výraz");
                                            foreach (DataRow drV in ndsTemp.Tables[0].Rows)
                                            {
                                                dr = kriteria.NewRow();
                                                dr["Agenda"] = drV["nazevNadrizAgendy"].ToString();
                                                dr["Název"] = drV["nazev"].ToString();
                                                dr["Datum exportu"] = drV["datumExportu"].ToString();
                                                dr["Výraz"] = drV["celyCSVyraz"].ToString();
                                                kriteria.Rows.Add(dr);
                                            }
                                        }
                                    }
                                    catch (UnauthorizedAccessException)
                                    {
                                        // The file cannot be read, so nothing is written either.
                                        vypZvol = DialogResult.Cancel;
                                        AvMessageBox.Show("Soubor nelze číst: Přístup byl odepřen.\n\r\n\rOvěřte, zda máte práva pro čtení z disku či souboru.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                    catch (Exception)
                                    {
                                        // Any other read failure counts as an unreadable file,
                                        // which can only be replaced.
                                        kriteria = null;                                        
                                    }

                                    if (vypZvol != DialogResult.Cancel)
                                    {
                                        if (kriteria != null)
                                        {
                                            // Only No leads to appending. Yes keeps the replace
                                            // path and Cancel writes nothing.
                                            vypZvol = AvMessageBoxDetail.Show("Soubor " + dlg.FileName + " již existuje.\n\rPřejete si jej nahradit nebo připojit?", "Info", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2,
                                            true, kriteria, "Obsažená kriteria", false, "Nahradit", "Připojit");
                                            if (vypZvol == DialogResult.No)
                                            {
                                                //provede se připojení
                                                foreach (DataRow drV in ndsTemp.Tables[0].Rows)
                                                {
                                                    // ImportRow copies each existing row into dt after
                                                    // the newly exported rows, matching columns by name.
                                                    // Names already in the file are not compared, so a
                                                    // criterion exported twice appears twice; the
                                                    // duplicate check in zkontrolujGrid flags such pairs
                                                    // when both are ticked.
                                                    dr = drV;
                                                    dt.ImportRow(dr);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //tak se provede pouze nahrazení
                                            //protože soubor je nečitelný, takže to připojit proste nejde
                                            if (DialogResult.Yes == AvMessageBox.Show("Soubor " + dlg.FileName + " již existuje.\n\rTento soubor není souborem exportovaných kriterií, nebo je poškozen.\n\rPřejete si jej nahradit?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                                vypZvol = DialogResult.Yes;
                                            else
                                                vypZvol = DialogResult.Cancel;
                                        }
                                    }
                                }

                                if (vypZvol != DialogResult.Cancel)
                                {
                                    // FileMode.Create truncates the file, so appending also
                                    // rewrites the whole file. That works because dt already holds
                                    // the old rows.
                                    Stream str = new FileStream(dlg.FileName, FileMode.Create);
                                    IFormatter f = new BinaryFormatter();
                                    // The marker must be written first and the XML second,
                                    // matching the reading order in vratDataSetZeSouboruSEC.
                                    f.Serialize(str, Compression.TextCompress("SouborExportovanychKriterii"));
                                    f.Serialize(str, Compression.TextCompress(ds.GetXml()));
                                    str.Flush();
                                    str.Close();
                                    // vypZvol is still No only when the append path was taken.
                                    if (vypZvol == DialogResult.No)
                                        AvMessageBox.Show("Vybraná kriteria byla připojena do existujícího souboru.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                        AvMessageBox.Show("Vybraná kriteria byla exportována do souboru.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }
                            }
                        }
                    }
                    else
                        AvMessageBox.Show("Export vybraných kriterií se nezdařil,\n\rinformace o vybraných záznamech nebyly nalezeny.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    AvMessageBox.Show("Nejprve vyberte kriteria, která chcete exportovat.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (FileNotFoundException e)
            {
                // FileNotFoundException derives from IOException, so this catch must stay above
                // the IOException one.
                CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName, null);
            }
            catch (IOException)
            {
                // UnauthorizedAccessException is not an IOException, so it still reaches its own
                // catch below.
                AvMessageBox.Show("Soubor exportovaných kriterií nelze zapsat: Přístup byl odepřen.\n\r\n\rOvěřte, zda disk není zaplněn nebo zda soubor není právě používán.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (UnauthorizedAccessException)
            {
                AvMessageBox.Show("Soubor exportovaných kriterií nelze zapsat: Přístup byl odepřen.\n\r\n\rOvěřte, zda disk není chráněn proti zápisu a zda máte práva pro zápis.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception e)
            {
                // Any remaining failure goes to the general error report with no export message.
                CYVETOErrors.UserErrors(e);
            }
        }

        #endregion

        ////Properties, konstruktory, ostatní metody////    
        #region Properties

        public EventHnadlerBezParam MetodaProRefresh
        {
            get { return metodaProRefresh; }
            set { metodaProRefresh = value; }
        }

        #endregion
        #region metody

        /// <summary>
        /// Changes the caller's table in place by adding the tick column and unticking every row. A
        /// table that already has that column makes Columns.Add throw, so each table is passed
        /// once.
        /// </summary>
        public void NastavTablu(DataTable dt)
        {
            dt.Columns.Add("importovatAnebSemSTim", typeof(Boolean));
            foreach (DataRow dr in dt.Rows)
                dr["importovatAnebSemSTim"] = false;
            // The grid works on this same table instance, so later ticks are written into it.
            grid.SetDataTable(dt);
        }
        
        #endregion

        public frmImportKriterii()
        {
            InitializeComponent();
            // OK closes the dialog only through btnOK_Click, which sets DialogResult.OK once every ticked row is imported.
            btnOK.DialogResult = DialogResult.None;
            // Context menu for bulk ticking. The menu items only change the tick column and never
            // import anything.
            AvMenuItem[] polozkyMenu = new AvMenuItem[3];
            polozkyMenu[0] = new AvMenuItem("Označit k importu vše", new EventHandler(oznacitVse));
            polozkyMenu[0].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\zabalit_vse.ico", 16);
            polozkyMenu[1] = new AvMenuItem("Označit k importu vybrané", new EventHandler(oznacitVybrane));
            polozkyMenu[1].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\rozbalit_vse.ico", 16);
            polozkyMenu[2] = new AvMenuItem("Zrušit označení k importu", new EventHandler(zrusitOznaceni));
            polozkyMenu[2].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\Stornovat.ico", 16);
            grid.ContextMenuStrip = new AvContextMenu(polozkyMenu);
            // Captions for the tick column and four data columns. The other exported columns stay
            // in the table because btnOK_Click reads them.
            this.grid.AddMetaDataInfo("importovatAnebSemSTim", "Importovat");
            this.grid.AddMetaDataInfo("nazevNadrizAgendy", "Agenda", true, null);
            this.grid.AddMetaDataInfo("nazev", "Název");
            this.grid.AddMetaDataInfo("celyCSVyraz", "Výraz", true, null);
            this.grid.AddMetaDataInfo("datumExportu", "Datum exportu", true, null);
        }

        private void oznacitVse(object sender, EventArgs e)
        {
            nastavOznaceniKImportu(true);
        }
        private void oznacitVybrane(object sender, EventArgs e)
        {
            // The selected row numbers are used directly as indexes into the underlying table's
            // Rows.
            int[] ids = grid.GetSelectedRowsNumbers();
            DataTable dt = grid.GetDataTable();
            foreach (int ind in ids)
                dt.Rows[ind]["importovatAnebSemSTim"] = true;
        }
        private void zrusitOznaceni(object sender, EventArgs e)
        {
            nastavOznaceniKImportu(false);
        }
        /// <summary>
        /// A null or empty table is left as it is.
        /// </summary>
        private void nastavOznaceniKImportu(bool oznacit)
        {
            DataTable dt = grid.GetDataTable();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                    dr["importovatAnebSemSTim"] = oznacit;
            }
        }


        #region Visual Studio Components

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            this.grid = new AvRWGrid2();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(290, 9);
            this.btnOK.Name = "btnOK";
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(370, 9);
            this.btnZrus.Name = "btnZrus";
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 280);
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(736, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.grid);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(736, 280);
            // 
            // grid
            // 
            this.grid.Bdc = null;
            this.grid.BusObjekt = null;
            this.grid.ColorStyles = null;
            this.grid.ColumnsConditions = null;
            this.grid.CurrentRowNumber = -1;
            this.grid.DBReadOnlyColumns = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.IsMultiSelect = true;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.NoveUkladani = false;
            this.grid.Size = new System.Drawing.Size(736, 280);
            this.grid.SqlObjectName = null;
            this.grid.TabIndex = 0;
            // 
            // frmImportKriterii
            // 
            this.NadpisNadForm = "Import uložených kriterií";
            this.Name = "frmImportKriterii";
            this.Size = new System.Drawing.Size(736, 320);
            this.TopMost = true;
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Counts ticked rows per key "agenda caption|name", built from nazevNadrizAgendy rather
        /// than SQLObjectName. For example, two ticked rows with agenda "X" and name "N" give key
        /// "X|N" with count 2, which makes the whole selection invalid.
        /// </summary>
        private bool zkontrolujGrid(DataView dv)
        {
            //tato metoda ověřuje zda nemají v gridu dva různé záznamy stejný nazev a stejnou agendu

            //prvně se prohledají vybrané záznamy a identifikují se opakující se záznamy
            //do hasheTabulku se uloží název a počet opakování
            //následně se prvky jejich počet větší než 1 převedou do datové tabulky, která se vloží do messageboxu
            Hashtable ht = new Hashtable();
            int pocitadloExistence;
            foreach (DataRowView dr in dv)
            {
                if (ht.ContainsKey(dr["nazevNadrizAgendy"].ToString() + "|" + dr["nazev"].ToString()))
                {
                    //tento nazev je již obsažen
                    pocitadloExistence = (int)ht[dr["nazevNadrizAgendy"].ToString() + "|" + dr["nazev"].ToString()];
                    pocitadloExistence++;
                    ht[dr["nazevNadrizAgendy"].ToString() + "|" + dr["nazev"].ToString()] = pocitadloExistence;
                }
                else
                {
                    //tento nazev není obsažen
                    ht.Add(dr["nazevNadrizAgendy"].ToString() + "|" + dr["nazev"].ToString(), 1);
                }

            }

            // Table of offending keys shown in the info window, one row per key that has a count
            // above 1.
            DataTable dt = new DataTable();
            dt.Columns.Add("agenda");
            dt.Columns.Add("nazev");
            dt.Columns.Add("pocetOpakovani");

            DataRow drZp;
            bool valid = true;
            string[] splitted;
            string zprava = "\n\r";
            // Hashtable key order is unspecified, so the duplicates are listed in no particular
            // order.
            foreach (object nazev in ht.Keys)
            {
                if ((int)ht[nazev] > 1)
                {
                    valid = false;
                    splitted = nazev.ToString().Split(new char[] {'|'});
                    zprava += " " + splitted[0] + ",\t\t" + splitted[1] + ",\t\t" + ht[nazev].ToString() + "\n\r";
                    drZp = dt.NewRow();
                    drZp["agenda"] = splitted[0];
                    drZp["nazev"] = splitted[1];
                    drZp["pocetOpakovani"] = ht[nazev].ToString();
                    dt.Rows.Add(drZp);

                }
            }
            if (!valid)
            {
                Hashtable hst = new Hashtable();
                hst.Add("agenda", "Agenda");
                hst.Add("nazev", "Název");
                hst.Add("pocetOpakovani", "Počet opakování");
                // The duplicates are shown and false is returned, so the caller imports nothing
                // and the form stays open.
                InfoWindow.UserInfo("Ve výběru označeném pro import se nacházejí duplicitní názvy pro stejnou agendu.", " Duplicitní názvy"
                    , zprava, dt, hst, 24, Session.Current.ID, true);
            }
            return valid;
        }

        #region frmOkZrus overrides

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Keeps the form open unless the full-success path below sets OK.
                Thisform.DialogResult = DialogResult.None;
                //načtení a setřídění
                DataView dv = new DataView(grid.GetDataTable());
                // Only ticked rows are taken. Sorting by SQLObjectName puts all rows of one target
                // agenda in one contiguous run, so each agenda list is loaded and saved once.
                dv.RowFilter = " importovatAnebSemSTim = true ";
                dv.Sort = "SQLObjectName";
                // With a single ticked row no duplicate is possible, so the check is skipped.
                if (dv.Count > 0)
                {
                    //Provedu kontrolu na duplicity
                    if (dv.Count == 1 || zkontrolujGrid(dv))
                    {
                        //pro každou Agendu (mohou se importovat kriteria z více agend najednou)
                        //následně pro každé kriterium v rámci agendy
                        string sqlObjectName = null;
                        // docasneUlozeni marks rows added to sk but not yet saved,
                        // provedlJsemImport marks that some list was saved, and pocetImp counts
                        // the rows added.
                        bool docasneUlozeni = false;
                        bool provedlJsemImport = false;
                        int pocetImp = 0;
                        // Keys "SQLObjectName|nazev" of criteria the user chose not to replace;
                        // created only when the first one is declined.
                        ArrayList nekdeDochaziKNahrazeniVAgendaSqlObjName = null;
                        // One list object is refilled through NaplnSeznam whenever the
                        // SQLObjectName run changes.
                        cSeznamKriterii sk = new cSeznamKriterii();
                        foreach (DataRowView dr in dv)
                        {
                            // A change of SQLObjectName ends a run. The previous agenda's list is
                            // saved first, and only if something was added to it.
                            if (sqlObjectName != dr["SQLObjectName"].ToString())
                            {
                                //nebylo co uložit, uložit nemusí, pokud nebyl import s tedy nic neměnil
                                if (sqlObjectName != null &&
                                    sqlObjectName != "" &&
                                    docasneUlozeni)
                                {
                                    //uložím nově importovanou agendu
                                    sk.SaveAllToXML(sqlObjectName);
                                    docasneUlozeni = false;
                                    provedlJsemImport = true;
                                }

                                //pokud je file akceptován jako soubor exportovaných filtrů
                                if (dr["SQLObjectName"].ToString() != null &&
                                    dr["SQLObjectName"].ToString() != "")
                                {
                                    sqlObjectName = dr["SQLObjectName"].ToString();
                                    sk.NaplnSeznam(sqlObjectName);
                                }
                            }
                            bool pridat = true;
                            // A name that already exists in the target agenda asks whether to
                            // replace it. On Yes the row goes to PridejKriterium like a new one.
                            if (sk.FindIndex(dr["nazev"].ToString(), false) > -1)
                            {
                                //pokud již kriterium s takovým názvem penatuje
                                //bohužel nelze ukázat vyrazpro již existující kriterum
                                if ((int)DialogResult.No == (int)AvMessageBox.Show("Agenda " + dr["nazevNadrizAgendy"].ToString() + " již obsahuje uložený výběr s názvem " + dr["nazev"].ToString() + ".\n\rPřejete si jej nahradit?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    //nechci ho nahradit
                                    pridat = false;
                                    //jedná se informace o agende a názvu, ve kterém nedošlo k nahrazení kriteria
                                    if (nekdeDochaziKNahrazeniVAgendaSqlObjName == null)
                                        nekdeDochaziKNahrazeniVAgendaSqlObjName = new ArrayList();
                                    // Remembers the declined row so it can be listed and left
                                    // ticked afterwards.
                                    nekdeDochaziKNahrazeniVAgendaSqlObjName.Add(dr["SQLObjectName"].ToString() + "|" + dr["nazev"].ToString());
                                }
                            }
                            if (pridat)
                            {
                                // All values are passed as the strings read from the file.
                                sk.PridejKriterium(dr["nazev"].ToString(), dr["vyraz"].ToString(), dr["celyCSVyraz"].ToString(),
                                    dr["sqlPodSeznamVyraz"].ToString(), dr["podSeznamVyraz"].ToString(), dr["podSeznamNazev"].ToString(), dr["isDefault"].ToString(),
                                    dr["logicOperator"].ToString(), dr["isCount"].ToString());
                                pocetImp++;
                                docasneUlozeni = true;
                            }
                        }
                        //save do xml
                        if (docasneUlozeni)
                        {
                            // The last run is saved here, because the loop only saves when the
                            // SQLObjectName changes.
                            sk.SaveAllToXML(sqlObjectName);
                            provedlJsemImport = true;
                        }

                        try
                        {
                            // The refresh runs only after some list was saved. An exception it
                            // throws is reported without stopping the summary below.
                            if (provedlJsemImport && metodaProRefresh != null)
                                metodaProRefresh();

                        }
                        catch (Exception eMet)
                        {
                            CYVETOErrors.UserErrors(eMet);
                        }

                        // Some criteria were declined, so the form stays open with those rows
                        // ticked.
                        if (nekdeDochaziKNahrazeniVAgendaSqlObjName != null && nekdeDochaziKNahrazeniVAgendaSqlObjName.Count > 0)
                        {
                            //některá kriteria nebyla importována
                            //vytvoř zprávu a na formu
                            string poruchaMessage = "\n\r";
                            DataTable dt = new DataTable();
                            dt.Columns.Add("agenda");
                            dt.Columns.Add("nazev");
                            string[] splitted;
                            DataRow drZp;
                            // Walks every table row, ticked or not, and sets its tick to whether
                            // it was declined. Each matched key is removed, so each declined entry
                            // ticks only one row. Example: if "S1|A" was declined and "S1|B"
                            // imported, A stays ticked and B becomes unticked.
                            foreach (DataRow drImportKriteria in dv.Table.Rows)
                            {
                                bool jePorucha = false;
                                foreach (object importovaneKriterium in nekdeDochaziKNahrazeniVAgendaSqlObjName)
                                {
                                    //v importovaném kriteriu bylo nalezeno existující kriterium
                                    splitted = importovaneKriterium.ToString().Split(new char[] {'|'});
                                    if (drImportKriteria["SQLObjectName"].ToString() == splitted[0]
                                        && drImportKriteria["nazev"].ToString() == splitted[1])
                                    {
                                        //kriterium které se importovalo má stejný název jako již existující kriterium
                                        jePorucha = true;

                                        poruchaMessage += " " + drImportKriteria["nazevNadrizAgendy"].ToString() + ",\t\t" + drImportKriteria["nazev"].ToString() + "\n\r";
                                        
                                        drZp = dt.NewRow();
                                        drZp["agenda"] = drImportKriteria["nazevNadrizAgendy"].ToString();
                                        drZp["nazev"] = drImportKriteria["nazev"].ToString();
                                        dt.Rows.Add(drZp);
                                        //odstaním kvůli opakovanému výskytu
                                        nekdeDochaziKNahrazeniVAgendaSqlObjName.Remove(importovaneKriterium);
                                        break;
                                    }
                                }
                                drImportKriteria["importovatAnebSemSTim"] = jePorucha;
                            }


                            // A partial import lists the criteria that were not imported. If
                            // nothing was imported, a plain message is shown instead.
                            if (pocetImp > 0)
                            {
                                //zobraz okýnko s kriterii, která nebyla importována
                                Hashtable hst = new Hashtable();
                                hst.Add("agenda", "Agenda");
                                hst.Add("nazev", "Název");
                                InfoWindow.UserInfo("Část vybraných kriterií byla úspěšně importována.\n\r" +
                                                     "\n\rNěkteré názvy kriterií jsou již v agendě obsaženy a nebyly nahrazeny, nebyly tudíž importovány." +
                                                     "\n\rKriteria, která nebyla importována, zůstala označena."
                                    , " Kriteria, která nebyla importována", poruchaMessage, dt, hst, 24, Session.Current.ID, true);
                            }
                            else
                                AvMessageBox.Show("Nebyla importována žádná kriteria.\n\rVeškeré názvy kriterií jsou již v agendě obsaženy a nebyly nahrazeny, nebyly tudíž importovány.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            //všechna vybraná kriteria se zpracovala, takže normální informace o importu
                            if (pocetImp > 0)
                            {
                                AvMessageBox.Show("Vybraná kriteria byla úspěšně importována.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Only a fully successful import closes the dialog with OK.
                                Thisform.DialogResult = DialogResult.OK;
                            }
                            else
                                AvMessageBox.Show("Nebyla importována žádná kriteria.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                    AvMessageBox.Show("Nejprve vyberte kriteria, která chcete importovat.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception eImp)
            {
                // An exception may come after some agendas were already saved, so the owner is
                // refreshed anyway.
                CYVETOErrors.UserErrors(eImp);
                if (metodaProRefresh != null)
                    metodaProRefresh();
            }
        }
        
        #endregion
    }
}
