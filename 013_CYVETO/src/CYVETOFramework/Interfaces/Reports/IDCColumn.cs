using System;

namespace CYVETO.CYVETOFramework.Interfaces.Reports
{
    /// <summary>
    /// Sloupec datoveho zdroje urceny svym ID.
    /// </summary>
    public interface IDCColumn
    {
        Guid ID { get; set; }
    }
}
