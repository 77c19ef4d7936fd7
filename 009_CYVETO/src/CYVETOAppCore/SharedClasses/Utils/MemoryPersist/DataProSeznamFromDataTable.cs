using System;
using System.Data;
using CYVETO.WinControls.Agendy;

namespace CYVETO.CYVETOAppCore.SharedClasses.Utils.MemoryPersist
{
    /// <summary>
    /// Zdroj dat seznamu nad tabulkou drzenou v pameti (napr. uz jednou nactenou): radky se nectou
    /// z databaze, ale z tabulky predane metodou SetDataTable.
    /// </summary>
    public class DataProSeznamFromDataTable : DataProSeznam
    {
        private DataTable tabulka;

        public DataProSeznamFromDataTable()
        {
        }

        public void SetDataTable(DataTable tabulka)
        {
            this.tabulka = tabulka;
        }

        /// <summary>
        /// Cela tabulka (id == null), nebo jen radky se sloupcem id rovnym id.
        /// </summary>
        public override DataTable LoadTable(string id)
        {
            if (id == null || this.tabulka == null)
                return this.tabulka;
            DataTable vysledek = this.tabulka.Clone();
            foreach (DataRow dr in this.tabulka.Rows)
                if (string.Equals(dr["id"].ToString(), id, StringComparison.OrdinalIgnoreCase))
                    vysledek.ImportRow(dr);
            return vysledek;
        }
    }
}
