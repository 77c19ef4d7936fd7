using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for ciselnikKodyOdvetvoveTrideni.
	/// </summary>
	public class ciselnikKodyOdvetvoveTrideni : ciselnikPredek
	{


        /// <summary>
        /// Picker for industry sectors. It stores "id" and shows "kodOdvetvi" with "nazevOdvetvi".
        /// </summary>
        public ciselnikKodyOdvetvoveTrideni()
        {
            InitializeComponent();

            this.KeyField = "id";
			this.DisplayField = "kodOdvetvi";
			DisplayWidth = 100;
			this.DetailField = "nazevOdvetvi";
            IDProCache = is_SQLSpPrefix + "eKodyOdvetvoveTrideni";
            this.AddPopupColumn("kodOdvetvi", "Kód", 60);
            this.AddPopupColumn("nazevOdvetvi", "Název", 300);

            //nastaveni pro datovani
            this.Init(is_SQLSpPrefix + "eKodyOdvetvoveTrideni" + is_SQLPostfix);

            if (SharedFramework.NotDesignMode)
            {
                this.Rok = 2009;
            }
        }

        int rok;
        public int Rok
        {
            get 
            { 
                return rok; 
            }
            // The assigned year is stored and filtered on, e.g. " rok = 2009". In design mode the
            // setter never runs, so the getter returns 0.
            set { Where = " rok = " + value; rok=value; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ciselnikKodyOdvetvoveTrideni
            // 
            this.DisplayWidth = 80;
            this.Name = "ciselnikKodyOdvetvoveTrideni";
            this.ResumeLayout(false);

        }
	}
}
