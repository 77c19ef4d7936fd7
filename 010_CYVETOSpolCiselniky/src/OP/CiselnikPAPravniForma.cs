/*
 * Sets up a lookup picker over the cPAPravniForma query. The id column is the key, kod is the
 * shown value and popis is the detail; both kod and popis are offered as popup columns. The
 * derived class adds only the MDA name attribute and a parameterless constructor.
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

namespace CYVETO.SpolCiselniky.OP {
	#region ---------------- GEN TŘÍDY -----------------------------------------------------------------------------

	public class CiselnikPAPravniFormaGen : CYVETO.XAMLControls.Custom.CYVETOCiselnik 
	{
		
//===============================================================================================================
//
// Konstruktory
//
//===============================================================================================================
#region ********** KONSTRUKTORY **********

        
		public CiselnikPAPravniFormaGen(String _povoleneOperatory, String _prednastavitOperator, String
    _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }
        
        public CiselnikPAPravniFormaGen(){ }	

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
			// No IDProCache is set here, unlike the EDS lookup, so the only name handed to Init is
			// the query name.
			this.KeyField="id";
			this.DisplayField="kod";

			AddPopupColumn("kod","Kód",80);
			// popis serves both as the detail field and as the second popup column, mirroring how
			// kod is both the display field and the first column.
			this.DetailField="popis";

			AddPopupColumn("popis","Popis",80);
			// Init is called only after KeyField, DisplayField, DetailField and both columns are
			// set.
			Init("cPAPravniForma");
        }
#endregion


	}//CLASS

	#endregion





	#region ---------------- DEDS TŘÍDY -----------------------------------------------------------------------------

	//TŘÍDA CiselnikPAPravniForma
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikPAPravniForma")]
	public class CiselnikPAPravniForma : CiselnikPAPravniFormaGen 
	{
		/// <summary>
		/// Constructors are not inherited in C#, so the three-string constructor of the base class
		/// can't be used through this type.
		/// </summary>
		public CiselnikPAPravniForma() { }
	}
	#endregion





}//NAMESPACE
