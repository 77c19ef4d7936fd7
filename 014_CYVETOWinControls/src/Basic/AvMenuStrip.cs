using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Hlavni menu okna; polozky agend se do nej vkladaji na pozici (Add) a odebiraji z MenuItems.
    /// </summary>
    public class AvMenuStrip : MenuStrip
    {
        public ToolStripItemCollection MenuItems
        {
            get { return Items; }
        }

        /// <summary>
        /// Vlozi polozku na danou pozici.
        /// </summary>
        public void Add(int index, ToolStripItem item)
        {
            Items.Insert(index, item);
        }
    }
}
