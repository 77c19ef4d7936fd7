using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using CYVETO.WinControls.Agendy;

namespace CYVETO.Win32API
{
  public class WinPosition
  {
    public WinPosition() { }
    public static int HWND_TOP = 0;
    public static int HWND_BOTTOM = 1;
    public static int HWND_TOPMOST = -1;
    public static int HWND_NOTOPMOST = -2;
  };

  public class WinFlags
  {
    public WinFlags() { }

    public static int SWP_NOSIZE = 0x0001;
    public static int SWP_NOMOVE = 0x0002;
    public static int SWP_NOZORDER = 0x0004;
    public static int SWP_NOREDRAW = 0x0008;
    public static int SWP_NOACTIVATE = 0x0010;
    public static int SWP_FRAMECHANGED = 0x0020;
    public static int SWP_SHOWWINDOW = 0x0040;
    public static int SWP_HIDEWINDOW = 0x0080;
    public static int SWP_NOCOPYBITS = 0x0100;
    public static int SWP_NOOWNERZORDER = 0x0200;
    /// <summary>
    /// SWP_DRAWFRAME and SWP_NOREPOSITION are aliases with the same values as the flags they are
    /// set from.
    /// </summary>
    public static int SWP_DRAWFRAME = SWP_FRAMECHANGED;
    public static int SWP_NOREPOSITION = SWP_NOOWNERZORDER;
  };
  

  public class Win32APIFce
  {
    //***************************************************************************
    // WINAPI.SetWindowPos
    // ---------------------------------------------------------------------------
    // Popis : změna velikosti či pozice okna
    // ---------------------------------------------------------------------------
    // Parametry:
    // aHWnd			  Handle okna, se kterým se má operovat - take pro child okna
    // hWndInsertAfter int HWND_TOP or HWND_BOTTOM
    // X 				    umístění položky při změně velikosti okna
    // Y 				    umístění položky při změně velikosti okna
    // width 			  šířka
    // height 			  výška
    // uFlags 			  SWP_NOZORDER Ignore z
    //***************************************************************************
    [DllImport("User32.dll", EntryPoint = "SetWindowPos")]
    public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int width, int height, uint uFlags);

    //**********************************************************************
    // WINAPI.GetShortPathName
    // ---------------------------------------------------------------------
    // Popis :  FCE vrací krátký název souboru nebo adresáře
    //**********************************************************************
    [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
    public static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

  }
  public class WinSize
  {
    /// <summary>
    /// Vraci sirku textu
    /// </summary>
    /// <example>
    /// ComputeControlWidth(style.Font, filterOplus);   
    /// </example>
    /// <param name="font"></param>
    /// <param name="text"></param>
    /// <returns></returns>
    public static int ComputeControlWidth(Font font, string text)
    {
      // Measures text with an auto-sized Label; the returned width includes the added "M".
      Label ctr = new Label();
      ctr.AutoSize = true;
      ctr.TextAlign = ContentAlignment.MiddleCenter;
      ctr.Font = font;
      // The extra "M" adds a margin so the last characters are not cut off at the edge.
      ctr.Text = text + "M"; //M je kvuli tomu, aby nam to okraje odriznul  
      return ctr.Width;
    }

    public static int ComputeControlWidth2(Font font, string text)
    {
      using (var image = new Bitmap(1, 1))
      {
        using (var graphics = Graphics.FromImage(image))
        {
          // Measures with GDI+ on a 1x1 bitmap, so no control is created; the result is truncated
          // to whole pixels.
          return (int)graphics.MeasureString(text, font).Width ;
        }
      }
    }

    /// <summary>
    /// Vrati cast textu, ktera se vejde do controlu; pokud je control uzsi nez 10px, vrati cely text
    /// </summary>
    /// <param name="ctrl"></param>
    /// <param name="realyText"></param>
    /// <returns></returns>
    public static string GetVisibleText(Control ctrl, string realyText)
    {
      string ret = "";
      // Shortens the text one character at a time from the full length, measuring each prefix, so
      // long text costs many measurements.
      for (int i = realyText.Length; i > -1; i--)
      {
        ret = realyText.Substring(0, i);
        // A control narrower than 10px returns the full text on the first pass.
        if (ctrl.Width < 10 || (ctrl.Width >= ComputeControlWidth(ctrl.Font, ret)))
          return ret;
      }
      return "";
    }
  }
}
