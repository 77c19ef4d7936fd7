/*
 * Looks up a style by key in the application's merged resource dictionaries and applies it to an
 * element, or clears the element's style when the key is empty. Work is done on the element's
 * dispatcher thread, and calls from other threads are posted there.
 */
using System;
using System.Threading.Tasks;
using System.Windows;

namespace CYVETO.XAMLControls.Utils
{
/// <summary>
/// Util pro práci s tématama
/// </summary>
public class ThemeUtils
{
  public static Style FindStyleInResources(string key)
  {
    Style result = null;
    if (Application.Current != null)
    {
      foreach (ResourceDictionary pResourceDictionary in Application.Current.Resources.MergedDictionaries)
      {
        // Only merged dictionaries are searched, and the first one holding the key wins; a value
        // that is not a Style makes the cast throw.
        var item = pResourceDictionary[key];
        if (item != null)
        {
          result = (Style)item;
          break;
        }
      }
    }

    return result;
  }

  public static void SetStyle(FrameworkElement element, string keyStyle)
  {
    Style style = null;
    if (!string.IsNullOrEmpty(keyStyle))
      style = FindStyleInResources(keyStyle);

    // A key that is given but not found leaves the element unchanged.
    if (style != null || string.IsNullOrEmpty(keyStyle))
    {
      // SetResourceReference binds dynamically, so a later change to that resource updates the
      // element.
      if (element.Dispatcher.CheckAccess())
        if (string.IsNullOrEmpty(keyStyle))
          element.ClearValue(FrameworkElement.StyleProperty);
        else element.SetResourceReference(FrameworkElement.StyleProperty, keyStyle);
      else
      {
        // From another thread, a started task blocks on Dispatcher.Invoke, so the caller returns
        // before the style is applied.
        Task t = new Task(() =>
                            element.Dispatcher.Invoke(
                              new Action(() =>
                              {
                                if (string.IsNullOrEmpty(keyStyle))
                                  element.ClearValue(FrameworkElement.StyleProperty);
                                else element.SetResourceReference(FrameworkElement.StyleProperty, keyStyle);
                              })));
        t.Start();
      }
    }
  }
}
}
