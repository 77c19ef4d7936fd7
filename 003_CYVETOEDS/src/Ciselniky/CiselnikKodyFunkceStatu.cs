/*
 * A family of pickers for state-function codes, built on one shared init routine that both base
 * constructors call, so every subclass gets the same columns and data source. The subclasses
 * differ only in extra parameters and the WHEre filter. The 0U, 1U and 2U classes put a fixed
 * hierarchy level into AdditionalParms under urovenHierarchie, and the EDS and SMVS variants fix
 * FS.typ to 'E' or 'S'. The RPT variants take the level as a string and pick the type from the
 * running application. The Tree subclass adds a tree-view button with expenditure and revenue
 * icons.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Prizpusobeni;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikKodyFunkceStatu.
	/// </summary>
	public class CiselnikKodyFunkceStatu : ciselnikPredek
	{
		public CiselnikKodyFunkceStatu()
		{
			init();
		}

        /// <summary>
        /// Passes the operator settings to the base control, then runs the same init as the
        /// parameterless constructor.
        /// </summary>
        public CiselnikKodyFunkceStatu(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
        {
            init();
        
        }

		/// <summary>
		/// Shared by both constructors. IDProCache is set before Init, so Init receives that same
		/// name plus is_SQLPostfix.
		/// </summary>
		void init()
		{
            InitializeComponent();
            this.AutoWidth = false;
            this.KeyField = "id";
            this.DisplayField = "kod";
            this.DetailField = "popis";
            IDProCache = is_SQLSpPrefix + "eKodyFunkceStatu";
            this.AddPopupColumn("kod", "Kód", 80);
            this.AddPopupColumn("popis", "Popis", 300);
            this.AddPopupColumn("charakter", "Charakter", 30);
            this.AddPopupColumn("druh", "Druh", 80);
            //nastaveni pro datovani
            this.Init(IDProCache + is_SQLPostfix);
		}


        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DisplayWidth = 110;
            this.Name = "CiselnikKodyFunkceStatuTree";
            this.ResumeLayout(false);

        }

        
	}


    [MDAName("EDSBase:CiselnikKodyFunkceStatuTree")]
	public class CiselnikKodyFunkceStatuTree : CiselnikKodyFunkceStatu
	{
		/// <summary>
		/// The implicit base constructor has already run init, so KeyField is id by the time it is
		/// handed to the button parameters.
		/// </summary>
		public CiselnikKodyFunkceStatuTree()
        {
            // nastaveni buttonu stromu
            CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams btnParam = new CYVETO.WinControls.Custom.AvCiselnik.AddTreeViewButtonParams("Typy výdajů", this.KeyField, "eKodyFunkceStatu_ID", "doStromu",
                                                                                    "ikona", "ikona", "\\Images\\EDS\\EDS_Vydaje.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_1.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_2.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_3.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_4.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_5.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_6.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_1.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_2.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_3.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_4.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_5.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_6.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_1_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_2_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_3_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_4_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_5_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Vydaje_6_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_1_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_2_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_3_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_4_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_5_d.ico",
                                                                                    "\\Images\\EDS\\EDS_Prijmy_6_d.ico"
                                                                                    );
			btnParam.UseRowFilter = true;
			btnParam.Column_isSelectAllowed = "vybratelny";
			btnParam.Width = 500;

			this.AddTreeViewButton(btnParam);
		}

        
	}

    public class CiselnikKodyFunkceStatu1U : CiselnikKodyFunkceStatu
    {
        public CiselnikKodyFunkceStatu1U()
        {
            // A fresh Hashtable replaces any earlier one, leaving urovenHierarchie = 1 as its only
            // entry at this point.
            this.AdditionalParms = new Hashtable();
            this.AdditionalParms.Add("urovenHierarchie", 1);
        }    
    }

    /// <summary>
    /// Číselník 1. úrovně, EDS třídění
    /// </summary>
    public class CiselnikKodyFunkceStatu1U_EDS : CiselnikKodyFunkceStatu1U
    {
        public CiselnikKodyFunkceStatu1U_EDS()
        {
            // On top of the level-1 parameter, restricts rows to type 'E'; the SMVS sibling uses
            // 'S'.
            this.WHEre = " FS.typ = 'E' ";
        }
    }

    /// <summary>
    /// Číselník 1. úrovně, třídění SMVS
    /// </summary>
    public class CiselnikKodyFunkceStatu1U_SMVS : CiselnikKodyFunkceStatu1U
    {
        public CiselnikKodyFunkceStatu1U_SMVS()
        {
            this.WHEre = " FS.typ = 'S' ";
        }
    }

    public class CiselnikKodyFunkceStatu0U : CiselnikKodyFunkceStatu
    {
        public CiselnikKodyFunkceStatu0U()
        {
            // Same pattern as the level-1 picker, with the hierarchy level set to 0.
            this.AdditionalParms = new Hashtable();
            this.AdditionalParms.Add("urovenHierarchie", 0);
        }
    }

    public class CiselnikKodyFunkceStatu2U : CiselnikKodyFunkceStatu
    {
        public CiselnikKodyFunkceStatu2U()
        {
            this.AdditionalParms = new Hashtable();
            this.AdditionalParms.Add("urovenHierarchie", 2);
        }
    }

    /// <summary>
    /// Číselník u jednoúčelových zpráv
    /// </summary>
    public class CiselnikKodyFunkceStatuRPT : CiselnikKodyFunkceStatu
    {
        /// <summary>
        /// Sets the allowed operators to just "=" and delegates to the three-argument constructor.
        /// </summary>
        public CiselnikKodyFunkceStatuRPT(string urovenHierarchie,string typ):
            this(urovenHierarchie,typ,new string[] {"="})
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so init has already run through the base
        /// before this body sets operators and filters.
        /// </summary>
        public CiselnikKodyFunkceStatuRPT(string urovenHierarchie,string typ, string[] povoleneOperatory): 
            this()
        {
            // A null array keeps the operators the control already has instead of overwriting
            // them.
            if (povoleneOperatory != null)
                this.povoleneOperatory = povoleneOperatory;
            this.AdditionalParms = new Hashtable();
            // The level is stored as the string passed in, such as "1", not as an int as in the
            // 0U, 1U and 2U classes.
            this.AdditionalParms.Add("urovenHierarchie", urovenHierarchie);
			// A level string containing 0, such as "0", gets no type filter. Otherwise, for
			// example with "1", the filter is 'E' when the application identifier is ours and 'S'
			// for any other identifier.
			if (!urovenHierarchie.Contains("0"))
				if (CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.ours)
					this.WHEre = " FS.typ = 'E' ";
				else
					this.WHEre = " FS.typ = 'S' ";
        }

        /// <summary>
        /// Parameterless chaining target; it only runs the base constructor and therefore init.
        /// </summary>
        public CiselnikKodyFunkceStatuRPT()
        {
        }
    }

    public class CiselnikKodyFunkceStatu1URPT : CiselnikKodyFunkceStatuRPT
    {
        /// <summary>
        /// Level "1", with the operators defaulted to {"="} by the two-argument constructor.
        /// </summary>
        public CiselnikKodyFunkceStatu1URPT()
            : base("1",null)
        {
        }
    }
     
     public class CiselnikKodyFunkceStatu1U2RPT : CiselnikKodyFunkceStatuRPT
     {
         /// <summary>
         /// Passing null operators keeps the control's own operator list, unlike the two-argument
         /// form, which forces "=".
         /// </summary>
         public CiselnikKodyFunkceStatu1U2RPT()
             : base("1", null,null)
         {
         }
     }
}
