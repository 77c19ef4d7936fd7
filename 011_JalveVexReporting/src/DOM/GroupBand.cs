using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using JalveVex.Basics;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.DOM
{
  /// <summary>
  /// Represents a group percolated section <see cref="Band"/>.
  /// </summary>
  [ToolboxBitmap(typeof(GroupBand))]
  public class GroupBand : DetailBase
    {
    #region public fields
    /// <summary>
    /// gets/sets the value of the group: it's used to trace group change-value
    /// </summary>
    [ReportBindable, Category("Render"), Browsable(false)]
    public object Group
      {
      // Compared with lastGroup through object.Equals, so boxed values compare by value and null
      // is handled.
      get { return group; }
      set { group=value; }
      }
    #endregion public fields

    #region protected methods
    protected override Color GetSectionCaptionColor()
      {
      return Color.Lavender;
      }

    /// <summary>
    /// Checks whether the given <see cref="ReportControl"/> may be the parent of this <see cref="ReportControl"/>.
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public override bool IsValidParent(ReportControl c)
      {
      // Group bands may only be placed inside a DataBand, whose line state drives their
      // conditions.
      return c is DataBand;
      }
    #endregion protected methods

    #region privates
    /// <summary>
    /// Shared by GroupHeader and GroupFooter to detect a change. It starts as null until the first
    /// line sets it.
    /// </summary>
    internal object lastGroup=null;
    private object group=null;
    #endregion
    }
  }
