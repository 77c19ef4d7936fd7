/*
 * CiselnikVsPolozka is a lookup control for items. Setting properties can switch the SQL source
 * between three views: all items, the items an employee still has left, and the discount items of
 * an employee's warehouse. Each switch updates AdditionalParms, builds a cache id from the source
 * and its parameters, and calls Init. When AutomatickyPrenacitatData is true, it then reloads the
 * data and clears Key.
 */
using System;

namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikVsPolozka : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// When this is false, property changes only reconfigure the source, and the caller must
		/// call NactiData to load it.
		/// </summary>
		public bool AutomatickyPrenacitatData = true;
		private string sqlObjectName = "cVsPolozka";
		private string cZamestnanec_id = null;
		private bool vracetPouzeSlevy = false;

		public CiselnikVsPolozka() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				IDProCache = sqlObjectName;
				KeyField = "id";
				DisplayField = "kod";
				DetailField = "nazev";
				AddPopupColumn("kod", "Kód položky", 50);
				AddPopupColumn("nazev", "Název položky", 150);
				Init(sqlObjectName);
				Aktual = true;
			} catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		public string CZamestnanec_id
		{
			get { return cZamestnanec_id; }
			set {
				cZamestnanec_id = value;
				// A null employee id changes nothing. In discount mode, only the parameter is
				// updated and the source stays the same.
				if (cZamestnanec_id != null) {
					if (VracetPouzeSlevy) {
						PridejAdditionalParms("cZamestnanec_id", cZamestnanec_id);
					} else {
						PridejAdditionalParms("cZamestnanec_id", cZamestnanec_id);
						sqlObjectName = "cVSZamestnanecNarokPolozkyZbyvajici";
						PridejAdditionalParms("cZamestnanec_id", cZamestnanec_id);
						PridejAdditionalParms("jenKladne", "1");
						PridejAdditionalParms("vratitDataProCiselnik", "1");
						// The cache id includes the employee. For example, an id "abc" gives
						// "cVSZamestnanecNarokPolozkyZbyvajici-cZamestnanec_id-abc".
						IDProCache = sqlObjectName + "-cZamestnanec_id-" + cZamestnanec_id;
						Init(sqlObjectName);
						if (AutomatickyPrenacitatData) {
							NactiRucneData();
							Key = null;
							Aktual = true;
						}
					}
				}
			}
		}

		public bool VracetPouzeSlevy
		{
			get { return vracetPouzeSlevy; }
			set { 
				vracetPouzeSlevy = value;
				if (value) {
					if (cZamestnanec_id != null) {
						PridejAdditionalParms("cZamestnanec_id", cZamestnanec_id);
					} else {
						// With no employee set, a fixed all-zero GUID string is sent as
						// cZamestnanec_id.
						PridejAdditionalParms("cZamestnanec_id", "00000000-0000-0000-0000-000000000000");
					}
					sqlObjectName = "cVsPolozkaSlevySkladuZamestnance";
					IDProCache = sqlObjectName;
					Init(sqlObjectName);
					if (AutomatickyPrenacitatData) {
						NactiRucneData();
						Key = null;
						Aktual = true;
					}
				} else {
					// Turning discount mode off runs the CZamestnanec_id setter again with the
					// current value to reapply employee mode. With no employee set, that setter
					// does nothing, so the source stays as before.
					CZamestnanec_id = CZamestnanec_id;
				}
			}
		}

		public string JenKladne {
			set {
				// This is ignored in discount mode. For example, with source "cVsPolozka", no
				// employee and value "1", the cache id becomes "cVsPolozka-jenKladne-1".
				if (!VracetPouzeSlevy) {
					PridejAdditionalParms("jenKladne", value);
					IDProCache = sqlObjectName + (cZamestnanec_id != null ? "-cZamestnanec_id-" + cZamestnanec_id : "") + "-jenKladne-" + value;
					Init(sqlObjectName);
					if (AutomatickyPrenacitatData) {
						NactiRucneData();
						Key = null;
						Aktual = true;
					}
				}
			}
		}

		/// <summary>
		/// This reloads the data for the current source and clears the selection; it is meant for
		/// use when automatic reloading is off.
		/// </summary>
		public void NactiData() {
			NactiRucneData();
			Key = null;
			Aktual = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
