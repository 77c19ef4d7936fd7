using System.Collections.Generic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Interface pro Custom objekty které někdy podporují read only buňku nebo sloupec
    /// </summary>
    public interface ISupportAvReadOnlyCell
    {
        /// <summary>
        /// Získá nebo nastaví zda je buňka read only.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Množina jmen jako sloupců určujících buňky, které mají být read only.
        /// </summary>
        List<string> ReadOnlyColumn { get; set; }
    }
}
