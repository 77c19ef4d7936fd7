using System.Windows;

namespace CYVETO.XAMLControls.Basic
{
	public class CYVETOMessageBox
	{
		public static MessageBoxResult Show(string messageBoxText)
		{
			return CYVETOMessageBox.Show(messageBoxText, "Info", MessageBoxButton.OK, MessageBoxImage.Information);
		}

		public static MessageBoxResult Show(string messageBoxText, string caption)
		{
			return CYVETOMessageBox.Show(messageBoxText, caption, MessageBoxButton.OK, MessageBoxImage.Information);
		}
	

		
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
		{
			// In the CYVETOLadeni user type no dialog is shown and an affirmative answer is
			// returned: OK for OK and OKCancel, and Yes for every other button set.
			if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.CYVETOLadeni)
			{
				switch (button)
				{
					case MessageBoxButton.OK:
						return MessageBoxResult.OK;
					case MessageBoxButton.OKCancel:
						return MessageBoxResult.OK;
					default:
						return MessageBoxResult.Yes;
				}
			}
			else
			{
				// Working windows are hidden so they cannot cover the modal dialog, then shown
				// again after it closes. If Show throws, they stay hidden.
				CYVETO.Prizpusobeni.CYVETOAplication.Instance.cekaciOkno.HideAllWorkingWindow();
				var o = System.Windows.MessageBox.Show(messageBoxText, caption, button, icon);
				CYVETO.Prizpusobeni.CYVETOAplication.Instance.cekaciOkno.ShowAllWorkingWindow(null);
				return o;
			}
		}

		/// <summary>
		/// Používá se pouze pro testovací účely. Zobrazuje pouze OK.
		/// </summary>
		public static MessageBoxResult OnlyProsekShow(string messageBoxText)
		{
			// Always shows a dialog, even in debug mode, unlike Show.
			return MessageBox.Show(messageBoxText, "Info", MessageBoxButton.OK, MessageBoxImage.Information);
		}
	}
}
