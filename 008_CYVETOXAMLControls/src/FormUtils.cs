/*
 * Holds a converter that returns a double minus one, floored at zero, and a helper that moves
 * keyboard focus onto the first focusable leaf inside a content control. The helper only sets
 * focus when that leaf's focus scope has no focused element yet.
 */
#region

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Utils;

#endregion

namespace CYVETO.XAMLControls
{
public class FormUtils
{

  public class LenghtConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // This is an unboxing cast, so any value that is not a boxed double throws.
      double v = (double) value;
      // For example, 10.0 becomes 9.0 and 0.5 becomes 0.
      return Math.Max((v - 1), 0);
    }

    /// <summary>
    /// The conversion is one way; converting back always yields null.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) { return null; }
  }

  /// <summary>
  /// Pokusi se dát focus na komponentu, která je našmirována v našem contentControl.
  /// </summary>
  /// <param name="control">control na kterém chceme vyvolat focus</param>
  public static void FocusFirstControl(ContentControl control)
  {
    try
    {
      IInputElement focusObject = TreeHelper.GetLeafFocusableChild(control);
      if (focusObject != null)
      {
        DependencyObject focusScope = null;
        // Windows Forms host elements supply their own scope property instead of the scope
        // FocusManager would report.
        if (focusObject is AbsWindowsFormsHost)
        {
          focusScope = ((AbsWindowsFormsHost)focusObject).CYVETOFocusScope;
        } else
        {
          focusScope = FocusManager.GetFocusScope((DependencyObject)focusObject);
        }
        if (focusScope != null)
        {
          //pokud je tam focus, necháme bejt, pokud ne hodíme do první komponenty
          IInputElement app = FocusManager.GetFocusedElement(focusScope);
          if (app == null)
          {
            FocusManager.SetFocusedElement(focusScope, focusObject);
          }
        }
      }
    } catch (Exception e)
    {
      // Failures are reported together with the current session ID and login name and are not
      // rethrown.
      CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
    }
  }
}
}
