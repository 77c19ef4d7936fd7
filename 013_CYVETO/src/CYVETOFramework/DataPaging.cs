using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Strankovani seznamu P2O: cislo stranky a pocet radku na stranku (procedura je dostane jako
    /// parametry pageNumber a rowsPerPage).
    /// </summary>
    [Serializable]
    public class DataPaging
    {
        public int PageNumber { get; set; }

        public int RowsPerPage { get; set; }
    }
}
