/*
 * Declares printer access flags and a sequential struct for passing print-spooler defaults to
 * native code. PrinterAllAccess combines 0x000F0000, 0x4 and 0x8 into 0x000F000C.
 */
using System;
using System.Runtime.InteropServices;

namespace SharedClasses.DokumentyElo {
  [Flags]
  public enum PrinterAccess {
    ServerAdmin = 0x00000001,
    ServerEnum = 0x00000002,
    PrinterAdmin = 0x00000004,
    PrinterUse = 0x00000008,
    JobAdmin = 0x00000010,
    JobRead = 0x00000020,
    StandardRightsRequired = 0x000F0000,
    PrinterAllAccess = StandardRightsRequired | PrinterAdmin | PrinterUse
  }

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct PrinterDefaults {
    public IntPtr pDataType;
    public IntPtr pDevMode;
    public PrinterAccess DesiredAccess;
  }
}
