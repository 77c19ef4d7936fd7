using System;
using System.Collections;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.WinControls.Utils
{
    /// <summary>
    /// Třída implementuje rozhraní pro práci s MS Word
    /// </summary>
    public class WordApplication
    {
        /// <summary>
        /// Every public member forwards to this instance, and this class only translates types and
        /// wraps errors.
        /// </summary>
        private OfficeUtils.WordApplication wordApp;

        public enum ProtectTypes
        {
            wdNoProtection,
            wdAllowOnlyComments,
            wdAllowOnlyFormFields,
            wdAllowOnlyRevisions
        }

        /// <summary>
        /// Raised after a document closes with: whether it was saved, the file path, the name set
        /// in PuvodniJmenoSouboru, and the Tag object.
        /// </summary>
        public delegate void ZavreniDokumentuEvent(bool dokumentUlozen, string cestSoubor, string puvodniJmenoSouboru, object tag);
        public event ZavreniDokumentuEvent ZavreniDokumentu;

        /// <summary>
        /// Konstruktor bez parametru - managed client bude schován
        /// </summary>
        public WordApplication()
        {
            wordApp = new OfficeUtils.WordApplication();
            // Subscribed once in the constructor, so every close reported by the wrapped instance
            // is passed on to ZavreniDokumentu for the life of this object.
            wordApp.ZavreniDokumentu += new OfficeUtils.WordApplication.ZavreniDokumentuEvent(wordApp_ZavreniDokumentu);
        }

        /// <summary>
        /// Metoda zobrazí dokument ve Wordu
        /// </summary>
        /// <param name="FileOpen">Název souboru</param>
        /// <param name="Template">Zda jde o šablonu</param>
        /// <param name="protect">Umožnění ochrany dokumentu</param>
        /// <returns>Název dočasného souboru</returns>
        public string ShowDocument(string FileOpen, bool Template, ProtectTypes protect)
        {
            // Opens editable and visible, with no macros and no macro variables.
            return ShowDocument(FileOpen, Template, false, true, null, null, protect);
        }
        /// <summary>
        /// Metoda zobrazí dokument ve Wordu
        /// </summary>
        /// <param name="FileOpen">Název souboru</param>
        /// <param name="Template">Zda jde o šablonu</param>
        /// <param name="readOnly">Zda otevřít jen pro čtení</param>
        /// <param name="protect">Umožnění ochrany dokumentu</param>
        /// <returns>Název dočasného souboru</returns>
        public string ShowDocument(string FileOpen, bool Template, object readOnly, ProtectTypes protect)
        {
            // Opens visible, with no macros and no macro variables. readOnly is an object and is
            // passed through unchanged.
            return ShowDocument(FileOpen, Template, readOnly, true, null, null, protect);
        }
        /// <summary>
        /// Metoda zobrazí dokument ve Wordu
        /// </summary>
        /// <param name="FileOpen">Název souboru</param>
        /// <param name="Template">Zda jde o šablonu</param>
        /// <param name="readOnly">Zda otevřít jen pro čtení</param>
        /// <param name="isVisible">Zda zobrazit dokument</param>
        /// <param name="MacroName">Jména maker, která se automaticky spustí</param>
        /// <param name="oVariables">Proměnné používané v makrech</param>
        /// <param name="protect">Umožnění ochrany dokumentu</param>
        /// <returns>Název dočasného souboru</returns>
        public string ShowDocument(string FileOpen, bool Template, object readOnly, object isVisible, string[] MacroName, string[,] oVariables, ProtectTypes protect)
        {
            OfficeUtils.WordApplication.ProtectTypes ochrana;
            // Values are mapped by member name, not by numeric cast, so the order of this enum
            // does not need to match the OfficeUtils enum. A member added to only one of the two
            // enums falls into the default branch.
            switch (protect)
            {
                case ProtectTypes.wdAllowOnlyComments:
                    ochrana = OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyComments;
                    break;
                case ProtectTypes.wdAllowOnlyFormFields:
                    ochrana = OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyFormFields;
                    break;
                case ProtectTypes.wdAllowOnlyRevisions:
                    ochrana = OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyRevisions;
                    break;
                default:
                    // wdNoProtection, and any integer cast into ProtectTypes that matches no
                    // member, both map to no protection.
                    ochrana = OfficeUtils.WordApplication.ProtectTypes.wdNoProtection;
                    break;
            }
            // MacroName and oVariables may be null, and both are handed to the wrapped instance as
            // given. The returned string is the temporary file name.
            return this.wordApp.ShowDocument(FileOpen, Template, readOnly, isVisible, MacroName, oVariables, ochrana);
        }

        /// <summary>
        /// Metoda spustí MS Word
        /// </summary>
        /// <remarks>Metoda využadována v případně, že se pracuje s šablonami. Pokud je poté vybrán nějaký dokument, je automaticky spuštěn MS Word.</remarks>
        /// <returns>Reference na spuštěný dokument MS Word</returns>
        public string RunWord()
        {
            // Needed when working with templates. Opening a document afterwards starts Word
            // automatically anyway.
            return this.wordApp.RunWord();
        }

        /// <summary>
        /// Metoda zavře MS Word
        /// </summary>
        /// <exception cref="System.Exception">Při neočekávaných chybách</exception>
        public void Quit()
        {
            this.wordApp.Quit();
        }

        /// <summary>
        /// Nastavení/Pročtení úrovně ochrany dokumentu při jeho zavření
        /// </summary>
        public ProtectTypes ProtectType
        {
            get 
            {
                ProtectTypes ochrana;
                // This is the reverse of the mapping in the setter, and any unknown value reads
                // back as wdNoProtection. Keep both switches in step when protection types change.
                switch (this.wordApp.ProtectType)
                {
                    case OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyComments:
                        ochrana = ProtectTypes.wdAllowOnlyComments;
                        break;
                    case OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyFormFields:
                        ochrana = ProtectTypes.wdAllowOnlyFormFields;
                        break;
                    case OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyRevisions:
                        ochrana = ProtectTypes.wdAllowOnlyRevisions;
                        break;
                    default:
                        ochrana = ProtectTypes.wdNoProtection;
                        break;
                }
                return ochrana;
            }
            set
            {
                OfficeUtils.WordApplication.ProtectTypes ochrana;
                switch (value)
                {
                    case ProtectTypes.wdAllowOnlyComments:
                        ochrana = OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyComments;
                        break;
                    case ProtectTypes.wdAllowOnlyFormFields:
                        ochrana = OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyFormFields;
                        break;
                    case ProtectTypes.wdAllowOnlyRevisions:
                        ochrana = OfficeUtils.WordApplication.ProtectTypes.wdAllowOnlyRevisions;
                        break;
                    default:
                        ochrana = OfficeUtils.WordApplication.ProtectTypes.wdNoProtection;
                        break;
                }
                // This level is applied when the document is closed, not when it is opened.
                this.wordApp.ProtectType = ochrana;
            }
        }

        /// <summary>
        /// Metoda spustí makro v otevřeném dokumentu
        /// </summary>
        /// <param name="MacroName">Jméno makra</param>
        /// <exception cref="System.Exception">Pokud není dokument otevřen nebo při problémech s VBA kódem</exception>
        public void RunMacro(string MacroName)
        {
            this.wordApp.RunMacro(MacroName);
        }

        /// <summary>
        /// Metoda naplní tabulku ve Wordu zadanými hodnotami
        /// </summary>
        /// <param name="tableIndex">Index tabulky - začíná od 1</param>
        /// <param name="formFieldsFormat">Sloupce v tabulce, které odpovídají jménům Form Fields</param>
        /// <param name="formFieldsValues">Jména Form Fields a jejich hodnoty</param>
        public void VyplnTabulku(int tableIndex, string[] formFieldsFormat, string[,] formFieldsValues)
        {
            // tableIndex starts at 1. formFieldsFormat lists the table columns matching form field
            // names, and each row of formFieldsValues pairs a field name with its value.
            this.wordApp.VyplnTabulku(tableIndex, formFieldsFormat, formFieldsValues);
            
        }

        /// <summary>
        /// Fills form fields from a name/value array and reports failures in an ExceptionCollection
        /// instead of throwing them to the caller.
        /// </summary>
        public ExceptionCollection VyplnFormFields(string[,] pole)
        {
            // The heading and description label the collection when it is displayed as a bulk
            // error list.
            ExceptionCollection ec = new ExceptionCollection();
            ec.Polozka = "Vyplnění formuláře";
            ec.Popis = "Druh chyby";
            HromadnaZmenaException vyjimka;
            //  Zkus vyplnit fomulář
            try
            {
                ArrayList neplatneFormFieldy = this.wordApp.VyplnFormFields(pole);
                object[] rowError = new object[2];
                if (neplatneFormFieldy != null)
                    foreach (object item in neplatneFormFieldy)
                    {
                        //  Vytvoř výjimku
                        rowError = (object[])item;
                        // Each entry must be an object[] with the form field name at [0] and an
                        // Exception at [1]. Any other shape throws, and the catch below turns it
                        // into a single entry with an empty name.
                        vyjimka = new HromadnaZmenaException(rowError[0].ToString(), (Exception)(rowError[1]), Session.Current.ID);
                        ec.Add(vyjimka);
                    }
            }
            catch (Exception ex)
            {
                // A failure anywhere in filling is reported as one entry with an empty item name,
                // carrying the original exception and the current session ID.
                vyjimka = new HromadnaZmenaException("", ex, Session.Current.ID);
                ec.Add(vyjimka);
            }
            // An empty collection means no field was reported invalid and no failure reached the catch block.
            return ec;
        }
                
        /// <summary>
        /// Metoda vyvolá uložení dokumentu ve Wordu
        /// </summary>
        public void Save()
        {
            this.wordApp.Save();
        }

        /// <summary>
        /// Za zavření MS Wordu se zeptat na uložení
        /// </summary>
        public bool PtatSeNaUlozeni
        {
            get { return this.wordApp.PtatSeNaUlozeni; }
            // When true, the user is asked whether to save as Word closes, with
            // TextDotazuNaUlozeniPriZavirani as the question.
            set { this.wordApp.PtatSeNaUlozeni = value; }
        }

        /// <summary>
        /// Dotaz na uložení dokumentu při zavření
        /// </summary>
        public string TextDotazuNaUlozeniPriZavirani
        {
            get { return this.wordApp.TextDotazuNaUlozeniPriZavirani; }
            set { this.wordApp.TextDotazuNaUlozeniPriZavirani = value; }
        }

        /// <summary>
        /// Jméno souboru
        /// </summary>
        public string PuvodniJmenoSouboru
        {
            get { return this.wordApp.PuvodniJmenoSouboru; }
            // Reported back as puvodniJmenoSouboru in ZavreniDokumentu, so callers can map the
            // temporary path to their own name.
            set { this.wordApp.PuvodniJmenoSouboru = value; }
        }

        /// <summary>
        /// Any caller-defined object, returned unchanged in ZavreniDokumentu to identify which
        /// document closed.
        /// </summary>
        public object Tag
        {
            get { return this.wordApp.Tag; }
            set { this.wordApp.Tag = value; }
        }

        private void wordApp_ZavreniDokumentu(bool dokumentUlozen, string cestSoubor, string puvodniJmenoSouboru, object tag)
        {
            // A null delegate means nobody subscribed, and the close notification is then simply
            // dropped.
            if (ZavreniDokumentu != null)
                ZavreniDokumentu(dokumentUlozen, cestSoubor, puvodniJmenoSouboru, tag);
        }
    }
}
