/*
 * Static helpers behind the report screens: key and text filters for TextBox input, parsers that
 * turn bank-statement and payment-transfer text files into DataTables, printer and paper-size
 * checks, temporary report files, formula fields, per-user report settings, data export and a
 * dataset hash. Each file parser reads the whole file, decodes it with code page 1250, splits it
 * on CRLF and walks the lines. Values from header records are carried into the rows built for the
 * records that follow. Parsing failures are caught and passed to AvMessageBox.Show, so callers
 * receive a partly filled or empty DataTable instead of an exception. ReturnUniqueFileName is the
 * shared naming step for WriteReportFile, CopyReportFile and WriteToCSV.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CYVETO.WinControls.Report
{
	/// <summary>
	/// Holds only static members; the private constructor stops instances from being created.
	/// </summary>
	public class Utility
	{
            /// <summary>
            /// Dialog filter made of description|pattern pairs with four entries, so a dialog's
            /// one-based FilterIndex runs from 1 to 4. The second and fourth entries share the
            /// *.GPC pattern and differ only in their description.
            /// </summary>
            public const string FiltrProBankovniVypisy = "Formát FV3 a FV5 (*.VYP)|*.VYP|Formát ČNB a KB (*.GPC)|*.GPC|Formát BEST (*.OKM)|*.OKM|Formát ČSOB (*.GPC)|*.GPC";

            private Utility()
            {
            }

            /// <summary>
            /// TextChanged handler that strips every character other than the digits 0–9 from the
            /// sender TextBox and then puts the caret at the end. The sender must be a TextBox or
            /// the cast throws InvalidCastException. Example: "12a/3-4" becomes "1234".
            /// </summary>
            public static void TextChanged_KeyFilter_Number(object sender, System.EventArgs e)
            {
                string povolenaKlavesa = "0123456789";
                string s = "";
                string parsedText = ((System.Windows.Forms.TextBox)sender).Text;
                while (parsedText.IndexOf("//") > -1) parsedText = parsedText.Replace("//", "/");

                // Builds the result one character at a time, keeping a character only when it is
                // found in the allowed digit set.
                for (int iCount = 0; iCount < parsedText.Length; iCount++)
                {
                    if (!(povolenaKlavesa.IndexOf((parsedText.Substring(iCount, 1))) == -1))
                    {
                        s = s + parsedText.Substring(iCount, 1);
                    }
                }
                ((System.Windows.Forms.TextBox)sender).Text = s;
                ((System.Windows.Forms.TextBox)sender).SelectionStart = ((System.Windows.Forms.TextBox)sender).Text.Length;
            }

            /// <summary>
            /// TextChanged handler that keeps digits only. When the text contains a slash after its
            /// first character, it also drops every digit more than two places past that first
            /// slash; the slashes themselves are removed. Example: "12/345" has its first slash at
            /// index 2, so the digits at indexes 0, 1, 3 and 4 are kept and the 5 at index 5 is
            /// dropped, giving "1234". A text that starts with a slash becomes empty.
            /// </summary>
            public static void TextChanged_TextChanged(object sender, System.EventArgs e)
            {
                string povolenaKlavesa = "0123456789";
                string s = "";
                int pocetLomitek = 0;
                // Placeholder; it is overwritten with the first slash index before it is read.
                int i = -3;
                string parsedText = ((System.Windows.Forms.TextBox)sender).Text;
                while (parsedText.IndexOf("//") > -1) parsedText = parsedText.Replace("//", "/");
                for (int iCount = 0; iCount < parsedText.Length; iCount++)
                {
                    if (!(povolenaKlavesa.IndexOf((parsedText.Substring(iCount, 1))) == -1))
                    {
                        // Index of the first slash in the collapsed text, taken again for every
                        // digit; it is -1 when there is none.
                        i = parsedText.IndexOf("/");
                        // A slash at the very start skips every digit, so the box is cleared.
                        if (i == 0)
                        {
                            continue;
                        }

                        if (parsedText.Substring(iCount, 1) == "/")
                        {
                            pocetLomitek++;
                            if (pocetLomitek < 2) s = s + parsedText.Substring(iCount, 1);
                        }
                        else
                        {
                            // With no slash anywhere, every digit is kept.
                            if (i == -1)
                            {
                                s = s + parsedText.Substring(iCount, 1);
                            }
                            else
                            {
                                // With the first slash at index i, a digit is kept only when its
                                // index is at most i + 2. Every digit before the slash is kept,
                                // plus those in the two positions right after it.
                                if (!(i + 2 < iCount))
                                    s = s + parsedText.Substring(iCount, 1);
                            }
                        }
                    }
                }
                ((System.Windows.Forms.TextBox)sender).Text = s;
                ((System.Windows.Forms.TextBox)sender).SelectionStart = ((System.Windows.Forms.TextBox)sender).Text.Length;
            }

        /// <summary>
        /// KeyPress handler that lets through '/' and the digits, the clipboard and select-all
        /// shortcuts, Backspace, Enter and Escape. It swallows every other key by setting Handled.
        /// </summary>
        public static void KeyFilter_Number(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Codes 47 to 57 are '/' followed by '0' to '9'. The TextChanged filters in this class
            // then decide which of these characters survive.
            if ((e.KeyChar >= 47) && (e.KeyChar < 58)) return;
            // Control codes 1, 3, 22 and 24 are Ctrl+A, Ctrl+C, Ctrl+V and Ctrl+X in ASCII, so
            // select-all and the clipboard shortcuts keep working.
            if ((e.KeyChar == 22) || (e.KeyChar == 3) || (e.KeyChar == 24) || (e.KeyChar == 1)) return; 
            // Backspace (8), Enter and Escape (27) also pass through unchanged.
            if (e.KeyChar == 8) return;
            if (e.KeyChar == '\r') return;
            if (e.KeyChar == 27) return;
            // Marking the event handled stops the TextBox from inserting the character.
            e.Handled = true;
        }

		/// <summary>
		/// Doplní do DataTable prázdný řádek.
		/// </summary>
		public static void FillEmptyRow(ref DataTable table)
		{
			// NewRow fills each column with its DefaultValue, which is DBNull unless the column
			// sets one; the row is appended after the existing rows.
			table.Rows.Add(table.NewRow());
		}

        /// <summary>
        ///Vrací hodnotu , zda výchozí tiskárna podporuje formát A3
        /// </summary>
        /// <returns>true pokud tiskárna formát podporuje</returns>
        public static bool SupportA3Format()
        {
            // A new PrintDocument starts with the settings of the current default printer, so only
            // that printer's paper list is checked.
            PrintDocument pd = new PrintDocument();
            foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
            {
                // Returns at the first A3 entry; a printer without any A3 entry yields false.
                if (ps.Kind == PaperKind.A3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the names of installed printers whose paper list has an A3 entry. When no
        /// printer has one, the result is null rather than an empty array, so callers must check
        /// for null.
        /// </summary>
        public static string[] ListOfPrintersSupportA3Format()
        {
            // One PrintDocument is reused for all printers; setting PrinterName switches
            // PaperSizes to that printer's list.
            PrintDocument pd = new PrintDocument();
            ArrayList names = new ArrayList();
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                pd.PrinterSettings.PrinterName = printer;
                // The inner loop has no break, so a printer that lists A3 more than once is added
                // once for each such entry.
                foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
                    if (ps.Kind == PaperKind.A3)
                        names.Add(printer);
            }
            // Stays null when no printer matched.
            string[] seznam = null;
            if (names.Count > 0)
            {
                seznam = new string[names.Count];
                int index = 0;

                // ToArray(typeof(string)) gives a typed array whose elements are copied one by one
                // into the result.
                foreach (string s in names.ToArray(typeof(string)))
                {
                    seznam[index] = s;
                    index++;
                }
            }
            return seznam;
        }

        #region Metody na realizaci TextuPřehledBanka, TextuPřehledPDZ

        /// <summary>
        /// vytvori se DataTable pro prehled pruvodky
        /// </summary>
        /// <param name="file">dohledane soubory pro prehled pruvodky</param>
        /// <returns>DataTable prehladu pruvodky</returns>
        public static DataTable vytvorDataTablePruvodka(string file)
        {
            // Returned as a table without columns if opening or reading the file throws.
            DataTable ret = new DataTable();
            string Pptext; //text o souboru
            // Keeps the part after the last backslash as the file name shown in the report; a path
            // without backslashes is used whole.
            string[] cesta = file.Split(Convert.ToChar((@"\")));
            string Plazestring = cesta[cesta.Length - 1];

            try//otevre se soubor a vyhodi se chyba pokud se to nepovede
            {
                // The whole file is read into one buffer sized from the stream length.
                FileStream objSourceStreamP = File.OpenRead(file);
                byte[] dataP = new byte[objSourceStreamP.Length];
                objSourceStreamP.Read(dataP, 0, (int)objSourceStreamP.Length);
                objSourceStreamP.Close();
                // Decodes the bytes with code page 1250 before the text is split into records.
                Pptext = System.Text.Encoding.GetEncoding(1250).GetString(dataP);

                // true turns on the account visibility check, so a single account without
                // visibility rows makes the result an empty table.
                ret = DataTablePruvodka(Plazestring, Pptext, true);//vytvari se datatable
            }
            catch (Exception Ex)
            {
                // Reached mostly by file errors, because DataTablePruvodka catches its own parsing
                // errors. ret still holds the empty table created at the start.
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// z daneho textu souboru sesklada DataTable
        /// </summary>
        /// <param name="soubor">nazev selektenuteho souboru</param>
        /// <param name="text">text souboru</param>
        /// <param name="viditelnost">jestli se maji zkontrolovat jestli je vsechno dane v tabulce z daneho textu</param>
        /// <returns>vrati DataTable prehladu pruvodky</returns>
        public static DataTable DataTablePruvodka(string soubor, string text, bool viditelnost)
        {
            DataTable ret = new DataTable();
            DataTable DTcislaUctu = new DataTable();
            string[] poleText, poleMid;

            string ZkrNazevOrg = "";
            string zaklCisloUctu = "";
            // Fixed fallback date, kept when no FS5 or UH record supplies one.
            DateTime DatumPPvy = new DateTime(2002, 1, 1);
            string ucetni = "";
            // pocetZprav is raised for every line and lowered again for record kinds that do not
            // count as messages, so it ends up counting the remaining lines of the group.
            int pocetPol = 0, pocetZprav = 0;
            Decimal castPol = 0;
            // Marks whether the next "1 " line opens the first group, which has no earlier group
            // to write out.
            bool prvni = true;
            // Parameters for the visibility query; only the current centre id is passed.
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("cStredisko_id", CYVETO.CYVETOFramework.Session.Current.CStredisko_id.ToString());

            // Blank lines are dropped, so a line ending at the end of the file does not create an
            // empty record.
            poleText = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);//naplni se pole

            // Columns stay untyped strings except datum (DateTime) and castka (Decimal);
            // pocetPolozek and pocetZprav hold zero-padded text.
            ret.Columns.Add("nazevDatSouboru");
            ret.Columns.Add("datum", System.Type.GetType("System.DateTime"));
            ret.Columns.Add("zkrNazevOrg");
            ret.Columns.Add("zaklCislUctu");
            ret.Columns.Add("ucetniSoubor");
            ret.Columns.Add("pocetPolozek");
            ret.Columns.Add("pocetZprav");
            ret.Columns.Add("castka", System.Type.GetType("System.Decimal"));
            ret.Columns.Add("kopie");
            // Set once an FS5 header is seen. It changes how KON lines are read and blanks the
            // message count in every row written afterwards.
            bool jdeOFS5 = false;
            try
            {
                // Every test below uses Substring on the start of the line, so a line shorter than
                // three characters throws. The catch then returns the rows written so far, without
                // the final group.
                for (int i = 0; i < poleText.Length; i++)//cyklus kde se vsechn text zkousi rozdelit na odpovidajici cast parametru v tabulce,
                {
                    pocetZprav++;
                    // FS5 header: the date sits in characters 9 to 14 as ddMMyy and becomes
                    // dd.MM.20yy, parsed with the current culture. The account and organisation
                    // come from the VPS parameters rather than from the file.
                    if (poleText[i].Substring(0, 3) == "FS5")
                    {
                        jdeOFS5 = true;
                        pocetZprav--;
                        DatumPPvy =
                               Convert.ToDateTime(poleText[i].Substring(9, 2) + "."
                                                + poleText[i].Substring(11, 2) + ".20"
                                                + poleText[i].Substring(13, 2));//datum zaloni
                        string[] hlavickaFS5 = poleText[i].Split(';');
                        zaklCisloUctu = CYVETO.CYVETOFramework.cParametry.DejHodnotu("ZaklCisloUctu", CYVETO.CYVETOFramework.Session.Current.ID, "VPS");
                        ZkrNazevOrg = CYVETO.CYVETOFramework.cParametry.DejHodnotu("ZkratkaOrganizace", CYVETO.CYVETOFramework.Session.Current.ID, "VPS");
                    }
                    // FS2 header: no date is read from it, only the same two VPS parameters.
                    if (poleText[i].Substring(0, 3) == "FS2")
                    {
                        pocetZprav--;
                        zaklCisloUctu = CYVETO.CYVETOFramework.cParametry.DejHodnotu("ZaklCisloUctu", CYVETO.CYVETOFramework.Session.Current.ID, "VPS");
                        ZkrNazevOrg = CYVETO.CYVETOFramework.cParametry.DejHodnotu("ZkratkaOrganizace", CYVETO.CYVETOFramework.Session.Current.ID, "VPS");
                    }
                    if (poleText[i].Substring(0, 3) == "HSO")// pokud je to hlavni blok tak se prida ucetni soubor
                    {
                        poleMid = poleText[i].Split('~');
                        // A line with no '~' has only one field, so reading index 1 throws and
                        // parsing ends in the catch.
                        ucetni = poleMid[1];
                    }
                    if (poleText[i].Substring(0, 3) == "POL")
                    {
                        // POL lines count as items, not as messages.
                        pocetZprav--;
                        poleMid = poleText[i].Split('~');
                        pocetPol++;
                        // Each POL line adds its amount in hundredths to the total.
                        castPol += Decimal.Parse(poleMid[4].ToString()) / (decimal)100;
                    }
                    if (poleText[i].Substring(0, 3) == "KSO")
                    {
                        pocetZprav--;
                    }
                    // In an FS5 file, a KON line with exactly three ';' fields replaces the
                    // counted items, the message count and the amount with its own totals. Its
                    // amount is taken as written, not divided by 100 like the POL amounts.
                    if (poleText[i].Substring(0, 3) == "KON")
                    {
                        if (jdeOFS5)
                        {
                            poleMid = poleText[i].Split(';');
                            if (poleMid.Length == 3)
                            {
                                // For FS5 totals the accounting id is set to "0".
                                ucetni = "0";
                                pocetPol = Int32.Parse(poleMid[1].ToString());
                                pocetZprav = 0;
                                castPol = Decimal.Parse(poleMid[2].ToString());
                            }
                        }
                        else
                        {
                            // Outside FS5 a KON line is simply not counted as a message.
                            pocetZprav--;
                        }
                    }


                    // UH header: the date is in characters 4 to 9 as ddMMyy and the organisation
                    // name in the 20 characters from index 10. The account number is the 10
                    // characters that start 28 characters before the end of the line.
                    if (poleText[i].Substring(0, 2) == "UH")
                    {
                        pocetZprav--;
                        DatumPPvy =
                                Convert.ToDateTime(poleText[i].Substring(4, 2) + "."
                                                 + poleText[i].Substring(6, 2) + ".20"
                                                 + poleText[i].Substring(8, 2));//datum zaloni
                        ZkrNazevOrg = poleText[i].Substring(10, 20);
                        zaklCisloUctu = poleText[i].Substring(poleText[i].Length - 28, 10);
                    }
                    if (poleText[i].Substring(0, 2) == "1 ")
                    {
                        if (prvni)//pokud je to prvni radek ze skupiny tak se preskoci a nastavi se ucetni
                        {
                            // Fields are split on single spaces, so the accounting id is the third
                            // field; repeated spaces would create empty fields and shift it.
                            poleMid = poleText[i].Split(' ');
                            ucetni = poleMid[2];
                            prvni = false;
                        }
                        else//pokud to neni prvni radek ze skupiny tak se to prida do DataTable
                        {
                            // This line's own increment is undone here, and the counter is
                            // restarted at 1 below so that the line counts in the new group.
                            pocetZprav--;
                            // The finished group is written as a row; the last group is added
                            // after the loop.
                            DataRow newrow = ret.NewRow();
                            newrow["nazevDatSouboru"] = soubor;
                            newrow["datum"] = DatumPPvy;
                            newrow["zkrNazevOrg"] = ZkrNazevOrg;

                            newrow["zaklCislUctu"] = zaklCisloUctu;
                            newrow["ucetniSoubor"] = ucetni;
                            // Counts are padded to three digits, so 7 becomes "007", while 1234
                            // stays "1234".
                            newrow["pocetPolozek"] = pocetPol.ToString().PadLeft(3, '0');
                            if (jdeOFS5) newrow["pocetZprav"] = "";
                            else newrow["pocetZprav"] = pocetZprav.ToString().PadLeft(3, '0');
                            newrow["castka"] = castPol;
                            newrow["kopie"] = "";
                            ret.Rows.Add(newrow);

                            poleMid = poleText[i].Split(' ');
                            ucetni = poleMid[2];
                            pocetPol = 0;
                            pocetZprav = 1;
                            castPol = 0;
                        }
                    }
                    // "2 " line: the amount is the third space-separated field after trimming, in
                    // hundredths, so 12345 adds 123.45.
                    if (poleText[i].Substring(0, 2) == "2 ")
                    {
                        poleMid = poleText[i].Trim().Split(' ');
                        castPol = castPol + Convert.ToDecimal(poleMid[2]) / (decimal)100;
                        // With the check on, the account in the second field must return at least
                        // one row from the visibility query. Otherwise the whole result is
                        // discarded and a table without columns is returned.
                        if (viditelnost)
                        {
                            DTcislaUctu = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetCisloViditelnost", CYVETO.CYVETOFramework.Session.Current.ID, poleMid[1], ht);
                            if (DTcislaUctu.Rows.Count == 0)
                            {
                                return new DataTable();//pokud je vzhled spatne -> vraci se prazdna tabulka
                            }
                        }
                    }
                    // Any other line that starts with a digit, such as "4 " or a "1" not followed
                    // by a space, counts as one more item; "3 " and "5 " lines are not counted.
                    if (poleText[i].Substring(0, 2) != "UH" && poleText[i].Substring(0, 2) != "1 " && poleText[i].Substring(0, 2) != "2 " && poleText[i].Substring(0, 2) != "3 "
                        && poleText[i].Substring(0, 2) != "5 " && (poleText[i].Substring(0, 1) == "0" || poleText[i].Substring(0, 1) == "1" || poleText[i].Substring(0, 1) == "2"
                                                                || poleText[i].Substring(0, 1) == "3" || poleText[i].Substring(0, 1) == "4" || poleText[i].Substring(0, 1) == "5"
                                                                || poleText[i].Substring(0, 1) == "6" || poleText[i].Substring(0, 1) == "7" || poleText[i].Substring(0, 1) == "8" || poleText[i].Substring(0, 1) == "9"))
                    {
                        pocetPol++;
                    }
                }
                // The final row uses whatever the counters hold after the last line, even if no "1
                // " line was ever seen.
                DataRow newrow_ = ret.NewRow();
                newrow_["nazevDatSouboru"] = soubor;
                newrow_["datum"] = DatumPPvy;
                newrow_["zkrNazevOrg"] = ZkrNazevOrg;
                newrow_["zaklCislUctu"] = zaklCisloUctu;
                newrow_["ucetniSoubor"] = ucetni;
                newrow_["pocetPolozek"] = pocetPol.ToString().PadLeft(3, '0');
                if (jdeOFS5) newrow_["pocetZprav"] = "";
                else newrow_["pocetZprav"] = pocetZprav.ToString().PadLeft(3, '0');
                newrow_["castka"] = castPol;
                newrow_["kopie"] = "";
                ret.Rows.Add(newrow_);
            }
            catch (Exception Ex)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// pomocí Stringu .. vrátí 19 místný string cáky
        /// </summary>
        /// <param name="castka">částka</param>
        /// <returns>string</returns>

        public static string castkaPruvodka(decimal castka)
        {
            // Formats the amount with the current culture, forces two decimals after a comma, then
            // left-pads with zeros to 19 characters. Example: 1234.5m gives "1234,5" under a comma
            // culture, becomes "1234,50" and then "0000000000001234,50".
            string hodnota = castka.ToString();
            // Only a comma is looked for, so under a culture that writes a dot the text gets ",00"
            // appended after the dot form.
            int tecka = hodnota.IndexOf(',');
            if (tecka == -1) hodnota = hodnota + ",00";
            else
            {
                // Exactly one digit after the comma gets a trailing zero; three or more decimals
                // are left as they are.
                if (tecka == hodnota.Length - 2) hodnota = hodnota + "0";
            }
            // PadLeft does nothing when the text already has 19 or more characters. For a negative
            // amount, the zeros go in front of the minus sign.
            hodnota = hodnota.PadLeft(19, '0');
            return hodnota;
        }

        #endregion

        #region Metody na realizaci TextuPřehledTPRUH

        /// <summary>
        /// Reads a transfer file and picks its parser. A path containing ".pla" goes to the FS5
        /// parser when the text starts with "FS5" and to the FS2 parser otherwise; every other path
        /// goes to the space-separated parser. All three are called with the visibility check on.
        /// </summary>
        public static DataTable vytvorDataTableTPruh(string file)
        {
            DataTable ret = new DataTable();
            string TPtext;//text tPruhu
            string[] cesta = file.Split(Convert.ToChar((@"\")));
            string TPlazestring = cesta[cesta.Length - 1];

            try//otevre se soubor a vyhodi se chyba pokud se to nepovede
            {
                FileStream objSourceStreamP = File.OpenRead(file);
                byte[] dataTP = new byte[objSourceStreamP.Length];
                objSourceStreamP.Read(dataTP, 0, (int)objSourceStreamP.Length);
                objSourceStreamP.Close();
                TPtext = System.Text.Encoding.GetEncoding(1250).GetString(dataTP);

                // The test looks for ".pla" anywhere in the lower-cased path, so a directory name
                // containing it also matches.
                if (file.ToLower().IndexOf(".pla") > -1)
                {
                    // Substring(0, 3) throws on a text shorter than three characters, and the
                    // catch then leaves the empty table.
                    if (TPtext.Substring(0, 3) == "FS5")
                    {
                        ret = DataTableTPruhFS5(TPlazestring, TPtext, true);
                    }
                    else
                    {
                        ret = DataTableTPruhFS2(TPlazestring, TPtext, true);
                    }

                }
                else
                {
                    ret = DataTableTPruh(TPlazestring, TPtext, true);
                }
            }
            catch (Exception Ex)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }

        /// <summary>
        /// Turns a space-separated transfer file into one display row per record, numbered in the
        /// ccc column from 0 upwards. UH sets the date and partner name for the rows that follow.
        /// "1 ", "2 ", "3 " and "5 " lines become UCETNI, HSK, KSK and KSO rows, and any other line
        /// starting with a digit becomes an item row. A KSO row reports the items and the "2 "
        /// amounts gathered since the previous "5 " line, then resets both.
        /// </summary>
        public static DataTable DataTableTPruh(string soubor, string text, bool viditelnost)
        {
            DataSet ret = new DataSet();
            DataTable DtAccount = new DataTable();
            DataTable DTcislaUctu = new DataTable();
            // Server time is used as the date until a UH line is seen.
            DateTime DatumPPvy = CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now;
            string nazevpartnera = "";
            string[] poleText, poleMid;
            int CCC = 0;
            int pocetPol = 0;
            decimal castPol = 0;
            // Base account number read through cParametr.DejHodnotu with "OO" and "SB", written
            // into komitent on every row except KSO rows and item rows.
            string zaklcislodkomitenta = CYVETO.CYVETOFramework.cParametr.DejHodnotu("OO", "SB", "ZaklCisloUctu", CYVETO.CYVETOFramework.Session.Current.ID);
            Hashtable ht = new System.Collections.Hashtable();
            ht.Add("cStredisko_id", CYVETO.CYVETOFramework.Session.Current.CStredisko_id.ToString());

            DataRow soubr;

            DtAccount.Columns.Add("dne", Type.GetType("System.DateTime"));
            DtAccount.Columns.Add("komitent");
            DtAccount.Columns.Add("nazev");
            DtAccount.Columns.Add("ccc", Type.GetType("System.Int32"));
            DtAccount.Columns.Add("hlavicka");
            DtAccount.Columns.Add("prikazce");
            DtAccount.Columns.Add("prijemce");
            DtAccount.Columns.Add("castka", Type.GetType("System.Decimal"));
            DtAccount.Columns.Add("splatnost");
            DtAccount.Columns.Add("vsy");
            DtAccount.Columns.Add("ksy");
            DtAccount.Columns.Add("ssy");
            poleText = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                for (int i = 0; i < poleText.Length; i++)//cyklus kde se vsechn text zkousi rozdelit na odpovidajici cast parametru v tabulce,
                {
                    if (poleText[i].Substring(0, 2) == "UH")
                    {
                        // ddMMyy from characters 4 to 9 becomes dd.MM.20yy, parsed with the
                        // current culture.
                        DatumPPvy = Convert.ToDateTime(poleText[i].Substring(4, 2) + "." + poleText[i].Substring(6, 2) + ".20" + poleText[i].Substring(8, 2));//datum zaloni
                        nazevpartnera = poleText[i].Substring(10, 20);
                    }
                    if (poleText[i].Substring(0, 2) == "1 ")
                    {
                        poleMid = poleText[i].Split((' '));
                        soubr = DtAccount.NewRow();
                        soubr["dne"] = DatumPPvy;
                        soubr["komitent"] = zaklcislodkomitenta;
                        soubr["nazev"] = nazevpartnera;
                        // Post-increment: the first row gets 0 and each later row one more, so ccc
                        // keeps the file order.
                        soubr["ccc"] = CCC++;
                        soubr["hlavicka"] = "UCETNI";
                        soubr["prikazce"] = "SSSPPB = " + poleMid[2];
                        soubr["prijemce"] = "RMOO = " + poleMid[1];
                        soubr["castka"] = 0;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        DtAccount.Rows.Add(soubr);
                    }
                    // HSK row: the payer account is the second field, the amount the third in
                    // hundredths, and the due date the fourth as ddMMyy. An optional fifth field
                    // is written to ksy.
                    if (poleText[i].Substring(0, 2) == "2 ")
                    {
                        poleMid = poleText[i].Split((' '));
                        soubr = DtAccount.NewRow();
                        soubr["dne"] = DatumPPvy;
                        soubr["komitent"] = zaklcislodkomitenta;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = CCC++;
                        soubr["hlavicka"] = "HSK";
                        soubr["prikazce"] = poleMid[1];
                        if (viditelnost)
                        {
                            // An account for which the visibility query returns no rows discards
                            // everything, and a table without columns is returned.
                            DTcislaUctu = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetCisloViditelnost", CYVETO.CYVETOFramework.Session.Current.ID, poleMid[1], ht);
                            if (DTcislaUctu.Rows.Count == 0)
                            {
                                return new System.Data.DataTable();//pokud je vzhled spatne -> vraci se prazdna tabulka
                            }
                        }
                        soubr["prijemce"] = "PRIJEMCE";
                        soubr["castka"] = Convert.ToDecimal(poleMid[2]) / 100;

                        // Only HSK amounts go into the running total shown on the next KSO row.
                        castPol = castPol + Convert.ToDecimal(poleMid[2]) / 100;
                        // The due date is stored as text in the form dd.MM.20yy, not parsed.
                        soubr["splatnost"] =
                            poleMid[3].Substring(0, 2) + "."
                            + poleMid[3].Substring(2, 2) + ".20"
                            + poleMid[3].Substring(4, 2);
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        if (poleMid.Length == 5)
                        {
                            soubr["ksy"] = poleMid[4];
                        }
                        soubr["ssy"] = "";
                        DtAccount.Rows.Add(soubr);
                    }
                    if (poleText[i].Substring(0, 2) == "3 ")
                    {
                        soubr = DtAccount.NewRow();
                        soubr["dne"] = DatumPPvy;
                        soubr["komitent"] = zaklcislodkomitenta;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = CCC++;
                        soubr["hlavicka"] = "KSK";
                        soubr["prikazce"] = "";
                        soubr["prijemce"] = "";
                        soubr["castka"] = 0;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        DtAccount.Rows.Add(soubr);
                    }
                    // KSO row: no komitent is set, and the count and sum since the last "5 " line
                    // are shown before both restart at zero.
                    if (poleText[i].Substring(0, 2) == "5 ")
                    {
                        soubr = DtAccount.NewRow();
                        soubr["dne"] = DatumPPvy;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = CCC++;
                        soubr["hlavicka"] = "KSO";
                        soubr["prikazce"] = "POLOŽEK = " + pocetPol.ToString();
                        soubr["prijemce"] = "ČÁSTKA = ";
                        soubr["castka"] = castPol;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        DtAccount.Rows.Add(soubr);
                        castPol = 0;
                        pocetPol = 0;
                    }
                    // Remaining digit-led lines are items. The recipient, the amount in hundredths
                    // and the variable symbol are required fields, while the constant and specific
                    // symbols are optional. A line with fewer than three fields throws, and
                    // parsing stops in the catch.
                    if (poleText[i].Substring(0, 2) != "UH" && poleText[i].Substring(0, 2) != "1 " && poleText[i].Substring(0, 2) != "2 " && poleText[i].Substring(0, 2) != "3 "
                        && poleText[i].Substring(0, 2) != "5 " && (poleText[i].Substring(0, 1) == "0" || poleText[i].Substring(0, 1) == "1" || poleText[i].Substring(0, 1) == "2"
                                                                || poleText[i].Substring(0, 1) == "3" || poleText[i].Substring(0, 1) == "4" || poleText[i].Substring(0, 1) == "5"
                                                                || poleText[i].Substring(0, 1) == "6" || poleText[i].Substring(0, 1) == "7" || poleText[i].Substring(0, 1) == "8" || poleText[i].Substring(0, 1) == "9"))
                    {
                        // Counts only these item lines; their amounts are not added to castPol.
                        pocetPol++;
                        poleMid = poleText[i].Split((' '));
                        soubr = DtAccount.NewRow();
                        soubr["dne"] = DatumPPvy;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = CCC++;
                        soubr["hlavicka"] = "";
                        soubr["prikazce"] = "";
                        soubr["prijemce"] = poleMid[0];
                        soubr["castka"] = Convert.ToDecimal(poleMid[1]) / 100;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = poleMid[2];
                        soubr["ksy"] = "";
                        if (poleMid.Length > 3) soubr["ksy"] = poleMid[3];
                        soubr["ssy"] = "";
                        if (poleMid.Length > 4) soubr["ssy"] = poleMid[4];
                        DtAccount.Rows.Add(soubr);
                    }
                }
            }
            catch (Exception Ex)
            {
                // The partly filled table is still returned after the error is shown.
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return DtAccount;
        }

        /// <summary>
        /// Parses a '~' separated FS2 transfer file into the same twelve-column layout as
        /// DataTableTPruh. The FS2 line sets the date from its third field and clears the partner
        /// name. HSO, POL and KSO lines each add one row, numbered in ccc. Unlike DataTableTPruh,
        /// the KSO row takes its count and amount from its own fields instead of running totals.
        /// </summary>
        public static DataTable DataTableTPruhFS2(string soubor, string text, bool viditelnost)
        {
            DataSet ret = new DataSet();
            DataTable dtAccount = new DataTable();
            DataTable DTcislaUctu = new DataTable();
            DateTime datumPpv = CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now;
            string nazevpartnera = "";
            string[] poleText, poleMid;
            int ccc = 0;

            string zaklcislodkomitenta = CYVETO.CYVETOFramework.cParametr.DejHodnotu("OO", "SB", "ZaklCisloUctu", CYVETO.CYVETOFramework.Session.Current.ID);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("cStredisko_id", CYVETO.CYVETOFramework.Session.Current.CStredisko_id.ToString());

            dtAccount.Columns.Add("dne", Type.GetType("System.DateTime"));
            dtAccount.Columns.Add("komitent");
            dtAccount.Columns.Add("nazev");
            dtAccount.Columns.Add("ccc", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("hlavicka");
            dtAccount.Columns.Add("prikazce");
            dtAccount.Columns.Add("prijemce");
            dtAccount.Columns.Add("castka", Type.GetType("System.Decimal"));
            dtAccount.Columns.Add("splatnost");
            dtAccount.Columns.Add("vsy");
            dtAccount.Columns.Add("ksy");
            dtAccount.Columns.Add("ssy");
            poleText = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                for (int i = 0; i < poleText.Length; i++)//cyklus kde se vsechn text zkousi rozdelit na odpovidajici cast parametru v tabulce,
                {
                    // Record types are compared upper-cased, so "pol" and "POL" are treated alike.
                    poleMid = poleText[i].Split('~');
                    if (poleMid[0].ToUpper() == "FS2")
                    {
                        // The third field, ddMMyy, becomes dd.MM.20yy and is parsed with the
                        // current culture.
                        datumPpv = Convert.ToDateTime(poleMid[2].Substring(0, 2) + "." + poleMid[2].Substring(2, 2) + ".20" + poleMid[2].Substring(4, 2));//datum zaloni
                        nazevpartnera = "";
                    }
                    if (poleMid[0].ToUpper() == "HSO")
                    {
                        DataRow soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["komitent"] = zaklcislodkomitenta;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = "HSO";
                        soubr["prikazce"] = "SSS = " + poleMid[1];
                        // The third and fourth fields are joined without a separator.
                        soubr["prijemce"] = "RO = " + poleMid[2] + poleMid[3];
                        soubr["castka"] = 0;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        dtAccount.Rows.Add(soubr);
                    }
                    if (poleMid[0].ToUpper() == "POL")
                    {
                        DataRow soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["komitent"] = zaklcislodkomitenta;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = "POL";
                        soubr["prikazce"] = poleMid[1];
                        if (viditelnost)
                        {
                            // An account without visibility rows discards all rows built so far
                            // and returns a table without columns.
                            DTcislaUctu = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetCisloViditelnost", CYVETO.CYVETOFramework.Session.Current.ID, poleMid[1], ht);
                            if (DTcislaUctu.Rows.Count == 0)
                            {
                                return new System.Data.DataTable();//pokud je vzhled spatne -> vraci se prazdna tabulka
                            }
                        }
                        soubr["prijemce"] = poleMid[2];
                        // Amount in hundredths, so 150000 becomes 1500. Field 6 is the due date as
                        // ddMMyy, kept as text.
                        soubr["castka"] = Convert.ToDecimal(poleMid[4]) / 100;
                        soubr["splatnost"] =
                            poleMid[6].Substring(0, 2) + "."
                            + poleMid[6].Substring(2, 2) + ".20"
                            + poleMid[6].Substring(4, 2);
                        // The variable, constant and specific symbols are optional trailing
                        // fields; when absent, those columns stay DBNull.
                        if (poleMid.Length > 7) soubr["vsy"] = poleMid[7];
                        if (poleMid.Length > 8) soubr["ksy"] = poleMid[8];
                        if (poleMid.Length > 9) soubr["ssy"] = poleMid[9];
                        dtAccount.Rows.Add(soubr);
                    }
                    if (poleMid[0].ToUpper() == "KSO")
                    {
                        DataRow soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = "KSO";
                        soubr["prikazce"] = "POLOŽEK = " + poleMid[1];
                        soubr["prijemce"] = "ČÁSTKA = ";
                        soubr["castka"] = Convert.ToDecimal(poleMid[2]) / 100;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        dtAccount.Rows.Add(soubr);
                    }

                }
            }
            catch (Exception Ex)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dtAccount;
        }

        /// <summary>
        /// Parses a ';' separated FS5 transfer file. Before the line loop it splits the whole text
        /// on ';' and compares the second field with the VPS client id parameter; a match selects
        /// the VPS module instead of SB. The module chooses the base account number and is passed
        /// to the visibility query. FS5, PRE, PRT, PRZ and KON lines then each add one row, and
        /// amounts are taken as written, not divided by 100.
        /// </summary>
        public static DataTable DataTableTPruhFS5(string soubor, string text, bool viditelnost)
        {
            DataSet ret = new DataSet();
            DataTable dtAccount = new DataTable();
            DataTable DTcislaUctu = new DataTable();
            DateTime datumPpv = CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now;
            string nazevpartnera = "";
            string[] poleMid;
            int ccc = 0;
            string jsouData;
            string[] poleText;
            string idKomitentaVPS;
            string komitentSB;
            // This split ignores line breaks, so poleText[1] is the text between the first and
            // second ';' of the whole file.
            poleText = text.Split(';');
            idKomitentaVPS = CYVETO.CYVETOFramework.cParametr.DejHodnotu("OO", "VPS", "IdKomitenta", CYVETO.CYVETOFramework.Session.Current.ID);
            jsouData = "SB";
            // With two or fewer fields the comparison is skipped and the SB module stays.
            if (poleText.Length > 2) if (idKomitentaVPS == poleText[1].ToString()) jsouData = "VPS";
            komitentSB = CYVETO.CYVETOFramework.cParametr.DejHodnotu("OO", jsouData, "ZaklCisloUctu", CYVETO.CYVETOFramework.Session.Current.ID);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("cStredisko_id", CYVETO.CYVETOFramework.Session.Current.CStredisko_id.ToString());
            ht.Add("modul", jsouData);
            DataRow soubr;
            dtAccount.Columns.Add("dne", Type.GetType("System.DateTime"));
            dtAccount.Columns.Add("komitent");
            dtAccount.Columns.Add("nazev");
            dtAccount.Columns.Add("ccc", Type.GetType("System.Int32"));
            dtAccount.Columns.Add("hlavicka");
            dtAccount.Columns.Add("prikazce");
            dtAccount.Columns.Add("prijemce");
            dtAccount.Columns.Add("castka", Type.GetType("System.Decimal"));
            dtAccount.Columns.Add("splatnost");
            dtAccount.Columns.Add("vsy");
            dtAccount.Columns.Add("ksy");
            dtAccount.Columns.Add("ssy");
            // poleText is reused for the lines once the module has been decided.
            poleText = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                for (int i = 0; i < poleText.Length; i++)//cyklus kde se vsechn text zkousi rozdelit na odpovidajici cast parametru v tabulce,
                {
                    poleMid = poleText[i].Split(';');

                    if (poleMid[0].ToUpper() == "FS5")
                    {
                        // The third field, ddMMyy, sets the date for this row and all later rows.
                        datumPpv = getDate(poleMid[2]);//datum zaloni
                        soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["komitent"] = komitentSB;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = poleMid[0].ToUpper();
                        soubr["prikazce"] = "";
                        soubr["prijemce"] = "";
                        soubr["castka"] = 0;
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        dtAccount.Rows.Add(soubr);
                    }
                    if (poleMid[0].ToUpper() == "PRE")
                    {
                        soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["komitent"] = komitentSB;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = poleMid[0].ToUpper();
                        soubr["prikazce"] = poleMid[3];
                        if (viditelnost)
                        {
                            // Visibility is checked on the payer account in the fourth field; an
                            // account without rows discards everything.
                            DTcislaUctu = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL("cBankovniUcetCisloViditelnost", CYVETO.CYVETOFramework.Session.Current.ID, poleMid[3], ht);
                            if (DTcislaUctu.Rows.Count == 0)
                            {
                                return new System.Data.DataTable();//pokud je vzhled spatne -> vraci se prazdna tabulka
                            }
                        }
                        soubr["prijemce"] = poleMid[5];
                        // The amount is parsed with the current culture, so its decimal separator
                        // must match that culture.
                        soubr["castka"] = Convert.ToDecimal(poleMid[11]);
                        soubr["splatnost"] = getDate(poleMid[12]);
                        // The variable symbol at index 13 is read only when the line has it.
                        if (poleMid.Length > 13) soubr["vsy"] = poleMid[13];
                        dtAccount.Rows.Add(soubr);
                    }
                    if (poleMid[0].ToUpper() == "PRT")
                    {
                        soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["komitent"] = komitentSB;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = poleMid[0].ToUpper();
                        soubr["prikazce"] = poleMid[4];
                        // The recipient is shown as the sixth and seventh fields joined with '/'.
                        soubr["prijemce"] = poleMid[5] + "/" + poleMid[6];
                        soubr["castka"] = Convert.ToDecimal(poleMid[7]);
                        soubr["splatnost"] = getDate(poleMid[9]);
                        // The constant and specific symbols are read only when a variable symbol
                        // field is present.
                        if (poleMid.Length > 10)
                        {
                            soubr["vsy"] = poleMid[10];
                            if (poleMid.Length > 11) soubr["ksy"] = poleMid[11];
                            if (poleMid.Length > 12) soubr["ssy"] = poleMid[12];
                        }
                        dtAccount.Rows.Add(soubr);
                    }
                    if (poleMid[0].ToUpper() == "PRZ")
                    {
                        soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["komitent"] = komitentSB;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = poleMid[0].ToUpper();
                        soubr["prikazce"] = poleMid[5];
                        soubr["prijemce"] = poleMid[6];
                        // Dots are turned into commas before Convert.ToDecimal with the current
                        // culture, so "1500.50" becomes "1500,50". That parses as 1500.50 only
                        // under a culture whose decimal separator is a comma.
                        soubr["castka"] = Convert.ToDecimal(poleMid[18].Replace(".", ","));
                        soubr["splatnost"] = getDate(poleMid[21]);
                        if (poleMid.Length > 22)
                        {
                            soubr["vsy"] = poleMid[22];
                        }
                        dtAccount.Rows.Add(soubr);
                    }
                    // The KON summary row takes the item count and total from its own fields and
                    // sets no komitent.
                    if (poleMid[0].ToUpper() == "KON")
                    {
                        soubr = dtAccount.NewRow();
                        soubr["dne"] = datumPpv;
                        soubr["nazev"] = nazevpartnera;
                        soubr["ccc"] = ccc++;
                        soubr["hlavicka"] = poleMid[0].ToUpper();
                        soubr["prikazce"] = "POLOŽEK = " + poleMid[1];
                        soubr["prijemce"] = "ČÁSTKA = ";
                        soubr["castka"] = Convert.ToDecimal(poleMid[2]);
                        soubr["splatnost"] = "";
                        soubr["vsy"] = "";
                        soubr["ksy"] = "";
                        soubr["ssy"] = "";
                        dtAccount.Rows.Add(soubr);
                    }
                }
            }
            catch (Exception Ex)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dtAccount;


        }

        /// <summary>
        /// Turns ddMMyy into dd.MM.20yy and parses it with Convert.ToDateTime, so the result
        /// depends on the current culture. Input shorter than six characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static DateTime getDate(string slovo)
        {
            return Convert.ToDateTime(slovo.Substring(0, 2) + "." + slovo.Substring(2, 2) + ".20" + slovo.Substring(4, 2));
        }

        #endregion

        #region Metody na realizaci TextuPřehledBanka, TextuPřehledPDZ

        /// <summary>
        /// prevede vnitřní formát z souboru na edicni
        /// </summary>
        /// <param name="vnitrniFormat">vnitrniFormat</param>
        /// <returns>edicniFormat</returns>
        public static string EdicniFormat(string vnitrniFormat)
        {
            // Reorders a 16-character internal account string into display form: characters 10–15,
            // a dash, then 4–8, 3, 9, 1–2 and 0. Example: "ABCDEFGHIJKLMNOP" becomes
            // "KLMNOP-EFGHIDJBCA". Input shorter than 16 characters throws.
            return vnitrniFormat.Substring(10, 6) + "-" + vnitrniFormat.Substring(4, 5) + vnitrniFormat.Substring(3, 1) + vnitrniFormat.Substring(9, 1) + vnitrniFormat.Substring(1, 2) + vnitrniFormat.Substring(0, 1);
        }


        /// <summary>
        /// z daneho textu souboru zkopiruje data v nem a da je do DataTable
        /// </summary>
        /// <param name="soubor">soubor s textem</param>
        /// <param name="typSouboru">typ souboru</param>
        /// <returns>vraci datatable stranky beznych uctu</returns>
        public static DataTable VytvorDataTableOpis(string soubor, int typSouboru)
        {
            // Builds one row per transaction from a bank statement file, picking the format from
            // the extension: .gpc, .vyp (FV3 or FV5, chosen by the first line) or .okm. Header
            // records set the statement number, account, dates, bank name and balances, which are
            // copied into every transaction row that follows them. Any other extension throws.
            // Like every other failure, that error is caught and shown, and the rows built so far
            // stay in the returned table.
            DataTable ret = new DataTable();
            try
            {
                string text, edicniFormat, zaloveckaFormatPS = "";
                string datumVytNaPapiru, NazevBanky, cisloVypisu;
                string cisloUctuPrijemce;
                decimal stavStr1, noZustatek, debetStr1, kreditStr1, rezervace;
                // Start empty and zero, so rows written before any header still get values.
                datumVytNaPapiru = cisloUctuPrijemce = cisloVypisu = NazevBanky = edicniFormat = "";
                stavStr1 = noZustatek = debetStr1 = kreditStr1 = rezervace = 0;
                //zde se pripravi datatable
                ret.Columns.Add("soubor");
                ret.Columns.Add("cisloVypisu");
                ret.Columns.Add("cisloUctuPrijemce");
                ret.Columns.Add("datumVytvoreni", Type.GetType("System.DateTime"));
                ret.Columns.Add("nazev");
                ret.Columns.Add("datumStZustatku", Type.GetType("System.DateTime"));
                ret.Columns.Add("stZustatek", Type.GetType("System.Decimal"));
                ret.Columns.Add("noZustatek", Type.GetType("System.Decimal"));
                ret.Columns.Add("obratDebet", Type.GetType("System.Decimal"));
                ret.Columns.Add("obratKredit", Type.GetType("System.Decimal"));
                ret.Columns.Add("rezervace", Type.GetType("System.Decimal"));
                ret.Columns.Add("cislouctu");
                ret.Columns.Add("nazevPartnera");
                ret.Columns.Add("konstantni");
                ret.Columns.Add("variabilni");
                ret.Columns.Add("specificky");
                ret.Columns.Add("castka", Type.GetType("System.Decimal"));
                ret.Columns.Add("valuta");
                ret.Columns.Add("cisloDokladu");
                ret.Columns.Add("datumSplatnosti", Type.GetType("System.DateTime"));
                ret.Columns.Add("operace");
                ret.Columns.Add("poleAV");
                ret.Columns.Add("poleDIKI");

                //do promenn se zkopiruji udaje podle souboru
                string[] cesta = soubor.Split(Convert.ToChar((@"\")));
                // File name after the last backslash, stored in the soubor column of every row.
                string bankastring = cesta[cesta.Length - 1];

                FileStream objSourceStreamP = File.OpenRead(soubor);
                byte[] dataP = new byte[objSourceStreamP.Length];
                objSourceStreamP.Read(dataP, 0, (int)objSourceStreamP.Length);
                objSourceStreamP.Close();
                text = System.Text.Encoding.GetEncoding(1250).GetString(dataP);


                string[] polePoleTxT = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                DataRow soubrset;
                string[] poleTxT, poleTxT_;
                // Pro každou banku existuje jiný datový formát. - vytvoření datatable k jednotlivým formátům

                if (soubor.ToLower().IndexOf(".gpc") > -1)//pokud se jedna o GPC
                {
                    // typSouboru 4 switches account numbers to a plain prefix-dash-number split
                    // instead of EdicniFormat.
                    bool jeToCSOB = false;
                    if (typSouboru == 4) jeToCSOB = true;
                    for (int i = 0; i < polePoleTxT.Length; i++)//pro kazdy radek se provede rozdeleni
                    {
                        // "074" header fields by position: statement number 105–107, account 3–18,
                        // creation date 108–113 as dd.MM.yy, bank name 19–38, opening balance date
                        // 39–44. Four 14-digit amounts in hundredths follow, each with a sign
                        // character after it that negates the amount when it is '-'.
                        if (polePoleTxT[i].Substring(0, 3) == "074")
                        {
                            cisloVypisu = polePoleTxT[i].Substring(105, 3);
                            if (jeToCSOB) edicniFormat = polePoleTxT[i].Substring(3, 6) + "-" + polePoleTxT[i].Substring(9, 10);
                            else edicniFormat = EdicniFormat(polePoleTxT[i].Substring(3, 16));
                            datumVytNaPapiru = polePoleTxT[i].Substring(108, 2) + "." + polePoleTxT[i].Substring(110, 2) + "." + polePoleTxT[i].Substring(112, 2);
                            NazevBanky = polePoleTxT[i].Substring(19, 20);
                            zaloveckaFormatPS = polePoleTxT[i].Substring(39, 2) + "." + polePoleTxT[i].Substring(41, 2) + "." + polePoleTxT[i].Substring(43, 2);
                            // Example: "00000000012345" followed by '-' gives -123.45.
                            stavStr1 = Convert.ToDecimal(polePoleTxT[i].Substring(45, 14)) / 100;
                            if (polePoleTxT[i].Substring(59, 1) == "-") stavStr1 = -1 * stavStr1;
                            noZustatek = Convert.ToDecimal(polePoleTxT[i].Substring(60, 14)) / 100;
                            if (polePoleTxT[i].Substring(74, 1) == "-") noZustatek = -1 * noZustatek;
                            debetStr1 = Convert.ToDecimal(polePoleTxT[i].Substring(75, 14)) / 100;
                            if (polePoleTxT[i].Substring(89, 1) == "-") debetStr1 = -1 * debetStr1;
                            kreditStr1 = Convert.ToDecimal(polePoleTxT[i].Substring(90, 14)) / 100;
                            if (polePoleTxT[i].Substring(104, 1) == "-") kreditStr1 = -1 * kreditStr1;
                        }
                        else if (polePoleTxT[i].Substring(0, 3) == "075")//zaznam transakce
                        {
                            // "075" transaction fields by position: account 19–34 plus bank code
                            // 73–76, partner name 97–116, and symbols at 77, 61 and 81. The amount
                            // is 48–59 in hundredths, valuta 91–96, and the due date comes from
                            // the last six characters.
                            soubrset = ret.NewRow();
                            soubrset["soubor"] = bankastring;
                            soubrset["cisloVypisu"] = cisloVypisu;
                            soubrset["cisloUctuPrijemce"] = edicniFormat;
                            soubrset["datumVytvoreni"] = datumVytNaPapiru;
                            soubrset["nazev"] = NazevBanky;
                            soubrset["datumStZustatku"] = zaloveckaFormatPS;
                            soubrset["stZustatek"] = stavStr1;
                            soubrset["noZustatek"] = noZustatek;
                            soubrset["obratDebet"] = debetStr1;
                            soubrset["obratKredit"] = kreditStr1;
                            if (jeToCSOB) soubrset["cislouctu"] = polePoleTxT[i].Substring(19, 6) + "-" + polePoleTxT[i].Substring(25, 10) + " " + polePoleTxT[i].Substring(73, 4);
                            else soubrset["cislouctu"] = EdicniFormat(polePoleTxT[i].Substring(19, 16)) + " " + polePoleTxT[i].Substring(73, 4);
                            soubrset["nazevPartnera"] = polePoleTxT[i].Substring(97, 20);
                            soubrset["konstantni"] = polePoleTxT[i].Substring(77, 4);
                            soubrset["variabilni"] = polePoleTxT[i].Substring(61, 10);
                            soubrset["specificky"] = polePoleTxT[i].Substring(81, 10);
                            soubrset["castka"] = Convert.ToDecimal(polePoleTxT[i].Substring(48, 12)) / 100;
                            // A '1' at position 60 marks the amount as negative.
                            if (polePoleTxT[i].Substring(60, 1) == "1") soubrset["castka"] = -1 * Convert.ToDecimal(soubrset["castka"]);
                            soubrset["valuta"] = polePoleTxT[i].Substring(91, 6);
                            // The document number is rebuilt as characters 37–38, 35–36, a space,
                            // 39–41, a space and 42–47.
                            soubrset["cisloDokladu"] = polePoleTxT[i].Substring(37, 2) + polePoleTxT[i].Substring(35, 2) + " " + polePoleTxT[i].Substring(39, 3) + " " + polePoleTxT[i].Substring(42, 6);
                            // The due date is the last six characters as dd.MM.yy, so trailing
                            // spaces on the line would shift it.
                            soubrset["datumSplatnosti"] = polePoleTxT[i].Substring(polePoleTxT[i].Length - 6, 2) + "." + polePoleTxT[i].Substring(polePoleTxT[i].Length - 4, 2) + "." + polePoleTxT[i].Substring(polePoleTxT[i].Length - 2, 2);
                            ret.Rows.Add(soubrset);
                        }
                    }
                }
                else if (soubor.ToLower().IndexOf(".vyp") > -1)//jestli je to VYP FV3 nebo FV5
                {
                    string poleFVTXT;//text prvniho radku - aby se dalo zjistit jestli je to FV5 nebo FV3
                    // Only the first line decides between FV3 and FV5; any other value matches no
                    // case, and the table stays without rows.
                    poleFVTXT = polePoleTxT[0].Substring(0, 3).ToUpper();
                    switch (poleFVTXT)
                    {
                        case "FV3":
                            foreach (string st in polePoleTxT)//pro kazdy radek se provede rozdeleni
                            {
                                poleTxT = st.Split('~');
                                // The FV3 line itself carries nothing used here.
                                if (poleTxT[0] == "FV3")
                                {
                                }
                                else if (poleTxT[0] == "HVY")
                                {
                                    // HVY header fields: statement number 9, account 2, creation
                                    // date 10 as ddMMyy, bank name 3, and four amounts in
                                    // hundredths in 5 to 8. The balance date in field 4 is used
                                    // only when it has exactly six characters.
                                    cisloVypisu = poleTxT[9];
                                    cisloUctuPrijemce = poleTxT[2];
                                    datumVytNaPapiru = poleTxT[10].Substring(0, 2) + "." + poleTxT[10].Substring(2, 2) + "." + poleTxT[10].Substring(4, 2);
                                    NazevBanky = poleTxT[3];
                                    if (poleTxT[4].Length == 6) zaloveckaFormatPS = poleTxT[4].Substring(0, 2) + "." + poleTxT[4].Substring(2, 2) + "." + poleTxT[4].Substring(4, 2);
                                    else zaloveckaFormatPS = "";

                                    stavStr1 = Convert.ToDecimal(poleTxT[5]) / 100;
                                    noZustatek = Convert.ToDecimal(poleTxT[6]) / 100;
                                    debetStr1 = Convert.ToDecimal(poleTxT[7]) / 100;
                                    kreditStr1 = Convert.ToDecimal(poleTxT[8]) / 100;
                                }
                                else if (poleTxT[0] == "PVY")//zaznam transakce
                                {
                                    // PVY transaction: each row copies the latest HVY values; the
                                    // balance date column stays DBNull when the header had none.
                                    soubrset = ret.NewRow();
                                    soubrset["soubor"] = bankastring;
                                    soubrset["cisloVypisu"] = cisloVypisu;
                                    soubrset["cisloUctuPrijemce"] = cisloUctuPrijemce;
                                    soubrset["datumVytvoreni"] = datumVytNaPapiru;
                                    soubrset["nazev"] = NazevBanky;
                                    if (zaloveckaFormatPS.Trim() != "") soubrset["datumStZustatku"] = zaloveckaFormatPS;
                                    soubrset["stZustatek"] = stavStr1;
                                    soubrset["noZustatek"] = noZustatek;
                                    soubrset["obratDebet"] = debetStr1;
                                    soubrset["obratKredit"] = kreditStr1;
                                    soubrset["cislouctu"] = poleTxT[2] + " " + poleTxT[3];
                                    soubrset["nazevPartnera"] = poleTxT[4];
                                    //tu maji klientele jine formatovani a tak se to musi spacit, nevim jestli se to urci nekde
                                    if (poleTxT[8] != null && poleTxT[8].Length > 4) soubrset["konstantni"] = poleTxT[8].Substring(poleTxT[8].Length - 4, 4);
                                    // The constant symbol is brought to four characters: "000308"
                                    // keeps its last four, "0308", and "308" is padded to "0308".
                                    if (poleTxT[8] != null && poleTxT[8].Length == 4) soubrset["konstantni"] = poleTxT[8];
                                    if (poleTxT[8] != null && poleTxT[8].Length < 4) soubrset["konstantni"] = poleTxT[8].PadLeft(4, '0');

                                    soubrset["variabilni"] = poleTxT[7];
                                    soubrset["specificky"] = poleTxT[9];
                                    soubrset["castka"] = Convert.ToDecimal(poleTxT[6]) / 100;
                                    soubrset["valuta"] = poleTxT[10];
                                    soubrset["cisloDokladu"] = poleTxT[1];
                                    soubrset["datumSplatnosti"] = poleTxT[11].Substring(0, 2) + "." + poleTxT[11].Substring(2, 2) + "." + poleTxT[11].Substring(4, 2);
                                    soubrset["operace"] = poleTxT[5];
                                    // Thirteen fields add the AV field, and fourteen add both AV
                                    // and DIKI; other counts leave both columns empty.
                                    if (poleTxT.Length.Equals(13)) soubrset["poleAV"] = poleTxT[12];
                                    if (poleTxT.Length.Equals(14))
                                    {
                                        soubrset["poleAV"] = poleTxT[12];
                                        soubrset["poleDIKI"] = poleTxT[13];
                                    }
                                    ret.Rows.Add(soubrset);
                                }
                            }
                            break;
                        case "FV5":
                            foreach (string st in polePoleTxT)//pro kazdy radek se provede rozdeleni
                            {
                                poleTxT_ = st.Split(';');
                                // A first field of "FV3" is skipped; lines whose first field
                                // matches none of the branches, including "FV5", add nothing.
                                if (poleTxT_[0] == "FV3")
                                {
                                }
                                else if (poleTxT_[0] == "HVY")
                                {
                                    // FV5 HVY header: dates are built as 2000 + yy from ddMMyy
                                    // fields, and amounts go through PrevedStringNaDecimal and are
                                    // taken as written. The reservation amount comes from field
                                    // 23.
                                    cisloVypisu = poleTxT_[20];
                                    cisloUctuPrijemce = OtrimujUcet(poleTxT_[2]);
                                    datumVytNaPapiru = new DateTime(2000 + Convert.ToInt16(poleTxT_[21].Substring(4, 2)), Convert.ToInt16(poleTxT_[21].Substring(2, 2)), Convert.ToInt16(poleTxT_[21].Substring(0, 2))).CYVETOToShortDateString();
                                    NazevBanky = poleTxT_[7];
                                    if (poleTxT_[11].Length == 6) zaloveckaFormatPS = new DateTime(2000 + Convert.ToInt16(poleTxT_[11].Substring(4, 2)), Convert.ToInt16(poleTxT_[11].Substring(2, 2)), Convert.ToInt16(poleTxT_[11].Substring(0, 2))).CYVETOToShortDateString();
                                    else zaloveckaFormatPS = "";

                                    stavStr1 = PrevedStringNaDecimal(poleTxT_[12]);
                                    noZustatek = PrevedStringNaDecimal(poleTxT_[13]);
                                    debetStr1 = PrevedStringNaDecimal(poleTxT_[17]);
                                    kreditStr1 = PrevedStringNaDecimal(poleTxT_[18]);
                                    rezervace = PrevedStringNaDecimal(poleTxT_[23]);
                                }
                                else if (poleTxT_[0] == "PVY")//zaznam transakce
                                {
                                    soubrset = ret.NewRow();
                                    soubrset["soubor"] = bankastring;
                                    soubrset["cisloVypisu"] = cisloVypisu;
                                    soubrset["cisloUctuPrijemce"] = cisloUctuPrijemce;
                                    soubrset["datumVytvoreni"] = datumVytNaPapiru;
                                    soubrset["nazev"] = NazevBanky;
                                    if (zaloveckaFormatPS.Trim() != "") soubrset["datumStZustatku"] = zaloveckaFormatPS;
                                    soubrset["stZustatek"] = stavStr1;
                                    soubrset["noZustatek"] = noZustatek;
                                    soubrset["obratDebet"] = debetStr1;
                                    soubrset["obratKredit"] = kreditStr1;
                                    soubrset["rezervace"] = rezervace;

                                    string typUctu = poleTxT_[5].ToUpper();
                                    string cisloUctu = string.Empty;

                                    if (typUctu == "D") cisloUctu = OtrimujUcet(poleTxT_[6]) + "/" + poleTxT_[7];
                                    if (typUctu == "Z") cisloUctu = OtrimujUcet(poleTxT_[6]);
                                    if (typUctu == "I") cisloUctu = poleTxT_[6];
                                    soubrset["cislouctu"] = cisloUctu;
                                    soubrset["nazevPartnera"] = poleTxT_[8];
                                    //tu maji klientele jine formatovani a tak se to musi spacit, nevim jestli se to urci nekde
                                    if (poleTxT_[13] != null && poleTxT_[13].Length > 4) soubrset["konstantni"] = poleTxT_[13].Substring(poleTxT_[13].Length - 4, 4);
                                    if (poleTxT_[13] != null && poleTxT_[13].Length == 4) soubrset["konstantni"] = poleTxT_[13];
                                    if (poleTxT_[13] != null && poleTxT_[13].Length < 4) soubrset["konstantni"] = poleTxT_[13].PadLeft(4, '0');

                                    soubrset["variabilni"] = poleTxT_[12];
                                    soubrset["specificky"] = poleTxT_[14];
                                    // Parsed by PrevedStringNaDecimal, so a comma or a dot
                                    // separator both work, and the amount is not divided by 100 as
                                    // in FV3.
                                    soubrset["castka"] = PrevedStringNaDecimal(poleTxT_[11]);
                                    if (poleTxT_.Length > 16)
                                    {
                                        soubrset["valuta"] = poleTxT_[16];
                                    }
                                    soubrset["datumSplatnosti"] = new DateTime(2000 + Convert.ToInt16(poleTxT_[15].Substring(4, 2)), Convert.ToInt16(poleTxT_[15].Substring(2, 2)), Convert.ToInt16(poleTxT_[15].Substring(0, 2))).CYVETOToShortDateString();
                                    soubrset["operace"] = poleTxT_[10];
                                    // The AV and DIKI fields are optional trailing fields, read
                                    // only when present.
                                    if (poleTxT_.Length > 19)
                                    {
                                        soubrset["poleAV"] = poleTxT_[19];
                                    }
                                    if (poleTxT_.Length > 20)
                                    {
                                        soubrset["poleDIKI"] = poleTxT_[20];
                                    }
                                    ret.Rows.Add(soubrset);
                                }
                            }
                            break;
                    }
                }
                else if (soubor.ToLower().IndexOf(".okm") > -1)//OKM - format
                {
                    for (int i = 0; i < polePoleTxT.Length; i++)//pro kazdy radek se provede rozdeleni
                    {
                        // Files with two or fewer lines produce no rows.
                        if (polePoleTxT.Length > 2)
                        {
                            // "51" header: dates are stored as yyyyMMdd and rearranged to
                            // dd.MM.yyyy, and each of the four 15-digit amounts is followed by a
                            // sign character.
                            if (polePoleTxT[i].Substring(0, 2) == "51")
                            {
                                // Characters 18–25, read as yyyyMMdd, become dd.MM.yyyy.
                                datumVytNaPapiru = polePoleTxT[i].Substring(24, 2) + "." + polePoleTxT[i].Substring(22, 2) + "." + polePoleTxT[i].Substring(18, 4);
                                cisloVypisu = polePoleTxT[i].Substring(26, 3);
                                edicniFormat = polePoleTxT[i].Substring(2, 6) + "-" + polePoleTxT[i].Substring(8, 10);
                                NazevBanky = polePoleTxT[i].Substring(106, 30);
                                zaloveckaFormatPS = polePoleTxT[i].Substring(35, 2) + "." + polePoleTxT[i].Substring(33, 2) + "." + polePoleTxT[i].Substring(29, 4);
                                stavStr1 = Convert.ToDecimal(polePoleTxT[i].Substring(42, 15)) / 100;
                                if (polePoleTxT[i].Substring(57, 1) == "-") stavStr1 = -1 * stavStr1;
                                noZustatek = Convert.ToDecimal(polePoleTxT[i].Substring(58, 15)) / 100;
                                if (polePoleTxT[i].Substring(73, 1) == "-") noZustatek = -1 * noZustatek;
                                debetStr1 = Convert.ToDecimal(polePoleTxT[i].Substring(74, 15)) / 100;
                                if (polePoleTxT[i].Substring(89, 1) == "-") debetStr1 = -1 * debetStr1;
                                kreditStr1 = Convert.ToDecimal(polePoleTxT[i].Substring(90, 15)) / 100;
                                if (polePoleTxT[i].Substring(105, 1) == "-") kreditStr1 = -1 * kreditStr1;

                            }
                            else if (polePoleTxT[i].Substring(0, 2) == "52")//zaznam transakce
                            {
                                // "52" transaction: the partner name sits at 439–468, so a record
                                // line must be at least 469 characters long, or the Substring
                                // throws and parsing stops.
                                soubrset = ret.NewRow();
                                soubrset["soubor"] = bankastring;
                                soubrset["cisloVypisu"] = cisloVypisu;
                                soubrset["cisloUctuPrijemce"] = edicniFormat;
                                soubrset["datumVytvoreni"] = datumVytNaPapiru;
                                soubrset["nazev"] = NazevBanky;
                                soubrset["datumStZustatku"] = zaloveckaFormatPS;
                                soubrset["stZustatek"] = stavStr1;
                                soubrset["noZustatek"] = noZustatek;
                                soubrset["obratDebet"] = debetStr1;
                                soubrset["obratKredit"] = kreditStr1;
                                soubrset["cislouctu"] = polePoleTxT[i].Substring(23, 16) + " " + polePoleTxT[i].Substring(39, 7);
                                soubrset["nazevPartnera"] = polePoleTxT[i].Substring(439, 30);
                                soubrset["konstantni"] = polePoleTxT[i].Substring(137, 10);
                                soubrset["variabilni"] = polePoleTxT[i].Substring(117, 10);
                                soubrset["specificky"] = polePoleTxT[i].Substring(147, 10);

                                decimal castka = Convert.ToDecimal(polePoleTxT[i].Substring(50, 15)) / 100;//pokud je to debet musí být kladne pokud kredit tak by mel byt znaménka záporné
                                // Operation code at position 46; codes "0" and "3" make the amount
                                // negative.
                                string operace = polePoleTxT[i].Substring(46, 1);
                                if (operace == "")//pokud neni naplnena je to 
                                {
                                    operace = polePoleTxT[i].Substring(204, 1);
                                }
                                if (operace == "0" || operace == "3")
                                {
                                    castka *= -1;
                                }
                                soubrset["castka"] = castka;

                                soubrset["valuta"] = polePoleTxT[i].Substring(47, 3);
                                soubrset["cisloDokladu"] = "";
                                // The due date comes from characters 191–198, rearranged from
                                // yyyyMMdd to dd.MM.yyyy.
                                soubrset["datumSplatnosti"] = polePoleTxT[i].Substring(197, 2) + "." + polePoleTxT[i].Substring(195, 2) + "." + polePoleTxT[i].Substring(191, 4);
                                ret.Rows.Add(soubrset);
                            }
                        }
                    }

                }
                else
                {//tady se pak vyhazuje vyjimka že to neni platny typ souboru
                    // Thrown inside the try, so it reaches the user only as the message box text.
                    throw new System.Exception("Špatný typ souboru.");
                }
            }
            catch (Exception Ex)
            {
                CYVETO.WinControls.Basic.AvMessageBox.Show("Načtení dat se nezdařilo. Chyba:\r\n(" + Ex.Message + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Metoda na vypocet hash k datasetu.
        /// </summary>
        /// <param name="ds">vstupni DataSet</param>
        public static string DataSetComputeHash(DataSet ds)
        {

            // Hashes the dataset's content. serializujDataSet flattens it to one string, which is
            // encoded as UTF-16 little-endian; MD5 is computed over those bytes, and
            // RDUtils.ByteArrayToString turns the 16-byte hash into the returned string. Rows are
            // sorted before serialising, so equal content gives an equal hash whatever the row
            // order.
            MemoryStream memStream = new MemoryStream();
            string serializace = serializujDataSet(ds);
            byte[] data = System.Text.Encoding.Unicode.GetBytes(serializace);
            // Writing into a MemoryStream and reading it back with ToArray yields the same bytes
            // as data.
            memStream.Write(data, 0, data.Length);
            Byte[] obsahStreamu = memStream.ToArray();

            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // Tady se vypocte md5 
            byte[] hash = md5.ComputeHash(obsahStreamu);
            return CYVETO.CYVETOFramework.RDReports.RDUtils.ByteArrayToString(hash);
        }

        /// <summary>
        /// Serializace vsech dat datasetu do jedno stringu.
        /// </summary>
        /// <param name="ds">vstupni DataSet</param>
        private static string serializujDataSet(DataSet ds)
        {
            // Concatenates every non-null value, trimmed, table by table. Rows are sorted by the
            // id column when a table has one and by its first column otherwise. Values are
            // appended without separators, and the column tentoSloupecVynechat is left out, so it
            // never affects the hash. A table with no id column and no columns at all makes
            // Columns[0] throw.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ds.Tables.Count; i++)
            {
                DataView dw = new DataView(ds.Tables[i]);
                if (ds.Tables[i].Columns.Contains("id"))
                {
                    dw.Sort = "id";
                }
                else
                {
                    dw.Sort = ds.Tables[i].Columns[0].ColumnName;
                }


                foreach (DataRowView drv in dw)
                {
                    foreach (DataColumn dc in ds.Tables[i].Columns)
                        if (dc.ColumnName != "tentoSloupecVynechat")
                        {
                            // DBNull adds nothing, so a null value and an empty or all-space
                            // string give the same text.
                            if (drv[dc.ColumnName] != DBNull.Value)
                                sb.Append(drv[dc.ColumnName].ToString().Trim());
                        }
                }
            }
            return sb.ToString();
        }

        #region Tisk
        /// <summary>
        /// Vrací cestu k systémovému adresáři rosočasných dat
        /// </summary>
        public static string GetTempPathProSestavy()
        {
            return CYVETO.CYVETOFramework.Enviroment.GetTempPathProSestavy();
        }

        /// <summary>
        /// Uvolní report
        /// </summary>
        /// <param name="reportObject">Report</param>
        public static void DisposeReportDocument(object reportObject)
        {
            // Only a Crystal Reports ReportDocument is disposed; null and any other object are
            // left to the caller.
            if (reportObject != null)
            {
                if (reportObject is CrystalDecisions.CrystalReports.Engine.ReportDocument)
                    ((CrystalDecisions.CrystalReports.Engine.ReportDocument)reportObject).Dispose();
                else
                    reportObject = null;
            }
        }

        /// <param name="path">Cesta k souboru</param>
        /// <param name="fileName">Název souboru</param>
        public static string ReturnUniqueFileName(string path, string fileName)
        {
            // Creates the directory if needed, then returns path combined with fileName, or with
            // name_0, name_1 and so on until a name is free. Example: when rep.pdf and rep_0.pdf
            // exist, the result is path\rep_1.pdf. Nothing but the directory is created, so
            // WriteReportFile and CopyReportFile call it inside their retry loops.
            DirectoryInfo di = new DirectoryInfo(path);
            if (!di.Exists) di.Create();

            string tmpFileName = fileName;
            int i = 0;
            while (System.IO.File.Exists(System.IO.Path.Combine(path, tmpFileName)))
            {
                // Each suffix is built from the original fileName, not from the previous try, so
                // suffixes do not pile up.
                tmpFileName = System.IO.Path.GetFileNameWithoutExtension(fileName) + "_" + i.ToString() + System.IO.Path.GetExtension(fileName);
                i++;
            }

            return System.IO.Path.Combine(path, tmpFileName);
        }

        /// <summary>
        /// Smaže vytvořenou sestavu stájí z kterého je otevřena v Acrobat Readeru.
        /// </summary>
        public static void DeleteReportFile(string reportFileName)
        {
            // Deletes the file, retrying while it is locked: after an IOException it waits 100 ms
            // and lets the application process pending messages before the next try, while other
            // exceptions are retried at once. A null name or a missing file returns immediately.
            // After the last failed try the file is left in place without an error.
            if (reportFileName == null) return;
            bool fileDeleted = false;
            int i = 0;
            FileInfo fi = new FileInfo(reportFileName);
            if (fi.Exists)
            {
                while (!fileDeleted)
                {
                    try
                    {
                        i++;
                        System.Console.WriteLine("fi.Delete() pokus c." + i);
                        // i is raised before this test, so Delete is attempted at most 50 times.
                        if (i > 50)
                        {
                            break;
                        }
                        fi.Delete();
                        fileDeleted = true;
                    }
                    catch (Exception ex)
                    {
                        if (ex is IOException)
                        {
                            System.Threading.Thread.Sleep(100);
                            WinControls.Utils.Utils.AvApplicationDoEvents();
                        }
                    }
                }
            }
        }

        public static string WriteReportFile(System.IO.MemoryStream reportObject, string path, string fileName)
        {
            // Creates a uniquely named file under path and copies the memory stream into it,
            // returning the full name or null. File creation runs under a lock on the Utility
            // type, shared with CopyReportFile, so two threads of this process do not claim the
            // same free name. Writing happens after the lock is released.
            System.IO.FileStream oFileStream = null;
            string tmpFileName = null;
            lock (typeof(Utility))
            {
                //Vytvoreni souboru
                bool fileCreated = false;
                int i = 0;
                while (!fileCreated)
                {
                    try
                    {
                        i++;
                        // After 100 failed attempts the stream stays null and null is returned.
                        if (i > 100)
                        {
                            break;
                        }

                        tmpFileName = Utility.ReturnUniqueFileName(path, fileName);

                        // FileMode.Create overwrites a file that appeared after the name check.
                        // Any exception here is swallowed, and another unique name is tried.
                        oFileStream = new FileStream(tmpFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                        oFileStream.Flush();
                        fileCreated = true;
                    }
                    catch
                    {
                    }
                }
            }
            try
            {
                //Zapis do souboru
                byte[] data = new byte[reportObject.Length];
                // Read starts at the stream's current position, so the caller must rewind it to 0.
                // Otherwise fewer bytes are read, and the rest of the buffer is written as zeros.
                reportObject.Read(data, 0, data.Length);
                // If no file could be created, the stream is null and this throws; the handler
                // below then clears the returned name.
                oFileStream.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                // Errors go to CYVETOErrors.UserErrors instead of propagating.
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                tmpFileName = null;
            }
            finally
            {
                // Closing in finally releases the file even when writing failed.
                if (oFileStream != null) oFileStream.Close();
            }

            return tmpFileName;
        }

        /// <summary>
        /// Vytvor kopii reportovaciho souboru
        /// </summary>
        /// <param name="path">Cesta k souboru</param>
        /// <param name="fileName">Název souboru</param>
        public static string CopyReportFile(string path, string fileName)
        {
            // Copies path\fileName to a new unique name in the same directory and returns that
            // name. After 100 failed tries, for example when the source file does not exist, it
            // returns null.
            string tmpFileName = null;
            lock (typeof(Utility))
            {
                //Vytvoreni souboru
                bool fileStreamCreated = false;
                int i = 0;
                while (!fileStreamCreated)
                {
                    try
                    {
                        i++;
                        if (i > 100)
                        {
                            break;
                        }
                        System.IO.FileInfo fi = new System.IO.FileInfo(System.IO.Path.Combine(path, fileName));
                        tmpFileName = Utility.ReturnUniqueFileName(path, fileName);
                        // Because overwrite is false, the copy fails if the chosen name was taken
                        // in the meantime, which simply leads to another try.
                        fi.CopyTo(tmpFileName, false);
                        fileStreamCreated = true;
                    }
                    catch
                    {
                    }
                }
                // Without this, the name from the last failed try would be returned.
                if (!fileStreamCreated) tmpFileName = null;
            }
            return tmpFileName;
        }


        /// <summary>
        /// Nastavení formula fields v sestavě
        /// </summary>
        /// <param name="frmFilter">Formulář s nastaveným filtrem</param>
        /// <param name="definiceSestavy">Definice sestavy</param>
        public static void PrepareFormulaFields(WinControls.Prizpusobeni.IfrmReportsSeVsemaVlastnostma frmFilter, ref Sestavy.DefiniceSestavy definiceSestavy)
        {
            // Same as the three-argument overload with no sort description, so sort_k shows that
            // there is no sorting.
            PrepareFormulaFields(frmFilter, ref definiceSestavy, null);
        }

        /// <summary>
        /// Nastavení formula fields v sestavě
        /// </summary>
        /// <param name="frmFilter">Formulář s nastaveným filtrem</param>
        /// <param name="definiceSestavy">Definice sestavy</param>
        /// <param name="sortDefinition">Definice řazení</param>
        public static void PrepareFormulaFields(WinControls.Prizpusobeni.IfrmReportsSeVsemaVlastnostma frmFilter, ref Sestavy.DefiniceSestavy definiceSestavy, string sortDefinition)
        {
            // Fills the report definition's formula field table from the filter form: sort and
            // filter captions, the three signature names, the ProsekInfo flag, the item-count
            // formula, the toner-saving flag and any extra pairs from Polozky. The definition's
            // own hashtable is used, so entries go into it directly before it is assigned back.
            System.Collections.Hashtable formulaFields = new System.Collections.Hashtable();
            formulaFields = definiceSestavy.FormulaFields;

            // A null or blank text falls back to the fixed caption ending in "žádné" or "žádný".
            if (sortDefinition != null && sortDefinition.Trim().Length > 0)
                AddFormulaField(formulaFields, "sort_k", "Třídění sestavy: " + sortDefinition.Trim());
            else
                AddFormulaField(formulaFields, "sort_k", "Třídění sestavy: žádné");

            if (frmFilter.FiltrKriteriaCzech != null && frmFilter.FiltrKriteriaCzech.Trim().Length > 0)
                AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: " + frmFilter.FiltrKriteriaCzech.Trim());
            else
                AddFormulaField(formulaFields, "filter_k", "Filtr sestavy: žádný");

            AddFormulaField(formulaFields, "Vypracoval", frmFilter.Vypracoval);
            AddFormulaField(formulaFields, "Schvalil", frmFilter.Schvalil);
            AddFormulaField(formulaFields, "Sestavil", frmFilter.Sestavil);
            // "1" or "0", depending on Enviroment.JsemNaProseku().
            AddFormulaField(formulaFields, "ProsekInfo", CYVETO.CYVETOFramework.Enviroment.JsemNaProseku() ? "1" : "0");

            // The value is report formula text that prints the row count of {General.0}; null is
            // passed when the form hides the count.
            AddFormulaField(formulaFields, "pocetPolozek", frmFilter.ShowItemCount ? "\"Počet položek:   \" + toText(Count({General.0}),0)" : null);

            //Spořivý tisk, aby se šetřilo tonerem
            AddFormulaField(formulaFields, "SporivejTisk", frmFilter.SporivejTisk ? "toNumber(1)" : "toNumber(0)");

            if (frmFilter.Polozky != null)
            {
                // Polozky is a 2 × n array: row 0 holds the formula field names and row 1 their
                // values, one column per field.
                string[,] polozky = frmFilter.Polozky;
                for (int i = 0; i < polozky.GetLength(1); i++)
                    AddFormulaField(formulaFields, polozky[0, i].ToString(), polozky[1, i].ToString());
            }

            // Assigning back through ref keeps the definition pointing at the filled table.
            definiceSestavy.FormulaFields = formulaFields;
        }

        /// <summary>
        /// Nastavení formula fields v sestavě
        /// </summary>
        public static void AddFormulaField(Hashtable formulaFields, string key, string sValue)
        {
            CYVETO.Sestavy.UtilsReport.AddFormulaField(formulaFields, key, sValue);
        }
        #endregion

        #region Metody pro ukládání a získávání položek z/ze souboru

        /// <summary>
        /// Zapiš do XML souboru formule a sql filter pro sestavu
        /// </summary>
        /// <param name="uid">ID sestavy</param>
        /// <param name="hodnota">zapisovany text</param>
        /// <param name="node">jmeno zapisovaneho nodu</param>
        public static void SaveOptionToXML(CYVETO.CYVETOFramework.PraAgenda agenda, string uid, string node, string hodnota)
        {
            if (agenda != null)
            {
                if (agenda.IDForUserSettings != null)
                    uid = uid + "_" + agenda.IDForUserSettings;
            }

            string config = "AvSestavySettings\\" + uid;

            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty(config + "\\" + node, hodnota);
        }

        /// <summary>
        /// Vrat ulozeny sql filter a formuli pro zvolenou sestavu
        /// </summary>
        /// <param name="uid">ID Sestavy ulozene v agende sestav</param>
        /// <param name="node">jmeno hledaneho nodu</param>
        public static string ReadOptionFromXML(CYVETO.CYVETOFramework.PraAgenda agenda, string uid, string node)
        {
            if (agenda != null)
            {
                if (agenda.IDForUserSettings != null)
                    uid = uid + "_" + agenda.IDForUserSettings;
            }

            string config = "AvSestavySettings\\" + uid;
            // null is the default when nothing was saved under the key, and it is returned
            // unchanged.
            string hodnota = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(config + "\\" + node, null);

            if (hodnota != null) return hodnota;
            else return null;
        }
        #endregion

        #region Kontrola tiskarny  A3 formatu

        /// <summary>
        /// Maps each installed printer that offers A3 to its own name. The break after the first A3
        /// entry adds each printer once, and each printer gets a fresh PrintDocument.
        /// </summary>
        private static System.Collections.Hashtable A3supportPrinters()
        {
            System.Collections.Hashtable names = new System.Collections.Hashtable();
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = printer;
                foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
                {
                    if (ps.Kind == PaperKind.A3)
                    {
                        names.Add(printer, printer);
                        break;
                    }
                }
            }
            return names;
        }
        /// <summary>
        /// When some installed printer supports A3, asks whether another default printer should be
        /// set, then shows frmA3printers with those printers. Returns true only when that dialog
        /// ends with OK. Answering No, an exception, or having no A3 printer at all gives false;
        /// the last case also shows a warning.
        /// </summary>
        public static bool SetA3Printers()
        {
            bool ret = false;

            try
            {
                System.Collections.Hashtable names = A3supportPrinters();

                if (names.Count > 0)
                {
                    if (WinControls.Basic.AvMessageBox.Show("Výchozí tiskárna nepodporuje tisk ve formátu A3.\nChcete nastavit jinou výchozí tiskárnu ?",
                                          "Tiskárna", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return ret;
                    frmA3printers pr = new frmA3printers();
                    pr.SetPrinters(names);
                    if (pr.ShowAsDialog().Equals(DialogResult.OK)) ret = true;
                }
                else
                    WinControls.Basic.AvMessageBox.Show("Sestavu nelze zobrazit neboť žádná z nainstalovaných tiskáren nepodporuje tisk ve formátu A3.",
                        "Tiskárna", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Exceptions are handed to CYVETOErrors.UserErrors, and false is returned.
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }

            return ret;
        }

        /// <summary>
        /// Makes the named printer the Windows default through the WMI Win32_Printer class and its
        /// SetDefaultPrinter method.
        /// </summary>
        public static void SetDefaultPrinter(String PrinterID)
        {
            System.Management.ManagementPath managementPath = new System.Management.ManagementPath();
            System.Management.ManagementBaseObject inPar = null;
            System.Management.ManagementBaseObject outPar = null;

            //Build the path to the printer object.
            string escapedPrinterID = PrinterID == null ? null : PrinterID.Replace("\\", "\\\\").Replace("'", "\\'");
            // The id sits inside single quotes in the WMI object path, so backslashes are doubled
            // and apostrophes escaped; a network name with two leading backslashes ends up with
            // four.
            string printerPath = string.Format("Win32_Printer.DeviceID='{0}'", escapedPrinterID);
            managementPath.RelativePath = printerPath;

            System.Management.ManagementObject thisPrinter = new System.Management.ManagementObject(managementPath);

            //Set this printer as the default.
            outPar = thisPrinter.InvokeMethod("SetDefaultPrinter", inPar, null);
        }
        #endregion

        #region Metody pro práci s filtrem sestav

        /// <summary>
        /// Builds a readable filter description from the agenda's SQL panel text and the grid
        /// filter, joined with " a zároveň " when both are present. Example: panel text "Agenda
        /// &gt;&gt; Stav = 1" with no grid filter yields " Stav = 1", leading space kept. When
        /// neither is set, the result is an empty string, not null.
        /// </summary>
        public static string GetAgendaAndGridFilter(CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma SeznamSCudly)
        {
            string strAgendaFilter = null;
            string strGridFilter = null;
            string ret = null;

            // 1/2 
            strAgendaFilter = SeznamSCudly.SqlPanelText;
            if (strAgendaFilter != null && strAgendaFilter.Length > 0)
            {
                // Text after the first ">>" is kept; without that marker the whole panel text is
                // used.
                int poz = strAgendaFilter.IndexOf(">>");
                if (poz < 0) poz = 0;
                else poz += 2;
                strAgendaFilter = strAgendaFilter.Substring(poz, strAgendaFilter.Length - poz);
            }
            // 2/2
            strGridFilter = CYVETO.CYVETOFramework.ReportUtility.vratCSSynataxi(SeznamSCudly.GetFilter().Trim());
            if (strGridFilter != null && strGridFilter.Length == 0)
                strGridFilter = null;

            string doplnek = "";
            if (strAgendaFilter != null && strGridFilter != null)
                doplnek = " a zároveň ";
            ret = strAgendaFilter + doplnek + strGridFilter;
            return ret;
        }
        #endregion

        #region Pomocne metody
        /// <summary>
        /// Metoda zajistujici zmenu casu datumu. V singlu mame do Money databaze pouze datum, proto je potreba nasanovit cas.
        /// </summary>
        public static string SetTimeForDateTime(string replacedTime, string dateTime)
        {
            // Replaces the part after the single space with replacedTime, so "D T" with "X" gives
            // "D X". A string with no space, or with more than one space such as one carrying an
            // AM/PM marker, is returned unchanged.
            string retDateTime = dateTime;
            string[] dateArray = dateTime.Split(System.Convert.ToChar(" "));

            if (dateArray.Length.Equals(2))
                retDateTime = dateArray[0] + " " + replacedTime;

            return retDateTime;
        }
        #endregion

        #region Metody pro realizaci Exportu datasetu dat na požádání

        /// <summary>
        /// Metoda pro zajištění exportu dat v datové sadě dat na požádání
        /// </summary>
        public static string ExportReportDataSource(System.Data.DataSet dsSource)
        {
            // Lets the user save the dataset as CSV or XML and reports the outcome as a string.
            // The result is "null" for no dataset, "cancel" when the dialog is dismissed and
            // "false" when writing throws. Otherwise it is the written XML file name or, for CSV,
            // the newline-separated list from WriteToCSV.
            if (dsSource == null)
                return "null";
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Title = "Export datového zdroje sestavy do zvoleného formátu";
                sfd.Filter = "CSV (*.csv)|*csv|Xml Format (*.xml)|*.xml";
                sfd.FilterIndex = 0;
                sfd.ValidateNames = true;
                sfd.AddExtension = true;
                sfd.RestoreDirectory = true;
                if (sfd.ShowDialog() != DialogResult.OK)
                    return "cancel";
                else
                {
                    string fileToExport = sfd.FileName;
                    bool jePripona = true;
                    // A name typed without an extension gets the one for the chosen filter below;
                    // a name with any extension keeps it.
                    if (Path.GetExtension(fileToExport) == null || Path.GetExtension(fileToExport).Length == 0) jePripona = false;

                    string strCekaciOkno = null;
                    try
                    {
                        // "1" is the CSV entry and "2" the XML entry of the dialog filter.
                        switch (sfd.FilterIndex.ToString())
                        {
                            case "1":
                                if (!jePripona)
                                    fileToExport += ".csv";
                                fileToExport = WriteToCSV(dsSource, fileToExport);
                                break;
                            case "2":
                                if (!jePripona)
                                    fileToExport += ".xml";
                                // The waiting window is shown only for XML and is closed in
                                // finally, whatever happens.
                                strCekaciOkno = WinControls.Custom.CekaciOkno.NahodOkno(string.Format("Probíhá export datového zdroje sestavy do souboru {0} ...", Path.GetFileName(fileToExport)));
                                foreach (DataTable dt in dsSource.Tables)
                                {
                                    // With every column mapped as Attribute, WriteXml writes each
                                    // value as an attribute; the change stays on the caller's
                                    // dataset afterwards.
                                    foreach (DataColumn dc in dt.Columns)
                                        dc.ColumnMapping = MappingType.Attribute;
                                }
                                dsSource.WriteXml(fileToExport);
                                break;
                        }
                    }
                    catch
                    {
                        // The finally block still runs before this value is returned.
                        return "false";
                    }
                    finally
                    {
                        if (strCekaciOkno != null) WinControls.Custom.CekaciOkno.ShodOkno(strCekaciOkno);
                    }
                    return fileToExport;
                }
            }
        }

        /// <summary>
        /// Metoda pro export datového zdroje sestavy do CSV
        /// </summary>
        /// <returns>Vrací stringový výčet jmen cest a jmen exportovaných souborů</returns>
        private static string WriteToCSV(DataSet dsSource, string fileToExport)
        {
            // Writes each table to its own ';' separated file in the system's default ANSI code
            // page and returns the file names, each preceded by a newline. The header row lists
            // the column names upper-cased in square brackets. The first table takes the chosen
            // name when it is free, and later tables get _0, _1 and so on from
            // ReturnUniqueFileName.
            string currentText = ";"; // prozatimni zukovka
            string retString = null;
            foreach (DataTable table in dsSource.Tables)
            {
                StringBuilder sb = new StringBuilder();
                string line = null;

                // Nejdříve složím hlavičku tabulky
                foreach (DataColumn aCol in table.Columns)
                {
                    // The last column is recognised by its name and gets no trailing separator.
                    if (!aCol.ColumnName.Equals(table.Columns[table.Columns.Count - 1].ColumnName))
                        line += "[" + aCol.ColumnName.ToUpper() + "]" + currentText;
                    else
                        line += "[" + aCol.ColumnName.ToUpper() + "]";
                }
                sb.Append(line);
                sb.Append(Environment.NewLine);

                // Pak složím datovou část tabulky 
                foreach (DataRow aRow in table.Rows)
                {
                    line = null;
                    foreach (DataColumn aCol in table.Columns)
                    {
                        string UvozovkaColumn = "";
                        string parsedString = aRow[aCol].ToString();
                        string UvozovkaParsedString = "";
                        bool jeDateTime = false;
                        //Se strigem se deje na servru neco co zabrani tazeni chtemych dat, kvuli tomu to zkusime testnout pokud to x,y,z to je datetime
                        if (!string.IsNullOrWhiteSpace(parsedString) && aCol.DataType == typeof(string))
                        {
                            DateTime x;
                            // Strings that parse as a date are written as ="value", so a
                            // spreadsheet keeps them as text. For example, "12.5" in a string
                            // column may parse as a date and is then written as ="12.5".
                            jeDateTime = DateTime.TryParse(parsedString, out x);
                        }
                        if (jeDateTime)
                        {
                            UvozovkaColumn = "\"";
                            UvozovkaParsedString = "=";
                        }
                        else
                        {
                            // Values containing the ';' separator are wrapped in quotes, so they
                            // stay in one cell.
                            if (!string.IsNullOrEmpty(parsedString) && parsedString.IndexOf(";") > -1) UvozovkaColumn = "\"";
                        }

                        // Line breaks become spaces, so each record stays on one line.
                        if (parsedString.IndexOf("\r\n") > -1) parsedString = parsedString.Replace("\r\n", " ");
                        if (parsedString.IndexOfAny("\",\n\r".ToCharArray()) > -1)
                        {
                            parsedString = parsedString.ToString().Replace("\n", " ");
                            parsedString = parsedString.Replace("\r", " ");
                        }

                        // Embedded quotes are doubled, so a"b becomes a""b, whether or not the
                        // value is wrapped.
                        if (!aCol.ColumnName.Equals(table.Columns[table.Columns.Count - 1].ColumnName))
                            line += UvozovkaParsedString + UvozovkaColumn + parsedString.Replace("\"", "\"\"") + UvozovkaColumn + currentText;
                        else
                            line += UvozovkaParsedString + UvozovkaColumn + parsedString.Replace("\"", "\"\"") + UvozovkaColumn;
                    }
                    sb.Append(line);
                    sb.Append(Environment.NewLine);
                }
                // Both calls return the same name, because the file is created only after the
                // second call.
                retString = retString + Environment.NewLine + Utility.ReturnUniqueFileName(Path.GetDirectoryName(fileToExport), Path.GetFileName(fileToExport));

                // Nakonec celý string převedu do pole Bytů
                FileStream oFileStream = new FileStream(Utility.ReturnUniqueFileName(Path.GetDirectoryName(fileToExport), Path.GetFileName(fileToExport)),
                    FileMode.Create, FileAccess.Write);
                BinaryWriter oWriter = new BinaryWriter(oFileStream);
                // Encoding.Default is the system ANSI code page on .NET Framework.
                oWriter.Write(System.Text.Encoding.GetEncoding(System.Text.Encoding.Default.CodePage).GetBytes(sb.ToString()));
                oWriter.Close();
                oFileStream.Close();
                sb = null;
            }
            return retString;
        }
        #endregion

        /// <summary>
        /// Picks the printer's first paper size that matches the report. A3 reports get A3; A4,
        /// Letter and default-size reports get A4; A5 reports get A5. Returns null when the printer
        /// has no match or the report uses another size.
        /// </summary>
        public static PaperSize ReportPaperSize(PrintDocument pd, CrystalDecisions.CrystalReports.Engine.ReportDocument rd)
        {
            PaperSize newPaper = null;
            int ii = 0;
            foreach (PaperSize ps in pd.PrinterSettings.PaperSizes)
            {
                if (rd.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA3 && ps.Kind == PaperKind.A3)
                {
                    newPaper = pd.PrinterSettings.PaperSizes[ii];
                    break;
                }
                if ((rd.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA4 || rd.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperLetter
                    || rd.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.DefaultPaperSize) && ps.Kind == PaperKind.A4)
                {
                    newPaper = pd.PrinterSettings.PaperSizes[ii];
                    break;
                }
                if (rd.PrintOptions.PaperSize == CrystalDecisions.Shared.PaperSize.PaperA5 && ps.Kind == PaperKind.A5)
                {
                    newPaper = pd.PrinterSettings.PaperSizes[ii];
                    break;
                }
                ii++;
            }

            return newPaper;
        }


        /// <summary>
        /// Metoda pro převedení textu na Decimal, kromě převodu se ještě mění , na . v oddělovači.
        /// </summary>
        /// <param name="cislo">vstupní text</param>
        /// <returns>Decimal</returns>
        public static decimal PrevedStringNaDecimal(string cislo)
        {
            // Commas become dots and the text is parsed with the invariant culture, so "1234,56"
            // and "1234.56" both give 1234.56. A value with thousands separators such as
            // "1.234,56" turns into "1.234.56" and throws FormatException; null throws as well.
            decimal retValue = 0;
            // převedu oddělovač z , na .
            cislo = cislo.Replace(',', '.');
            retValue = Decimal.Parse(cislo, System.Globalization.CultureInfo.InvariantCulture);

            return retValue;
        }


        /// <summary>
        /// Metoda pro ořezání čísla účtu - z edicního tvaru, pokud začíná vpředu edicniho tvaru nuly, jsou odstraněny. Výsledný tvar při kombinaci prefixu a čísla je prefix - číslo.
        /// </summary>
        /// <param name="cisloUctu"> Edicní tvar čísla účtu. 
        /// </param>
        /// <returns>Oříznuté číslo účtu</returns>
        public static string OtrimujUcet(string cisloUctu)
        {
            // Left-pads to 16 characters, splits off a 6-character prefix from the rest, and
            // strips leading zeros from both parts. Example: "190000123457" pads to
            // "0000190000123457"; prefix "000019" becomes "19" and number "0000123457" becomes
            // "123457", giving "19-123457". A zero prefix gives the number alone, and an all-zero
            // number leaves nothing after the dash.
            string ret = "";
            cisloUctu = cisloUctu.PadLeft(16, '0');
            string prefix = cisloUctu.Substring(0, 6);
            string trimmedPrefix;
            trimmedPrefix = prefix.TrimStart('0');
            string trimmedCislo;
            trimmedCislo = cisloUctu.Substring(6).TrimStart('0');
            if (trimmedPrefix == string.Empty)
            {
                ret = trimmedCislo;
            }
            else
            {
                ret = trimmedPrefix + "-" + trimmedCislo;
            }
            return ret;
        }
    }
}
