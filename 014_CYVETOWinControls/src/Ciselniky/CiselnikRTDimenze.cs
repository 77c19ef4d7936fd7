namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;
	using System.ComponentModel;

	using CYVETO.WinControls.CiselnikyWhere;
	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;
	using CYVETO.WinControls.Custom;
	using CYVETO.CYVETOFramework;

	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenze
	/// </summary>
	public class CiselnikRTDimenze : AvCiselnik, AvICiselnik
	{

		#region konstruktory

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Empty until a subclass or the caller sets it. The value is passed to the server as the
		/// procedura parameter.
		/// </summary>
		private string procedura = "";

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenze()
		{

			// There is no try/catch here, so an exception from Init reaches the caller.
			KeyField="id";
			DisplayField="kod";
			DetailField="popis";
			AddPopupColumn("kod","Kód",30);
			AddPopupColumn("popis","Popis",150);	

			IDProCache="cRTDimenzeCiselnik";
			Init("cRTDimenzeCiselnik");
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Procedura podle kererhoo hledame
		/// </summary>
		public string Procedura
		{
			get
			{
				return procedura;
			}
			set
			{
				procedura = value;
				// Subclasses set this after the base constructor has run Init, so the parameter is
				// added after the lookup is initialised.
				PridejAdditionalParms("procedura",value);
			}
		}

		/// <summary>
		/// doplnuje filtr v pripade uzivetvoviho trideni o to aby se tam mohly vybirat pouze posledni urovne
		/// </summary>
		/// <returns></returns>
		public override string VratRowFilter()
		{
			string filtr = base.VratRowFilter();

			// For cRTOdvetvoveTrideni only last-level rows can be chosen. For example, a base
			// filter "a=1" becomes "a=1 and JePosledniUroven = 1".
			if (procedura == "cRTOdvetvoveTrideni")
			{
				if (!string.IsNullOrEmpty(filtr)) filtr += " and ";
				filtr += "JePosledniUroven = 1";
			}


			return filtr;

		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
