/*
 * Decides when a group footer band prints: always without a master band, on the master band's last
 * line, or when the Group value set during a Generate event differs from the one kept in
 * lastGroup.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using System.Windows.Forms;

namespace JalveVex.Reporting.DOM
{
  /// <summary>
  /// Represents a group footer percolated section <see cref="Band"/>.
  /// </summary>
  [ToolboxBitmap(typeof(GroupFooter))]
  public class GroupFooter : GroupBand
    {
    #region public methods

    protected override Color GetSectionCaptionColor()
      {
      return Color.Lavender;
      }
    public override int SortPriority
      {
      get { return 900; } 
      }

    protected override bool CheckConditions()
      {
      if(MasterBand==null) return true;
      if(MasterBand.IsLastLine) return true;
      
      // On the first line, Group is read once and stored so the first comparison has a real
      // previous value.
      if(MasterBand.IsFirstLine) 
        {
        RaiseGenerate();
        lastGroup=Group;
        }

      // Generate is raised again between StartPropogate and StopPropogate. If Group changed,
      // lastGroup is updated and the footer prints.
      MasterBand.StartPropogate();
      RaiseGenerate();
      MasterBand.StopPropogate();
      if(!object.Equals(lastGroup,Group))  
        {
        lastGroup=Group;
        return true;
        }
      else return false;
      }
    #endregion public methods
    }
  }
