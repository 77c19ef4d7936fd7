// Stand-in for DevExpress.XtraEditors.Controls.ButtonPressedEventArgs and its handler (DevExpress WinForms).
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Carries the pressed EditorButton to the handler.
    /// </summary>
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }
}
