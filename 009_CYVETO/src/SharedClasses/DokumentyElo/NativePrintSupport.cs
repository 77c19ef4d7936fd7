/*
 * Sets up and removes a local printer named "CYVETO PS Printer" whose port is the full path of
 * temp.ps in the folder returned by GetFromWinReg. Port work goes through the Local Port monitor
 * with XcvDataW AddPort and DeletePort. Printer work goes through PrintUIEntryW command lines.
 * AddPSPrinter and ModifyPSPrinter create the port first, then install or repoint the printer.
 * Results are judged by LastActionWasSuccess, which reads the last Win32 error left by these
 * SetLastError imports, so it must be read straight after the call it refers to.
 */
using System;
using System.Runtime.InteropServices;
using System.Management;
using CYVETO.CYVETOFramework;
using System.ComponentModel;
using System.Security.Principal;
using PDFConvertNG;

namespace SharedClasses.DokumentyElo
{
  /// <summary>
  /// Installs and removes a local port and printer named "CYVETO PS Printer" whose output goes to
  /// temp.ps in the folder read from the registry.
  /// </summary>
  public class NativePrintSupport
  {

  /// <summary>
    /// Determines whenever last user action was Success
    /// </summary>
    private static bool LastActionWasSuccess
    {
      // Turns the last Win32 error code into its system message and counts success only when that
      // text equals one of the two success texts. The code number itself is never compared.
      get
      {
        bool returnValue = false;
        Exception exc = new Win32Exception(Marshal.GetLastWin32Error());
        if (exc.Message == "The operation completed successfully" ||
            exc.Message == "Operace byla dokončena úspěšně"
            ) //nejsme cesi
          returnValue = true;
        return returnValue;
      }
    }

    #region PS STUFF
    /// <summary>
    /// Removes PostScript port from Local Port
    /// </summary>
    public static bool RemovePostScriptPort()
    {
      bool returnValue = false;

      string temporaryFileOutput = "temp.ps";
      // The port name is the absolute path of temp.ps under the registry folder. AddPostScriptPort
      // builds the same name, so delete matches add.
      string output = System.IO.Path.GetFullPath(System.IO.Path.Combine(PDFConvertNG.PDFConvertNG.GetFromWinReg(), temporaryFileOutput));

      IntPtr hPrinter =IntPtr.Zero;
      // The path is copied to unmanaged memory as UTF-16, the form in which it is handed to
      // XcvDataW as its input buffer.
      IntPtr tempData = Marshal.StringToHGlobalUni(output);
      PrinterDefaults defaults = new PrinterDefaults();
      defaults.DesiredAccess = PrinterAccess.ServerAdmin;

      // The ",XcvMonitor Local Port" name opens the Local Port monitor itself rather than a
      // printer, with ServerAdmin access for port changes.
      OpenPrinter(",XcvMonitor Local Port", out hPrinter, ref defaults);

      if (LastActionWasSuccess) // kontrola vysledku jiz na tomto miste preplytvala, protoze pokud ohledne vysledku chcini neco radsi neni uz treba sahat na nic
      {
        uint dwOutNeeded = 0;
        uint dwStatus = 0;
        // This is the byte size of the UTF-16 text plus its null terminator; a 12-character path
        // gives 2 × 12 + 2 = 26 bytes.
        uint tempDataSize = (uint)(2 * output.Length + 2);
        XcvDataW(hPrinter, "DeletePort", tempData, tempDataSize, IntPtr.Zero, 0, out dwOutNeeded, out dwStatus);
        // Statuses 0 and 183 pass; any other status throws, with the code in the message.
        if (dwStatus != 0 && 183 != dwStatus) //suppress chyby, jestliže se už port vymaže předchozí walkprintem
        {
          throw new Exception("PS port was not deleted successfully, reported error is:" + dwStatus.ToString() + ".");
        }
      }
      ClosePrinter(hPrinter);

      return returnValue;
    }

    /// <summary>
    /// Adds  PostScript to Local port
    /// </summary>
    public static bool AddPostScriptPort()
    {
      bool returnValue = false;

      string temporaryFileOutput = "temp.ps";
      string output = System.IO.Path.GetFullPath(System.IO.Path.Combine(PDFConvertNG.PDFConvertNG.GetFromWinReg(), temporaryFileOutput));

      IntPtr hPrinter = IntPtr.Zero;
      IntPtr tempData = Marshal.StringToHGlobalUni(output);
      PrinterDefaults defaults = new PrinterDefaults();
      defaults.DesiredAccess = PrinterAccess.ServerAdmin;

      OpenPrinter(",XcvMonitor Local Port", out hPrinter, ref defaults);

      if (LastActionWasSuccess) // kontrola vysledku jiz na tomto miste preplytvala, protoze pokud ohledne vysledku chcini neco radsi neni uz treba sahat na nic
      {
        uint dwOutNeeded = 0;
        uint dwStatus = 0;
        uint tempDataSize = (uint)(2 * output.Length + 2);
        // Same sequence as RemovePostScriptPort, but with AddPort as the command.
        XcvDataW(hPrinter, "AddPort", tempData, tempDataSize, IntPtr.Zero, 0, out dwOutNeeded, out dwStatus);
        if (dwStatus != 0 && 183 != dwStatus) //suppress chyby, jestliže se už port nachází předchozího walkprintu
        {
          throw new Exception("PS port was not created successfully, reported error is:" + dwStatus.ToString() + ".");
        }
      }
      ClosePrinter(hPrinter);

      return returnValue;
    }

    /// <summary>
    /// Attempts to remove PostScript printer device
    /// </summary>
    public static bool RemovePostScriptPrinter()
    {
      bool returnValue = false;

      // printui flags: /dl deletes a local printer, /q suppresses messages and /n names the
      // printer.
      string temporaryString = "/dl /q /n \"CYVETO PS Printer\"";
      PrintUIEntryW(IntPtr.Zero, IntPtr.Zero, temporaryString, 0);

      if (LastActionWasSuccess)
      {
        returnValue = true;
      }
      return returnValue;
    }

    /// <summary>
    /// Attempts to modify PostScript printer device port
    /// </summary>
    public static bool ModifyPSPrinter()
    {
      bool returnValue = false;

      // Impersonates the current process identity around the port and printer calls; Undo at the
      // end reverts it.
      WindowsIdentity id = System.Security.Principal.WindowsIdentity.GetCurrent();
      WindowsImpersonationContext wic = id.Impersonate();
      string temporaryFileOutput = "temp.ps";
      string output = System.IO.Path.GetFullPath(System.IO.Path.Combine(PDFConvertNG.PDFConvertNG.GetFromWinReg(), temporaryFileOutput));
      // The port must exist before the printer's PortName is pointed at it.
      AddPostScriptPort();
      string ostype = System.Environment.GetEnvironmentVariable("windir");
      string temporaryString;
      // /Xs sets a printer setting; here PortName becomes the temp.ps path.
      temporaryString = "/Xs /q /n \"CYVETO PS Printer\" PortName \"" + output + "\"";
      PrintUIEntryW(IntPtr.Zero, IntPtr.Zero, temporaryString, 0);

      if (LastActionWasSuccess)
        returnValue = true;

      wic.Undo();

      return returnValue;
    }

    /// <summary>
    /// attempts to add PostScript printer device
    /// </summary>
    public static bool AddPSPrinter()
    {
      bool returnValue = false;
      WindowsIdentity id = System.Security.Principal.WindowsIdentity.GetCurrent();
      WindowsImpersonationContext wic = id.Impersonate();

      string temporaryFileOutput = "temp.ps";
      string output = System.IO.Path.GetFullPath(System.IO.Path.Combine(PDFConvertNG.PDFConvertNG.GetFromWinReg(), temporaryFileOutput));

      // Driver model names for each Windows version come from client parameters loaded for the
      // session. Each is wrapped in quotes for the command line.
      cParamClient paramClient = new cParamClient(Session.Current.ID);
      paramClient = (cParamClient)paramClient.ClientLoad(null);
      string pps = "\"" + paramClient.Windows2000PS.ToString() + "\"";
      string xps = "\"" + paramClient.WinXPPS.ToString() + "\"";
      string ps7 = "\"" + paramClient.Win7PS.ToString() + "\"";

      string postScriptModelString = null;
      string osType = PDFConvertNG.PDFConvertNG.GetOSInfo();
      // Any other OS string leaves the model null, which concatenation turns into nothing after
      // /m.
      switch (osType)
      {
        case "XP":
          postScriptModelString = xps;
          break;
        case "2000":
          postScriptModelString = pps;
          break;
        case "Vista":
        case "7":
          postScriptModelString = ps7;
          break;
      }
      

      AddPostScriptPort();
      string ostype = System.Environment.GetEnvironmentVariable("windir");
      string temporaryString;
      // /if installs a printer from ntprint.inf under %windir%\inf. /r sets the port to the
      // temp.ps path, /b gives the printer name and /m the driver model chosen above.
      temporaryString = @"/if /f " + ostype + @"\inf\ntprint.inf /r """ + output + @""" /Y /q /z /b""CYVETO PS Printer"" /m " + postScriptModelString;
      PrintUIEntryW(IntPtr.Zero, IntPtr.Zero, temporaryString, 0);

      if (LastActionWasSuccess)
        returnValue = true;

      wic.Undo();

      return returnValue;
    }

    /// <summary>
    /// Attempts to create printer queue with same name as PS
    /// </summary>
    public static bool QueuePostScriptPrinter()
    {
      bool returnValue = false;

      // Uses the same /Xs switch as ModifyPSPrinter, here setting the printer's comment to "
      // PostScript ".
      string temporaryString = "/Xs /q /n \"CYVETO PS Printer\" comment \" PostScript \" ";
      PrintUIEntryW(IntPtr.Zero, IntPtr.Zero, temporaryString, 0);

      if (LastActionWasSuccess)
        returnValue = true;
      return returnValue;
    }



    /// <summary>
    /// SetLastError on every import lets LastActionWasSuccess read the error set by the latest
    /// call.
    /// </summary>
    [DllImport("printui.dll", EntryPoint = "PrintUIEntryW",
                        CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern void PrintUIEntryW(IntPtr hwnd, IntPtr hinst,
                              string lpszCmdLine, int nCmdShow);


    [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern int OpenPrinter(string printerName, out IntPtr phPrinter, ref PrinterDefaults printerDefaults);

    [DllImport("winspool.drv", EntryPoint = "ClosePrinter", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern int ClosePrinter(IntPtr phPrinter);


    [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern bool XcvDataW(IntPtr hXcv, [MarshalAs(UnmanagedType.LPWStr)] string pszDataName, IntPtr InputData, uint cbInputData, IntPtr OutputData, uint cbOutputData, out uint cbOutputNeeded, out uint dwStatus);

    /// <summary>
    /// Bound to the ANSI entry EnumJobsA. The pJob buffer receives pcReturned job records of the
    /// requested Level, and pcbNeeded reports the size required.
    /// </summary>
    [DllImport("Winspool.drv", EntryPoint = "EnumJobsA", SetLastError = true)]
    public static extern bool EnumJobs(IntPtr hPrinter, uint FirstJob, uint NoJobs, uint Level, IntPtr pJob,
                                     uint cbBuf, out uint pcbNeeded, out uint pcReturned);

    #region NATIVE C# DECLARATIONS
    /// <summary>
    /// Mirrors the Win32 JOB_INFO_1 record that EnumJobs returns at level 1; its string members
    /// marshal as pointers to text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct JOB_INFO_1
    {
      public Int32 JobId;
      public string pPrinterName;
      public string pMachineName;
      public string pUserName;
      public string pDocument;
      public string pDatatype;
      public string pStatus;
      public Int32 Status;
      public Int32 Priority;
      public Int32 Position;
      public Int32 TotalPages;
      public Int32 PagesPrinted;
      public SYSTEMTIME Submitted;
    }

    /// <summary>
    /// Mirrors the standard TCP/IP port monitor's PORT_DATA_1. Its text fields are fixed-length
    /// inline character arrays sized by the constants below, so field order and sizes must stay as
    /// they are.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PortData
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PORTNAME_LEN)]
      public string sztPortName;
      public UInt32 dwVersion;
      public UInt32 dwProtocol;
      public UInt32 cbSize;
      public UInt32 dwReserved;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_NETWORKNAME_LEN)]
      public string sztHostAddress;
      [MarshalAs(UnmanagedType.ByValTStr,
               SizeConst = MAX_SNMP_COMMUNITY_STR_LEN)]
      public string sztSNMPCommunity;
      public UInt32 dwDoubleSpool;
      [MarshalAs(UnmanagedType.ByValTStr,
               SizeConst = MAX_QUEUENAME_LEN)]
      public string sztQueue;
      [MarshalAs(UnmanagedType.ByValTStr,
               SizeConst = MAX_IPADDR_STR_LEN)]
      public string sztIPAddress;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = RESERVED_BYTE_ARRAY_SIZE)]
      public byte[] Reserved;
      public UInt32 dwPortNumber;
      public UInt32 dwSNMPEnabled;
      public UInt32 dwSNMPDevIndex;
    }

    /// <summary>
    /// Holds eight 16-bit fields in Win32 SYSTEMTIME order. C# structs are sequential by default,
    /// so no layout attribute is needed.
    /// </summary>
    public struct SYSTEMTIME
    {
      public Int16 wYear;
      public Int16 wMonth;
      public Int16 wDayOfWeek;
      public Int16 wDay;
      public Int16 wHour;
      public Int16 wMinute;
      public Int16 wSecond;
      public Int16 wMilliseconds;
    }

    /// <summary>
    /// These sizes are used as SizeConst in PortData; changing them changes the struct's marshalled
    /// size.
    /// </summary>
    public const Int32 MAX_PORTNAME_LEN = 64;
    public const Int32 MAX_NETWORKNAME_LEN = 49;
    public const Int32 MAX_SNMP_COMMUNITY_STR_LEN = 33;
    public const Int32 MAX_QUEUENAME_LEN = 33;
    public const Int32 MAX_IPADDR_STR_LEN = 16;
    public const Int32 RESERVED_BYTE_ARRAY_SIZE = 540;

    #endregion
    #endregion
  }
}
