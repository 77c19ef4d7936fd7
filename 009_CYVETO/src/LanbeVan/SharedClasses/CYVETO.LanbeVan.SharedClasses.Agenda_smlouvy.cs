/*
 * Declares AgendaSmlouvy, which holds only a two-value Platnost enum: Platne and Neplatne.
 */
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Basic;
using CYVETO.LanbeVan.SharedClasses;

namespace CYVETO.LanbeVan.SharedClasses
{
  public class AgendaSmlouvy
  {
        public enum Platnost
        {
            Platne,
            Neplatne,
        }

  }
}
