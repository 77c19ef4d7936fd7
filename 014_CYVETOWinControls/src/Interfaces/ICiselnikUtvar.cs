using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Ciselnik utvaru (organizacni struktury, objekt cUtvar); nazev objektu slouzi v podminkach
    /// vyberu utvaru jako predpona aliasu pripojenych tabulek.
    /// </summary>
    [DBNameAtribute("cUtvar")]
    public interface ICiselnikUtvar
    {
    }
}
