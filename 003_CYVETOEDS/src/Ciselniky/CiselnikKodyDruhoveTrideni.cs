/*
 * Pickers for type-classification codes. The base class binds the item code and name columns and
 * filters by year through the write-only Rok property, which defaults to 2009 outside design mode.
 * The Tree subclass keeps that setup and adds a tree-view button with four icons.
 */
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Summary description for CiselnikKodyDruhoveTrideni.
    /// </summary>
    public class CiselnikKodyDruhoveTrideni : ciselnikPredek
    {
        public CiselnikKodyDruhoveTrideni()
        {
            InitializeComponent();
            this.KeyField = "id";
            this.DisplayField = "kodPolozky";
            DisplayWidth = 100;
            this.DetailField = "nazevPolozky";
            IDProCache = is_SQLSpPrefix + "eKodyDruhoveTrideni";
            this.AddPopupColumn("kodPolozky", "Kód", 60);
            this.AddPopupColumn("nazevPolozky", "Název", 300);

            //nastaveni pro datovani
            this.Init(is_SQLSpPrefix + "eKodyDruhoveTrideni" + is_SQLPostfix);

            // This step is skipped in the designer, so design-time instances carry no year filter.
            if (SharedFramework.NotDesignMode)
            {
                // The year reaches the filter only through Rok's setter, which replaces Where.
                this.Rok = 2009;
            }
        }
        
       /// <summary>
       /// Write-only. Every assignment sets Where to the assigned year, e.g. " D.rok = 2009".
       /// </summary>
       public int Rok
        {
            set { this.Where = " D.rok = " + value; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ciselnikKodyDruhoveTrideni
            // 
            this.DisplayWidth = 80;
            this.Name = "ciselnikKodyDruhoveTrideni";
            this.ResumeLayout(false);
        }

        

    }

    public class CiselnikKodyDruhoveTrideniTree : CiselnikKodyDruhoveTrideni
    {
        public CiselnikKodyDruhoveTrideniTree()
    {
            // Common folder prefix for the four icon paths below.
            string IkonryCesta = "\\Images\\EDS\\";

        	// nastaveni buttonu stromu
            CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams btnParam = new CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams();

            // The base constructor has already set KeyField to id, so tree nodes are identified by
            // the same column as the picker key.
            btnParam.Column_id = this.KeyField;
			btnParam.Column_parent_id = "eKodyDruhoveTrideni_ID";
			btnParam.Column_isSelectAllowed = "vybratelny";
			btnParam.UseRowFilter = true;
			btnParam.Column_text = "proStrom";
			btnParam.Column_imageIndexField = "ikona";
			btnParam.Pictures = new string[] { IkonryCesta + "EDS_Kolecko.ico", 
                IkonryCesta + "EDS_Vydaje_Bloky_d.ico", IkonryCesta + "EDS_Vydaje_Okruhy_d.ico", IkonryCesta + "EDS_Vydaje_Mnozina.ico" 
			};
			btnParam.Width = 600;

			this.AddTreeViewButton(btnParam);


    }
}

}
