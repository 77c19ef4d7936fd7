using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Ciselnik omezeny pravomoci k rozpisu cerpani (parametr cRTRozpisCerpani_id jeho datoveho zdroje).
    /// </summary>
    public interface IRTPravomoc
    {
        DBGuid CRTRozpisCerpani_id { get; set; }
    }
}
