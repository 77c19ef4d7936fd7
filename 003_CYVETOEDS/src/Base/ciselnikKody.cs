/*
 * Code-list control base for this module. Only the parameterless constructor runs
 * InitializeComponent and sets Aktual and AutoWidth; the operator constructor goes straight to the
 * base. The static prefix and suffix are meant for building SQL object names, e.g. "_" + name +
 * "DD".
 */
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

using CYVETO.Sys;

namespace CYVETO.EDS.Base
{
	public class ciselnikKody : AvCiselnik, AvICiselnik
	{
		private System.ComponentModel.Container components = null;

		public ciselnikKody():base()
		{
			InitializeComponent();
			this.Aktual = true;
			this.AutoWidth = false;
		}

		/// <summary>
		/// Skips InitializeComponent and the Aktual and AutoWidth settings made by the
		/// parameterless constructor.
		/// </summary>
		public ciselnikKody (string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni):base (_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
		{}

    /// <summary>
    /// Redeclares the base property and forwards both get and set to it, so reads and writes reach
    /// the same stored value.
    /// </summary>
    public string IDProCache
    {
      get
      {
        return base.IDProCache;
      }
      set
      {
        base.IDProCache = value;
      }
    }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
      this.Text = "ciselnikKody";
		}

		protected static string is_SQLSpPrefix = "_";
		protected static string is_SQLPostfix = "DD";
	}

}
