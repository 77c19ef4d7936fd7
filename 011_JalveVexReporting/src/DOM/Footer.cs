using System.Drawing;
using System.Drawing.Design;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;


namespace JalveVex.Reporting.DOM
{
  /// <summary>
  /// Represents a <see cref="Band"/> that prints detail summary below 
  /// all region of detail records (<see cref="DataBand.Detail"/>).
  /// </summary>
  [ToolboxBitmap(typeof(Footer))]
  public class Footer :DetailBase
    {
    #region public methods
    protected override Color GetSectionCaptionColor()
      {
      return Color.Lavender;
      }

    protected override bool CheckConditions()
      {
      // With no master band the footer prints on every call. Otherwise it prints only on the
      // master's last line.
      if(MasterBand==null) return true;
      return MasterBand.IsLastLine;
      }
    public override int SortPriority
      {
      // This value is higher than every other band type shown here (header 100, group header 200,
      // group footer 900).
      get { return 1000; } 
      }

    /// <summary>
    /// Checks whether the given <see cref="ReportControl"/> may be the parent of this <see cref="ReportControl"/>.
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public override bool IsValidParent(ReportControl c)
      {
      return c is DataBand;
      }
    #endregion public methods
    }
  }
