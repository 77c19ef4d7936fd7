using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using System.Windows.Forms;

namespace JalveVex.Reporting.DOM
{
  /// <summary>
  /// Represents a header percolated sectioni <see cref="Band"/>.
  /// </summary>
  [ToolboxBitmap(typeof(Header))]
  public class Header : DetailBase
    {
    #region public methods

    #region public properties
    /// <summary>
    /// Specifies whether header should be repeated every page
    /// </summary>
    [DefaultValue(false), Category("Render"), Stored(StoredModes.Value)]
    public bool RepeatEveryPage
      {
      get { return repeatEveryPage; }
      set { repeatEveryPage=value; }
      }
    /// <summary>
    /// Specifies whether header should be repeated every column
    /// </summary>
    [Category("Render")]
    [DefaultValue(false), Stored(StoredModes.Value)]
    public bool RepeatEveryColumn
      {
      get { return repeatEveryColumn; }
      set { repeatEveryColumn=value; }
      }    
    #endregion public properties

    protected override Color GetSectionCaptionColor()
      {
      return Color.Lavender;
      }
    public override int SortPriority
      {
      get { return 100; } 
      }

    protected override bool CheckConditions()
      {
      if(MasterBand==null) return true;

      // With no master band the header always prints. Otherwise it prints on the first line, and
      // RepeatEveryColumn also repeats it on a new page, while RepeatEveryPage alone does not
      // repeat it on a new column.
      return MasterBand.IsFirstLine ||
              (MasterBand.NewPageRender && (this.RepeatEveryPage || this.RepeatEveryColumn)) ||
              (MasterBand.NewColumnRender && this.RepeatEveryColumn);
      }
    /// <summary>
    /// Checks whether the given <see cref="ReportControl"/> may be the parent of this <see cref="ReportControl"/>.
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    public override bool IsValidParent(ReportControl c)
      {
      // A header must sit inside a DataBand, whose IsFirstLine and break flags decide when it
      // prints.
      return c is DataBand;
      }
    #endregion public methods

    #region privates
    private bool repeatEveryPage=false;
    private bool repeatEveryColumn=false;
    #endregion
    }
  }
