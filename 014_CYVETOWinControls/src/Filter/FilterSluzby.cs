/*
 * Converts filter WHERE expressions between three forms: the grid's own syntax, SQL sent to the
 * server, and Czech text shown to the user. ConvertToDateTimeGridSyntax and
 * ConvertGridSyntaxToSQLWhere rewrite date and decimal literals for SQL, emitting datediff(day, …)
 * comparisons that VratCSZDateDiff later turns back into readable comparisons inside the
 * VratCSSynataxi overloads. Columns are described by parallel arrays indexed together: database
 * name, display or SQL name, and .NET type name. The remaining helpers read and store filter
 * settings and record limits in the client application configuration.
 */
using System;
using System.Threading;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.ReportTemp;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.WinControls.Filter
{
    public class FilterSluzby
    {


        #region Pomocné metody

        /// <summary>
        /// Prevede syntax na cs.
        /// </summary>
        /// <param name="syntaxe"></param>
        /// <returns></returns>
        public static string VratCSSynataxi(string syntaxe)
        {
            if (syntaxe != null)
            {
                // The keyword patterns need a space before the keyword, and most also after it, so
                // a keyword at the very start of the text or next to a parenthesis is left as it
                // is; letters match in either case.
                string zobrazenySyntax = Regex.Replace(syntaxe, " [Aa][Nn][Dd] ", " a zároveň ");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Oo][Rr] ", " nebo ");
                // LIKE must already be "obsahuje" when the lookup step below runs, since that step
                // searches for "' obsahuje ''+cast(".
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Ll][Ii][Kk][Ee] ", " obsahuje ");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, "%", "");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Ii][Ss] [Nn][Uu][Ll][Ll]", " je prázdný");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Ii][Ss] [Nn][Oo][Tt] [Nn][Uu][Ll][Ll]", " není prázdný");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Tt][Rr][Uu][Ee]", " Ano");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Ff][Aa][Ll][Ss][Ee]", " Ne");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " [Ii][Nn] ", " výčet ");
                zobrazenySyntax = Regex.Replace(zobrazenySyntax, " 0:00:00", "");

                // The temp-table subquery is cut as this prefix plus 36 characters, the length of
                // a GUID's default string form, plus 4 more; every identical occurrence is
                // replaced, but only the first distinct subquery of each kind is located.
                string select = "(select distinct IDselected from dbo.cTemp (nolock) where SessionID=";
                int start=zobrazenySyntax.IndexOf(select);
                string replacemnet;
                if (start != -1)
                {
                    replacemnet = zobrazenySyntax.Substring(start, select.Length + Guid.NewGuid().ToString().Length+4);
                    zobrazenySyntax = zobrazenySyntax.Replace(replacemnet, " v dočasné tabulce ");
                }
                // Handled separately because the IDselected prefix above does not match this text,
                // which continues with "String" after IDselected.
                select = "(select distinct IDselectedString from dbo.cTemp (nolock) where SessionID=";
                start=zobrazenySyntax.IndexOf(select);
                if (start != -1)
                {
                    replacemnet = zobrazenySyntax.Substring(start, select.Length + Guid.NewGuid().ToString().Length + 4);
                    zobrazenySyntax = zobrazenySyntax.Replace(replacemnet, " v dočasné tabulce ");
                }

                //odeditace skvele lookupu
                select = @"as varchar(36))+''";
                // All three markers must be present; the text from the first "'|" through the end
                // of "' obsahuje ''+cast(" is deleted and the varchar cast tail is replaced by "
                // zadaný výběr ".
                int replaceFrom = zobrazenySyntax.IndexOf(select);
                int replaceFromP = zobrazenySyntax.IndexOf(@"'|");
                int replaceTo = zobrazenySyntax.IndexOf(@"' obsahuje ''+cast(");
                if (replaceFrom != -1 && replaceFromP != -1 && replaceTo != -1)
                {
                    zobrazenySyntax = zobrazenySyntax.Replace(zobrazenySyntax.Substring(replaceFromP, replaceTo - replaceFromP + @"' obsahuje ''+cast(".Length), "");
                    zobrazenySyntax = zobrazenySyntax.Replace(select, " zadaný výběr ");
                }

                // Datediff comparisons are translated last, after the keyword replacements, and a
                // null syntaxe is returned unchanged.
                zobrazenySyntax = VratCSZDateDiff(zobrazenySyntax);
                return zobrazenySyntax;
            }
            return syntaxe;

        }

        /// <summary>
        /// Prevede syntax na cs.
        /// </summary>
        /// <param name="syntaxe"></param>
        /// <returns></returns>
        public static string VratCSSynataxi(string syntaxe, string[,] sloupce)
        {
            if (syntaxe != null)
            {
                // sloupce is an n×2 array: column 0 holds the database name, column 1 the display
                // name; rows with a null or empty database name are skipped.
                string zobrazenySyntax = VratCSSynataxi(syntaxe);
                //nahrazeni nazvu sloupcu
                string naDat = "";
                string doDat = "";
                for (int i = 0; i < sloupce.GetLength(0); i++)
                {
                    naDat = "";
                    doDat = "";
                    if (sloupce[i, 0] != null && sloupce[i, 0].Length > 0)
                    {
                        // The range check looks at the original syntaxe, not the translated text;
                        // when name_do occurs there, both bounds get labels, e.g. "datum_od"
                        // becomes "Datum(od)".
                        if (syntaxe.IndexOf(sloupce[i, 0] + "_do") > -1)
                        {
                            naDat = "(od)";
                            doDat = "(do)";
                        }
                        // The _od and _do forms go before the bare name because the bare name is
                        // their prefix; in the other order "datum_od" would turn into "Datum_od".
                        zobrazenySyntax = zobrazenySyntax.Replace(sloupce[i, 0] + "_od", sloupce[i, 1] + naDat);
                        zobrazenySyntax = zobrazenySyntax.Replace(sloupce[i, 0] + "_do", sloupce[i, 1] + doDat);

                        zobrazenySyntax = zobrazenySyntax.Replace(sloupce[i, 0], sloupce[i, 1]);

                    }
                }

                return zobrazenySyntax;
            }
            return syntaxe;

        }


        /// <summary>
        /// Prevede syntax na cs.
        /// </summary>
        /// <param name="syntaxe"></param>
        /// <returns></returns>
        public static string VratCSSynataxi(string syntaxe, string[] sloupceDB, string[] sloupceNazev, string[] typySloupcu)
        {
            if (syntaxe != null)
            {
                // sloupceDB, sloupceNazev and typySloupcu are parallel; the other two must be at
                // least as long as sloupceDB.
                string zobrazenySyntax = syntaxe;

                //odebrání časti syntaxe pro od do dat
                int indexem = 0;
                for (int i = 0; i < sloupceDB.Length; i++)
                {
                    // For a DateTime column only the first "name " occurrence not followed by " is
                    // " is trimmed, and at least four characters must follow the name. Example:
                    // "datum >= '01.02.2020 00:00:00' AND datum <= '05.02.2020 23:59:59'" becomes
                    // "datum >= '01.02.2020' AND datum <= '05.02.2020'", the text from the first
                    // space after the opening quote up to the next quote being removed.
                    if (typySloupcu[i] == "System.DateTime")
                    {
                        indexem = zobrazenySyntax.IndexOf(sloupceDB[i] + " ");
                        if (indexem > -1)
                        {
                            if (zobrazenySyntax.Substring(indexem + sloupceDB[i].Length, 4) != " is ")
                            {
                                //prvni mezera za nazvem sloupce
                                int firstSpace = zobrazenySyntax.IndexOf(" ", zobrazenySyntax.IndexOf("'", indexem));
                                int lastSpaceFrom = -1;
                                if (firstSpace!=-1) lastSpaceFrom = zobrazenySyntax.IndexOf(@"'", firstSpace);
                                if (firstSpace>-1 && lastSpaceFrom>-1)
                                {
                                    zobrazenySyntax = zobrazenySyntax.Substring(0, firstSpace) + zobrazenySyntax.Substring(lastSpaceFrom);
                                    // A following " AND name <= " is taken as the upper bound of
                                    // the same range and trimmed the same way.
                                    if (zobrazenySyntax.IndexOf(" AND " + sloupceDB[i] + " <= ", indexem)>-1)
                                    {
                                        indexem = zobrazenySyntax.IndexOf(" AND " + sloupceDB[i] + " <= ", indexem);
                                        firstSpace = zobrazenySyntax.IndexOf(" ", zobrazenySyntax.IndexOf("'", indexem));
                                        if (firstSpace > -1)
                                        {
                                            lastSpaceFrom = zobrazenySyntax.IndexOf(@"'", firstSpace);
                                            zobrazenySyntax = zobrazenySyntax.Substring(0, firstSpace) + zobrazenySyntax.Substring(lastSpaceFrom);
                                        }
                                    }
                                }
                            }
                        }

                    }

                    // The leading space lets a name at the very start match the space-bounded
                    // patterns below; it is removed again once the replacements are done.
                    zobrazenySyntax = " " + zobrazenySyntax;
                    // The whole convert(varchar(10),name,104) expression is replaced, so the
                    // display name stands in for it.
                    zobrazenySyntax = zobrazenySyntax.Replace("convert(varchar(10)," + sloupceDB[i] + ",104)", sloupceNazev[i]);
                    zobrazenySyntax = zobrazenySyntax.Replace(" " + sloupceDB[i] + " ", " " + sloupceNazev[i] + " ");
                    zobrazenySyntax = zobrazenySyntax.Replace(" " + sloupceDB[i] + ",", " " + sloupceNazev[i] + ",");
                    zobrazenySyntax = zobrazenySyntax.Replace("(" + sloupceDB[i] + " ", "(" + sloupceNazev[i] + " ");
                    zobrazenySyntax = zobrazenySyntax.Replace("(" + sloupceDB[i] + ",", "(" + sloupceNazev[i] + ",");
                    zobrazenySyntax = zobrazenySyntax.Replace(" " + sloupceDB[i] + ")", "(" + sloupceNazev[i] + " ");
                    zobrazenySyntax = zobrazenySyntax.Replace("(" + sloupceDB[i] + ")", "(" + sloupceNazev[i] + ",");
                    zobrazenySyntax = zobrazenySyntax.Substring(1, zobrazenySyntax.Length - 1);
                }
                // Keyword translation runs after the names are swapped in, so it also covers the
                // datediff forms through VratCSZDateDiff.
                zobrazenySyntax = VratCSSynataxi(zobrazenySyntax);
                return zobrazenySyntax;
            }
            return syntaxe;

        }


        /// <summary>
        /// Vrati cs datediff
        /// </summary>
        /// <param name="sCZfilter"></param>
        /// <returns></returns>
        public static string VratCSZDateDiff(string sCZfilter)
        {
            //Tohle je tomu klidne mozne odpovidajici syntax pro validaci: 
            //ce_faktury f where f.id_polk_stav=5 and 0= datediff(day, dbo.fnc_DatumUhradyPrvDokladu(f.id), Cast('9.12.2006' as datetime))
            //ce_faktury f where f.id_polk_stav=5 and 0< datediff(day, dbo.fnc_DatumUhradyPrvDokladu(f.id), Cast('9.12.2006' as datetime))  
            //ce_faktury f where f.id_polk_stav=5 and 0> datediff(day, dbo.fnc_DatumUhradyPrvDokladu(f.id), Cast('9.12.2006' as datetime))
            //ce_faktury f where f.id_polk_stav=5 and 0= datediff(day, Cast('9.12.2006' as datetime), dbo.fnc_DatumUhradyPrvDokladu(f.id))
            //Tohle je tomu klidne mozne odpovidajici syntax pro zobrazeni datum >, <, = dd.mm.yyyy
            if (sCZfilter == null)
            {
                // Unlike the VratCSSynataxi overloads, null gives an empty string here, not null.
                return "";
            }

            //datediff
            sCZfilter = sCZfilter.Replace("datediff(day, ", Convert.ToChar(17).ToString());
            string[] splitVyraz = sCZfilter.Split(Convert.ToChar(17));

            sCZfilter = "";
            string vyrazDatediff = null;
            bool vyraz = false;
            //projde vstupni vyraz a hleda retezec "datediff(day, ", ktery se nahrazuje pozdeji
            foreach (string item in splitVyraz)
            {
                // vyraz records whether a pattern matched; unmatched pieces are appended with ",
                // Cast(" turned into " = ".
                vyraz = false;
                //" as datetime)) = 0"
                if (item.IndexOf(" as datetime)) = 0") > -1)
                {
                    //datediff(day, f.datum_modifikace, Cast('2006-11-15' as datetime)) = 0
                    //f.datum_modifikace, Cast('2006-11-15' as datetime)) = 0
                    vyrazDatediff = item.Substring(0, item.IndexOf(",")) + " = ";

                    // Example: the piece "f.datum, Cast('2006-11-15' as datetime)) = 0" gives
                    // "f.datum" + " = " + "'2006-11-15'", i.e. "f.datum = '2006-11-15'", before
                    // Utility.UpravDatumFiltru is applied. The piece is split at its first comma.
                    vyrazDatediff += item.Substring(item.IndexOf(",")).Replace(" as datetime)) = 0", "").Replace(", Cast(", "");
                    vyrazDatediff = Utility.UpravDatumFiltru(vyrazDatediff);
                    sCZfilter += vyrazDatediff;
                    vyraz = true;
                }

                //" as datetime)) <> 0"
                if (item.IndexOf(" as datetime)) <> 0") > -1)
                {
                    //datediff(day, f.datum_modifikace, Cast('2006-11-15' as datetime)) <> 0
                    //f.datum_modifikace, Cast('2006-11-15' as datetime)) <> 0
                    vyrazDatediff = vyrazDatediff + item.Substring(0, item.IndexOf(",")) + " <> ";

                    vyrazDatediff += item.Substring(item.IndexOf(",")).Replace(" as datetime)) <> 0", "").Replace(", Cast(", "");
                    vyrazDatediff = Utility.UpravDatumFiltru(vyrazDatediff);
                    sCZfilter += vyrazDatediff;
                    vyraz = true;
                }

                //" as datetime)) < 0"
                if (item.IndexOf(" as datetime)) < 0") > -1)
                {
                    //datediff(day, dbo.fnc_PositionInOrderListRecords('0006bc15-6675-46ff-a60b-b9eb9e4913ff','091c40c8-c6f3-4280-ad06-49559116b02b', NULL, dbo.fnc_GetPolozkyTisku(NULL, '091c40c8-c6f3-4280-ad06-49559116b02b','0df54754-2758-4294-96a4-95f202b2fd19','0006bc15-6675-46ff-a60b-b9eb9e4913ff'), Cast('09.10.2007 9:39:00' as datetime)) < 0
                    //dbo.fnc_PositionInOrderListRecords('0006bc15-6675-46ff-a60b-b9eb9e4913ff','091c40c8-c6f3-4280-ad06-49559116b02b', NULL, dbo.fnc_GetPolozkyTisku(NULL, '091c40c8-c6f3-4280-ad06-49559116b02b','0df54754-2758-4294-96a4-95f202b2fd19','0006bc15-6675-46ff-a60b-b9eb9e4913ff'), Cast('09.10.2007 9:39:00' as datetime)) < 0
                    vyrazDatediff = vyrazDatediff + item.Substring(0, item.IndexOf(",")) + " > ";

                    // datediff(day, column, date) is the date minus the column in days, so < 0
                    // means the column is later and the text shows " > "; the "> 0" case below
                    // mirrors this with " < ". This reverses how ConvertGridSyntaxToSQLWhere
                    // encodes > and <.
                    vyrazDatediff += item.Substring(item.IndexOf(",")).Replace(" as datetime)) < 0", "").Replace(", Cast(", "");
                    vyrazDatediff = Utility.UpravDatumFiltru(vyrazDatediff);
                    sCZfilter += vyrazDatediff;
                    vyraz = true;
                }

                //" as datetime)) > 0"
                if (item.IndexOf(" as datetime)) > 0") > -1)
                {
                    //datediff(day, dbo.fnc_PositionInOrderListRecords('0006bc15-6675-46ff-a60b-b9eb9e4913ff','091c40c8-c6f3-4280-ad06-49559116b02b', NULL, dbo.fnc_GetPolozkyTisku(NULL, '091c40c8-c6f3-4280-ad06-49559116b02b','0df54754-2758-4294-96a4-95f202b2fd19','0006bc15-6675-46ff-a60b-b9eb9e4913ff'), Cast('09.10.2007 9:39:00' as datetime)) > 0
                    //dbo.fnc_PositionInOrderListRecords('0006bc15-6675-46ff-a60b-b9eb9e4913ff','091c40c8-c6f3-4280-ad06-49559116b02b', NULL, dbo.fnc_GetPolozkyTisku(NULL, '091c40c8-c6f3-4280-ad06-49559116b02b','0df54754-2758-4294-96a4-95f202b2fd19','0006bc15-6675-46ff-a60b-b9eb9e4913ff'), Cast('09.10.2007 9:39:00' as datetime))
                    vyrazDatediff = vyrazDatediff + item.Substring(0, item.IndexOf(",")) + " < ";

                    vyrazDatediff += item.Substring(item.IndexOf(",")).Replace(" as datetime)) > 0", "").Replace(", Cast(", "");
                    vyrazDatediff = Utility.UpravDatumFiltru(vyrazDatediff);
                    sCZfilter += vyrazDatediff;
                    vyraz = true;
                }

                if (vyraz == false) sCZfilter += item.Replace(", Cast(", " = ");
            }

            // Midnight is removed in both the two-digit and the one-digit hour form.
            sCZfilter = sCZfilter.Replace(" 00:00:00", "");
            sCZfilter = sCZfilter.Replace(" 0:00:00", "");

            sCZfilter = sCZfilter.Replace("dbo.fnc_DatumUhradyPrvDokladu(f.id)", "Datum úhrady");
            return sCZfilter;
        }

        /// <summary>
        /// Puts the sub-list conditions in front of the translated column conditions. Each sub-list
        /// part ends with the translated logicOperator, which is trimmed only when there are no
        /// column conditions: with " AND " (translated to " a zároveň ") and one sub-list, "X
        /// splňuje podmínku (…) a zároveň " loses its trailing " a zároveň " when the column part
        /// is empty. logicOperator needs its surrounding spaces for the keyword pattern to match.
        /// </summary>
        public static string VratCSSynataxi(string syntaxe, string[] sloupceDB, string[] sloupceNazev, string[] typySloupcu, AvSeznamSCudlyWhere[] seznamySCudly, string logicOperator)
        {
            string vyraz = FilterSluzby.VratCSSynataxi(syntaxe, sloupceDB, sloupceNazev, typySloupcu);

            // A null syntaxe comes back as null from the overload above and is treated as empty
            // here.
            if (vyraz == null) vyraz = "";
            string sloupcePodminky = vratCSSyntaxiProSeznamySCudly(seznamySCudly, logicOperator);
            string op = FilterSluzby.VratCSSynataxi(logicOperator);
            // Trimming removes op.Length characters, so op must be exactly what
            // vratCSSyntaxiProSeznamySCudly appended.
            if (sloupcePodminky.Length > 0 && vyraz.Length < 1) sloupcePodminky = sloupcePodminky.Substring(0, sloupcePodminky.Length - op.Length);
            vyraz = sloupcePodminky + vyraz;
            return vyraz;
        }

        private static string vratCSSyntaxiProSeznamySCudly(AvSeznamSCudlyWhere[] seznamySCudlyWhere, string logicOperator)
        {
            string vyraz = "";
            if (seznamySCudlyWhere == null) return vyraz;
            string op = FilterSluzby.VratCSSynataxi(logicOperator);
            foreach (var seznamSCudyWhere in seznamySCudlyWhere)
            {
                // Null entries and entries with empty Syntax are skipped; the list object of each
                // used entry must be a WinForms Control, whose Text labels the condition.
                if (seznamSCudyWhere != null && seznamSCudyWhere.Syntax != null && seznamSCudyWhere.Syntax.Length > 0) vyraz += ((Control)seznamSCudyWhere.SeznamSCudlyObject.SeznamSCudly).Text + " splňuje podmínku (" + seznamSCudyWhere.GetCZSyntax() + ")" + op;
            }

            return vyraz;
        }


        /// <summary>
        /// ulozi jednoduchy filtr do xml
        /// </summary>
        /// <param name="simple"></param>
        /// <param name="uid"></param>
        public static void SimpleFilterSettingSaveToXML(string simple, string uid)
        {
            string nodeName = "AvSeznamSimpleFilterSettings\\SimpleControls\\" + uid;
            // Stored per uid under the AvSeznamSimpleFilterSettings\SimpleControls path of the
            // client config.
            AvClientAppConfigSingl.SetProperty(nodeName, simple);
        }

        /// <summary>
        /// nacte jednoduchy filtr do combo z xml
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static string SimpleFilterSettingReadFromXML(string uid)
        {
            string nodeName = "AvSeznamSimpleFilterSettings\\SimpleControls\\" + uid;
            // Uses the same "houby" fallback that FormMaxRecordCount treats as a missing value, so
            // callers should check for it.
            return AvClientAppConfigSingl.GetProperty(nodeName, "houby");
        }



        /// <summary>
        /// vrati maximalni pocet zaznamu pro zobrazeni noveho seznamu
        /// </summary>
        public static int FormMaxRecordCount()
        {
            string nodeName = "AvSeznam\\FormMaxCount";
            string count = AvClientAppConfigSingl.GetProperty(nodeName, "houby");
            // Missing, empty or "houby" values fall through to storing "1000" and returning 1000;
            // an unparsable value shows an error box and returns 1000 without overwriting the
            // stored text.
            if (count != "houby" && count != null && count.Length > 0)
            {
                try
                {
                    return Convert.ToInt32(count);
                }
                catch (Exception chyba)
                {
                    AvMessageBox.Show("Chyba", "Number XML readfrom: " + nodeName + " value: " + count + " chyba: " + chyba, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1000;
                }
            }
            AvClientAppConfigSingl.SetProperty(nodeName, "1000");
            return 1000;
        }//FormMaxRecordCount

        /// <summary>
        /// nastavi maximalni pocet zaznamu pro zobrazeni noveho seznamu podle uid a vrati jiho pocet
        /// </summary>
        public static int ThisFormMaxRecordCount(string uid, int count)
        {
            // External users skip the config lookup entirely, and nothing is stored for them.
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Externi) return 2147483637; // 2147483647-10 kvuli scrol baru a overflow chybe
            string nodeName = "AvSeznamThisFormMaxCount\\" + uid;
            string countXML = AvClientAppConfigSingl.GetProperty(nodeName, "houby");
            // A stored per-uid value wins over count; when none exists, count is written, so later
            // calls return it even when a different count is passed. Parse errors show an error
            // box and return the given count.
            if (countXML != "houby" && countXML != null && countXML.Length > 0)
            {
                try
                {
                    return Convert.ToInt32(countXML);
                }
                catch (Exception chyba)
                {
                    AvMessageBox.Show("Chyba", "Number XML readfrom: " + nodeName + " value: " + countXML + " chyba: " + chyba, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return count;
                }
            }
            AvClientAppConfigSingl.SetProperty(nodeName, count.ToString());
            return count;
        }//ThisFormMaxRecordCount

        public static string ConvertGridSyntaxToSQLWhere(string vyraz, string[] sloupceDB, string[] typySloupcu, string[] sqlColumnNames)
        {
            // Passes true, so DateTime in-lists go through PrehodDenAMesic.
            return ConvertGridSyntaxToSQLWhere(vyraz, sloupceDB, typySloupcu, sqlColumnNames, true);
        }//ConvertGridSyntaxToSQLWhere

        /// <summary>
        /// prevede grid synataxi do sql syntaxe
        /// </summary>
        /// <param name="vyraz"></param>
        /// <returns></returns>
        public static string ConvertGridSyntaxToSQLWhere(string vyraz, string[] sloupceDB, string[] typySloupcu, string[] sqlColumnNames, bool prohodMesicDen)
        {
            // Null or empty input yields " 1 = 1 ", a condition that is always true.
            if (vyraz == null || vyraz.Length < 1) return " 1 = 1 ";
            // Four padding spaces keep the Substring(…, 4) look-aheads after a closing quote or
            // parenthesis inside the string; they are cut off after the loop.
            vyraz += "    ";
            int indexem;
            int indexMezery;
            int indexMezery2;
            int indexJednak;
            int indexJednakKonec;
            string hodnotaSloupce;
            int tecka;
            int tecka2;
            string mesic;
            string den;
            string rok;
            string z;
            string hledanyOperator;
            string x = "";
            string y = "";
            for (int sloupec = 0; sloupec < sloupceDB.Length; sloupec++)
            {
                string dbSloupec = sloupceDB[sloupec];
                // Only the first "name " occurrence is handled per column, and only for Decimal
                // and DateTime types; other types go straight to the name mapping below.
                indexem = vyraz.IndexOf(dbSloupec + " ");
                if (indexem > -1 && (typySloupcu[sloupec] == "System.Decimal" || typySloupcu[sloupec] == "System.DateTime"))
                {
                    indexMezery = vyraz.IndexOf(" ", indexem);
                    indexMezery2 = vyraz.IndexOf(" ", indexMezery + 1);
                    // The operator is the token between the first and second space after the name,
                    // e.g. ">=" in "cena >= '1,5'"; "is" (null checks) leaves the column
                    // unchanged.
                    hledanyOperator = vyraz.Substring(indexMezery + 1, indexMezery2 - indexMezery - 1);
                    if (vyraz.Substring(indexMezery + 1, indexMezery2 - indexMezery - 1) != "is")
                    {
                        indexJednak = vyraz.IndexOf("'", indexMezery2);
                        indexJednakKonec = vyraz.IndexOf("'", indexJednak + 1);
                        if (indexJednak >= 0 && indexJednakKonec >= 0)
                        {
                            hodnotaSloupce = vyraz.Substring(indexJednak + 1, indexJednakKonec - indexJednak - 1);
                            if (typySloupcu[sloupec] == "System.Decimal")
                            {
                                if (hledanyOperator == "in")
                                {
                                    // The in-list is the text between the first "(" after the
                                    // operator and the next ")".
                                    int left = vyraz.IndexOf("(", indexMezery2);
                                    int right = vyraz.IndexOf(")", left + 1);
                                    hodnotaSloupce = vyraz.Substring(left + 1, right - left - 1);
                                    z = vyraz.Substring(0, left);
                                    x = vyraz.Substring(right);
                                    y = vyraz.Substring(right + 1, 4);
                                    // Example: "1,5, 2,25" → "1,5;2,25" → "1.5;2.25" → "1.5,
                                    // 2.25", so decimal commas become dots while list separators
                                    // survive.
                                    vyraz = vyraz.Substring(0, left + 1) + hodnotaSloupce.Replace(", ", ";").Replace(",", ".").Replace(";", ", ") + x;
                                }
                                else
                                {
                                    // Swapping a comma for a dot keeps the length, so the quote
                                    // indexes stay valid; the next assignment then drops the
                                    // quotes, e.g. "cena >= '1,5'" becomes "cena >= 1.5".
                                    vyraz = vyraz.Substring(0, indexJednak) + vyraz.Substring(indexJednak, indexJednakKonec - indexJednak + 1).Replace(",", ".") + vyraz.Substring(indexJednakKonec + 1);
                                    z = vyraz.Substring(0, indexJednak);
                                    x = vyraz.Substring(indexJednakKonec + 1);
                                    y = vyraz.Substring(indexJednakKonec + 1, 4);
                                    vyraz = vyraz.Substring(0, indexJednak) + hodnotaSloupce.Replace(",", ".") + x;
                                    if (vyraz.Length > indexJednakKonec + 5)
                                    {
                                        // y holds the four characters after the closing quote; "
                                        // AND" means the next occurrence of the column is a
                                        // range's upper bound and gets the same unquoting.
                                        if (y == " AND")
                                        {
                                            indexem = vyraz.IndexOf(sloupceDB[sloupec], indexem + 1);
                                            indexMezery = vyraz.IndexOf(" ", indexem);
                                            indexMezery2 = vyraz.IndexOf(" ", indexMezery + 1);
                                            indexJednak = vyraz.IndexOf("'", indexMezery2);
                                            indexJednakKonec = vyraz.IndexOf("'", indexJednak + 1);
                                            hodnotaSloupce = vyraz.Substring(indexJednak + 1, indexJednakKonec - indexJednak - 1);
                                            vyraz = vyraz.Substring(0, indexJednak) + hodnotaSloupce.Replace(",", ".") + vyraz.Substring(indexJednakKonec + 1);
                                        }
                                    }
                                }
                            }
                            if (typySloupcu[sloupec] == "System.DateTime")
                            {
                                if (hledanyOperator == "in")
                                {
                                    int left = vyraz.IndexOf("(", indexMezery2);
                                    int right = vyraz.IndexOf(")", left + 1);
                                    hodnotaSloupce = vyraz.Substring(left + 1, right - left - 1);
                                    z = vyraz.Substring(0, left);
                                    x = vyraz.Substring(right);
                                    y = vyraz.Substring(right + 1, 4);
                                    // With prohodMesicDen the in-list dates get their first two
                                    // dot-separated parts swapped by PrehodDenAMesic.
                                    vyraz = vyraz.Substring(0, left + 1) + (prohodMesicDen ? PrehodDenAMesic(hodnotaSloupce) : hodnotaSloupce) + x;
                                }
                                else
                                {
                                    indexJednak = vyraz.IndexOf("'", indexMezery2);
                                    indexJednakKonec = vyraz.IndexOf("'", indexJednak + 1);
                                    hodnotaSloupce = vyraz.Substring(indexJednak + 1, indexJednakKonec - indexJednak - 1);
                                    // Under a Czech culture the first two dot-separated parts are
                                    // swapped, e.g. "12.01.2024" becomes "01.12.2024"; otherwise
                                    // the text is parsed as cs-CZ and written back as a cs-CZ
                                    // date-only value with its midnight time.
                                    if(System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName=="cs")
                                    {
                                        tecka = hodnotaSloupce.IndexOf(".");
                                        mesic = hodnotaSloupce.Substring(0, tecka);
                                        tecka2 = hodnotaSloupce.IndexOf(".", tecka + 1);
                                        den = hodnotaSloupce.Substring(tecka + 1, tecka2 - tecka - 1);
                                        rok = hodnotaSloupce.Substring(tecka2 + 1);
                                        hodnotaSloupce = den + "." + mesic + "." + rok;
                                    }
                                    else
                                    {
                                        System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo("cs-CZ");
                                        DateTime dd = DateTime.Parse(hodnotaSloupce, ci);
                                        hodnotaSloupce = string.Format(ci, "{0}", new DateTime(dd.Year, dd.Month, dd.Day));
                                    }
                                    // = and <> become datediff(day, col, Cast('v' as datetime)) =
                                    // 0 or <> 0; since datediff is the date minus the column, > is
                                    // written as < 0 and < as > 0. Example: "datum > '12.01.2024'"
                                    // under a Czech culture becomes "datediff(day, datum,
                                    // Cast('01.12.2024' as datetime)) < 0". Commas in the value
                                    // become dots.
                                    switch (hledanyOperator)
                                    {
                                        case "<>":
                                        case "=": vyraz = vyraz.Substring(0, indexem) + "datediff(day, " + dbSloupec + ", Cast('" + (hodnotaSloupce.Replace(",",".")) + "' as datetime)) " + hledanyOperator + " 0" + vyraz.Substring(indexJednakKonec + 1);
                                            break;
                                        case ">": vyraz = vyraz.Substring(0, indexem) + "datediff(day, " + dbSloupec + ", Cast('" + (hodnotaSloupce.Replace(",", ".")) + "' as datetime)) < 0" + vyraz.Substring(indexJednakKonec + 1);
                                            break;
                                        case "<": vyraz = vyraz.Substring(0, indexem) + "datediff(day, " + dbSloupec + ", Cast('" + (hodnotaSloupce.Replace(",", ".")) + "' as datetime)) > 0" + vyraz.Substring(indexJednakKonec + 1);
                                            break;
                                        default:
                                            // Other operators such as >= are rewritten only while
                                            // the expression holds no lowercase "cast(", so once
                                            // one column has been rewritten this way, later
                                            // columns in this branch keep their form; the "Cast("
                                            // of the datediff forms does not count.
                                            if (!vyraz.Contains("cast("))
                                            {//upravil jsem kvuli crystalu ktery chce mit where "a" parametry jako first na prvnim miste
                                                vyraz = vyraz.Substring(0, indexem) + dbSloupec + " " + hledanyOperator + " cast('" + hodnotaSloupce + "' as datetime)" + vyraz.Substring(indexJednakKonec + 1);
                                                if (vyraz.Length > indexJednakKonec + 5)
                                                {
                                                    if (vyraz.IndexOf(" AND " + dbSloupec, indexem) > -1)
                                                    {
                                                        indexem = vyraz.IndexOf(dbSloupec, indexem + 1);
                                                        // pokud je to sloupec cas musime najit dalsi vyskyt, protoze tenhle je soucast jineho retezce
                                                        if (dbSloupec == "cas") indexem = vyraz.IndexOf(dbSloupec, indexem + 1);
                                                        indexMezery = vyraz.IndexOf(" ", indexem);
                                                        indexMezery2 = vyraz.IndexOf(" ", indexMezery + 1);
                                                        indexJednak = vyraz.IndexOf("'", indexMezery2);
                                                        indexJednakKonec = vyraz.IndexOf("'", indexJednak + 1);
                                                        hodnotaSloupce = vyraz.Substring(indexJednak + 1, indexJednakKonec - indexJednak - 1);
                                                        tecka = hodnotaSloupce.IndexOf(".");
                                                        mesic = hodnotaSloupce.Substring(0, tecka);
                                                        tecka2 = hodnotaSloupce.IndexOf(".", tecka + 1);
                                                        den = hodnotaSloupce.Substring(tecka + 1, tecka2 - tecka - 1);
                                                        rok = hodnotaSloupce.Substring(tecka2 + 1);
                                                        hodnotaSloupce = den + "." + mesic + "." + rok;//Kvuli crystalu to na rozdil od gridu nema v syntaxi
                                                        // The upper bound's parts are swapped like the Czech
                                                        // branch above, and its date part before the first
                                                        // space gets 23:59:59 so the range covers the whole
                                                        // last day; that value must contain a space.
                                                        vyraz = vyraz.Substring(0, indexem) + dbSloupec + " <= cast('" + hodnotaSloupce.Substring(0, hodnotaSloupce.IndexOf(" ")) + " 23:59:59' as datetime)" + vyraz.Substring(indexJednakKonec + 1);
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //for konec
            vyraz = vyraz.Substring(0, vyraz.Length - 4);
            vyraz = " " + vyraz;
            // sqlColumnNames is indexed like sloupceDB; a null entry leaves that name as it is,
            // and names are replaced only when bounded by a space, comma or opening parenthesis.
            for (int i = 0; i < sqlColumnNames.Length; i++)
            {//nazvy agendy na sql nazvy sloupcu
                if (sqlColumnNames[i] != null)
                {
                    vyraz = vyraz.Replace(" " + sloupceDB[i] + " ", " " + sqlColumnNames[i] + " ");
                    vyraz = vyraz.Replace("(" + sloupceDB[i] + " ", "(" + sqlColumnNames[i] + " ");
                    vyraz = vyraz.Replace(" " + sloupceDB[i] + ",", " " + sqlColumnNames[i] + ",");
                    vyraz = vyraz.Replace("(" + sloupceDB[i] + ",", "(" + sqlColumnNames[i] + ",");
                    vyraz = vyraz.Replace("," + sloupceDB[i] + ",", "," + sqlColumnNames[i] + ",");
                }
            }
            vyraz = vyraz.Substring(1, vyraz.Length - 1);
            // Restores the commas of convert(varchar(10),…,104) that the comma-to-dot replacements
            // may have turned into dots.
            vyraz = vyraz.Replace(" convert(varchar(10).", " convert(varchar(10),").Replace(".104) ", ",104) ");
            // Finally $ becomes a dot, True and False after a space become 1 and 0, and the whole
            // expression is wrapped in parentheses.
            return "(" + vyraz.Replace("$", ".").Replace(" True", " 1").Replace(" False", " 0") +")";
        }//ConvertGridSyntaxToSQLWhere

        public static string PrehodDenAMesic(string hodnota)
        {
            //Formát syntaxe 'mesic.den.rok, mesic.den.rok, mesic.den.rok,...'
            string hodnotaZpet = "";
            string novy = "";
            string den = "";
            string mesic = "";
            string rok = "";
            int tecka1 = 0;
            int tecka2 = 0;
            // Items are split on commas after ", " is normalized, and each must start with a
            // quote, which Substring(1, …) skips. Example: "'12.01.2024', '03.02.2024'" gives
            // "'01.12.2024', '02.03.2024'": each part keeps its dot and the closing quote stays on
            // the year; the last ", " is cut after joining.
            string[] hodnoty = hodnota.Replace(", ", ",").Split(",".ToCharArray());
            for (int i = 0; i < hodnoty.Length; i++)
            {
                tecka1 = hodnoty[i].IndexOf(".");
                tecka2 = hodnoty[i].IndexOf(".", tecka1 + 1);
                den = hodnoty[i].Substring(1, tecka1);
                mesic = hodnoty[i].Substring(tecka1 + 1, tecka2 - tecka1);
                rok = hodnoty[i].Substring(tecka2 + 1);
                novy = "'" + mesic + den + rok;
                hodnotaZpet = hodnotaZpet + novy + ", ";
            }

            return hodnotaZpet.Substring(0, hodnotaZpet.Length - 2);
        }//PrehodDenAMesic

        /// <summary>
        /// pro sql prevede kvuli dataum neco tranformuje
        /// </summary>
        /// <param name="vyraz"></param>
        /// <param name="sloupceDB"></param>
        /// <param name="typySloupcu"></param>
        /// <returns></returns>
        public static string ConvertToDateTimeGridSyntax(string vyraz, string[] sloupceDB, string[] typySloupcu)
        {
            // null returns null; only DateTime columns are touched, and only the first "name "
            // occurrence not followed by " is ".
            if (vyraz == null) return null;
            int indexem;
            int indexMezery;
            int indexMezery2;
            int indexJednak;
            int indexJednakKonec;
            string hodnotaSloupce;
            int tecka;
            int tecka2;
            string rok;
            string hledanyOperator;
            string oddelovacDD;
            string oddelovacMM;
            string oddelovaceRok;
            for (int i = 0; i < sloupceDB.Length; i++)
            {
                if (typySloupcu[i] == "System.DateTime")
                {
                    indexem = vyraz.IndexOf(sloupceDB[i] + " ");
                    if (indexem > -1)
                    {
                        if (vyraz.Substring(indexem + sloupceDB[i].Length, 4) != " is ")
                        {
                            indexMezery = vyraz.IndexOf(" ", indexem);
                            indexMezery2 = vyraz.IndexOf(" ", indexMezery + 1);
                            indexJednak = vyraz.IndexOf("'", indexMezery2);
                            indexJednakKonec = vyraz.IndexOf("'", indexJednak + 1);
                            hodnotaSloupce = vyraz.Substring(indexJednak + 1, indexJednakKonec - indexJednak - 1);
                            hledanyOperator = vyraz.Substring(indexMezery + 1, indexMezery2 - indexMezery - 1);
                            tecka = hodnotaSloupce.IndexOf(".");
                            oddelovacDD = hodnotaSloupce.Substring(0, tecka);
                            tecka2 = hodnotaSloupce.IndexOf(".", tecka + 1);
                            oddelovacMM = hodnotaSloupce.Substring(tecka + 1, tecka2 - tecka - 1);
                            // The year is taken as exactly four characters after the second dot,
                            // which drops any time: "05.02.2020 10:00" gives "05.02.2020".
                            oddelovaceRok = hodnotaSloupce.Substring(tecka2 + 1, 4);
                            rok = oddelovacDD + "." + oddelovacMM + "." + oddelovaceRok;
                            switch (hledanyOperator)
                            {
                                // = becomes an inclusive day range: "datum = '05.02.2020'" →
                                // "datum >= '05.02.2020' AnD datum <= '05.02.2020 23:59:59'", and
                                // <> becomes its complement with Or. The mixed-case AnD and Or do
                                // not match the case-sensitive " AND " searches in this class,
                                // while the case-insensitive patterns in VratCSSynataxi still
                                // translate them.
                                case "=": vyraz = vyraz.Substring(0, indexem) + sloupceDB[i] + " >= '" + hodnotaSloupce + "' AnD " + sloupceDB[i] + " <= '" + rok + " 23:59:59'" + vyraz.Substring(indexJednakKonec + 1);
                                    break;
                                case "<>": vyraz = vyraz.Substring(0, indexem) + "(" + sloupceDB[i] + " < '" + hodnotaSloupce + "' Or " + sloupceDB[i] + " > '" + rok + " 23:59:59')" + vyraz.Substring(indexJednakKonec + 1); ;
                                    break;
                                case ">=":
                                    // For a ">= … AND … <=" range, the upper value's text from its
                                    // first space to its closing quote becomes " 23:59:59", e.g.
                                    // '05.02.2020 00:00:00' → '05.02.2020 23:59:59'; that value
                                    // must contain a space.
                                    if (vyraz.IndexOf(" AND " + sloupceDB[i] + " <= ", indexem) > indexem)
                                    {
                                        indexJednak = vyraz.IndexOf("'", indexJednakKonec + 1);
                                        indexJednakKonec = vyraz.IndexOf("'", indexJednak + 1);
                                        vyraz = vyraz.Substring(0, vyraz.IndexOf(" ", indexJednak)) + " 23:59:59" + vyraz.Substring(indexJednakKonec);
                                    }
                                    break;
                                case "<": /*nepovoleno v mé fm*/
                                    break;
                                case ">": /*nepovoleno v mé fm*/
                                    break;
                                default: /*ostatní nelze aplikovat*/
                                    break;
                            }//switch
                        }
                    }
                }
            }
            return vyraz;
        }//ConvertToDateTimeGridSyntax

        #endregion


    }
}
