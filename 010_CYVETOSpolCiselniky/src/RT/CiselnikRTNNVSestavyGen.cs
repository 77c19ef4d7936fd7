/*
 * Builds a selection control on the WinControls base rather than the XAML one, plus a variant with
 * multiselect. The generated base declares the cisloDokladu, castka and datumVytvoreni columns, a
 * cache identifier and the source. When rz.nazev changes, ZpracujZmenuPriZadani sets the typDatNNV
 * parameter from a _NNV or _MRZ marker, changes this control's cache version and reloads the data.
 * The control is disabled while uvolneniNaroku is U. CiselnikRTNNVSestavyMulti fixes Multiselect
 * and UseTempTable at true.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.Sys;
using System.ComponentModel;
using CYVETO.SpolCiselniky.EM;
using System.Drawing.Design;
using CYVETO.XAMLControls.Interfaces;

namespace CYVETO.SpolCiselniky.RT
{
    public class CiselnikRTNNVSestavyGen : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik
    {

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="_povoleneOperatory">_povoleneOperatory</param>
        /// <param name="_prednastavitOperator">_prednastavitOperator</param>
        /// <param name="_hodnotaKPredvyplnen">_hodnotaKPredvyplnen</param>
        public CiselnikRTNNVSestavyGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            :
            base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CiselnikRTNNVSestavyGen()
        { }

        protected override void InitializeFromMDA()
        {
            KeyField = "id";

            DisplayField = "cisloDokladu";
            AddPopupColumn("cisloDokladu", "Číslo dokladu PS", 80);

            DetailField = "castka";
            AddPopupColumn("castka", "Částka celkem", 80);

            AddPopupColumn("datumVytvoreni", "Datum vytvoření", 80);

            IDProCache = "cRTNNV";

            Init("cRTNNVSestavy");
        }



    }

    
    [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTNNVSestavy")]
    public class CiselnikRTNNVSestavy : CiselnikRTNNVSestavyGen
    {
        /// <summary>
        /// Last rz.nazev value handled. Because it starts at null, the first non-null value always
        /// counts as a change.
        /// </summary>
        private string posledniHledanyRozpad = null;

        /// <summary>
        /// Čte se z MDA
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public CYVETOFramework.DBBool TypDatNNV
        {
            get
            {
                return GetAdditionalParmsValue_DBBool("typDatNNV");
            }
            set
            {
                SetAdditionalParmsValue_DBBool("typDatNNV", value);
            }
        }
        
        public override void ZpracujZmenuPriZadani()
        {
            string polozka = " ";
            VyplneneHodnoty qo = this.ObjektVyplneneHodnoty;
            polozka = "rz.nazev";
            if (qo[polozka] != null)
            {
                string aktualniHodnota = qo[polozka].ToString();

                // The cache version change and the reload happen only when the value differs from
                // the last one seen, so repeated calls with the same text skip them.
                if (posledniHledanyRozpad != aktualniHodnota)
                {
                    // The search starts at index 1, so a marker at the very start is not found,
                    // and _NNV wins when both markers occur. For example, X_NNV sets true, X_MRZ
                    // sets false, and X leaves the flag as it was.
                    if (aktualniHodnota.IndexOf("_NNV", 1) >= 0)
                    {
                        TypDatNNV = true;
                    }
                    else if (aktualniHodnota.IndexOf("_MRZ", 1) >= 0)
                    {
                        TypDatNNV = false;
                    }

                    // Runs whether or not either marker was found.
                    CYVETOFramework.CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("CiselnikRTNNVSestavy");
                    this.RefreshDataSet();
                }
                posledniHledanyRozpad = aktualniHodnota;

            }
            
            // String.Equals is ordinal and case-sensitive, so only an exact U disables the
            // control. A missing value or any other text enables it again.
            if (qo["uvolneniNaroku"] != null && qo["uvolneniNaroku"].ToString().Equals("U"))
            {
                this.Enabled = false;
            }
            else 
            {
                this.Enabled = true;
            }
          

        }

    }

     public class CiselnikRTNNVSestavyMulti : CiselnikRTNNVSestavy
    {
         /// <summary>
         /// Getter-only override, fixed at true for every instance.
         /// </summary>
         public override bool Multiselect
         {
             get
             {
                 return true;
             }
         }

         public override bool UseTempTable
         {
             get
             {
                 return true;
             }

         }
    }
}
