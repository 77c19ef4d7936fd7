/*
 * Defines message box button sets and icons; Ok is an alias of OK, so both names share one value.
 */
using System.Windows.Forms;

namespace CYVETO.Prizpusobeni
{
	public enum CYVETOMessageBoxButtons
	{
		AbortRetryIgnore,
		OK,
		Ok = OK,
		OKCancel,
		RetryCancel,
		YesNo,
		YesNoCancel,
	}

	public enum CYVETOMessageBoxIcon
	{
		Error,
		Exclamation,
		Information,
		None,
		Question,
		Warning,
		Stop,
		Hand,
	}
}
