/*
 * Sets up bank account pickers on the CYVETOCiselnik base. The four-argument constructor sets the
 * key, display and detail fields, the popup columns, the Aktual flag and an optional WHEre filter,
 * then calls Init. The shorter constructors chain into it with default values. The three-string
 * constructor skips this setup and only forwards its arguments to the base. Two subclasses fix the
 * filter to one cObjectName value and use the whole-account display.
 */
using System;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;

namespace CYVETO.SpolCiselniky
{
    /// <summary>
    /// Ukázka, jak poslat číselník do okýnka.
    /// </summary>
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikBankovniUcetWpf")]
    public class CiselnikBankovniUcetWpf : XAMLControls.Custom.CYVETOCiselnik
    {
        #region Constructors

        /// <summary>
        /// Forwards the operator settings only, so none of the field or popup column setup below
        /// runs on this path.
        /// </summary>
        public CiselnikBankovniUcetWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen) : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Same as (true, null, false, false): Aktual on, no filter, separate account and bank code
        /// columns, and no nazevPartnera column.
        /// </summary>
        public CiselnikBankovniUcetWpf()
            : this(true,null,false,false) {
           
        }

        public CiselnikBankovniUcetWpf(bool aktual)
            :
            this(aktual, null,false, false)
        {
        }

        public CiselnikBankovniUcetWpf(bool aktual, string where, bool celyUcet)
            : this(aktual, where, celyUcet, false)
        {            
        }

        public CiselnikBankovniUcetWpf(bool aktual,string where,bool celyUcet,bool nazevPartner):base()
        {
            try
            {
                // načte jen první řádek z více nalezených - pro rychlost
                PridejAdditionalParms("firstLineOnly", 1);

                // Atributy
                KeyField = "id";

                // With celyUcet, the combined ucetCely column is used for display and popup;
                // otherwise the account and bank code appear as two columns.
                if (celyUcet)
                    DisplayField = "ucetCely";
                else
                    DisplayField = "ucet";

                DetailField = "kodBanky";

                if (celyUcet)
                    AddPopupColumn("ucetCely", "Účet partnera/kód banky", 120);
                else
                {
                    AddPopupColumn("ucet", "Účet partnera", 120);
                    AddPopupColumn("kodBanky", "Kód banky", 40);
                }

                AddPopupColumn("zahranicniBanka", "Zahraniční banka", 60);
                AddPopupColumn("nazev", "Název banky", 120);

                AddPopupColumn("hlavniUcet", "Hlavní účet", 120);
                AddPopupColumn("poznamka", "Název", 120);

                AddPopupColumn("specSymbol", "Spec. symbol", 100);
                AddPopupColumn("varSymbol", "Var. symbol", 100);

                if (nazevPartner)
                    AddPopupColumn("nazevPartnera", "Název partnera", 120);

                Aktual = aktual;
                    
                // A null filter leaves WHEre at whatever the base constructor set.
                if (where != null)
                    WHEre = where;
                Init("cCiselnikBankovniUcet");
                 // Assigned after Init has run, whereas the generated pickers here set IDProCache
                 // before calling Init.
                 IDProCache = "cBankovniUcet";
                

            }
            catch (Exception ex)
            {
                // The error is shown but not rethrown, so the control is still created with
                // whatever setup finished before the exception.
                CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", CYVETOMessageBoxButtons.OK, CYVETOMessageBoxIcon.Stop);
            }
        }
        #endregion Constructors
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikBankovniUcetCelyPobockaWpf")]
    public class CiselnikBankovniUcetCelyPobockaWpf : CiselnikBankovniUcetWpf
    {
        #region Constructors

        /// <summary>
        /// Passes aktual false, a filter on cObjectName 'cPobocka' and celyUcet true; nazevPartner
        /// becomes false through the three-argument constructor.
        /// </summary>
        public CiselnikBankovniUcetCelyPobockaWpf() : base(false, "cObjectName = 'cPobocka'",true)
        {
           
        }
        #endregion Constructors
    }

    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikBankovniUcetCelyUtvarWpf")]
    public class CiselnikBankovniUcetCelyUtvarWpf : CiselnikBankovniUcetWpf
    {
        #region Constructors

        /// <summary>
        /// Same as the Pobocka variant except that the filter is on cObjectName 'cUtvar'.
        /// </summary>
        public CiselnikBankovniUcetCelyUtvarWpf() : base(false, "cObjectName = 'cUtvar'",true)
        {
           
        }
        #endregion Constructors
    }
}
