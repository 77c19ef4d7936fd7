namespace CYVETO.WinControls.Ciselniky
{
    partial class CiselnikObecPSC
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblObec = new CYVETO.WinControls.Basic.AvLabel();
            this.cisPSC = new CiselnikPSC();
            this.txtPSC = new CYVETO.WinControls.Basic.AvTextBoxMask();
            this.txtObec = new CYVETO.WinControls.Basic.AvTextBox();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, -16);
            this.DolniPanel.Size = new System.Drawing.Size(448, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Size = new System.Drawing.Size(448, 0);
            // 
            // lblObec
            // 
            this.lblObec.GuidProText = "CiselnikObecPSC.lblObec";
            this.lblObec.Location = new System.Drawing.Point(0, 4);
            this.lblObec.Name = "lblObec";
            this.lblObec.Size = new System.Drawing.Size(62, 13);
            this.lblObec.TabIndex = 25;
            this.lblObec.Text = "PSČ/Obec:";
            // 
            // cisPSC
            // 
            this.cisPSC.CurrentDataView = null;
            this.cisPSC.DisplayWidth = 90;
            this.cisPSC.EditingControlDataGridView = null;
            this.cisPSC.EditingControlFormattedValue = null;
            this.cisPSC.EditingControlRowIndex = 0;
            this.cisPSC.EditingControlValueChanged = false;
            this.cisPSC.FillText = true;
            this.cisPSC.JsemVeFiltru = false;
            this.cisPSC.Key = null;
            this.cisPSC.Location = new System.Drawing.Point(64, 0);
            this.cisPSC.LookupText = "";
            this.cisPSC.MaxLength = 32767;
            this.cisPSC.ModAddParams = false;
            this.cisPSC.MultiCiselnikVSestave = null;
            this.cisPSC.Name = "cisPSC";
            this.cisPSC.NenastavovatNahodnouHodnotu = false;
            this.cisPSC.ObjektVyplneneHodnoty = null;
            this.cisPSC.ParametryProAgendu = null;
            this.cisPSC.PictureBoxProNevyplneny = null;
            this.cisPSC.PolozkaContextMenu = null;
            this.cisPSC.PopisekVisible = true;
            this.cisPSC.Povinne = true;
            this.cisPSC.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisPSC.Size = new System.Drawing.Size(348, 20);
            this.cisPSC.TabIndex = 26;
            this.cisPSC.VsechnyVyrazy = false;
            this.cisPSC.WHEre = null;
            // 
            // txtPSC
            // 
            this.txtPSC.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Kladna;
            this.txtPSC.Location = new System.Drawing.Point(64, 0);
            this.txtPSC.MaxLength = 20;
            this.txtPSC.Name = "txtPSC";
            this.txtPSC.NenastavovatNahodnouHodnotu = false;
            this.txtPSC.ObjektVyplneneHodnoty = null;
            this.txtPSC.OddelovacTisicu = " ";
            this.txtPSC.Povinne = true;
            this.txtPSC.Size = new System.Drawing.Size(88, 20);
            this.txtPSC.TabIndex = 28;
            this.txtPSC.Visible = false;
            // 
            // txtObec
            // 
            this.txtObec.Location = new System.Drawing.Point(172, 0);
            this.txtObec.Name = "txtObec";
            this.txtObec.NenastavovatNahodnouHodnotu = false;
            this.txtObec.ObjektVyplneneHodnoty = null;
            this.txtObec.Povinne = true;
            this.txtObec.Size = new System.Drawing.Size(240, 20);
            this.txtObec.TabIndex = 29;
            this.txtObec.Visible = false;
            // 
            // CiselnikObecPSC
            // 
            this.Controls.Add(this.txtPSC);
            this.Controls.Add(this.txtObec);
            this.Controls.Add(this.cisPSC);
            this.Controls.Add(this.lblObec);
            this.Name = "CiselnikObecPSC";
            this.Size = new System.Drawing.Size(448, 24);
            this.Controls.SetChildIndex(this.DolniPanel, 0);
            this.Controls.SetChildIndex(this.HorniPanel, 0);
            this.Controls.SetChildIndex(this.lblObec, 0);
            this.Controls.SetChildIndex(this.cisPSC, 0);
            this.Controls.SetChildIndex(this.txtObec, 0);
            this.Controls.SetChildIndex(this.txtPSC, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public CYVETO.WinControls.Basic.AvLabel lblObec;
        public CiselnikPSC cisPSC;
        public CYVETO.WinControls.Basic.AvTextBoxMask txtPSC;
        public CYVETO.WinControls.Basic.AvTextBox txtObec;
    }
}
