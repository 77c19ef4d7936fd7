/*
 * A user control places two date fields with labels for a validity period. The control positions
 * are computed by rozmisti, which runs in the constructor and again whenever Horizontalne or
 * CYVETOShowTextNad changes. The dates, permission ids, enabled flags and
 * NenastavovatNahodnouHodnotu are passed straight through to the two AvTextBoxDatum fields, and
 * ShowCheckBox only keeps its value.
 */
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Platnost zaznamu od - do: dve data s popisky, vedle sebe (Horizontalne) nebo pod sebou. Prazdne datum je
    /// neomezena platnost; kazde datum ma sve pravo (GuidProPravoOD, GuidProPravoDO).
    /// </summary>
    public class AvPlatnost : AvUserControl
    {
        private AvLabel lblOd;
        private AvTextBoxDatum txtOd;
        private AvLabel lblDo;
        private AvTextBoxDatum txtDo;
        /// <summary>
        /// horizontalne and textNad together select one of the four layouts in rozmisti.
        /// </summary>
        private bool horizontalne = false;
        private bool textNad = false;
        private bool showCheckBox = false;

        public AvPlatnost()
        {
            this.lblOd = new AvLabel();
            this.txtOd = new AvTextBoxDatum();
            this.lblDo = new AvLabel();
            this.txtDo = new AvTextBoxDatum();
            this.lblOd.Text = "Platnost od:";
            this.lblDo.Text = "Platnost do:";
            this.lblOd.Size = new System.Drawing.Size(70, 16);
            this.lblDo.Size = new System.Drawing.Size(70, 16);
            this.txtOd.Size = new System.Drawing.Size(90, 20);
            this.txtDo.Size = new System.Drawing.Size(90, 20);
            this.txtOd.TabIndex = 0;
            // Tab order goes from the "from" date to the "to" date.
            this.txtDo.TabIndex = 1;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOd, this.txtOd, this.lblDo, this.txtDo });
            rozmisti();
        }

        private void rozmisti()
        {
            if (textNad)
            {
                // popisky nad poli
                lblOd.Location = new System.Drawing.Point(0, 0);
                txtOd.Location = new System.Drawing.Point(0, 16);
                lblDo.Location = horizontalne ? new System.Drawing.Point(96, 0) : new System.Drawing.Point(0, 40);
                txtDo.Location = horizontalne ? new System.Drawing.Point(96, 16) : new System.Drawing.Point(0, 56);
                return;
            }
            // The label is 70 wide at x 0, and the field sits at x 72 and 2 pixels higher so the
            // text lines up.
            lblOd.Location = new System.Drawing.Point(0, 4);
            txtOd.Location = new System.Drawing.Point(72, 2);
            if (horizontalne)
            {
                // 168 = 72 + 90 + 6 places the second label after the first field, and 240 = 168 +
                // 72 repeats the label-to-field offset.
                lblDo.Location = new System.Drawing.Point(168, 4);
                txtDo.Location = new System.Drawing.Point(240, 2);
            }
            else
            {
                // The second row is 24 pixels below the first.
                lblDo.Location = new System.Drawing.Point(0, 28);
                txtDo.Location = new System.Drawing.Point(72, 26);
            }
        }

        /// <summary>
        /// Data vedle sebe (true) nebo pod sebou.
        /// </summary>
        public bool Horizontalne
        {
            get { return horizontalne; }
            // The layout is recomputed at once, so the property can be set at any time after
            // construction.
            set { horizontalne = value; rozmisti(); }
        }

        public DBDateTime Od
        {
            get { return txtOd.Datum; }
            set { txtOd.Datum = value; }
        }

        public DBDateTime Do
        {
            get { return txtDo.Datum; }
            set { txtDo.Datum = value; }
        }

        public string GuidProPravoOD
        {
            get { return txtOd.GuidProPravo; }
            set { txtOd.GuidProPravo = value; }
        }

        public string GuidProPravoDO
        {
            get { return txtDo.GuidProPravo; }
            set { txtDo.GuidProPravo = value; }
        }

        public bool NenastavovatNahodnouHodnotu
        {
            // The getter reports only the "from" field. The setter writes both fields, so the two
            // stay equal unless a field is changed in some other way.
            get { return txtOd.NenastavovatNahodnouHodnotu; }
            set { txtOd.NenastavovatNahodnouHodnotu = value; txtDo.NenastavovatNahodnouHodnotu = value; }
        }

        public bool CYVETOOdEnabled
        {
            get { return txtOd.Enabled; }
            set { txtOd.Enabled = value; }
        }

        public bool CYVETODoEnabled
        {
            get { return txtDo.Enabled; }
            set { txtDo.Enabled = value; }
        }

        /// <summary>
        /// Popisky nad poli (true), jinak pred nimi.
        /// </summary>
        public bool CYVETOShowTextNad
        {
            get { return textNad; }
            set { textNad = value; rozmisti(); }
        }

        /// <summary>
        /// Jen se ulozi: volajici (navrhar formularu) nastavuji false a z nich nelze vycist, co by true delalo.
        /// </summary>
        public bool ShowCheckBox
        {
            get { return showCheckBox; }
            set { showCheckBox = value; }
        }

        public bool CYVETOShowCheckBox
        {
            // An alias for ShowCheckBox; both properties share one stored value.
            get { return ShowCheckBox; }
            set { ShowCheckBox = value; }
        }
    }
}
