/*
 * A date picker that starts in the short date format and handles key messages itself, bypassing
 * the parent's key preview.
 */
using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
	public class CustomDateTimePicker : DateTimePicker
	{
        public CustomDateTimePicker()
        {
            Format = DateTimePickerFormat.Short;
        }
        protected override bool ProcessKeyMessage(ref Message m)
        {
            return ProcessKeyEventArgs(ref m);
        }
	}

}
