namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;
	using CYVETO.CYVETOFramework;
	using CYVETO.Sestavy;
	using CYVETO.WinControls.CiselnikyWhere;

	#endregion

	/// <summary>
	/// Summary description for CiselnikPKPokladna.
	/// </summary>
	public class CiselnikPKPokladna : Custom.AvCiselnik, AvICiselnik
	{

		private System.ComponentModel.Container components = null;

		private bool pouzeHlavni = false;
	

		#region konstruktory
		public CiselnikPKPokladna()
		{
			try
			{
				InitializeComponent();

				KeyField="id";
				DisplayField="kodPokladny";
				DetailField="popisPokladny";

				AddPopupColumn("kodPokladny","Kód",30);
				AddPopupColumn("popisPokladny","Název pokladny",150);	

				// Width of the code part of the control, leaving room for the name.
				DisplayWidth=100;

				IDProCache="cPKPokladna";
				// The cache id cPKPokladna differs from the name passed to Init.
				Init("cPKPokladnaAgenda");
			}
			catch (Exception ex)
			{
				AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand );
			}
		}

		

		#endregion

		/// <summary>
		/// pokud je vlastnost nastavena ma se zobrazit pouze hlavni pokladna
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool PouzeHlavni
		{
			get
			{
				return pouzeHlavni;
			}
			set
			{
				// Assigning the current value does nothing, so the list is not reloaded
				// needlessly.
				if (pouzeHlavni != value)
				{
					pouzeHlavni = value;
					if (pouzeHlavni)
					{
						// The condition refers to the alias VLA, so it only works with a server
						// query that uses that alias.
						WHEre = " VLA.typPokladny='H' ";
					}
					else
					{
						WHEre = "";
					}
					// The list is reloaded right away so that the new condition applies.
					RefreshDataSet();
				}
			}
		}

		/// <summary>
		/// pokud je virtuelni nedelat nic ale v predkovi musi byt false
		/// </summary>
		/// <param name="prihlasit"></param>
		protected virtual void nastavSiPrihlPokladnu(bool prihlasit) {

		}

		/// <summary>
		/// nacte data pro ciselnik
		/// </summary>
		public override DataView DataProCiselnik
		{
			get
			{
				// Data is loaded again on every read of this property, then the hook is called
				// with false before the base view is returned.
				NactiRucneData();
			    nastavSiPrihlPokladnu(false);

				return base.DataProCiselnik;
			}
		}

		#region interface AvICiselnik

		/// <summary>
		/// Definice sestavy
		/// </summary>
		public override DefiniceSestavy DefiniceSestavy
		{
			get
			{
				return base.DefiniceSestavy;
			}
			set
			{
				base.DefiniceSestavy=value;
			}
		}

		/// <summary>
		/// metoda se provadi pouze tehdy pokud byl zmenen klic u ciselniku
		/// pokud je treba dopocitat hodnoty je to treba dat zde
		/// </summary>
		public override void ZpracujZmenuPriZadani()
		{
			// This runs only when the key of the lookup has changed. Any derived values should be
			// computed here.
			CYVETOFramework.Interfaces.VyplneneHodnoty NazvyDetail = ObjektVyplneneHodnoty;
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
