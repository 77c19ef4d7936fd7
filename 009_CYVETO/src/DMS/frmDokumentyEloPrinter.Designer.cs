using System;

using CYVETO.WinControls.Basic;

namespace CYVETO.DMS
{
    partial class frmDokumentyEloPrinter
    {
        /// <summary> 
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Uvolnění všech používaných prostředků.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře komponent

        /// <summary> 
        /// Metoda vyžadovaná pro podporu Návrháře. Nemodifikujte
        /// obsah této metody pomocí editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnShowSettingForm = new CYVETO.WinControls.Basic.AvButton();
            this.panelPotomek.SuspendLayout();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPotomek
            // 
            this.panelPotomek.Controls.Add(this.btnShowSettingForm);
            this.panelPotomek.Size = new System.Drawing.Size(574, 31);
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(187, 9);
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(312, 9);
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 109);
            this.DolniPanel.Size = new System.Drawing.Size(574, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Size = new System.Drawing.Size(574, 109);
            // 
            // btnShowSettingForm
            // 
            this.btnShowSettingForm.Location = new System.Drawing.Point(187, 0);
            this.btnShowSettingForm.Name = "btnShowSettingForm";
            this.btnShowSettingForm.Size = new System.Drawing.Size(200, 23);
            this.btnShowSettingForm.TabIndex = 12;
            this.btnShowSettingForm.Text = "Nastavení tisku štítku";
            this.btnShowSettingForm.TriTecky = false;
            this.btnShowSettingForm.Click += new System.EventHandler(this.btnPageLayout_Click);
            // 
            // frmDokumentyEloPrinter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "frmDokumentyEloPrinter";
            this.Size = new System.Drawing.Size(574, 149);
            this.panelPotomek.ResumeLayout(false);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }
        #endregion Kód vygenerovaný pomocí Návrháře komponent
        private AvButton btnShowSettingForm;

        private frmDokumentyEloPrinterSettings settingsDialog = new frmDokumentyEloPrinterSettings();
    } // class
} // namespace
