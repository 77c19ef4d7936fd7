/*
 * CiselnikUtvar is a lookup control for organisational units. Its rows are filtered either by the
 * current session's organisational structure, by structures valid today, or not at all. The filter
 * is written as keys in AdditionalParms by the static SetParamOrganizacniStrukturaStav, which
 * works through the ICiselnik interface so other lookups can reuse it. Both constructors go
 * through the private Init, which replaces AdditionalParms and selects the session-structure
 * filter. The three subclasses change this default: one allows multiple selection through a
 * temporary table, one switches to the structures valid today, and one removes the filter.
 */
using System;
using System.Collections;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikUtvar : AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik, ICiselnikUtvar {
		private System.ComponentModel.Container components = null;
		private VyberPodleOrgStrukturaStav organizacniStrukturaStav;
		private string modul = null;

		public string Modul {
			get { return modul; }
			set {
				// A null value removes the "modul" key instead of storing null.
				modul = value;
				if (value == null) SmazAdditionalParms("modul");
				else PridejAdditionalParms("modul", value);
			}
		}

		public VyberPodleOrgStrukturaStav OrganizacniStrukturaStav {
			get { return organizacniStrukturaStav; }
			set {
				// The setter acts only when the value changes. Assigning the same value again does
				// not restore keys that were removed in the meantime.
				if (organizacniStrukturaStav != value) {
					organizacniStrukturaStav = value;
					SetParamOrganizacniStrukturaStav(this, value);
				}
			}
		}

		public static void SetParamOrganizacniStrukturaStav(ICiselnik self, VyberPodleOrgStrukturaStav value) {
			// When the current session has no ID, the parameters are left exactly as they were.
			if (!CYVETO.CYVETOFramework.Session.Current.ID.IsNull) {
				// Each branch removes the keys of the other modes, so only one kind of structure
				// filter stays active.
				if (value == VyberPodleOrgStrukturaStav.JenZUzivatelskiStruktury) {
					self.SmazAdditionalParms("organizacniStrukturaStav");
					self.SmazAdditionalParms("join");
					self.PridejAdditionalParms("cOrganizacniStruktura_id", CYVETO.CYVETOFramework.Session.Current.COrganizacniStruktura_id.ToString());
				} else if (value == VyberPodleOrgStrukturaStav.AktualnePlatne) {
					self.SmazAdditionalParms("organizacniStrukturaStav");
					self.SmazAdditionalParms("cOrganizacniStruktura_id");
					// This adds a "join" parameter containing an SQL inner join to the
					// accounting-year table. It keeps only rows whose structure's platiOd/platiDo
					// range contains the current date by calling dbo.fnc_ValidOdDo against the
					// query's HL alias.
					self.PridejAdditionalParms("join", "inner join " + CYVETO.CYVETOFramework.DBNameAtribute.Get(typeof(CYVETO.CYVETOFramework.Common.CUcetniRok)) + " " + CYVETO.CYVETOFramework.DBNameAtribute.Get(typeof(ICiselnikUtvar)) + "_UCETNI_ROK on " + CYVETO.CYVETOFramework.DBNameAtribute.Get(typeof(ICiselnikUtvar)) + "_UCETNI_ROK.cOrganizacniStruktura_id = HL.cOrganizacniStruktura_id and dbo.fnc_ValidOdDo(" + CYVETO.CYVETOFramework.DBNameAtribute.Get(typeof(ICiselnikUtvar)) + "_UCETNI_ROK.platiOd, " + CYVETO.CYVETOFramework.DBNameAtribute.Get(typeof(ICiselnikUtvar)) + "_UCETNI_ROK.platiDo, GETDATE()) = 1");
				} else if (value == VyberPodleOrgStrukturaStav.Vse) {
					self.SmazAdditionalParms("organizacniStrukturaStav");
					self.SmazAdditionalParms("cOrganizacniStruktura_id");
					self.SmazAdditionalParms("join");
				} else if (value != 0) {
					self.PridejAdditionalParms("organizacniStrukturaStav", ((char)value).ToString());
				} else {
					self.SmazAdditionalParms("organizacniStrukturaStav");
				}
			}
		}

		private void setAdditionalParm_DBString(string key, string value) {
			// This adds the key or overwrites it, which avoids the exception Hashtable.Add throws
			// for an existing key.
			if (!AdditionalParms.ContainsKey(key)) AdditionalParms.Add(key, value);
			else AdditionalParms[key] = value;
		}


		public CiselnikUtvar() {
			Init();
		}

		public CiselnikUtvar(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni) {
			Init();
		}

		private void Init() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Creating a new hashtable here throws away any parameters set before Init,
				// including any from the base constructor.
				AdditionalParms = new System.Collections.Hashtable();
				// The structure filter is set before Init(...) so the first load is already
				// limited to the session's structure.
				OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.JenZUzivatelskiStruktury;

				KeyField = "id";
				DisplayField = "kodUtvaru";
				DetailField = "uplnyNazevUtvaru";
				IDProCache = "cUtvar";
				AddPopupColumn("kodUtvaru", "Kód", 30);
				AddPopupColumn("uplnyNazevUtvaru", "Název", 80);
				Init("cRZUtvarCiselnik");
			}

			catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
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

	// **************************************************************************
	// **************************************************************************
	public class CiselnikUtvarMulti : CiselnikUtvar {
		public CiselnikUtvarMulti() : base() { }

		/// <summary>
		/// These overrides turn on multiple selection and the use of a temporary table for this
		/// variant.
		/// </summary>
		public override bool Multiselect { get { return true; } }
		public override bool UseTempTable { get { return true; } }
	}
	public class CiselnikUtvarAktualniDatum : CiselnikUtvar {
		public CiselnikUtvarAktualniDatum() : base() { 
			// The base constructor has already applied JenZUzivatelskiStruktury, and this call
			// comes after it.
			SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.AktualnePlatne);
		}
		public CiselnikUtvarAktualniDatum(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni) {
			SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.AktualnePlatne);
		}

	}
	public class CiselnikUtvarAll : CiselnikUtvar {
		public CiselnikUtvarAll() : base() {
			// Vse differs from the value Init set, so the setter runs and, if the session has an
			// ID, removes all three filter keys.
			OrganizacniStrukturaStav = VyberPodleOrgStrukturaStav.Vse;
		}
	}
}
