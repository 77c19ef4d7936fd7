/*
 * Fills a "Historie" tab with a history control and forwards history loading, memory release and
 * the two table-name properties to that control. Subclasses can supply a different control by
 * overriding getFrmHistorieDoDetailu.
 */
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using System.Windows.Forms;
using System.ComponentModel;

namespace CYVETO.WinControls.Agendy
{
    public class TabPageHistorie : AvTabPage
    {
        public TabPageHistorie()
        {
            frmHistorie = getFrmHistorieDoDetailu();

            this.Controls.Add(frmHistorie);
            frmHistorie.Dock = DockStyle.Fill;

            this.Text = "Historie";
        }

        /// <summary>
        /// The constructor calls this override before a subclass constructor body runs, so an
        /// override must not rely on fields that such a body assigns.
        /// </summary>
        protected virtual frmHistorieDoDetailu getFrmHistorieDoDetailu()
        {
            return new frmHistorieDoDetailu();
        }

        public void FreeMemory()
        {
            frmHistorie.FreeMemory();
        }

        public void NactiHistorii(string idObjektu)
        {
            frmHistorie.NactiHistorii(idObjektu);
        }

        private frmHistorieDoDetailu frmHistorie;

        /// <summary>
        /// DefaultValue affects only the designer; the actual value is read from and written to
        /// frmHistorie.
        /// </summary>
        [DefaultValue("NO_TABLE_DEFINED")]
        public string ObjectTable
        {
            get
            {
                return frmHistorie.ObjectTable;
            }
            set
            {
                frmHistorie.ObjectTable = value;
            }
        }

        [DefaultValue("NO_TABLE_DEFINED")]
        public string SQLObjectName
        {
            get
            {
                return frmHistorie.SQLObjectName;
            }
            set
            {
                frmHistorie.SQLObjectName = value;
            }
        }
    }
}
