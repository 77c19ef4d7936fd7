/*
 * Sets up a lookup keyed by id that displays kod, with nazevAgendaVecnaSkupina as the detail. The
 * popup lists kod, an untitled nazevAgendaVecnaSkupina column, nazev and nazevVecnaSkupina, each
 * at width 80. The subclass removes the untitled column again. The cache id
 * cERMSAgendaVecnaSkupina differs from the Init name.
 */
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
#region region pro PRO multikontriku (sdilena data)

using System.Data.SqlClient;
using System.Windows;
using CYVETO.XAMLControls.Custom;
#endregion

namespace CYVETO.SpolCiselniky.ERMS
{
  public class CiselnikERMSAgendaVecnaSkupinaGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikERMSAgendaVecnaSkupinaGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikERMSAgendaVecnaSkupinaGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "kod";
      this.AddPopupColumn("kod", "Kód", 80);
      DetailField = "nazevAgendaVecnaSkupina";
      this.AddPopupColumn("nazevAgendaVecnaSkupina", "", 80);
      this.AddPopupColumn("nazev", "Název", 80);
      this.AddPopupColumn("nazevVecnaSkupina", "Věcná skupina", 80);
      this.IDProCache = "cERMSAgendaVecnaSkupina";
      this.Init("cERMSAgendaVecnaSkupinaAgenda");
    }
  }
}
