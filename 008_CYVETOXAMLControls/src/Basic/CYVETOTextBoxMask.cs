using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Textbox umožňující zadání hodnot do textu s a bez masky 
    /// </summary>
    [MDANameAttribute("CYVETOBasic:CYVETOTextBoxMaskWpf")]
    public class CYVETOTextBoxMask : CYVETOTextBox
    {
        /// <summary>
        /// Marked as an error so that Text cannot be compiled against; callers must choose the
        /// masked or the unmasked text.
        /// </summary>
        [Obsolete("Tuto property nelze přímo použít. Použíjte TextSMaskou nebo TextBezMasky.", true)]
        public new string Text { get; set; }
    }
}
