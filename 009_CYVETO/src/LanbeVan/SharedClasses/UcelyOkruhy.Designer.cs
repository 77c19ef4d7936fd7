#pragma warning disable 1591, 1592
namespace CYVETO.LanbeVan.SharedClasses {
partial class UcelyOkruhy {
    private System.ComponentModel.IContainer components = null;
    private CYVETO.WinControls.Ciselniky.CiselnikZdrojRozpoctu ciselnikZdrojRozpoctu1;
    private CYVETO.WinControls.Ciselniky.CiselnikProgramISP ciselnikProgramISP1;
    private CYVETO.WinControls.Ciselniky.CiselnikBlokAOkruh ciselnikBlokAOkruh1;
    private CYVETO.WinControls.Basic.AvLabel lblProgram;
    private CYVETO.WinControls.Basic.AvLabel lblOkruh;
    private CYVETO.WinControls.Basic.AvLabel lblZdroj;
    private CYVETO.WinControls.Basic.AvLabel lblKodRadkuPotreba;
    private CYVETO.WinControls.Ciselniky.CiselnikKodRadkuISP cisKodRadkuISPPotreba;
    private CYVETO.WinControls.Basic.AvLabel lblKodRadkuZdroj;
    private CYVETO.WinControls.Basic.AvLabel lblAkceISP;
    private CYVETO.WinControls.Ciselniky.CiselnikKodRadkuISP cisKodRadkuISPZdroj;
    private CYVETO.WinControls.Ciselniky.CiselnikAkceISP cisAkceISP;
    private CYVETO.WinControls.Basic.AvLabel lblUcel;
    private CYVETO.WinControls.Ciselniky.CiselnikUcel cisUcel;

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    
    private void InitializeComponent() {
            this.ciselnikZdrojRozpoctu1 = new CYVETO.WinControls.Ciselniky.CiselnikZdrojRozpoctu();
            this.ciselnikProgramISP1 = new CYVETO.WinControls.Ciselniky.CiselnikProgramISP();
            this.ciselnikBlokAOkruh1 = new CYVETO.WinControls.Ciselniky.CiselnikBlokAOkruh();
            this.lblProgram = new CYVETO.WinControls.Basic.AvLabel();
            this.lblOkruh = new CYVETO.WinControls.Basic.AvLabel();
            this.lblZdroj = new CYVETO.WinControls.Basic.AvLabel();
            this.lblKodRadkuPotreba = new CYVETO.WinControls.Basic.AvLabel();
            this.cisKodRadkuISPPotreba = new CYVETO.WinControls.Ciselniky.CiselnikKodRadkuISP();
            this.lblKodRadkuZdroj = new CYVETO.WinControls.Basic.AvLabel();
            this.lblAkceISP = new CYVETO.WinControls.Basic.AvLabel();
            this.cisKodRadkuISPZdroj = new CYVETO.WinControls.Ciselniky.CiselnikKodRadkuISP();
            this.cisAkceISP = new CYVETO.WinControls.Ciselniky.CiselnikAkceISP();
            this.lblUcel = new CYVETO.WinControls.Basic.AvLabel();
            this.cisUcel = new CYVETO.WinControls.Ciselniky.CiselnikUcel();
            this.SuspendLayout();
            // 
            // ciselnikZdrojRozpoctu1
            // 
            this.ciselnikZdrojRozpoctu1.DalsiWhere = null;
            this.ciselnikZdrojRozpoctu1.Display = "";
            this.ciselnikZdrojRozpoctu1.Enabled = false;
            this.ciselnikZdrojRozpoctu1.FillText = true;
            this.ciselnikZdrojRozpoctu1.JsemVeFiltru = false;
            this.ciselnikZdrojRozpoctu1.Key = null;
            this.ciselnikZdrojRozpoctu1.Location = new System.Drawing.Point(145, 25);
            this.ciselnikZdrojRozpoctu1.MaxLength = 32767;
            this.ciselnikZdrojRozpoctu1.ModAddParams = false;
            this.ciselnikZdrojRozpoctu1.MultiCiselnikVSestave = null;
            this.ciselnikZdrojRozpoctu1.Name = "ciselnikZdrojRozpoctu1";
            this.ciselnikZdrojRozpoctu1.NenastavovatNahodnouHodnotu = false;
            this.ciselnikZdrojRozpoctu1.ObjektVyplneneHodnoty = null;
            this.ciselnikZdrojRozpoctu1.ParametryProAgendu = null;
            this.ciselnikZdrojRozpoctu1.PictureBoxProNevyplneny = null;
            this.ciselnikZdrojRozpoctu1.PolozkaContextMenu = null;
            this.ciselnikZdrojRozpoctu1.PopisekVisible = false;
            this.ciselnikZdrojRozpoctu1.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikZdrojRozpoctu1.Size = new System.Drawing.Size(104, 24);
            this.ciselnikZdrojRozpoctu1.TabIndex = 76;
            this.ciselnikZdrojRozpoctu1.VsechnyVyrazy = false;
            this.ciselnikZdrojRozpoctu1.Where = null;
            this.ciselnikZdrojRozpoctu1.WHEre = null;
            this.ciselnikZdrojRozpoctu1.EnabledChanged += new System.EventHandler(this.ciselnikZdrojRozpoctu1_EnabledChanged);
            // 
            // ciselnikProgramISP1
            // 
            this.ciselnikProgramISP1.DalsiWhere = null;
            this.ciselnikProgramISP1.Display = "";
            this.ciselnikProgramISP1.Enabled = false;
            this.ciselnikProgramISP1.FillText = true;
            this.ciselnikProgramISP1.JsemVeFiltru = false;
            this.ciselnikProgramISP1.Key = null;
            this.ciselnikProgramISP1.Location = new System.Drawing.Point(145, 76);
            this.ciselnikProgramISP1.MaxLength = 32767;
            this.ciselnikProgramISP1.ModAddParams = false;
            this.ciselnikProgramISP1.MultiCiselnikVSestave = null;
            this.ciselnikProgramISP1.Name = "ciselnikProgramISP1";
            this.ciselnikProgramISP1.NenastavovatNahodnouHodnotu = false;
            this.ciselnikProgramISP1.ObjektVyplneneHodnoty = null;
            this.ciselnikProgramISP1.ParametryProAgendu = null;
            this.ciselnikProgramISP1.PictureBoxProNevyplneny = null;
            this.ciselnikProgramISP1.PolozkaContextMenu = null;
            this.ciselnikProgramISP1.PopisekVisible = false;
            this.ciselnikProgramISP1.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikProgramISP1.Size = new System.Drawing.Size(104, 24);
            this.ciselnikProgramISP1.TabIndex = 78;
            this.ciselnikProgramISP1.VsechnyVyrazy = false;
            this.ciselnikProgramISP1.Where = null;
            this.ciselnikProgramISP1.WHEre = null;
            this.ciselnikProgramISP1.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikProgramISP1_AfterKeyChangeEvent);
            // 
            // ciselnikBlokAOkruh1
            // 
            this.ciselnikBlokAOkruh1.DalsiWhere = null;
            this.ciselnikBlokAOkruh1.Display = "";
            this.ciselnikBlokAOkruh1.Enabled = false;
            this.ciselnikBlokAOkruh1.FillText = true;
            this.ciselnikBlokAOkruh1.JsemVeFiltru = false;
            this.ciselnikBlokAOkruh1.Key = null;
            this.ciselnikBlokAOkruh1.Location = new System.Drawing.Point(145, 51);
            this.ciselnikBlokAOkruh1.MaxLength = 32767;
            this.ciselnikBlokAOkruh1.ModAddParams = false;
            this.ciselnikBlokAOkruh1.MultiCiselnikVSestave = null;
            this.ciselnikBlokAOkruh1.Name = "ciselnikBlokAOkruh1";
            this.ciselnikBlokAOkruh1.NenastavovatNahodnouHodnotu = false;
            this.ciselnikBlokAOkruh1.ObjektVyplneneHodnoty = null;
            this.ciselnikBlokAOkruh1.ParametryProAgendu = null;
            this.ciselnikBlokAOkruh1.PictureBoxProNevyplneny = null;
            this.ciselnikBlokAOkruh1.PolozkaContextMenu = null;
            this.ciselnikBlokAOkruh1.PopisekVisible = false;
            this.ciselnikBlokAOkruh1.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.ciselnikBlokAOkruh1.Size = new System.Drawing.Size(104, 24);
            this.ciselnikBlokAOkruh1.TabIndex = 77;
            this.ciselnikBlokAOkruh1.VsechnyVyrazy = false;
            this.ciselnikBlokAOkruh1.Where = null;
            this.ciselnikBlokAOkruh1.WHEre = null;
            this.ciselnikBlokAOkruh1.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikBlokAOkruh1_AfterKeyChangeEvent);
            // 
            // lblProgram
            // 
            this.lblProgram.GuidProText = "";
            this.lblProgram.Location = new System.Drawing.Point(3, 82);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(120, 13);
            this.lblProgram.TabIndex = 88;
            this.lblProgram.Text = "Podprogram ISPROFIN:";
            // 
            // lblOkruh
            // 
            this.lblOkruh.GuidProText = "";
            this.lblOkruh.Location = new System.Drawing.Point(3, 57);
            this.lblOkruh.Name = "lblOkruh";
            this.lblOkruh.Size = new System.Drawing.Size(129, 13);
            this.lblOkruh.TabIndex = 87;
            this.lblOkruh.Text = "Výdajový/příjmový okruh:";
            // 
            // lblZdroj
            // 
            this.lblZdroj.GuidProText = "";
            this.lblZdroj.Location = new System.Drawing.Point(3, 31);
            this.lblZdroj.Name = "lblZdroj";
            this.lblZdroj.Size = new System.Drawing.Size(94, 13);
            this.lblZdroj.TabIndex = 86;
            this.lblZdroj.Text = "Zdroj financování:";
            // 
            // lblKodRadkuPotreba
            // 
            this.lblKodRadkuPotreba.GuidProText = "";
            this.lblKodRadkuPotreba.Location = new System.Drawing.Point(3, 155);
            this.lblKodRadkuPotreba.Name = "lblKodRadkuPotreba";
            this.lblKodRadkuPotreba.Size = new System.Drawing.Size(138, 13);
            this.lblKodRadkuPotreba.TabIndex = 85;
            this.lblKodRadkuPotreba.Text = "Kód ř. ISPROFIN - potřeba:";
            // 
            // cisKodRadkuISPPotreba
            // 
            this.cisKodRadkuISPPotreba.DalsiWhere = null;
            this.cisKodRadkuISPPotreba.Display = "";
            this.cisKodRadkuISPPotreba.Enabled = false;
            this.cisKodRadkuISPPotreba.FillText = true;
            this.cisKodRadkuISPPotreba.JsemVeFiltru = false;
            this.cisKodRadkuISPPotreba.Key = null;
            this.cisKodRadkuISPPotreba.Location = new System.Drawing.Point(145, 151);
            this.cisKodRadkuISPPotreba.MaxLength = 32767;
            this.cisKodRadkuISPPotreba.ModAddParams = false;
            this.cisKodRadkuISPPotreba.MultiCiselnikVSestave = null;
            this.cisKodRadkuISPPotreba.Name = "cisKodRadkuISPPotreba";
            this.cisKodRadkuISPPotreba.NenastavovatNahodnouHodnotu = false;
            this.cisKodRadkuISPPotreba.ObjektVyplneneHodnoty = null;
            this.cisKodRadkuISPPotreba.ParametryProAgendu = null;
            this.cisKodRadkuISPPotreba.PictureBoxProNevyplneny = null;
            this.cisKodRadkuISPPotreba.PolozkaContextMenu = null;
            this.cisKodRadkuISPPotreba.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisKodRadkuISPPotreba.Size = new System.Drawing.Size(104, 20);
            this.cisKodRadkuISPPotreba.TabIndex = 81;
            this.cisKodRadkuISPPotreba.VsechnyVyrazy = false;
            this.cisKodRadkuISPPotreba.Where = null;
            this.cisKodRadkuISPPotreba.WHEre = null;
            // 
            // lblKodRadkuZdroj
            // 
            this.lblKodRadkuZdroj.GuidProText = "";
            this.lblKodRadkuZdroj.Location = new System.Drawing.Point(3, 130);
            this.lblKodRadkuZdroj.Name = "lblKodRadkuZdroj";
            this.lblKodRadkuZdroj.Size = new System.Drawing.Size(123, 13);
            this.lblKodRadkuZdroj.TabIndex = 84;
            this.lblKodRadkuZdroj.Text = "Kód ř. ISPROFIN - zdroj:";
            // 
            // lblAkceISP
            // 
            this.lblAkceISP.GuidProText = "";
            this.lblAkceISP.Location = new System.Drawing.Point(3, 105);
            this.lblAkceISP.Name = "lblAkceISP";
            this.lblAkceISP.Size = new System.Drawing.Size(88, 13);
            this.lblAkceISP.TabIndex = 83;
            this.lblAkceISP.Text = "Akce ISPROFIN:";
            // 
            // cisKodRadkuISPZdroj
            // 
            this.cisKodRadkuISPZdroj.DalsiWhere = null;
            this.cisKodRadkuISPZdroj.Display = "";
            this.cisKodRadkuISPZdroj.Enabled = false;
            this.cisKodRadkuISPZdroj.FillText = true;
            this.cisKodRadkuISPZdroj.JsemVeFiltru = false;
            this.cisKodRadkuISPZdroj.Key = null;
            this.cisKodRadkuISPZdroj.Location = new System.Drawing.Point(145, 126);
            this.cisKodRadkuISPZdroj.MaxLength = 32767;
            this.cisKodRadkuISPZdroj.ModAddParams = false;
            this.cisKodRadkuISPZdroj.MultiCiselnikVSestave = null;
            this.cisKodRadkuISPZdroj.Name = "cisKodRadkuISPZdroj";
            this.cisKodRadkuISPZdroj.NenastavovatNahodnouHodnotu = false;
            this.cisKodRadkuISPZdroj.ObjektVyplneneHodnoty = null;
            this.cisKodRadkuISPZdroj.ParametryProAgendu = null;
            this.cisKodRadkuISPZdroj.PictureBoxProNevyplneny = null;
            this.cisKodRadkuISPZdroj.PolozkaContextMenu = null;
            this.cisKodRadkuISPZdroj.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisKodRadkuISPZdroj.Size = new System.Drawing.Size(104, 20);
            this.cisKodRadkuISPZdroj.TabIndex = 80;
            this.cisKodRadkuISPZdroj.VsechnyVyrazy = false;
            this.cisKodRadkuISPZdroj.Where = null;
            this.cisKodRadkuISPZdroj.WHEre = null;
            // 
            // cisAkceISP
            // 
            this.cisAkceISP.DalsiWhere = null;
            this.cisAkceISP.Display = "";
            this.cisAkceISP.Enabled = false;
            this.cisAkceISP.FillText = true;
            this.cisAkceISP.JsemVeFiltru = false;
            this.cisAkceISP.Key = null;
            this.cisAkceISP.Location = new System.Drawing.Point(145, 101);
            this.cisAkceISP.MaxLength = 32767;
            this.cisAkceISP.ModAddParams = false;
            this.cisAkceISP.MultiCiselnikVSestave = null;
            this.cisAkceISP.Name = "cisAkceISP";
            this.cisAkceISP.NenastavovatNahodnouHodnotu = false;
            this.cisAkceISP.ObjektVyplneneHodnoty = null;
            this.cisAkceISP.ParametryProAgendu = null;
            this.cisAkceISP.PictureBoxProNevyplneny = null;
            this.cisAkceISP.PolozkaContextMenu = null;
            this.cisAkceISP.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisAkceISP.Size = new System.Drawing.Size(104, 20);
            this.cisAkceISP.TabIndex = 79;
            this.cisAkceISP.VsechnyVyrazy = false;
            this.cisAkceISP.Where = null;
            this.cisAkceISP.WHEre = null;
            this.cisAkceISP.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisAkceISP_AfterKeyChangeEvent);
            // 
            // lblUcel
            // 
            this.lblUcel.GuidProText = "frmDoklad.lblUcel";
            this.lblUcel.Location = new System.Drawing.Point(3, 5);
            this.lblUcel.Name = "lblUcel";
            this.lblUcel.Size = new System.Drawing.Size(63, 13);
            this.lblUcel.TabIndex = 82;
            this.lblUcel.Text = "Číslo účelu:";
            // 
            // cisUcel
            // 
            this.cisUcel.DalsiWhere = null;
            this.cisUcel.Display = "";
            this.cisUcel.DisplayWidth = 96;
            this.cisUcel.Enabled = false;
            this.cisUcel.FillText = true;
            this.cisUcel.JsemVeFiltru = false;
            this.cisUcel.Key = null;
            this.cisUcel.Location = new System.Drawing.Point(145, 0);
            this.cisUcel.MaxLength = 32767;
            this.cisUcel.ModAddParams = false;
            this.cisUcel.MultiCiselnikVSestave = null;
            this.cisUcel.Name = "cisUcel";
            this.cisUcel.NenastavovatNahodnouHodnotu = false;
            this.cisUcel.ObjektVyplneneHodnoty = null;
            this.cisUcel.ParametryProAgendu = null;
            this.cisUcel.PictureBoxProNevyplneny = null;
            this.cisUcel.PolozkaContextMenu = null;
            this.cisUcel.PopisekVisible = false;
            this.cisUcel.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisUcel.Size = new System.Drawing.Size(104, 22);
            this.cisUcel.TabIndex = 75;
            this.cisUcel.VsechnyVyrazy = false;
            this.cisUcel.Where = null;
            this.cisUcel.WHEre = null;
            this.cisUcel.EnabledChanged += new System.EventHandler(this.cisUcel_EnabledChanged);
            this.cisUcel.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisUcel_AfterKeyChangeEvent);
            this.cisUcel.RefreshButtonClick += new System.EventHandler(this.refreshButtonUcel_Click);
            // 
            // UcelyOkruhy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ciselnikZdrojRozpoctu1);
            this.Controls.Add(this.ciselnikProgramISP1);
            this.Controls.Add(this.ciselnikBlokAOkruh1);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblOkruh);
            this.Controls.Add(this.lblZdroj);
            this.Controls.Add(this.lblKodRadkuPotreba);
            this.Controls.Add(this.cisKodRadkuISPPotreba);
            this.Controls.Add(this.lblKodRadkuZdroj);
            this.Controls.Add(this.lblAkceISP);
            this.Controls.Add(this.cisKodRadkuISPZdroj);
            this.Controls.Add(this.cisAkceISP);
            this.Controls.Add(this.lblUcel);
            this.Controls.Add(this.cisUcel);
            this.Name = "UcelyOkruhy";
            this.Size = new System.Drawing.Size(272, 175);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    
    #endregion
    }
}
#pragma warning restore 1591, 1592
