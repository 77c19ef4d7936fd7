using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// PictureBox s invoke pro vlakna; Skryta znamena, ze obrazek byl zamerne skryt a nema se
    /// znovu zobrazovat s viditelnosti prvku, ke kteremu patri.
    /// </summary>
    public class AvPictureBox : PictureBox
    {
        private bool skryta = false;

        public bool Skryta
        {
            get { return skryta; }
            set { skryta = value; }
        }

        public virtual object AvInvoke(Delegate method)
        {
            return AvInvoke(method, null);
        }

        /// <summary>
        /// Z jineho vlakna (s handlem) zaradi volani pres BeginInvoke, jinak vola primo.
        /// </summary>
        public virtual object AvInvoke(Delegate method, params object[] args)
        {
            object obj = null;
            try
            {
                if (IsHandleCreated && InvokeRequired)
                    obj = BeginInvoke(method, args);
                else
                    obj = method.DynamicInvoke(args);
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null && !(ex.InnerException is ArgumentException))
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return obj;
        }
    }
}
