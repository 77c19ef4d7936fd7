// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties (DevExpress WinForms): the input mask of a text editor.
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public MaskProperties()
        {
            EditMask = "";
            Blank = "";
        }

        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public string Blank { get; set; }
        public bool IgnoreMaskBlank { get; set; }

        /// <summary>
        /// Whether the text may stand in the editor under this mask.
        /// </summary>
        public bool IsValid(string text)
        {
            if (MaskType != MaskType.Regular || string.IsNullOrEmpty(EditMask))
                return true;
            return Regex.IsMatch(text ?? "", "^(?:" + EditMask + ")$");
        }
    }
}
