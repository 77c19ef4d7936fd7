using System;
using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Hlavicka dokladu (frmDoklad): ulozi se spolu s radky dokladu v jedne transakci relace.
    /// Radky drzi formular v tabulce; uklada je business objekt radku, ktery dava potomek.
    /// </summary>
    [Serializable]
    public abstract class cHlavickaDokladuSmall : SmallBaseObject
    {
        protected cHlavickaDokladuSmall()
        {
        }

        protected cHlavickaDokladuSmall(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// Business objekt radku dokladu, kterym se ulozi zmenene radky tabulky.
        /// </summary>
        protected abstract SmallBaseObject RadekDokladu { get; }

        /// <summary>
        /// Ulozi hlavicku a zmenene radky (pridane, zmenene, smazane) v jedne transakci; vrati ID hlavicky.
        /// </summary>
        public string SaveAll(DataTable radky)
        {
            this.BeginTransaction();
            try
            {
                this.ServerSave();
                if (radky != null)
                    this.RadekDokladu.ClientUlozDataZTabulky(radky);
                this.CommitTransaction();
            }
            catch
            {
                this.RollbackTransaction();
                throw;
            }
            return this.ID;
        }
    }
}
