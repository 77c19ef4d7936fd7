using System.Windows.Controls;

namespace CYVETO.XAMLControls.Agendy {
  /// <summary>
  /// Tlačítko pro uzavření agendy.
  /// </summary>
  public class CloseButton : Button {

  }
}
