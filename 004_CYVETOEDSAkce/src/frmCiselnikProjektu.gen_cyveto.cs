/*
 * Edit form for a project record, typed to cProjekt. DataDoFormu copies the chapter, function and
 * project-type keys plus the EDS number and name from BusObject into the controls, and DataZFormu
 * writes the same five values back. AfterDataDoFormu then fills the financing text from the
 * selected project-type lookup row.
 */
using System.Windows.Controls;
using CYVETO.EDS.Ciselniky;
using CYVETO.SpolCiselniky.EDS;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;

#pragma warning disable 0169
#pragma warning disable 1591

namespace CYVETO.EDS.Akce {
	// generátor/form.frmCiselnikProjektu.gen_cyveto.cs(159): frmCiselnikProjektu_gen
	public partial class frmCiselnikProjektu : CYVETOFormUlozAPridej<cProjekt>, IDetailForm {
	
		/// <summary>
		/// ReadLookups runs only after InitializeComponent has created the controls.
		/// </summary>
		public frmCiselnikProjektu(PraAgenda agenda) : base(agenda) {
			InitializeComponent();
			// generátor/form.frmCiselnikProjektu.gen_cyveto.cs(164): ReadLookups
			ReadLookups();
		}
		
		// default.t5(2520):  // Datové pole na formě gen
		
		    protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
		    {
		        base.AfterDataDoFormu(poAkci);

				// With a project type chosen, the statniRozpocet value of its lookup row is shown
				// as text; with no key the field is cleared. DataZFormu never writes this field
				// back.
				if (txtEKodyTypuProjektu_id.Key != null) {
		        this.txtStatniRozpocet.Text = this.txtEKodyTypuProjektu_id.CurrentDataRow["statniRozpocet"].ToString();
				} else {
		        this.txtStatniRozpocet.Text = null;
				}

		    }
	
		/// <summary>
		/// Empty override, so the base button setup does not run for this form.
		/// </summary>
		protected override void setVisibleButtons() {
		}
		
		protected override void DataDoFormu() {
				// default.t5(7440):  + fields from dB
			    txtEKodyKapitola_id.Key = BusObject.EKodyKapitola_id.ToString();
				txtCisloEDS.Text = BusObject.CisloEDS.ToString();
				txtNazev.Text = BusObject.Nazev.ToString();
			    txtEKodyFunkceStatu_id.Key = BusObject.EKodyFunkceStatu_id.ToString();
			    txtEKodyTypuProjektu_id.Key = BusObject.EKodyTypuProjektu_id.ToString();
				// default.t5(7452):  DDF, konec fields from dB
		}
		
		protected override void DataZFormu() {
			    BusObject.EKodyKapitola_id = txtEKodyKapitola_id.Key;
				base.BusObject.CisloEDS = txtCisloEDS.Text;
				base.BusObject.Nazev = txtNazev.Text;
			    BusObject.EKodyFunkceStatu_id = txtEKodyFunkceStatu_id.Key;
			    BusObject.EKodyTypuProjektu_id = txtEKodyTypuProjektu_id.Key;
				// default.t5(7461):  DZF, konec fields to dB
		}
		
		protected override void initRights() {
// default.t5(1592):  // FormMDA.initeRights
				txtEKodyKapitola_id.GuidProPravo = "isp_eProjekt_eKodyKapitola_id";
				// Each right key is the isp_eProjekt object name plus the column name, the same
				// prefix the agenda uses for history.
				txtCisloEDS.GuidProPravo = "isp_eProjekt_cisloEDS";
				txtNazev.GuidProPravo = "isp_eProjekt_nazev";
				txtEKodyFunkceStatu_id.GuidProPravo = "isp_eProjekt_eKodyFunkceStatu_id";
				txtEKodyTypuProjektu_id.GuidProPravo = "isp_eProjekt_eKodyTypuProjektu_id";
				// default.t5(1592):  konecotr   // Konec oprávnění
		}
	
		// default.t5(3875):  definice

		      protected override void adjustControlsMDA()
		      {
		          
		   // // default.t5(9329):  FormA < CYVETOBaseEditForm > Definice formy
		          NadpisNadForm = "Číselník projektů";
		      }    
    }
}

#pragma warning restore 0169
#pragma warning restore 1591
