/*
 * Adds a helper that narrows Where to rows with kodDruhu 3.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.OF
{
  [MDANameAttribute("CYVETOSpolCiselniky:CiselnikKontakt")]
	public class CiselnikKontakt : CiselnikKontaktGen
	{
    public void LoadEmailsOnly()
    {
      // Each call appends the condition again; an existing Where is kept by wrapping it in
      // parentheses.
      if (string.IsNullOrEmpty(Where))
        Where = "kodDruhu = 3";
      else
        Where = "(" + Where + ") and kodDruhu = 3";
    }
  }
}
