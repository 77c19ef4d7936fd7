/*
 * Masked text box for a registration number made of a three-character kapitola, a six-character
 * funkce statu, a dash and a four-character number. The first two parts live in the mask itself
 * and are replaced through Kapitola and FunkceStatu, while base.Text holds only what is typed.
 * Text joins the mask's first nine characters with the typed text, and its setter splits such a
 * string back apart.
 */
using System;
using System.Windows.Forms;

namespace CYVETO.EDS.Base
{
    public class txtEvidencniCisloEDS : IsTextBoxMask
    {
        //	formatovani
        const string maskaCislaBezTypuVydaje = "$$$$";
        const string maskaOdelovac = "-";
        const string maskaKapitola = "KKK";
        const string maskaFunkceStatu = "TTTTTT";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Four "1" characters, one per position of the number part.
        /// </summary>
        string maskaBit = "".PadRight(maskaCislaBezTypuVydaje.Length, '1');

        public txtEvidencniCisloEDS()
        {
            InitializeComponent();
            Width = 110;
            Mask = maskaKapitola + maskaFunkceStatu + maskaOdelovac + maskaCislaBezTypuVydaje;
            MaskBit = maskaKapitola + maskaFunkceStatu + maskaOdelovac + maskaBit;
            base.Text = "---------";
        }
        public override string Text
        {
            get
            {
                string text;
                if (String.IsNullOrEmpty(base.Text))
                    text = "";
                else
                    text = base.Text;
                // Drops the dash and number placeholders, five characters, leaving the mask's
                // first nine; with kapitola "314", funkce "123456" and typed "0001", Text is
                // "3141234560001".
                return Mask.Substring(0, Mask.Length - maskaCislaBezTypuVydaje.Length - maskaOdelovac.Length) + text;
            }
            set
            {
                // Characters after the ninth go to base.Text, and the first nine are split 3 + 6
                // into Kapitola and FunkceStatu. For "3141234560001" that gives "0001", "314" and
                // "123456".
                if (value.Length > 9) base.Text = value.Substring(9, value.Length - 9);
                if (value.Length > 8)
                {
                    Kapitola = value.Substring(0, 3);
                    FunkceStatu = value.Substring(3, 6);
                }
            }
        }
        /// <summary>
        /// Vynuluje ciselnou cast. Vymaze navolene
        /// </summary>
        public void VynulujCislo()
        {
            // Keeps the nine-character prefix, clears the typed part and reassigns the prefix. At
            // exactly nine characters the setter leaves base.Text empty and only reapplies the two
            // mask parts.
            string textKapFunc = Text.Substring(0, maskaKapitola.Length + maskaFunkceStatu.Length);
            base.Text = "";
            Text = textKapFunc;
        }
        #region setters
        /// <summary>
        /// nastavi masku pro kapitolu (d1d2d3)
        /// </summary>
        public string Kapitola
        {
            set
            {
                string text = base.Text;
                // Replaces the first three mask characters and keeps the rest; the typed text is
                // saved and restored around the mask change.
                base.Mask = value + base.Mask.Substring(maskaKapitola.Length, base.Mask.Length - maskaKapitola.Length);
                base.Text = text;
            }
        }
        /// <summary>
        /// nastavi masku pro funkceStatu (p1p2p3p4p5p6)
        /// </summary>
        public string FunkceStatu
        {
            set
            {
                // Spaces are removed first, and the whole mask is then rebuilt from the current
                // kapitola part, this value, the dash and the number placeholders.
                value = value.Replace(" ", "");
                string text = base.Text;//protoze nastavovani masky vymaze text
                base.Mask = base.Mask.Substring(0, maskaKapitola.Length) + value + maskaOdelovac + maskaCislaBezTypuVydaje;
                base.Text = text;
            }
        }
        #endregion setters
        public override bool IsValid()
        {
            // Not valid while the kapitola part still reads "KKK" or the funkce part, the
            // characters between the first three and the last five, still reads "TTTTTT", compared
            // case-insensitively. Otherwise the base check decides.
            if (string.Compare(base.Mask.Substring(0, maskaKapitola.Length), maskaKapitola, true) == 0 ||
                string.Compare(base.Mask.Substring(maskaKapitola.Length, base.Mask.Length - (maskaOdelovac.Length + maskaCislaBezTypuVydaje.Length + maskaKapitola.Length)), maskaFunkceStatu, true) == 0)
                return false;
            else            
                return base.IsValid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
