/*
 * Handles entry changes for this lookup. When the entered rz.nazev value differs from the last one
 * seen, it sets TypDatNNV from an _NNV or _MRZ marker in that name, calls ZmenVerzi for
 * CiselnikRTNNVUvolneni, and refreshes the data. Afterwards, the control is disabled while
 * uvolneniNaroku is P.
 */
using System;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.PrevodniTabulka;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using System.ComponentModel;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTNNVUvolneni")]
    public class CiselnikRTNNVUvolneni : CiselnikRTNNVUvolneniGen
    {
        /// <summary>
        /// Holds the last rz.nazev value seen. It starts null, so the first non-null value always
        /// counts as a change and triggers a refresh.
        /// </summary>
        private string posledniHledanyRozpad = null;

        /// <summary>
        /// parent name: n/a
        /// field name: TypDatNNV 
        /// field type: DBBool
        /// hierarchy level: 0
        /// prop name: "TypDatNNV"
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.CYVETOFramework.DBBool TypDatNNV
        {
            get { return this.GetAdditionalParmsValue_DBBool("typDatNNV"); }
            set { this.SetAdditionalParmsValue_DBBool("typDatNNV", value); }
        }

        /// <summary>
        /// Zpracovat změnu profilu
        /// </summary>
        public override void ZpracujZmenuPriZadani()
        {
            string sPosledniHledanyRozpad = " ";

            VyplneneHodnoty vyplneneHodnoty = ObjektVyplneneHodnoty;

            sPosledniHledanyRozpad = "rz.nazev";

            if (vyplneneHodnoty[sPosledniHledanyRozpad] != null)   // a mam tam hodnotu
            {
                string sAktualniRozpad = vyplneneHodnoty[sPosledniHledanyRozpad].ToString();

                if (this.posledniHledanyRozpad != sAktualniRozpad) // hodnota se zmenila
                {
                    // The search starts at index 1, so a marker at position 0 is not matched. For
                    // example, 2021_NNV sets true, 2021_MRZ sets false, and a name with neither
                    // marker leaves the flag unchanged.
                    if (sAktualniRozpad.IndexOf(@"_NNV", 1) >= 0)
                    {
                        this.TypDatNNV = true;
                    }
                    else if (sAktualniRozpad.IndexOf(@"_MRZ", 1) >= 0)
                    {
                        this.TypDatNNV = false;
                    }

                    // The flag is set before RefreshDataSet, so the refresh finds it in
                    // AdditionalParms. ZmenVerzi runs even when neither marker matched.
                    CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("CiselnikRTNNVUvolneni");
                    // nastavime si nove obsah ciselniku

                    this.RefreshDataSet();
                }

                this.posledniHledanyRozpad = sAktualniRozpad;
            }

            // Any value other than P, including a missing one, re-enables the control.
            if (vyplneneHodnoty["uvolneniNaroku"] != null && vyplneneHodnoty["uvolneniNaroku"].ToString()=="P")
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled=true;
            }
        }

    }

    public class CiselnikRTNNVUvolneniMulti : CiselnikRTNNVUvolneni
    {

        /// <summary>
        /// Multiselect and UseTempTable are fixed to true, and neither override has a setter.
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
