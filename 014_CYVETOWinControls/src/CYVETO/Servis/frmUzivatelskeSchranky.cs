/*
 * An OK/Cancel dialog over frmOkZrus for the named user clipboards in usrClipBoard. On
 * construction every name and value is loaded into an editable two-column grid in HorniPanel. When
 * OK is accepted by the base class, the rows are written back, names no longer in the grid are set
 * to null, and the user settings are saved through cXmlConfigClientCache.
 */
using System;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.Core.UserVariables;

namespace CYVETO.Servis
{
    /// <summary>
    /// Prohlizeni a uprava uzivatelskych schranek (usrClipBoard): tabulka nazev - hodnota v hornim
    /// panelu, OK zapise zmeny do nastaveni uzivatele.
    /// </summary>
    public class frmUzivatelskeSchranky : CYVETO.WinControls.BasicForms.frmOkZrus
    {
        private DataGridView gridSchranky;

        public frmUzivatelskeSchranky(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            nactiSchranky();
        }

        private void InitializeComponent()
        {
            this.gridSchranky = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridSchranky)).BeginInit();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridSchranky
            // 
            this.gridSchranky.Dock = DockStyle.Fill;
            this.gridSchranky.Name = "gridSchranky";
            this.gridSchranky.AllowUserToAddRows = true;
            this.gridSchranky.AllowUserToDeleteRows = true;
            this.gridSchranky.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSchranky.Columns.Add("Nazev", "Název");
            this.gridSchranky.Columns.Add("Hodnota", "Hodnota");
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.gridSchranky);
            // 
            // frmUzivatelskeSchranky
            // 
            this.Name = "frmUzivatelskeSchranky";
            this.Text = "Uživatelské schránky";
            ((System.ComponentModel.ISupportInitialize)(this.gridSchranky)).EndInit();
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void nactiSchranky()
        {
            // Clearing first lets reloading never duplicate rows.
            this.gridSchranky.Rows.Clear();
            foreach (string nazev in usrClipBoard.Nazvy)
                this.gridSchranky.Rows.Add(nazev, usrClipBoard.Vrat(nazev));
        }

        /// <summary>
        /// Zapise schranky z tabulky: radky bez nazvu se vynechaji, schranky, ktere v tabulce
        /// nezustaly, se smazou; nastaveni uzivatele se ulozi.
        /// </summary>
        public void BtnOkClick()
        {
            // Commits the cell still being edited, so the last typed value is read below.
            this.gridSchranky.EndEdit();
            System.Collections.Generic.List<string> zustavaji = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow radek in this.gridSchranky.Rows)
            {
                if (radek.IsNewRow)
                    continue;
                // Convert.ToString turns an empty cell's null into "", so rows with a blank or
                // whitespace name are skipped. If a name appears twice, the later row's value
                // wins.
                string nazev = Convert.ToString(radek.Cells[0].Value).Trim();
                if (nazev.Length == 0)
                    continue;
                usrClipBoard.Nastav(nazev, Convert.ToString(radek.Cells[1].Value));
                zustavaji.Add(nazev);
            }
            // A name left out of the grid gets null through Nastav.
            foreach (string nazev in usrClipBoard.Nazvy)
            {
                if (!zustavaji.Contains(nazev))
                    usrClipBoard.Nastav(nazev, null);
            }
            cXmlConfigClientCache.UlozNastaveni();
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            base.btnOK_Click(sender, e);
            // Writing happens only if the base handler left a DialogResult other than None, i.e.
            // accepted the OK.
            if (this.Thisform.DialogResult != DialogResult.None)
                BtnOkClick();
        }
    }
}
