using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
namespace CYVETO.WinControls.TwainLib
{
	#region Internal enums

	/// <summary>
	/// Any command from TWAIN domain to source
	/// </summary>
	public enum TwainCommand
	{
		/// <summary>
		/// No command
		/// </summary>
		Not = -1,
		/// <summary>
		/// Null command
		/// </summary>
		Null = 0,
		/// <summary>
		/// TransferReady command
		/// </summary>
		TransferReady = 1,
		/// <summary>
		/// CloseRequest command
		/// </summary>
		CloseRequest = 2,
		/// <summary>
		/// CloseOk command
		/// </summary>
		CloseOk = 3,
		/// <summary>
		/// DeviceEvent command
		/// </summary>
		DeviceEvent = 4
	}


	// DG constants
	/// <summary>
	/// Data relation constants
	/// </summary>
	[Flags]
	internal enum TwDG : short
	{
		/// <summary>
		/// User interface elements, such as CapSupportedCaps, ICap...
		/// </summary>
		Control = 0x0001,
		/// <summary>
		/// Image elements, such as a bitmap
		/// </summary>
		Image = 0x0002,
		/// <summary>
		/// Audio data
		/// </summary>
		Audio = 0x0004
	}
	// CAP constants - we don't need others
	/// <summary>
	/// Capabilities constants
	/// </summary>
	internal enum TwCap : short
	{
		/// <summary>
		/// Query how many images source has stored
		/// </summary>
		XferCount = 0x0001,
		/// <summary>
		/// Compression type
		/// </summary>
		ICompression = 0x0100,
		/// <summary>
		/// Supported pixel type of the source
		/// </summary>
		IPixelType = 0x0101,
		/// <summary>
		/// Units by resolution: inches, picas, cm...
		/// </summary>
		IUnits = 0x0102,
		/// <summary>
		/// Data transfer mechanism
		/// </summary>
		IXferMech = 0x0103
		} ;
	// CAP operation constants
	/// <summary>
	/// Value of DAT_CAPABILITY
	/// </summary>
	internal enum TwOn : short
	{
		/// <summary>
		/// An array of values
		/// </summary>
		Array = 0x0003,
		/// <summary>
		/// An enum
		/// </summary>
		Enum = 0x0004,
		/// <summary>
		/// Next value is an actual (current) value
		/// </summary>
		One = 0x0005,
		/// <summary>
		/// Range of values
		/// </summary>
		Range = 0x0006,
		/// <summary>
		/// Indicates that they don't care
		/// </summary>
		DontCare = -1
		}
    #endregion

	#region DAT_EVENT
	/// <summary>
	/// MSG_PROCESSEVENT Windows message structure
	/// (passed indirectly through DAT_EVENT)
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	internal struct TwEvent
	{
		/// <summary>
		/// Pointer to a Windows message (MSG structure)
		/// </summary>
		public IntPtr EventPtr;
		/// <summary>
		/// TWAIN identifier for the message
		/// </summary>
		public Int16 Message;
    }
	#endregion
}
