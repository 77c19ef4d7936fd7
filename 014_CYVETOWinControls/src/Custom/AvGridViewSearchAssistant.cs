using System.Drawing;
using System.Windows.Forms;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Napoveda hledani psanim v AvGridView: ukazuje napsany text, cervene kdyz nic neodpovida.
    /// </summary>
    public class AvGridViewSearchAssistant : Label
    {
        public AvGridViewSearchAssistant()
        {
            this.AutoSize = true;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = SystemColors.Info;
            this.ForeColor = SystemColors.InfoText;
        }

        /// <summary>
        /// Hledany text; nove hledani vraci barvy do normalu.
        /// </summary>
        public string SearchingText
        {
            get { return this.Text; }
            set
            {
                this.BackColor = SystemColors.Info;
                this.ForeColor = SystemColors.InfoText;
                this.Text = value;
            }
        }

        /// <summary>
        /// Zadny radek neodpovida hledanemu textu.
        /// </summary>
        public void Error()
        {
            this.BackColor = Color.MistyRose;
            this.ForeColor = Color.Red;
        }
    }
}
