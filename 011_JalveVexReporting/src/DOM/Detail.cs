using System.Collections;
using System.Drawing;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Basics.Serialization;
using System.Runtime.Remoting.Contexts;
using System.CodeDom;
using JalveVex.Reporting.Rendering;

namespace JalveVex.Reporting.DOM
{
  /// <summary>
  /// Represents a detail percolated section <see cref="Band"/> tetminated by 
  /// at least one <see cref="CrossBand"/> or <see cref="SubDocumentControl"/>.
  /// </summary>
  public class DetailBase : RegularBand
    {
    #region public fields
    /// <summary>
    /// Specify the minimum distance from the bottom of the column
    /// </summary>
    [
    TypeConverter(typeof(MeasuredFloatConverter)),
    DefaultValue(0.0f),
    ReportBindable,
    Stored(StoredModes.Value),
    Category("Render")
    ]
    public float MinSpaceAfter
      {
      get { return minSpaceAfter; }
      set { minSpaceAfter=value; }
      }
    #endregion

    #region protected methods
    protected override string GetSectionCaption()
      {
      return base.GetSectionCaption();
      }

    protected override Color GetSectionCaptionColor()
      {
      return Color.LightSteelBlue;
      }
    #endregion

    #region public methods
    /// <summary>
    /// Render a document section.
    /// </summary>
    public override void Render()
      {
      RenderInstance();
      Engine.CheckCancel();
      }
    #endregion

    #region private methods
    /// <summary>
    /// Render a document section.
    /// </summary>
    private void RenderInstance()
      {
      // When CheckConditions returns false the whole section is skipped, including its Generate
      // event. Subclasses override it to print only on chosen lines.
      if(!CheckConditions()) return;

      RaiseGenerate();

      // Stays true while no break happens. A column or page break clears it so the controls are
      // prepared again for the new area.
      bool shouldPrepareAgain=true;

      if(Visible)
        {
        if(NewColumnBefore) Engine.NewColumn();
        if(NewPageBefore) Engine.NewPage();
        
        // calculate a section height
          {
          PrepareControls();
          shouldPrepareAgain=true;
          CalculateRenderHeight();
          }

        //check the remainder of the column height
        if(Engine.ColumnsCount>1 && Engine.FreeHeight< RenderHeight+minSpaceAfter)
          {
          Engine.NewColumn();
          shouldPrepareAgain=false;
          }

        // define whether render of the new page is required
        if(Engine.FreeHeight< RenderHeight+minSpaceAfter)
          {
          Engine.NewPage();
          shouldPrepareAgain=false;
          }

        // recalculate content of the cells of the Table depending on the page width
        if(!shouldPrepareAgain)
          {
          PrepareControls();
          }

        // Calculate aggregates for this section
        ProcessAggregates();

        // grow cells in height
        GrowControls();

        // calculate caret position
        CalculateCaretPosition();

        // render section components
        RenderControls();

        // render any cross bands if present
        RenderCrossBands();

        // deny corrections of cursor
        Engine.IsClearColumn=false;
        Engine.IsClearPage=false;

        // add the height of this section to the total height of page occupied 
        UpdatePageArea();

        // create a new page after rendering of this section if needed
        if(NewPageAfter) Engine.NewPage();
        if(NewColumnAfter) Engine.NewColumn();
        }
      }
    /// <summary>
    /// Render cross bands.
    /// </summary>
    private void RenderCrossBands()
      {
      // Cross bands are collected first and rendered afterwards, outside the enumeration of
      // Controls.
      ArrayList lst=new ArrayList();
      // create a list of CrossBands existing in this section
      foreach(ReportControl c in Controls) 
        if(c is CrossBand) 
          {
          lst.Add(c);
          }
      // render these cross bands
      if(lst.Count!=0)
        {
        foreach(CrossBand cross in lst)
          cross.Render();
        // The cross state is reset only when at least one cross band was rendered.
        Engine.ResetCross();
        }
      }
    /// <summary>
    /// Calculates the cursor position.
    /// </summary>
    protected override void CalculateCaretPosition()
      {
      // For example, a render area top of 50 and UsedHeight 200 put the caret at Y = 250.
      Engine.Caret=new Vector(Engine.ColumnDX, Engine.PageRenderArea.Y+Engine.UsedHeight);
      }
    /// <summary>
    /// Adds the height of this section to the total height of page occupied.
    /// </summary>
    protected override void UpdatePageArea()
      {
      Engine.UsedHeight+=RenderHeight;
      }
    #endregion

    #region privates
    /// <summary>
    /// The default 0 reserves no extra space below the section.
    /// </summary>
    private float minSpaceAfter=0;
    #endregion
    }
  /// <summary>
  /// Represents a general purpose <see cref="Band"/> used as a detail percolated section 
  /// <see cref="Band"/> tetminated by at least one <see cref="CrossBand"/> or <see cref="SubDocumentControl"/>.
  /// </summary>
  [ToolboxBitmap(typeof(Detail))]
  public class Detail : DetailBase
    {
    #region public methods
    protected override Color GetSectionCaptionColor()
      {
      return Color.Lavender;
      }
    #endregion
    }
  }
