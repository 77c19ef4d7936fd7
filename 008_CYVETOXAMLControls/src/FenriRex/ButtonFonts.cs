using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.RDReports;

namespace FenriRex
{
    class ButtonFonts : Button
    {
        private bool selected = false;

        public ButtonFonts()
        {
            this.Height = 30;
            this.Width = 30;
            this.Background = null;
        }

        /// <summary>
        /// Write-only; other types leave caption and style unchanged, and a style from an earlier
        /// set is not reset.
        /// </summary>
        public Utils.ButtonFontType _ButtonFontType
        {
            set
            {
                switch (value)
                {
                    case Utils.ButtonFontType.Bold:
                        this.Content = "B";
                        this.FontWeight = FontWeights.Bold;
                        break;

                    case Utils.ButtonFontType.Italic:
                        this.Content = "I";
                        this.FontStyle = FontStyles.Italic;
                        break;

                    default:
                        break;
                }
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
                if (selected)
                {
                    this.Background = Brushes.LightGray;
                }
                else
                {
                    this.Background = null;
                }
            }
        }
    }
}
