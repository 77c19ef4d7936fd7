using System.Windows.Forms;
using System.Data.SqlClient;

using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Ciselnik zobrazující UcetniRokyX. Vrací ID uctetniho roku.
    /// </summary>
    public class CiselnikUcetniRokSestava : Ciselniky.CiselnikUcetniRok
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public CiselnikUcetniRokSestava()
        {
            // In report filters the fiscal year is passed on as its ID rather than as displayed
            // text.
            this.CoMamVracetDoFiltru = CoMamVracetDoFiltruEnum.ID;
        }
    }
}
