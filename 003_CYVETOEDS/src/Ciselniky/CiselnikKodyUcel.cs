using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyUcel.
	/// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("EDSBase:CiselnikKodyUcel")]
    public class CiselnikKodyUcel : ciselnikPredek
	{
        #region Vytvoření a smazní komponenty
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public CiselnikKodyUcel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// při volání kiselníku je povinné nastavit values KeyField,DisplayField,DetailField a IDProCache
			this.KeyField="id";
			this.DisplayField="kod";
			this.DetailField="nazev";
			// Init below receives IDProCache plus the postfix, so KeyField, DisplayField,
			// DetailField and IDProCache must all be set before that call, as the comment above
			// requires.
			this.IDProCache=is_SQLSpPrefix + "eRSPKodyUcel";

            // Popup columns appear in this order: the purpose code and its description, then the
            // chapter code and chapter name.
            this.AddPopupColumn("kod", "Kód", 50);
            this.AddPopupColumn("nazev", "Popis", 350);
            this.AddPopupColumn("kodKapitola", "Kapitola", 50);
            this.AddPopupColumn("popisKapitola", "Název kapitoly", 350);
            
            //navazani na rodiče-databazový objekt "procedura"
			Init(this.IDProCache + is_SQLPostfix);
		}
        #endregion

        #region Clean up any resources being used.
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
        #endregion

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
