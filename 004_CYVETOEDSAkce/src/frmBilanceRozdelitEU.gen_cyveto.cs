using System;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;

#pragma warning disable 0169
#pragma warning disable 1591

namespace CYVETO.EDS.Akce {
	
	// generátor/form.frmBilanceRozdelitEU.gen_cyveto.cs(190): frmBilanceRozdelitEU_gen
	public partial class frmBilanceRozdelitEU : CYVETOBaseEditForm {
	
		/// <summary>
		/// Edit dialog that splits one budget row's EU spending into an eligible part and a
		/// retroactively ineligible part, keeping their sum fixed at the first values loaded.
		/// </summary>
		public frmBilanceRozdelitEU(PraAgenda agenda) : base(agenda) {
			InitializeComponent();
			// generátor/form.frmBilanceRozdelitEU.gen_cyveto.cs(195): ReadLookups
			ReadLookups();
		}
		
		/// <summary>
		/// The eligible amount. Its box is read-only and is recalculated whenever the ineligible
		/// amount changes.
		/// </summary>
		public CYVETO.CYVETOFramework.DBDecimal Uznatelny {
			get {
				return 
					txtVydajUznatelnyEU.Hodnota;
			}
			// Only the first non-null value is kept as the origin, so later assignments show in
			// the box but do not move the fixed total.
			set {
				// default.t5(4225):     / Zjistím původní uživatelem změněnou hodnotu
				if (uznatelnyOrigin.IsNull)
				{
					uznatelnyOrigin = value;
				}
				txtVydajUznatelnyEU.Hodnota = value;
			}
		}
		
		public CYVETO.CYVETOFramework.DBDecimal Neuznany {
			get {
				return 
					txtZpetneNeuznanyEU.Hodnota;
			}
			// Same rule as for Uznatelny: the first non-null value becomes the origin used by the
			// recalculation.
			set {
				// default.t5(4225):     / Zjistím původní uživatelem změněnou hodnotu
				if (neuznanyOrigin.IsNull)
				{
					neuznanyOrigin = value;
				}
				txtZpetneNeuznanyEU.Hodnota = value;
			}
		}
		
		/// <summary>
		/// These start null, so the first setter call with a real value fills them. After that they
		/// are never reset on this form.
		/// </summary>
		private DBDecimal uznatelnyOrigin = (string)null;
		private DBDecimal neuznanyOrigin = (string)null;
		
		      /// <summary>
		      /// The row number and the eligible amount are locked. The eligible amount is only
		      /// ever derived from the ineligible amount the user types.
		      /// </summary>
		      protected override void AdjustControls()
		      {
		          base.AdjustControls();
		          txtCisloRadkuBilance.Enabled = false;
		          txtVydajUznatelnyEU.Enabled = false;
		      }

		// default.t5(2649):  // Aplikační frmBaseEdit.Setvisiblebutton act

		      protected override void setVisibleButtons()
		      {
		          
		   // default.t5(1196):  skript : Nastavení tlačítek pro EDIT forma
		          base.btnUloz.ItemUlozAPridej.Visible = false;
		          // The menu is refreshed so the hidden "save and add" item disappears right away.
		          btnUloz.RefreshMenu();
		          
		      }
		      
		// default.t5(3212):  // Forma na editaci detailu bilancí akcí v členění EDS

		      protected override void AddEventsToControls()
		      {
		          base.AddEventsToControls();
		   // default.t5(9697): / Add event to text box "ZpetneNeuznanyEU"
		          txtZpetneNeuznanyEU.CYVETOTextChanged += new CYVETOTextChangedEventHandler(txtZpetneNeuznanyEU_CYVETOTextChanged);
		          // Save closes the dialog with Ok. The caller reads Uznatelny and Neuznany
		          // afterwards.
		          base.btnUloz.ItemUloz.Click += new EventHandler(Ulozit_Click);
		      }
		      
		      protected override void adjustControlsMDA()
		      {
		          
		   // default.t5(9329):  FormA < CYVETOBaseEditForm > Definice formy
		          NadpisNadForm = "Rozdělení výdajů EU";
		      }
		      
		      private void Ulozit_Click(object sender, EventArgs e)
		      {
			   // default.t5(3992): / Setting state determine what happend to data after form close
			      CYVETODialogResult = CYVETODialogResult.Ok;

		  	   // default.t5(9284): / Close form with that dialog result...everything else after that happens in form OnClose
		          CloseWithDialogResult(CYVETODialogResult.Ok);
		      }
    
		      /// <summary>
		      /// Keeps the total of the two amounts unchanged. For example, with origins of 100
		      /// eligible and 20 ineligible, typing 50 ineligible gives 100 + 20 - 50 = 70
		      /// eligible.
		      /// </summary>
		      protected void txtZpetneNeuznanyEU_CYVETOTextChanged(object sender, CYVETOTextChangedEventArgs e)
		      {

			      // default.t5(9729): / Výpočet výdajů EU - uznatelný
			      txtVydajUznatelnyEU.Hodnota = uznatelnyOrigin + neuznanyOrigin - txtZpetneNeuznanyEU.Hodnota;

		      }
	}
}

#pragma warning restore 0169
#pragma warning restore 1591
