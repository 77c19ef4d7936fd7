/*
 * Names border styles with explicit values 0 through 7, so casting any int in that range yields a
 * named member.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// enum importovaný z C++
    /// </summary>
    public enum AvBorderStyles 
    {
        NoBorder = 0,
        Simple = 1,
        Flat = 2,
        HotFlat = 3,
        UltraFlat = 4,
        Style3D = 5,
        Native = 6,
        Default = 7
    };

}
