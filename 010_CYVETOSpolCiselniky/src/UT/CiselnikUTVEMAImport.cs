/*
 * Adds two properties to the VEMA import picker. Each keeps a field and copies every new value
 * into the additional parameters. No parameter is added until a property is set, and setting one
 * never removes it.
 */
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.UT
{
    /// <summary>
    /// Implementuje generické vyhledávání pro číselník <see cref="CiselnikUTVEMAImport"/>.
    /// </summary>
    [MDAName("CYVETOSpolCiselniky:CiselnikUTVEMAImport")]
    public class CiselnikUTVEMAImport : CiselnikUTVEMAImportGen
    {
        #region Properties

        bool nepripojeneImporty = false;

        /// <remarks/>
        public bool NepripojeneImporty
        {
            get
            {
                return nepripojeneImporty;
            }
            set
            {
                nepripojeneImporty = value;
                base.PridejAdditionalParms("nepripojeneImporty", value);
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null. The setter passes any value, including null
        /// or empty, to PridejAdditionalParms unchanged.
        /// </summary>
        string cBankovniVypis_id = "";

        /// <remarks/>
        public string CBankovniVypis_id
        {
            get
            {
                return cBankovniVypis_id;
            }
            set
            {
                cBankovniVypis_id = value;
                base.PridejAdditionalParms("cBankovniVypis_id", value);
            }
        }
        #endregion Properties
    }
}
