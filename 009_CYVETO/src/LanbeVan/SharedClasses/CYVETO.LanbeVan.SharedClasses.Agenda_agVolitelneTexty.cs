using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;


namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// Predefined texts: inserting them into a text box, module and agenda codes, and the list
    /// columns.
    /// </summary>
    public class AgVolitelneTexty
    {
        /// <summary>
        /// do textboxu vloží nastavený text
        /// </summary>
        /// <param name="txtBox">avTextbox</param>
        /// <param name="volitelnyText">text, který se doplní do avTextboxu</param>
        public static void VratText(ref AvTextBox txtBox, string volitelnyText)
        {

            // With no selection, the text goes in at the caret. With a selection, it replaces the
            // selected text.
            if (txtBox.SelectionLength == 0)
            {
                // An empty box just takes the text. The branch below handles the same case too,
                // but would fail if Text were null.
                if (txtBox.SelectionStart == 0 && (txtBox.Text == null || txtBox.Text == string.Empty))
                {
                    txtBox.Text = volitelnyText;
                }
                else
                {
                    // Example: Text "abcd" with the caret at 2 and text "XY" gives "abXYcd".
                    txtBox.Text = txtBox.Text.Substring(0, txtBox.SelectionStart) + volitelnyText + txtBox.Text.Substring(txtBox.SelectionStart, txtBox.Text.Length - txtBox.SelectionStart);
                }
            }
            else
            {
                // Example: Text "abcdef" with start 1, length 3 and text "Z" gives "aZef".
                txtBox.Text = txtBox.Text.Substring(0, txtBox.SelectionStart) + volitelnyText + txtBox.Text.Substring(txtBox.SelectionStart + txtBox.SelectionLength, txtBox.Text.Length - (txtBox.SelectionStart + txtBox.SelectionLength));

            }

            // Focus is set before the caret is placed, so the box shows the caret at the end.
            txtBox.CYVETOFocus();

            // The caret always ends at the end of the whole text, not right after the inserted
            // part.
            txtBox.SelectionStart = txtBox.Text.Length;
        }

        #region Enum

        /// <summary>
        /// spisove znaky do enumu pro moduly
        /// </summary>
        public enum Modul
        {
            EM, //spisovna
            FA, //fakturace
            GC, //grafika
            GS, //geografická data
            HL, //helpdesk
            IN, //karta carve
            ISP, //Import struktur partnerů
            JU, //jízdní příkazy
            OP, //účetní sklad
            PO, //podvojné účetnictví
            PU, //provozní účetnictví
            RE, //rezervace
            RO, //rozpočet
            RZ, //registr zaměstnanců
            SB, //stykování s bankou
            SE, //systém pro zpracování ESF
            SO, //smlouvy a objednávky
            SS, //sklad strojů a zařízení
            SV, //spisová služba
            US, //ubytovací stanice
            VS  //výrobní sklad
        }

        /// <summary>
        /// spisove znaky do enumu pro jednotlive agendy
        /// </summary>
        public enum Agenda
        {
            SO_OBJEDNAVKY,
            SO_ZADANKY,
            SO_SMLOUVY,
            FA_VYDANE_FAKTURY,
            FA_VYDANE_ZALOHY
        }

        #endregion

        #region DataSetNames

        /// <summary>
        /// Columns for the predefined-text list; seven field names pair by index with seven
        /// captions.
        /// </summary>
        public static string[] DataSetNames()
        {
            string[] dataSetNames = { "popis",
                                      "volitelnyText",
                                      "kodModulu",
                                      "popisModul",
                                      "popisAgenda",
                                      "platnostOd",
                                      "platnostDo"};
            return dataSetNames;
        }
        #endregion

        #region PublicNames

        public static string[] PublicNames()
        {
            string[] publicNames = { "Popis textu",
                                     "Volitelný text",
                                     "Kód modulu",
                                     "Modul",
                                     "Agenda",
                                     "Platnost od",
                                     "Platnost do"};
            return publicNames;
        }
        #endregion

    }
}
