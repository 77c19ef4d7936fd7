/*
 * Hides or shows the grid row that holds a control. The overloads for Windows Forms controls first
 * find the WPF ContentControl that directly contains the control's WindowsFormsHost. They then
 * pass it to the FrameworkElement overloads, which call one shared private method with a show
 * flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;

using WTU=CYVETO.WinControls.Utils;
using WFVisual = System.Windows.Forms.Control;
using WFIntegration = System.Windows.Forms.Integration;

namespace CYVETO.XAMLControls.Utils
{
  public static class CYVETOControlsUtil
  {
    public static void CYVETOSuppressRow(WFVisual _control)
    {
      // FindParent can return null; the FrameworkElement overload then does nothing.
      var parent = FindParent(_control);
      CYVETOSuppressRow(parent);
    }
    
    public static void CYVETOSuppressRow(FrameworkElement _control)
    {
      suppressShowRowOnCYVETOGrid(_control);
    }

    public static void CYVETOShowRow(WFVisual _control)
    {
      var parent = FindParent(_control);
      CYVETOShowRow(parent);
    }

    public static void CYVETOShowRow(FrameworkElement _control)
    {
      suppressShowRowOnCYVETOGrid(_control, true);
    }

    private static void suppressShowRowOnCYVETOGrid(FrameworkElement _control, bool _show = false)
    {
      // The row changes only when the direct parent is a CYVETOGrid; otherwise nothing happens.
      if (_control != null)
      {
        DependencyObject parent = _control.Parent;
        if (parent is CYVETOGrid)
        {
          ((CYVETOGrid)parent).suppressShowRow(_control, _show);
        }
      }
    }

    public static ContentControl FindParent(WFVisual _control)
    {
      ContentControl cControl = null;
      object parent = null;
      try
      {
        // Errors from the host lookup are swallowed, and the method then returns null.
        parent = WTU.Utils.FoundParentOfTypeWindowsFormsHost(_control.Parent);
      }
      catch (Exception e)
      {
        // Only where JsemNaProseku returns true is the error rethrown, wrapped with the control's
        // name.
        if (Enviroment.JsemNaProseku())
          throw new Exception(string.Format("{0}\r\nNepodařilo se najít předka pro {1} QXZ. \r\nTato hláška vyskakuje pouze na Proseku.", e.Message, _control.Name));

      }
      DependencyObject p = null;

      if (parent is WFIntegration.WindowsFormsHost)
      {
        p = ((WFIntegration.WindowsFormsHost)(parent)).Parent;
      }

      // The host's parent is kept only when it is a ContentControl; otherwise the result stays
      // null.
      if (p is ContentControl)
      {
        cControl = (ContentControl)p;
      }
      return cControl;
    }
  }
}
