/*
 * ToolStripButton that only carries a UID, a parent UID and SkrytyText. AvToolBar reads SkrytyText
 * and ImageIndex to decide whether the button shows caption and icon, the icon alone, or the text
 * alone.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Tlacitko toolbaru agendy; SkrytyText je popisek, ktery se ukazuje jen s PopiskyVzdy toolbaru.
    /// </summary>
    public class AvToolBarButton : ToolStripButton, IUID
    {
        private string uid;
        private string parentUID;
        private string skrytyText;

        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        [DefaultValue(null)]
        public string ParentUID
        {
            get { return parentUID; }
            set { parentUID = value; }
        }

        [DefaultValue(null)]
        public string SkrytyText
        {
            get { return skrytyText; }
            set { skrytyText = value; }
        }
    }
}
