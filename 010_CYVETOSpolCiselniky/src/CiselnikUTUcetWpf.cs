using System;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky
{
    /// <summary>
    /// Ciselnik UT Ucet - pouzivá se hlavně k zadávání účtů v Dílčím doklad.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikUTUcetWpf")]
    public class CiselnikUTUcetWpf : CYVETOCiselnik
    {
        /// <summary>
        /// Kept only to be forwarded through PridejAdditionalParms. This class never reads it back.
        /// </summary>
        private String modul;
        private bool viditelnostStrediskoPrirazeni = false;
        bool jenAnalyticke = false;
        
        public CiselnikUTUcetWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
            nastav(true, "id");
        }
        
        /// <summary>
        /// The parameterless form uses active accounts only and keys on "id".
        /// </summary>
        public CiselnikUTUcetWpf() : this(true,"id" ) { }
        
        public CiselnikUTUcetWpf(bool aktual) : this(aktual, "id") {    }

        /// <summary>
        /// keyFieldColumn lets callers key the picker on a column other than "id". It is assigned
        /// before Init so that Init sees it.
        /// </summary>
        public CiselnikUTUcetWpf(bool aktual, string keyFieldColumn)
        {
            nastav(aktual, keyFieldColumn);
        }

        private void nastav(bool aktual, string keyFieldColumn)
        {
            try
            {
                this.KeyField = keyFieldColumn;
                
                DisplayField = "cisloUctu";

                DetailField = "nazevUctu";

                IDProCache = "cUTUcet";

                // Init must come after KeyField, DisplayField, DetailField and IDProCache are set.
                Init("cUTCiselnikUcet");

                // true = nepracovat s ucty, ktere maji v poli neaktual_Dt zadane datum
                this.Aktual = aktual;

                AddPopupColumn("cisloUctu", "Číslo účtu", 120);
                AddPopupColumn("stredisko", "Středisko", 80);
                AddPopupColumn("nazevUctu", "Název účtu", 150);

            }
            catch (Exception e)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Je zobrazit samotný název modulu nebo i Poselek modulu.
        /// </summary>
        public string Modul {
            set {
                modul = value;
                // Every setter forwards its value to PridejAdditionalParms. The values are
                // write-only here and take effect through those parameters.
                PridejAdditionalParms("modul", modul);
            }
        }

        /// <summary>
        /// Zda-li zobrazit tlačitko Středisko přiřazení pro pozdější editace číselníku.
        /// </summary>
        public bool ViditelnostStrediskoPrirazeni {
            set {
                viditelnostStrediskoPrirazeni = value;
                PridejAdditionalParms("viditelnostStrediskoPrirazeni", viditelnostStrediskoPrirazeni);
            }
        }
        
        /// <summary>
        /// Možnost zobrazit jen účty, které mají analytiku povolenou.
        /// </summary>
        public bool JenAnalyticke {
            set {
                jenAnalyticke = value;
                PridejAdditionalParms("jenAnalyticke", jenAnalyticke);
            }
        }
    }
}
