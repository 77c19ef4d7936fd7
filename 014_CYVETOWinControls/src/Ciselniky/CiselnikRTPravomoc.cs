/*
 * Lookup over cRTPravomocCiselnik showing budget amounts per item, plus a code and a name column
 * for each dimension reported by cRTDimenzeAgenda. Filter inputs such as accounting year, item,
 * centre and bank account live as named entries in the additional parameters rather than in
 * fields. The centre list is the exception: it is kept in a field and turned into the tab_xml
 * parameter only when ReadData runs. Outside design mode the constructor loads the dimensions,
 * calls Init and sets default parameters; in design mode none of that happens.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;

	using CYVETO.WinControls.Basic;
	using CYVETO.WinControls.Interfaces;
	using CYVETO.CYVETOFramework;

	#endregion

	/// <summary>
	/// Summary description for CiselnikRTPravomoc.
	/// </summary>
	public class CiselnikRTPravomoc : Custom.AvCiselnik, AvICiselnik
	{

		/// <summary>
		/// Centre ids for filtering; read only by ReadData, which converts a non-empty list to XML.
		/// </summary>
		private List<Guid> lstStrediska;

		#region konstruktory

		private System.ComponentModel.Container components = null;

		private bool bezPredbeznyZustatek = false;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTPravomoc()
		{
			KeyField = "id";
			DisplayField = "kodRozpadu";
			DetailField = "nazev";
			AddPopupColumn("kodRozpadu", "Kód rozpadu", 30);
			AddPopupColumn("nazev", "Název", 30);
			AddPopupColumn("stredisko_cislo", "Středisko č.", 100);
			AddPopupColumn("stredisko_nazev", "Středisko název.", 100);
			AddPopupColumn("disponibilniRozpocet", "Disponibilní rozp.", 30);
			AddPopupColumn("castkaCerpana", "Č. čerpaná", 30);
			AddPopupColumn("castkaUpravena", "Č. upravená", 30);
			AddPopupColumn("castkaSchvalena", "Č. schválená", 30);
			AddPopupColumn("predbeznyZustatek", "Před. zůstatek", 30);

			//přidat dynamické sloupce pro dimenze
			if (NotDesignMode)
			{
				// pouzePouzite=true is passed to cRTDimenzeAgenda; each returned row adds two
				// columns, e.g. Ciselnik X with abbreviation Y gives kod_X titled "Y - kód" and
				// nazev_X titled "Y - název".
				Hashtable ht = new Hashtable();
				ht.Add("pouzePouzite", true);
				DataTable dt = CYVETOFramework.cBaseDataCommunication
					.VratTabulkuZSQL("cRTDimenzeAgenda",
						CYVETOFramework.Session.Current.ID,
						null,
						ht);

				foreach (DataRow row in dt.Rows)
				{
					AddPopupColumn("kod_" + row["Ciselnik"].ToString(), row["ciselnikNazevZkratka"].ToString() + " - kód", 30);
					AddPopupColumn("nazev_" + row["Ciselnik"].ToString(), row["ciselnikNazevZkratka"].ToString() + " - název", 30);
				}

				IDProCache = "cRTPravomoc";
				Init("cRTPravomocCiselnik");
				// The year defaults to the session's current accounting year; the remaining
				// defaults follow, with VcetneVazanychProstredku false and PouzeSchvalene true.
				this.CUcetniRok_id = CYVETOFramework.Session.Current.CUcetniRok_id;

				//defaultně prázdné hodnoty.
				this.CRTRozpad_id = null;
				this.CStredisko_id = null;
				this.CBankovniUcet_id_vDimenzi = null;
				this.VcetneVazanychProstredku = false;
				this.PouzeSchvalene = true;
			}
		}

		#endregion

		#region vlastnosti

		/// <summary>
		/// id ucetního roku (pokud je prázdné, není zúžen
		/// výsledek podle účetního roku)
		/// </summary>
		[Browsable(false),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CUcetniRok_id
		{
			get
			{
				// Each DBGuid property reads and writes one named parameter entry through the
				// DBGuid helpers and keeps nothing in a field of its own.
				return GetAdditionalParmsValue_DBGuid("cUcetniRok_id");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cUcetniRok_id", value);
			}
		}

		/// <summary>
		/// cRTRozpad_id - id rozpadu podle kterého se výsledek filtruje
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CRTRozpad_id
		{
			get
			{
				return GetAdditionalParmsValue_DBGuid("cRTRozpad_id");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cRTRozpad_id", value);
			}
		}


		/// <summary>
		/// CStredisko_id - id střediska podle kterého se výsledek filtruje
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DBGuid CStredisko_id
		{
			get
			{
				return GetAdditionalParmsValue_DBGuid("cStredisko_id");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cStredisko_id", value);
			}
		}

		/// <summary>
		/// Seznam středisek
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<Guid> LstStrediska
		{
			get
			{
				return lstStrediska;
			}
			set
			{
				this.lstStrediska = value;
				// Any assignment, null or an empty list included, sets viceStredisek to true, and
				// nothing in this class sets it back.
				SetAdditionalParmsValue_DBBool("viceStredisek", DBBool.True);
			}
		}

		/// <summary>
		/// CBankovniUcet_id_vDimenzi - id bankovniHo uctu, podle ktere se výsledek filtruje (bereme v ucetnich dimenzich)
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DBGuid CBankovniUcet_id_vDimenzi
		{
			get
			{
				return GetAdditionalParmsValue_DBGuid("cBankovniUcet_id_vDimenzi");
			}
			set
			{
				SetAdditionalParmsValue_DBGuid("cBankovniUcet_id_vDimenzi", value);
			}
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VcetneVazanychProstredku
		{
			get
			{
				// False when no parameters exist or the key is missing, as in design mode where
				// the constructor sets none; a stored non-bool value would make the cast throw.
				return this.AdditionalParms != null && this.AdditionalParms.ContainsKey("vcetneVazanychProstredku") && (bool)this.AdditionalParms["vcetneVazanychProstredku"];
			}
			set
			{
				this.PridejAdditionalParms("vcetneVazanychProstredku", value);
			}
		}

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool PouzeSchvalene
		{
			get
			{
				// Same lookup pattern as VcetneVazanychProstredku; outside design mode the
				// constructor stores true.
				return this.AdditionalParms != null && this.AdditionalParms.ContainsKey("pouzeSchvalene") && (bool)this.AdditionalParms["pouzeSchvalene"];
			}
			set
			{
				this.PridejAdditionalParms("pouzeSchvalene", value);
			}
		}

		/// <summary>
		/// Pokud je nastaveno,  vlastnost Po difin se nezobrazi
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
		public bool BezPredbeznyZustatek
		{
			get
			{
				return bezPredbeznyZustatek;
			}
			set
			{
				bezPredbeznyZustatek = value;
				// The column is removed for any assigned value, false included; the flag itself is
				// only returned by the getter.
				RemovePopupColumn("predbeznyZustatek");
			}
		}

		public override void ReadData(System.Data.DataTable source)
		{
			// A null or empty list adds no tab_xml entry, and nothing here removes one added by an
			// earlier read.
			if (this.lstStrediska != null && this.lstStrediska.Count > 0)
			{
				PridejAdditionalParms("tab_xml",CYVETODataCommunication.GetXMLForSQLProcedureParameter(lstStrediska));
			}

			// tab_xml is already in place when the base read starts.
			base.ReadData(source);
		}

		#endregion vlastnosti

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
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
