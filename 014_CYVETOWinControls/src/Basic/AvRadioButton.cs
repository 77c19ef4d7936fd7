using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// RadioButton aplikace; CYVETOChecked je stav zaskrtnuti pod jmenem shodnym s WPF prvkem.
    /// </summary>
    public class AvRadioButton : RadioButton, IUID
    {
        private string uid;

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DefaultValue(false)]
        public bool CYVETOChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

    }
}
