/*
 * Multi-line text box. The constructor lets the inner txtZaklad accept Enter and show scroll bars
 * as needed. It also binds the editor's MaxHeight to the ActualHeight of gridProKontrolky through
 * LenghtConverter, so the height limit follows that grid. TextLines turns a line count into a
 * minimum height and a wrapping mode, and Lines joins an array of strings into Text.
 */
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    [MDANameAttribute("CYVETOBasic:CYVETOTextBoxMultiLine")]
    public class CYVETOTextBoxMultiLine : CYVETOTextBox
    {
        public CYVETOTextBoxMultiLine()
        {
            this.txtZaklad.AcceptsReturn = true;
            this.txtZaklad.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            this.txtZaklad.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            Binding kontrolkaBind = new Binding();
                                    kontrolkaBind.Source = this.gridProKontrolky;
                                    kontrolkaBind.Path = new PropertyPath("ActualHeight");
                                    kontrolkaBind.Converter = new FormUtils.LenghtConverter();
            this.txtZaklad.SetBinding(MaxHeightProperty, kontrolkaBind);
        }
        bool _lzeNastavitHeight = false;
        /// <summary>
        /// Returns true only while the TextLines setter runs. The flag is raised before MinHeight
        /// changes and is reset in finally, even if a step throws.
        /// </summary>
        protected override bool lzeNastavitHeight
        {
            get
            {
                return _lzeNastavitHeight;
            }
        }
        int textLines = 1;
        public int TextLines 
        {
            get
            {
                return textLines;
            }
            // Each line counts as 19 units of height. For example, 3 lines give MinHeight 57 with
            // wrapping and an automatic vertical scroll bar, while 1 line turns wrapping off and
            // hides the bar. A zero or negative count is stored but changes nothing else.
            set
            {
                textLines = value;
                try
                {
                    _lzeNastavitHeight = true;
                    if (textLines > 0)
                    {
                        this.MinHeight = textLines * 19;
                        if (textLines > 1)
                        {
                            this.txtZaklad.TextWrapping = TextWrapping.Wrap;
                            this.txtZaklad.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                        }
                        else
                        {
                            this.txtZaklad.TextWrapping = TextWrapping.NoWrap;
                            this.txtZaklad.VerticalScrollBarVisibility = ScrollBarVisibility.Hidden;
                        }
                    }
                }
                finally
                {
                    _lzeNastavitHeight = false;
                }
            }
        }

        public string[] Lines
        {
            // Each entry is appended followed by a line break, so the last line also ends with
            // one, and the joined result replaces Text.
            set
            {
                StringBuilder s = new StringBuilder();
                foreach (string text in value)
                    s.AppendLine(text);

                this.Text = s.ToString();
            }
        }
    }
}
