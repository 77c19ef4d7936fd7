/*
 * A masked text box for a DIČ prefilled with the CZ prefix. Enter puts CZ into an empty box. Text
 * reports a box holding only CZ as empty. Leave either shows an error and returns focus when
 * IsValid fails, or clears the box and shows the mask when it is effectively empty.
 */
using CYVETO.WinControls.Basic;
using System;
using System.ComponentModel;

namespace CYVETO.EDS.Base
{
    public class avTextBoxDIC : AvTextBoxMask
    {
        private const string cz = "CZ";

        public avTextBoxDIC()
            : base("null", "null", "CZ")
        {
            init();

        }

        /// <summary>
        /// Passing the string "null" as hodnotaKPredvyplneni selects CZ as the prefill value, the
        /// same as the parameterless constructor.
        /// </summary>
        public avTextBoxDIC(string povoleneOperatory, string prednastavitOperator, string hodnotaKPredvyplneni)
            : base(povoleneOperatory, prednastavitOperator, hodnotaKPredvyplneni == "null" ? "CZ" : hodnotaKPredvyplneni)
        {
            init();
        }

        private void init()
        {
            this.Mask = "&&##########";
            // Both strings are twelve characters long. The first eight mask positions are marked 1
            // and the last four 0.
            this.MaskBit = "111111110000"; //obsazeni MaskBit 12 bitu
            this.Leave += new EventHandler(avTextBoxDIC_Leave);
            this.Enter += new EventHandler(avTextBoxDIC_Enter);

        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            set
            {
                base.Text = value;
            }
            get
            {
                // Reporting exactly CZ as empty is what lets the Enter and Leave handlers treat a
                // prefix-only box as unfilled.
                if (base.Text.CompareTo(cz) == 0)
                    return string.Empty;
                else
                    return base.Text;
            }
        }


        /// <summary>
        /// kontrola DIC po opusteni pole, pri neuplnem DIC zobrazi hlasku
        /// a vrati focus do pole
        /// </summary>
        private void avTextBoxDIC_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(Text))
            {
                if (!IsValid())
                {
                    AvMessageBox.Show("Neúplně vyplněné DIČ.\n\rMusí obsahovat CZ a 6 až 10 číslic","Zadání DIČ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.CYVETOFocus();
                }
            }
            else
            {
                // The base text is cleared directly, so the bare CZ prefix is removed before the
                // mask is shown again.
                base.Text = String.Empty;
                ZobrazMasku();
            }
        }

        private void avTextBoxDIC_Enter(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(Text))
                Text = cz;
        }

    }

}
