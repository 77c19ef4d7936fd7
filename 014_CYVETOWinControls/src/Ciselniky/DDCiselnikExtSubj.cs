/*
 * Sets up an AvCiselnik lookup of external subjects from cExterSubjCiselnik, keyed by id, with
 * nazev shown, rico as detail and Aktual set. The popup lists name, address, IČ, ISDS ID and type.
 * The optional BeforeAgendaShow callback runs each time the agenda id is requested.
 */
using System.ComponentModel;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;


namespace CYVETO.WinControls.Ciselniky
{
    public class DDCiselnikExtSubj : AvCiselnik, AvICiselnik
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private EmptyDelegate beforeAgendaShow = null;

        public DDCiselnikExtSubj()
		{
			InitializeComponent();
			Aktual = true;
			KeyField = "id";
			DisplayField = "nazev";
			DetailField = "rico";
			IDProCache = "cExterSubj";
            AddPopupColumn("nazev", "Jméno / Název", 100);
			AddPopupColumn("adresa", "Adresa", 300);
			AddPopupColumn("ico", "IČ", 100);
			AddPopupColumn("idISDSSchranka", "ISDS ID", 100);
            AddPopupColumn("cSSISDSZprava_senderType_long", "Typ", 60);
			Init("cExterSubjCiselnik");
		}
        public EmptyDelegate BeforeAgendaShow { get { return beforeAgendaShow; } set { beforeAgendaShow = value; } }

        /// <summary>
        /// Invokes the callback, if one is set, before returning the fixed agenda id
        /// "SS_EXTERNI_SUBJEKTY". An exception in the callback escapes before any id is returned.
        /// </summary>
        public override string GetIdProAgenduNaCudliku()
        {
            if (beforeAgendaShow != null)
                beforeAgendaShow();
            return ("SS_EXTERNI_SUBJEKTY");    
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// CiselnikExtSubj
			//
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }

}
