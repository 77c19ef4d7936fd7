using System;
using System.Collections;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Kolekce chyb jednotlivych polozek hromadne akce (napr. HromadnaZmenaException), ktera se
    /// uzivateli zobrazi najednou. Polozka a Popis jsou nadpisy sloupcu v jejim zobrazeni.
    /// </summary>
    [Serializable]
    public class ExceptionCollection : CollectionBase
    {
        private string polozka;
        private string popis;

        public int Add(Exception ex)
        {
            return List.Add(ex);
        }

        public Exception this[int index]
        {
            get { return (Exception)List[index]; }
        }

        /// <summary>
        /// Nadpis sloupce s oznacenim polozky (Message chyby).
        /// </summary>
        public string Polozka
        {
            get { return polozka; }
            set { polozka = value; }
        }

        /// <summary>
        /// Nadpis sloupce s popisem chyby.
        /// </summary>
        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }
    }
}
