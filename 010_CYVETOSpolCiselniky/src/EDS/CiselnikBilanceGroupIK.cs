/*
 * Sets up a lookup picker whose base class, inside the InitializeFromMDA override, names the key,
 * display and detail fields, adds five popup columns, sets a cache id and then calls Init with a
 * query name. The derived class adds two write-only properties. Each stores a value as an extra
 * query parameter under a fixed name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;


using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Custom;





using CYVETO.Sys;

using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.EDS {
	#region ---------------- GEN TŘÍDY -----------------------------------------------------------------------------

	/// <summary>
	/// Holds only the fixed field and column setup; the query parameter setters are added by
	/// CiselnikBilanceGroupIK below.
	/// </summary>
	public class CiselnikBilanceGroupIKGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik 
	{
		
//===============================================================================================================
//
// Konstruktory
//
//===============================================================================================================
#region ********** KONSTRUKTORY **********

        
		public CiselnikBilanceGroupIKGen(String _povoleneOperatory, String _prednastavitOperator, String
    _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }
        
        public CiselnikBilanceGroupIKGen(){ }	

#endregion



//===============================================================================================================
//
//
// %0
//
//
//===============================================================================================================
#region *************** %0 *************************

        protected override void InitializeFromMDA()
        {
			// The id column is the key and polozka is the shown value; paragraf becomes the detail
			// field and is also offered as the second popup column.
			this.KeyField="id";
			this.DisplayField="polozka";

			AddPopupColumn("polozka","Položka",80);
			this.DetailField="paragraf";

			AddPopupColumn("paragraf","Paragraf",80);
			AddPopupColumn("kodZdroj","Zdroj",80);
			AddPopupColumn("kodUcel","Účel",80);
			AddPopupColumn("kodUcelovyZnak","Účelový znak",80);

				// The cache id is set before Init and is not the same string as the query name
				// passed to Init.
				IDProCache="_eBilance";
			// Init runs last, after the key, display and detail fields and all five popup columns
			// are in place.
			Init("_eBilanceProProjektGroupIK");
        }
#endregion


	}//CLASS

	#endregion





	#region ---------------- DEDS TŘÍDY -----------------------------------------------------------------------------

	//TŘÍDA CiselnikBilanceGroupIK
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikBilanceGroupIK")]
	public class CiselnikBilanceGroupIK : CiselnikBilanceGroupIKGen 
	{
		/// <summary>
		///Zapsání hodnoty (id) do stejnojmenného parametru dotazu do MDA
		/// </summary>
		public DBGuid EProjekt_id
		{
			// There is no getter, so the value can't be read back here; it is handed on as a
			// DBGuid under the key eProjekt_id.
			set {
					SetAdditionalParmsValue_DBGuid("eProjekt_id" ,
							value);
				}
		}
		
		/// <summary>
		///Zapsání hodnoty (string) do stejnojmenného parametru dotazu do MDA
		/// </summary>
		public DBString KodRadkuSr
		{
			// Unlike EProjekt_id, this value goes through PridejAdditionalParms rather than a
			// typed DBGuid setter.
			set {
					PridejAdditionalParms("kodRadkuSr" , value);
				}
		}
		
		/// <summary>
		/// Only a parameterless constructor is declared, so the base class's three-string
		/// constructor can't be reached through this type.
		/// </summary>
		public CiselnikBilanceGroupIK() { }

	}
	#endregion





}//NAMESPACE
