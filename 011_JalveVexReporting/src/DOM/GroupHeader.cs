/*
 * Decides when a group header band prints: always without a master band, on the first line,
 * whenever Group differs from lastGroup, and on new pages or columns when its repeat flags ask for
 * it.
 */
using System;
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
  /// Represents a group header percolated section <see cref="Band"/>.
  /// </summary>
  [ToolboxBitmap(typeof(GroupHeader))]
  public class GroupHeader : GroupBand
    {
    #region public methods

    protected override Color GetSectionCaptionColor()
      {
      return Color.Lavender;
      }
    public override int SortPriority
      {
      get { return 200; } 
      }

    protected override bool CheckConditions()
      {
      if(MasterBand==null) return true;

      // Generate is raised before the comparison so handlers can set Group for the current line.
      RaiseGenerate();

      if(MasterBand.IsFirstLine || !object.Equals(lastGroup,Group))  
        {
        lastGroup=Group;
        return true;
        }

      // Either flag repeats the header on a new page, but only RepeatEveryColumn repeats it on a
      // new column. With RepeatEveryPage alone, a new column gives false.
      return (MasterBand.NewPageRender && ( RepeatEveryPage || RepeatEveryColumn))||
        (MasterBand.NewColumnRender && RepeatEveryColumn);
      }
    /// <summary>
    /// Specifies whether header should be repeated every page
    /// </summary>
    [DefaultValue(false), Category("Render"), Stored(StoredModes.Value)]
    public bool RepeatEveryPage
      {
      get { return repeatEveryPage; }
      set { repeatEveryPage=value; }
      }
    [Category("Render")]
    [DefaultValue(false), Stored(StoredModes.Value)]
    public bool RepeatEveryColumn
      {
      get { return repeatEveryColumn; }
      set { repeatEveryColumn=value; }
      }    
    #endregion public methods

    #region privates

    private bool repeatEveryPage=false;
    private bool repeatEveryColumn=false;
    #endregion
    }
  }
