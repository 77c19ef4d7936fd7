/*
 * Maps the check box state to the text codes "A" and "N" for the ISSWMDAHodnota value.
 */
using CYVETO.XAMLControls.Basic;
namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// CYVETOCheckBoxAnoNe
    /// </summary>
  [CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOCustom:CYVETOCheckBoxAnoNe")]
  public class CYVETOCheckBoxAnoNe : CYVETOCheckBox, CYVETO.Sys.Interfaces.ISSWMDAHodnota<string>
    {
        /// <summary>
        /// Gets or sets SSWMDAHodnota
        /// </summary>
        public string SSWMDAHodnota
        {
            get
            {
                string l_return = "N";
                if (Checked) l_return = "A";
                return l_return;
            }
            set
            {
                // Case-insensitive prefix test: "ano" or "A" checks the box, while "N" or any
                // other text unchecks it, as do null and empty.
                if (!string.IsNullOrEmpty(value)) Checked = value.ToLower().StartsWith("a");
                else Checked = false;
            }
        }
    }
}
