using System.ComponentModel;

namespace CYVETO.WinControls.Ciselniky
{
	public class CiselnikPlatbaPrikazStav : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
	{ 
        #region Konstruktory
        public CiselnikPlatbaPrikazStav()
        {
            // Both constructors share Init so the setup stays the same whatever base constructor
            // ran.
            Init();
        }

        /// <summary>
        /// Konstruktor pro potomka
        /// </summary>
        /// <param name="_povoleneOperatory">povolene operatory</param>
        /// <param name="_prednastavitOperator">operator ktery chce potomek prednastavit</param>
        public CiselnikPlatbaPrikazStav(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        { 
            // The base constructor with operator arguments runs first, then the shared setup.
            Init();
        }

        /// <summary>
        /// Spolecna inicializace pro vsechny rodicovske konstruktory
        /// </summary>
        public void Init()
        {
            InitializeComponent();

            KeyField = "id";
            DisplayField = "popis";
            DetailField = "popis";

            // Pokud volam ciselnik v agendě, u které nechci, aby se v ciselniku zobrazovaly data, 
            // pokud agenda neni ještě nactna, tak tam musím nastavit where na 1=2
            WHEre = "1=1";

            Init("cPlatbaPrikazStav");

            AddPopupColumn("popis", "Popis", 30);
            PopisekVisible = false;
        }

        #endregion

        #region Metody
        public void NactiData()
        {
            // Loads data on demand, for callers that populate the list manually.
            NactiRucneData();
        }
        #endregion

        #region dispose code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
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
