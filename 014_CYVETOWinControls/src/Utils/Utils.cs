/*
 * Static helpers for the WinForms layer: clearing every Click handler of a ToolStripItem through
 * reflection, creating an agenda object from its assembly, message pumping that keeps the cursor,
 * looking up a row by id, resolving access rights, and hiding or resizing the WPF host around a
 * hosted WinForms control. The WPF helpers first test the parent's type by full name and only then
 * call the *Wpf methods, which get the host from the adapter's non-public _host field through
 * FoundParentOfTypeWindowsFormsHost.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Agendy;
using System.Reflection;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using System.IO;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.Interfaces;
using System.Data;
using System.Windows;
using System.Collections;
using System.Windows.Forms.Integration;
using System.Linq;
using System.ComponentModel;

namespace CYVETO.WinControls.Utils
{
  public class Utils
  {
    /// <summary>
    ///   Odebere obsluhy udalosti Click z polozky
    /// </summary>
    /// <param name="toolStripItem"></param>
    public static void RemoveClickEvent(ToolStripItem toolStripItem)
    {
      // Click handlers are kept in the private Events list under the static EventClick key, so
      // reflection is the only way to remove all of them at once.
      // .NET names the key EventClick, Mono ClickEvent.
      FieldInfo f1 = typeof(ToolStripItem).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy)
          ?? typeof(ToolStripItem).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
      // The field is static, so GetValue ignores the instance and returns the shared key object.
      object obj = f1.GetValue(toolStripItem);
      PropertyInfo pi = toolStripItem.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
      EventHandlerList list = (EventHandlerList)pi.GetValue(toolStripItem, null);
      // The value stored under the key is the combined delegate of all Click handlers, so one
      // RemoveHandler call clears them all.
      list.RemoveHandler(obj, list[obj]);
    }

    /// <summary>
    /// Looks up the agenda definition by code, loads AssemblyName + ".dll" from the application
    /// folder and creates ClassName, matched case-insensitively, through a constructor taking the
    /// definition item. Returns null when there is no definition, no file, or the instance is not a
    /// PraAgenda. With testRobot the trace user type is TestRobot while the instance is created.
    /// </summary>
    public static PraAgenda GetAgendaObject(string kodAgendy, bool testRobot)
    {
      PraAgenda agenda = null;
      AvSeznamAgend.Item itemAgenda = (AvSeznamAgend.Item)AvSeznamDefinovanychAgend.VratDefiniciAgendy(kodAgendy);
      if (itemAgenda != null)
      {
        CYVETO.Sys.AvTrace.UserTypeEnum puvodniUserType = CYVETO.Sys.AvTrace.UserType;
        if (testRobot)
        {
          CYVETO.Sys.AvTrace.UserType = CYVETO.Sys.AvTrace.UserTypeEnum.TestRobot;
        }
        string fileName = itemAgenda.AssemblyName + ".dll";
        string cesta = System.IO.Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(), fileName);
        if (System.IO.File.Exists(cesta))
        {
          Assembly modul = Assembly.LoadFrom(cesta);
          object instance = modul.CreateInstance(itemAgenda.ClassName, true, BindingFlags.CreateInstance, null, new object[] { itemAgenda }, null, null);
          if (instance is PraAgenda)
          {
            agenda = (PraAgenda)instance;
          }
        }
        // Restores the user type saved before the switch.
        CYVETO.Sys.AvTrace.UserType = puvodniUserType;
      }
      return agenda;
    }

    public static void AvApplicationDoEvents()
    {
      // No pumping when running with the web interface; exceptions from DoEvents are swallowed.
      if (!CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.BezimSWebovymRozhranim)
      {
        Cursor puvCur = Cursor.Current; // WHY Now: the doevents in some agendy changes cursor to default and i need to save it and restore on next line
        try
        {
          System.Windows.Forms.Application.DoEvents();
        }
        catch { }
        finally
        {
          Cursor.Current = puvCur; // restore orig cursor
        }
      }
    }

    /// <summary>
    /// Visual styles apply only to controls created afterwards, so this belongs before forms are
    /// built; any exception is ignored.
    /// </summary>
    public static void AvApplicationEnableVisualStyles()
    {
      try
      {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.DoEvents();
      }
      catch { }
    }

    /// <summary>
    /// Compares each key's ToString with the id and stops at the first match, so non-string keys
    /// match by text: an int key 5 matches "5".
    /// </summary>
    public static bool SpustenaPodAgenda(string IDpodAgendy, Hashtable hashPodAgendy)
    {
      bool spustena = false;
      IDictionaryEnumerator enumerator = hashPodAgendy.GetEnumerator();
      while (enumerator.MoveNext())
      {
        if (IDpodAgendy == enumerator.Key.ToString())
        {
          spustena = true;
          break;
        }
      }
      return spustena;
    }

    public static DataRow GetCurrentDataRow(string id, CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma m_SeznamSCudly)
    {
      DataTable dt = m_SeznamSCudly.GetDataTable();
      // Single quotes in the id are doubled for the filter expression, so "a'b" is searched as
      // 'a''b', and a null id as an empty string. Select runs on a copy, so the returned row
      // belongs to the copy and edits to it do not reach the list's own table.
      DataRow[] drs = dt.Copy().Select("id='" + (id ?? "").Replace("'", "''") + "'");
      if (drs.Length > 0)
        return drs[0];
      else
        return null;
    }

    public static bool PravaSPodminkama(CYVETO.CYVETOFramework.Security.ConditionList _conList)
    {
      return CYVETO.CYVETOFramework.Security.Utils.PravaSPodminkama(_conList);
    }

    /// <summary>
    /// Pristup k polozce podle prava (a podminek): prvni povolene z Write, Read, Deny; null, kdyz zadne.
    /// </summary>
    public static CYVETO.CYVETOFramework.Security.Pristupnosti? VratPristup(string guidProPravo, CYVETO.CYVETOFramework.Security.ConditionList condList)
    {
      // When PravaSPodminkama says conditions apply, every check uses the overload taking the
      // condition list, otherwise the plain one; a right allowing both write and read returns
      // Write.
      bool sPodminkama = PravaSPodminkama(condList);
      if (sPodminkama ? Session.Current.Rights.IsAccessWrite(guidProPravo, condList) : Session.Current.Rights.IsAccessWrite(guidProPravo))
        return CYVETO.CYVETOFramework.Security.Pristupnosti.Write;
      if (sPodminkama ? Session.Current.Rights.IsAccessRead(guidProPravo, condList) : Session.Current.Rights.IsAccessRead(guidProPravo))
        return CYVETO.CYVETOFramework.Security.Pristupnosti.Read;
      if (sPodminkama ? Session.Current.Rights.IsAccessDeny(guidProPravo, condList) : Session.Current.Rights.IsAccessDeny(guidProPravo))
        return CYVETO.CYVETOFramework.Security.Pristupnosti.Deny;
      return null;
    }

    /// <summary>
    ///   Nastavi viditelnost hostitele WindowsFormsHost, pripadne jeho rodice ContentControl
    /// </summary>
    /// <param name="_visible"></param>
    /// <param name="_adapterParent"></param>
    /// <param name="_name"></param>
    // WPF typy (WindowsFormsIntegration) jsou jen v metodach *Wpf: pod Mono WPF neni a metoda s nimi
    // se neprelozi, proto se volaji jen pro rodice typu WinFormsAdapter (jen u nej se host hleda).
    private static bool jeWinFormsAdapter(object o)
    {
      return JeTypu(o, "System.Windows.Forms.Integration.WinFormsAdapter");
    }

    /// <summary>
    /// Je objekt typu s danym plnym nazvem (nebo z nej odvozeny)? Test podle nazvu nenacita WPF, kde neni.
    /// </summary>
    public static bool JeTypu(object o, string plnyNazevTypu)
    {
      // Walks from the runtime type through its base types, so a subclass of the named type also
      // matches; a null object gives false.
      for (Type t = o == null ? null : o.GetType(); t != null; t = t.BaseType)
        if (t.FullName == plnyNazevTypu)
          return true;
      return false;
    }

    public static void NastavVisibilityParenta(bool _visible, object _adapterParent, string _name)
    {
      // Does nothing unless the parent is a WinFormsAdapter or derives from it.
      if (jeWinFormsAdapter(_adapterParent))
        nastavVisibilityParentaWpf(_visible, _adapterParent, _name);
    }

    public static void NastavHightParenta(int _height, object _adapterParent, string _name)
    {
      if (jeWinFormsAdapter(_adapterParent))
        nastavHightParentaWpf(_height, _adapterParent, _name);
    }

    private static void nastavVisibilityParentaWpf(bool _visible, object _adapterParent, string _name)
    {
      if (_adapterParent != null)
      {
        try
        {
          object host = FoundParentOfTypeWindowsFormsHost(_adapterParent);
          if (host != null && host is WindowsFormsHost)
          {
            WindowsFormsHost _host = (WindowsFormsHost)host;

            // Hidden rather than Collapsed, so the host keeps its layout space while invisible.
            System.Windows.Visibility vis = System.Windows.Visibility.Hidden;
            if (_visible) vis = System.Windows.Visibility.Visible;

            // When the host sits directly in a ContentControl, that parent is hidden or shown
            // instead and the host's own Visibility is left as it is.
            if (_host.Parent != null && _host.Parent is System.Windows.Controls.ContentControl)
            {
              ((System.Windows.Controls.ContentControl)_host.Parent).Visibility = vis;
            }
            else
            {
              _host.Visibility = vis;
            }
          }
        }
        catch (System.Exception)
        {
          // Errors are swallowed unless JsemNaProseku returns true, in which case they surface as
          // an exception naming the control.
          if (Enviroment.JsemNaProseku()) throw new Exception(string.Format("Nepodařilo se nastravit Visible u {0} DEVA.", _name));
        }
      }
    }

    private static void nastavHightParentaWpf(int _height, object _adapterParent, string _name)
    {
      if (_adapterParent != null)
      {
        try
        {
          object host = FoundParentOfTypeWindowsFormsHost(_adapterParent);
          if (host != null && host is WindowsFormsHost)
          {
            WindowsFormsHost _host = (WindowsFormsHost)host;

            // The host always gets the height; a ContentControl parent gets the same value.
            _host.Height = _height;

            if (_host.Parent != null && _host.Parent is System.Windows.Controls.ContentControl)
            {
              ((System.Windows.Controls.ContentControl)_host.Parent).Height = _height;
            }
          }
        }
        catch (System.Exception)
        {
          if (Enviroment.JsemNaProseku()) throw new Exception(string.Format("Nepodařilo se nastravit _height u predka {0} DEVA.", _name));
        }
      }
    }

    #region NastavVisibilityParenta i NastavHightParenta
    /// <summary>
    /// Vrati WindowsFormsHost, pokud je predany objekt WinFormsAdapter, jinak null
    /// </summary>
    /// <param name="_adapterParent"></param>
    /// <returns></returns>
    public static object FoundParentOfTypeWindowsFormsHost(object _adapterParent)
    {
      object host = null;
      Type parentType = _adapterParent.GetType();

      Assembly winformsAssembly = typeof(WindowsFormsHost).Assembly;
      System.Type winformsAdapterType = winformsAssembly.GetType("System.Windows.Forms.Integration.WinFormsAdapter");
      // Exact type equality, so only a WinFormsAdapter itself, not a subclass, yields a host;
      // anything else returns null.
      if (parentType == winformsAdapterType)
      {
        host = winformsAdapterType.InvokeMember("_host", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, _adapterParent, new object[] { });
      }
      return host;
    }
    #endregion

    public static void ClearAndDisposeControls(Control.ControlCollection controls)
    {
      // Snapshots the collection first, because disposing a control removes it from its parent's
      // collection and would disturb a live enumeration; Clear then empties whatever remains.
      foreach (Control control in controls.Cast<Control>().ToArray())
        control.Dispose();

      controls.Clear();
    }
  }
}
