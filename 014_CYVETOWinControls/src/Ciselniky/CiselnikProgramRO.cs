using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikProgramRO.
	/// </summary>

  public class CiselnikProgramRO : AvCiselnik, AvICiselnik
  {
		private System.ComponentModel.Container components = null;

    /// <summary>
    /// Held only so the setter can use it; there is no getter, so the filter can be set but not
    /// read back.
    /// </summary>
    private string cBlokOkruh_id = null;
    public string CBlokOkruh_id
    {
      set
      {
        cBlokOkruh_id = value;
        Hashtable hParms = new Hashtable();
        // A null id leaves the earlier AdditionalParms in place, so the list stays filtered by the
        // last block that was set.
        if (cBlokOkruh_id != null)
        {
          hParms.Add("cBlokOkruh_id", cBlokOkruh_id);
          this.AdditionalParms = hParms;
        }
        // Bumps the cache version for this list before reloading, so the reload fetches fresh rows
        // and not the cached set for the old block.
        CYVETO.CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("cROProgramDD");
        NactiRucneData();
      }
    }

    public CiselnikProgramRO()
    {
			KeyField = "id";
      DisplayField="kod";     
      DetailField="nazev";
      this.AddPopupColumn("kod", "Kód podprogramu", 30);
      this.AddPopupColumn("nazev", "Název" ,80);

      this.IDProCache = "cROProgramDD";        
		  Init("cROProgramDD");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
        if (components != null) 
        {
          components.Dispose();
        }
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}

}
