// Stand-in for DevExpress.Skins.XtraForm.FormPainter (DevExpress WinForms): handles a skinned form's window messages, as 005's FromNativeWindow calls it.
using System.Windows.Forms;
using DevExpress.Skins.Info;

namespace DevExpress.Skins.XtraForm
{
    public class FormPainter
    {
        private readonly Control owner;
        private readonly ISkinProvider provider;

        public delegate void WndProcMethod(ref Message msg);

        /// <summary>
        /// The window's own procedure, for messages the painter hands back.
        /// </summary>
        public event WndProcMethod BaseWndProc;

        public FormPainter(Control owner, ISkinProvider provider)
        {
            this.owner = owner;
            this.provider = provider;
        }

        /// <summary>
        /// The stand-in has no skins to paint, so it handles no message: it returns false and the
        /// window processes every message itself.
        /// </summary>
        public bool DoWndProc(ref Message msg)
        {
            return false;
        }
    }
}
