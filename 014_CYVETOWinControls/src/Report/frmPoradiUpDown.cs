/*
 * Dialog for reordering key-value pairs. polozky holds the working order and the list box shows
 * only the values. Each button swaps the selected entry with its neighbour and redraws the list
 * with the moved entry still selected. Call Nacti, show the dialog, then read the result with
 * VratPoradi.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Zmena poradi polozek (napr. radku adresy na obalce) tlacitky nahoru a dolu; seznam ukazuje
    /// hodnoty, VratPoradi vraci dvojice klic-hodnota v novem poradi.
    /// </summary>
    public class frmPoradiUpDown : CYVETO.WinControls.BasicForms.frmOkZrus
    {
        private readonly List<KeyValuePair<string, string>> polozky = new List<KeyValuePair<string, string>>();
        private CYVETO.WinControls.Basic.AvListBox avlbPoradi;
        private CYVETO.WinControls.Basic.AvButton avbNahoru;
        private CYVETO.WinControls.Basic.AvButton avbDolu;

        public frmPoradiUpDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nacte polozky v jejich poradi.
        /// </summary>
        public void Nacti(Dictionary<string, string> hodnoty)
        {
            polozky.Clear();
            // The starting order is the dictionary's enumeration order.
            polozky.AddRange(hodnoty);
            obnovSeznam(0);
        }

        /// <summary>
        /// Polozky v poradi nastavenem uzivatelem.
        /// </summary>
        public List<KeyValuePair<string, string>> VratPoradi()
        {
            // A copy is returned, so later edits in the dialog and changes by the caller do not
            // affect each other.
            return new List<KeyValuePair<string, string>>(polozky);
        }

        private void posun(int smer)
        {
            int i = avlbPoradi.SelectedIndex;
            int j = i + smer;
            // Nothing happens with no selection or when the move would pass an end. Example: with
            // three items and the middle one selected, moving down swaps positions 1 and 2 and
            // selects position 2.
            if (i < 0 || j < 0 || j >= polozky.Count)
                return;
            KeyValuePair<string, string> p = polozky[i];
            polozky[i] = polozky[j];
            polozky[j] = p;
            obnovSeznam(j);
        }

        private void obnovSeznam(int vybrany)
        {
            avlbPoradi.Items.Clear();
            foreach (KeyValuePair<string, string> p in polozky)
                avlbPoradi.Items.Add(p.Value);
            // An empty list leaves no selection instead of setting an index that does not exist.
            if (vybrany < avlbPoradi.Items.Count)
                avlbPoradi.SelectedIndex = vybrany;
        }

        private void avbNahoru_Click(object sender, EventArgs e)
        {
            posun(-1);
        }

        private void avbDolu_Click(object sender, EventArgs e)
        {
            posun(1);
        }

        private void InitializeComponent()
        {
            this.avlbPoradi = new CYVETO.WinControls.Basic.AvListBox();
            this.avbNahoru = new CYVETO.WinControls.Basic.AvButton();
            this.avbDolu = new CYVETO.WinControls.Basic.AvButton();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // avlbPoradi
            // 
            this.avlbPoradi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.avlbPoradi.Location = new System.Drawing.Point(20, 20);
            this.avlbPoradi.Name = "avlbPoradi";
            this.avlbPoradi.Size = new System.Drawing.Size(260, 93);
            this.avlbPoradi.TabIndex = 0;
            // 
            // avbNahoru
            // 
            this.avbNahoru.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.avbNahoru.Location = new System.Drawing.Point(288, 24);
            this.avbNahoru.Name = "avbNahoru";
            this.avbNahoru.Size = new System.Drawing.Size(24, 40);
            this.avbNahoru.TabIndex = 1;
            this.avbNahoru.Text = "p";
            this.avbNahoru.Click += new System.EventHandler(this.avbNahoru_Click);
            // 
            // avbDolu
            // 
            this.avbDolu.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.avbDolu.Location = new System.Drawing.Point(288, 68);
            this.avbDolu.Name = "avbDolu";
            this.avbDolu.Size = new System.Drawing.Size(24, 40);
            this.avbDolu.TabIndex = 2;
            this.avbDolu.Text = "q";
            this.avbDolu.Click += new System.EventHandler(this.avbDolu_Click);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.avbDolu);
            this.HorniPanel.Controls.Add(this.avbNahoru);
            this.HorniPanel.Controls.Add(this.avlbPoradi);
            // 
            // frmPoradiUpDown
            // 
            this.Name = "frmPoradiUpDown";
            this.NadpisNadForm = "Pořadí řádků";
            this.Size = new System.Drawing.Size(340, 190);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
