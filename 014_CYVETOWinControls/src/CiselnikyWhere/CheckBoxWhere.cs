using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru pro logicky sloupec (ano / ne / nezadano).
    /// </summary>
    public class CheckBoxWhere : ObecnyCheckBoxButtonAnoNeWhere
    {
        private bool readFromSQLServer;

        /// <summary>
        /// readFromSQLServer: podminka jde na SQL server (isnull(sloupec, 0)=1), jinak se filtruji
        /// nactena data (isnull(sloupec, false)=true).
        /// </summary>
        public CheckBoxWhere(bool readFromSQLServer)
        {
            this.readFromSQLServer = readFromSQLServer;
        }

        public override string VratVyrazWhere(bool cesky)
        {
            string vyraz = base.VratVyrazWhere(cesky);
            if (vyraz == null || readFromSQLServer)
                return vyraz;
            foreach (Control ctrl in Controls)
                if (ctrl is AvCheckBox)
                    return " isnull(" + UID + ", false)=" + (((AvCheckBox)ctrl).Checked ? "true" : "false");
            return vyraz;
        }
    }
}
