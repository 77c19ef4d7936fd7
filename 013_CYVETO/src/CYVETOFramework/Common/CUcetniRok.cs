namespace CYVETO.CYVETOFramework.Common
{
    /// <summary>
    /// Ucetni rok (tabulka cUcetniRok: rok a interval platnosti platiOd - platiDo).
    /// </summary>
    [DBNameAtribute("cUcetniRok")]
    public class CUcetniRok
    {
    }
}
