/*
 * Extends the agenda lookup with two optional filters, an agenda id and excluding entries valid
 * from a future date. Both are folded into VratRowFilter. Each setter clears Key on a real change
 * and reapplies the filter to CurrentDataView.
 */
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;

namespace CYVETO.SpolCiselniky.ERMS
{
  /// <summary>
  /// Číselník agend případně s příslušnou věcnou skupinou
  /// </summary>
  [MDANameAttribute("CYVETOSpolCiselniky:CiselnikERMSAgendaVecnaSkupina")]
  public class CiselnikERMSAgendaVecnaSkupina : CiselnikERMSAgendaVecnaSkupinaGen
  {
    /// <summary>
    /// Empty string means no agenda filter.
    /// </summary>
    private string agenda = "";
    private bool nebratBudouci = false;

    protected override void InitializeFromMDA()
    {
      base.InitializeFromMDA();
      // Runs after the base adds its columns; DetailField still names the removed column.
      RemovePopupColumn("nazevAgendaVecnaSkupina");
    }

    [DefaultValue("")]
    public string FiltrAgenda
    {
      set
      {
        // Assigning the same value again is a no-op and keeps the current Key.
        if (value != agenda)
        {
          agenda = value;
          Key = "";
          // Setting null clears Key but does not reapply the view filter, so the previous agenda
          // filter stays on the view until the next reapplication.
          if (agenda != null && CurrentDataView != null)
            CurrentDataView.RowFilter = VratRowFilter();
        }
      }
    }

    [DefaultValue(false)]
    public bool FiltrNebratBudouci
    {
      // Any change clears Key. The filter is reapplied when a view exists.
      set
      {
        if (value != nebratBudouci)
        {
          nebratBudouci = value;
          Key = "";
          if (CurrentDataView != null)
            CurrentDataView.RowFilter = VratRowFilter();
        }
      }
    }

    /// <summary>
    /// Appends conditions to the base filter, joined with and. Example: base empty, agenda X and
    /// the flag on give " cERMSAgenda_id = 'X'  and  IsNull(platnostOd, #01.01.0001#) &lt; #date#
    /// ".
    /// </summary>
    public override string VratRowFilter()
    {
      string filtr = base.VratRowFilter();

      if (!string.IsNullOrEmpty(agenda))
      {
        if (filtr != null && filtr.Length > 0) filtr += " and ";

        filtr += string.Format(" cERMSAgenda_id = '{0}' ", agenda);
      }

      if (nebratBudouci)
      {
        if (filtr != null && filtr.Length > 0) filtr += " and ";

        // The date is the server's current time in MM.DD.RRRR form. A null platnostOd is compared
        // as 01.01.0001, so such rows always pass.
        filtr += string.Format(" IsNull(platnostOd, #01.01.0001#) < #{0}# ", CYVETO.CYVETOFramework.UserFunction.DateTimeFormat(CYVETO.CYVETOFramework.Enviroment.ServerInfo.Now, "MM.DD.RRRR"));
      }

      return filtr;
    }

  }
}
