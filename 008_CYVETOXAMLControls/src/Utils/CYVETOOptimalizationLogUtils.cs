/*
 * Opens a new optimization log window when left Ctrl, left Alt, O and P are all held. The event
 * arguments are not read.
 */
using System.Windows.Input;

namespace CYVETO.XAMLControls.Utils
{
public class CYVETOOptimalizationLogUtils
{
  public static void ShowLog(KeyEventArgs e)
  {
    if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt) && Keyboard.IsKeyDown(Key.O) && Keyboard.IsKeyDown(Key.P))
    {
      frmCYVETOOptimalizationLog frm = new frmCYVETOOptimalizationLog();
      frm.Show();
    }
  }
}
}
