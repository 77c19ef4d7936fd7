using System.Drawing;

namespace CYVETO.WinControls.Interfaces
{
    /// <summary>
    /// Vlastnosti pro dynamicTexty, například Ssčkové + dynamicke texty, staticke texty atp.
    /// </summary>
    public interface IDynamicText
    {
        /// <summary>
        /// Guid pro label, používáno v DeveloperToolTipu dělaným v TextBoxy modulu
        /// </summary>
        string GuidProText { get; set; }
        /// <summary>
        /// Když true tak projde mezi text bez Guidu
        /// </summary>
        bool Ignore { get; set; }
        /// <summary>
        /// Například HeightChange je tam mazaný
        /// </summary>
        object Tag { get; set; }
        /// <summary>
        /// Velikost
        /// </summary>
        Size Size { get; set; }
        /// <summary>
        /// Hodnota
        /// </summary>
        string Text { get; set; }
        /// <summary>
        /// Pozice na formuláři
        /// </summary>
        Point Location { get; set; }        
    }
}
