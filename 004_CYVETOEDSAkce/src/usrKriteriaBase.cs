/*
 * Walks a Windows Forms control tree recursively. For each TextBoxWhere that yields a filter
 * expression, it asks the data store how many rows that expression returns. Any zero count shows
 * an error box and makes the whole check fail.
 */
using System.Windows;
namespace CYVETO.EDS.Akce
{

    public class usrKriteriaBase : CYVETO.EDS.Base.isUserControl
    {

        /// <summary>
        /// Pokud je možnost do filtru zadat data, projede všechny kontroly a zkontroluje, jestli všechny vrací řádek
        /// </summary>
        public bool CheckIfReturnsRow()
        {
            // Starting from this control means boxes inside nested containers are checked too.
            return checkIfReturnsRow(this);
        }

        private bool checkIfReturnsRow(System.Windows.Forms.Control parentControl)
        {
            // The result starts true and only ever turns false, while the loop keeps going so
            // every empty filter gets its own message.
            bool result = true;
            CYVETO.WinControls.CiselnikyWhere.TextBoxWhere firstControl;
            foreach (System.Windows.Forms.Control item in parentControl.Controls)
            {
                // A control that is not a TextBoxWhere is searched recursively, but a
                // TextBoxWhere's own children are not.
                firstControl = item as CYVETO.WinControls.CiselnikyWhere.TextBoxWhere;
                if (firstControl != null)
                {
                    CYVETO.WinControls.Filter.cDefiniceEnum Definice = firstControl.DefiniceEnum;
                    string sWhere = firstControl.VratVyrazWhere(false);
                    // A null expression means nothing was entered, so that box is skipped.
                    if (sWhere != null)
                    {
                        string sDodatecnyWhere = "";
                        if (Definice.Where != null) sDodatecnyWhere = " and " + Definice.Where;
                        // The box's UID placeholder is swapped for the definition's SQL column
                        // syntax before the definition's extra Where is appended.
                        string sOpraveneWhere = sWhere.Replace(firstControl.UID, Definice.SqlColumnSyntax);
                        long pocetRadku = CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStore(Definice.ProcName, CYVETO.CYVETOFramework.Session.Current.ID, sOpraveneWhere + sDodatecnyWhere, CYVETO.CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(Definice.Hash));
                        if (pocetRadku == 0)
                        {
                            // The message quotes the expression as entered, not the rewritten one.
                            CYVETO.WinControls.Basic.AvMessageBox.Show(string.Format("{0}:{1}Výraz \"{2}\" nevrací žádné hodnoty.", Definice.PopisColumn, System.Environment.NewLine, sWhere), "Chyba");
                            result = false;
                        }
                    }
                }
                else
                    if (!checkIfReturnsRow(item)) result = false;
            }
            return result;
        }

    }
}
