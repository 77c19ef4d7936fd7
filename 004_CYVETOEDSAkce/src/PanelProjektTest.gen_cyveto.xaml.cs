/*
 * A user control whose constructor calls InitializeComponent to load its markup.
 */
namespace CYVETO.EDS.Akce
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using CYVETO.XAMLControls.Basic;
    
    
    /// <summary>
    /// PanelProjektTest
    /// </summary>
    public partial class PanelProjektTest : CYVETO.XAMLControls.Basic.CYVETOUserControl
    {
        
        public PanelProjektTest()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Overrides the hook with an empty body, adding no adjustment.
        /// </summary>
        protected override void adjustControlsMDA()
        {
        }
    }
}
