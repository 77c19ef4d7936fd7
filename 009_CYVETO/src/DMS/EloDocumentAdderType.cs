using CYVETO.WinControls.Custom;

namespace CYVETO.DMS {
  /// <summary>
  /// Kódy pro určení, zda je uživateli poskytován komponenta pro
  /// načtení nebo vytvoření dokumentu v šabloně
  /// </summary>
  public enum EloDocumentAdderType {
    // Bez možnosti přidat dokument
    None = 0,
    // Dokument bude vytvořen z elektronické faktury
    ElektronickaFaktura = 1,
    // Dokument bude načten ze souboru
    File = 2,
    // Dokument bude nasnímán přes skener
    Scanner = 3,
    /// <summary>
    /// Numeric values are stored, so existing members must keep their numbers when new ones are
    /// added.
    /// </summary>
    Mail = 4,
    Printer = 5
  }
}
