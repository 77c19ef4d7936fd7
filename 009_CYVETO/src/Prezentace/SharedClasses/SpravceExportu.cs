using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using System.Windows.Forms;

namespace CYVETO.Prezentace.SharedClasses
{
  /// <summary>
  /// Správce, ktery se stara o publikaci vyhledani v Search enginu.
  /// </summary>
  public class SpravceExportu
  {
  } // class
} // namespace
