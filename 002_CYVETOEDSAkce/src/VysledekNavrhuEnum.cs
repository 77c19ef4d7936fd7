namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// OK is pinned to 0, so it is the default value of an unset result.
  /// </summary>
  public enum VysledekNavrhuEnum
  {
    OK = 0,
    /// <summary>
    /// Nelze uložit navrh - je uzamčený
    /// </summary>
    ErrUzamcen,
    /// <summary>
    /// Nelze uložit navrh - prvek je ve vztahu v jiném návrhu
    /// </summary>
    ErrVJinemNavrhu
  }
}
