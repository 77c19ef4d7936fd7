/*
 * Shared base for the code-list controls here. It turns on Aktual and turns off AutoWidth in the
 * parameterless constructor. When AvTrace.BezimBezDatabaze is set, it swaps the data source for a
 * DataFromcDataFormu reading local form data. PouzijVazbu forwards its value as an extra
 * "pouzijVazbu" parameter.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.EDS.Ciselniky
{
	public class ciselnikPredek:AvCiselnik,AvICiselnik
	{
    private System.ComponentModel.Container components = null;

		public ciselnikPredek():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

      this.Aktual = true;
      this.AutoWidth = false;
		}

    public string PouzijVazbu
    {
			set
			{
				// Write-only: each assignment is passed on as the "pouzijVazbu" additional
				// parameter.
				PridejAdditionalParms("pouzijVazbu", value);
			}
		}

		public ciselnikPredek(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
		{
		}

    protected override CYVETO.CYVETOFramework.IDataSource GetIDataSource(string sqlobjectname)
    {
      CYVETO.CYVETOFramework.IDataSource dataSource;
      // Without a database the source is keyed by IDProCache, not by sqlobjectname. A derived
      // class therefore has to set IDProCache before data is loaded, as the constructors here do
      // ahead of Init.
      if (CYVETO.Sys.AvTrace.BezimBezDatabaze)
        dataSource = new CYVETO.EDS.Base.DataFromcDataFormu(this.IDProCache, CYVETO.CYVETOFramework.Session.Current.ID);
      else
        dataSource = base.GetIDataSource(sqlobjectname);
      return dataSource;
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
      this.Text = "ciselnikPredek";
		}

		protected static string is_SQLSpPrefix = "_";
		protected static string is_SQLPostfix = "DD";
	}

}
