using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Akce
{
    partial class GridHarmonogram
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GridHarmonogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.DefaultDecimalPlaces = 3;
            this.IsMultiSelect = false;
            this.Name = "GridHarmonogram";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
