using System;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Oznacuje radky vysledku (P2O), ktere nesou udaje bilance projektu nebo ridici dokumentace.
    /// </summary>
    public interface IBilance
    {
    }
}
