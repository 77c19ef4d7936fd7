/*
 * Persists an array of filter definitions to the user configuration under
 * AvSeznamFilterSettings\<uid>\ and restores it. Saving joins the Nazev, Vyraz and LogicOperator
 * of every item with '|' into three strings. Loading splits those strings and rebuilds the items
 * by position.
 */
using System;
using CYVETO.WinControls.Prizpusobeni;
using System.Security.Cryptography;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.WinControls.Filter
{
    public class cDefiniceFiltruCollection
    {
        private cDefiniceFiltru[] items;

        public cDefiniceFiltruCollection()
        {
        }

        #region Public properties
        public cDefiniceFiltru[] Items
        {
            get
            {
                return items;
            }
            set
            {
                items = value;
            }
        }
        #endregion Public properties

        /// <summary>
        /// Metoda sloužící k uložení "definic filtru" nastavených v aktuálním sezamu do XML, které mají přiřazené UID
        /// </summary>
        /// <param name="uid">UID, se kterým se mají "definice filtru" uložit</param>
        public void UlozDoXMLConfigu(string uid)
        {
            // With no items nothing is written, so any values stored earlier under this uid stay
            // in place.
            if (Items != null)
            {
                string wsName = "AvSeznamFilterSettings";
                string nazvy = "";
                string vyrazy = "";
                string logicOperators = "";
                bool prvni = true;
                foreach (cDefiniceFiltru item in Items)
                {
                    // The separator precedes every item except the first, so all three strings
                    // stay aligned.
                    string endSign = prvni ? "" : "|";
                    prvni = false;
                    nazvy += endSign + item.Nazev;
                    vyrazy += endSign + item.Vyraz;
                    logicOperators += endSign + item.LogicOperator;
                }

                // Collects key/value pairs; the casts below take index 0 as the key array and
                // index 1 as the value array for one SetProperty call. Example: items ("A","x>1","
                // and ") and ("B","y=2"," or ") store "A|B", "x>1|y=2" and " and | or ".
                PoleProSetProperty poleProSetProperty = new PoleProSetProperty();
                poleProSetProperty.PridejDoPoleProSetProperty(wsName + @"\" + uid + @"\Nazev", nazvy);
                poleProSetProperty.PridejDoPoleProSetProperty(wsName + @"\" + uid + @"\Vyraz", vyrazy);
                poleProSetProperty.PridejDoPoleProSetProperty(wsName + @"\" + uid + @"\LogicOperators", logicOperators);
                object[] properties = poleProSetProperty.VratPoleProSetProperty();
                poleProSetProperty = null;
                AvClientUserConfigSingl.SetProperty((string[])properties[0], (string[])properties[1]);
            }
        }

        /// <summary>
        /// Metoda sloužící k nastavení "definic filtru" z XML, které mají přiřazené UID
        /// </summary>
        /// <param name="uid"></param>
        public void NactSeZXMLConfigu(string uid)
        {
            // Cleared first, so if nothing is stored under the uid, Items ends up null rather than
            // keeping old definitions.
            Items = null;

            string wsName = "AvSeznamFilterSettings";

            string nazvy = (string)AvClientUserConfigSingl.GetProperty(wsName + @"\" + uid + @"\Nazev", "");
            string vyrazy = (string)AvClientUserConfigSingl.GetProperty(wsName + @"\" + uid + @"\Vyraz", "");
            string logicOperators = (string)AvClientUserConfigSingl.GetProperty(wsName + @"\" + uid + @"\LogicOperators", "");
            // An empty name string counts as nothing stored, so a single saved item with an empty
            // name also reloads as null.
            if (nazvy.Length > 0)
            {
                string[] nazev = nazvy.Split('|');
                string[] vyraz = vyrazy.Split('|');
                string[] logOperator = logicOperators.Split('|');
                // The array is sized by the expression count and filled by the name count; these
                // match when the strings come from UlozDoXMLConfigu.
                Items = new cDefiniceFiltru[vyraz.Length];
                for (int i = 0; i < nazev.Length; i++)
                {
                    Items[i] = new cDefiniceFiltru();
                    Items[i].Nazev = nazev[i];
                    Items[i].Vyraz = vyraz[i];
                    // An empty operator string gives every item " and "; otherwise each item takes
                    // the operator at the same position.
                    if (logicOperators == "")
                        Items[i].LogicOperator = " and ";
                    else
                        Items[i].LogicOperator = logOperator[i];
                }
            }
        }

    }
}
