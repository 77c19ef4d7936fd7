using System;
using System.Collections;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeUtils
{
    public partial class WordApplication
    {
        /// <summary>
        /// Spusti MS Word (novou instanci, pokud zadna nebezi nebo se spojeni s ni ztratilo) a napoji
        /// udalosti zavreni a ulozeni dokumentu. Vrati "0", jinak text chyby.
        /// </summary>
        public string RunWord()
        {
            try
            {
                if (wordApp != null)
                {
                    try
                    {
                        // overeni, ze instance jeste odpovida
                        bool viditelny = wordApp.Visible;
                    }
                    catch (COMException)
                    {
                        wordApp = null;
                    }
                }
                if (wordApp == null)
                {
                    wordApp = new Word.Application();
                    wordApp.DocumentBeforeClose += new Word.DocumentBeforeCloseEventHandler(wordApp_DocumentBeforeClose);
                    wordApp.DocumentBeforeSave += new Word.DocumentBeforeSaveEventHandler(wordApp_DocumentBeforeSave);
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "0";
        }

        /// <summary>
        /// Vyplni tabulku dokumentu (cislovano od 1): kazdy radek formFieldsValues je dvojice jmeno pole,
        /// hodnota; sloupec urcuje poradi jmena ve formFieldsFormat. Pole prvniho sloupce zaklada novy radek
        /// tabulky, do bunky se vlozi textove pole formulare s hodnotou. Jmena mimo formFieldsFormat se vynechaji.
        /// </summary>
        public void VyplnTabulku(int tableIndex, string[] formFieldsFormat, string[,] formFieldsValues)
        {
            Word.Table tabulka = oDocumentWord.Tables[tableIndex];
            int radek = 0;
            foreach (object r in tabulka.Rows)
                radek++;
            bool radekZalozen = false;
            for (int i = 0; i < formFieldsValues.GetLength(0); i++)
            {
                int sloupec = Array.FindIndex(formFieldsFormat, f => string.Equals(f, formFieldsValues[i, 0], StringComparison.OrdinalIgnoreCase));
                if (sloupec < 0)
                    continue;
                if (sloupec == 0 || !radekZalozen)
                {
                    object chybi = objMissing;
                    tabulka.Rows.Add(ref chybi);
                    radek++;
                    radekZalozen = true;
                }
                Word.Range bunka = tabulka.Cell(radek, sloupec + 1).Range;
                Word.FormField pole = bunka.FormFields.Add(bunka, Word.WdFieldType.wdFieldFormTextInput);
                pole.Result = formFieldsValues[i, 1];
            }
        }

        /// <summary>
        /// Vyplni pole formulare dokumentu: pole[0, i] je jmeno pole, pole[1, i] hodnota. Pole, ktera nejdou
        /// vyplnit (chybi, nebo je hodnota delsi nez dovoluje; vyplni se pak zkracena), vrati jako
        /// object[] { jmeno, vyjimka }.
        /// </summary>
        public ArrayList VyplnFormFields(string[,] pole)
        {
            ArrayList neplatne = new ArrayList();
            if (pole == null)
                return neplatne;
            for (int i = 0; i < pole.GetLength(1); i++)
            {
                string jmeno = pole[0, i];
                string hodnota = pole[1, i] ?? "";
                try
                {
                    Word.FormField formField = oDocumentWord.FormFields[jmeno];
                    int sirka = formField.TextInput.Width;
                    if (sirka > 0 && hodnota.Length > sirka)
                    {
                        formField.Result = hodnota.Substring(0, sirka);
                        neplatne.Add(new object[] { jmeno, new ArgumentException("Hodnota '" + hodnota + "' je delší než " + sirka + " znaků a byla zkrácena.") });
                    }
                    else
                        formField.Result = hodnota;
                }
                catch (Exception ex)
                {
                    neplatne.Add(new object[] { jmeno, ex });
                }
            }
            return neplatne;
        }
    }
}
