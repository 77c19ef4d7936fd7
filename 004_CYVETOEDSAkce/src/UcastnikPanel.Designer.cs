namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Summary description for UcastnikPanel.
	/// </summary>
	public partial class UcastnikPanel
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.avGroupBox4 = new CYVETO.WinControls.Basic.AvGroupBox();
			this.txtDic1 = new CYVETO.EDS.Base.avTextBoxDIC();
			this.cisKapitola = new CYVETO.EDS.Ciselniky.CiselnikKodyKa();
			this.lblKapitola = new CYVETO.EDS.Base.IsLabel();
			this.txtIcZahranici = new CYVETO.EDS.Base.IsTextBox();
			this.lblICZahranici = new CYVETO.EDS.Base.IsLabel();
			this.cisStredisko = new CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS();
			this.lblStredisko = new CYVETO.EDS.Base.IsLabel();
			this.lblTitulZa = new CYVETO.EDS.Base.IsLabel();
			this.txtTitulZa = new CYVETO.EDS.Base.IsTextBox();
			this.lblTitulPred = new CYVETO.EDS.Base.IsLabel();
			this.txtTitulPred = new CYVETO.EDS.Base.IsTextBox();
			this.lblJmeno = new CYVETO.EDS.Base.IsLabel();
			this.txtJmeno = new CYVETO.EDS.Base.IsTextBox();
			this.lblPrijmeni = new CYVETO.EDS.Base.IsLabel();
			this.txtPrijmeni = new CYVETO.EDS.Base.IsTextBox();
			this.lblRodneCislo = new CYVETO.EDS.Base.IsLabel();
			this.txtRodnecislo = new CYVETO.EDS.Base.isRodneCislo();
			this.lblDic = new CYVETO.EDS.Base.IsLabel();
			this.txtIc = new CYVETO.EDS.Base.isICO();
			this.lblIc = new CYVETO.EDS.Base.IsLabel();
			this.lblPravniForma = new CYVETO.EDS.Base.IsLabel();
			this.cisPravniForma = new CYVETO.EDS.Ciselniky.CiselnikKodyPravniForma();
			this.txtObchodniJmeno = new CYVETO.EDS.Base.IsTextBox();
			this.lblObchodniJmeno = new CYVETO.EDS.Base.IsLabel();
			this.avGroupBoxPredvolba = new CYVETO.WinControls.Basic.AvGroupBox();
			this.ciselnikUcastnik1 = new CYVETO.EDS.Ciselniky.CiselnikUcastnik();
			this.isLabelPredvolna = new CYVETO.EDS.Base.IsLabel();
			this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
			this.txtSwift = new CYVETO.EDS.Base.IsTextBox();
			this.lblSwift = new CYVETO.EDS.Base.IsLabel();
			this.txtIban = new CYVETO.EDS.Base.IsTextBox();
			this.lblIban = new CYVETO.EDS.Base.IsLabel();
			this.txtKodBanky = new CYVETO.EDS.Ciselniky.ciselnikKodyBanky();
			this.lblKodBanky = new CYVETO.EDS.Base.IsLabel();
			this.txtBankovniUcet = new CYVETO.EDS.Base.IsTextBox();
			this.lblBankovniUcet = new CYVETO.EDS.Base.IsLabel();
			this.avPlatnost = new CYVETO.WinControls.Custom.AvPlatnost();
			this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
			this.lblDorucovaciPosta = new CYVETO.EDS.Base.IsLabel();
			this.txtDorucovaciPosta = new CYVETO.EDS.Base.IsTextBox();
			this.txtUlice = new CYVETO.EDS.Base.IsTextBox();
			this.lblCisloEvidencni = new CYVETO.EDS.Base.IsLabel();
			this.txtCisloPopisne = new CYVETO.EDS.Base.IsTextBoxMask();
			this.txtCisloEvidencni = new CYVETO.EDS.Base.IsTextBoxMask();
			this.lblUlice = new CYVETO.EDS.Base.IsLabel();
			this.lblOkres = new CYVETO.EDS.Base.IsLabel();
			this.cisOkres = new CYVETO.EDS.Ciselniky.CiselnikKodyUzemiTree();
			this.ciselnikPsc = new CYVETO.EDS.Ciselniky.ciselnikPSC();
			this.txtObec = new CYVETO.EDS.Base.IsTextBox();
			this.lblCisloPopisne = new CYVETO.EDS.Base.IsLabel();
			this.txtCisloOrientacni = new CYVETO.EDS.Base.IsTextBoxMask();
			this.lblCisloOrientacni = new CYVETO.EDS.Base.IsLabel();
			this.lblPsc = new CYVETO.EDS.Base.IsLabel();
			this.lblObec = new CYVETO.EDS.Base.IsLabel();
			this.cisStat = new CYVETO.EDS.Ciselniky.CiselnikStat();
			this.lblStat = new CYVETO.EDS.Base.IsLabel();
			this.avGroupBox3 = new CYVETO.WinControls.Basic.AvGroupBox();
			this.txtEmailKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
			this.lblEmailKontaktniOsoba = new CYVETO.EDS.Base.IsLabel();
			this.txtFaxKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
			this.lblFaxKontaktniOsoba = new CYVETO.EDS.Base.IsLabel();
			this.txtTelefonKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
			this.lblTelefonKontaktniOsoba = new CYVETO.EDS.Base.IsLabel();
			this.txtKontaktniOsoba = new CYVETO.EDS.Base.IsTextBox();
			this.lblKontakt = new CYVETO.EDS.Base.IsLabel();
			this.avGroupBox5 = new CYVETO.WinControls.Basic.AvGroupBox();
			this.txtFunkceStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
			this.lblFunkceStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
			this.txtEmailStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
			this.lblEmailStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
			this.txtFaxStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
			this.lblFaxStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
			this.txtTelefonStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
			this.lblTelefonStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
			this.txtStatutarniZastupce = new CYVETO.EDS.Base.IsTextBox();
			this.lblStatutarniZastupce = new CYVETO.EDS.Base.IsLabel();
			this.avGroupBox4.SuspendLayout();
			this.avGroupBoxPredvolba.SuspendLayout();
			this.avGroupBox1.SuspendLayout();
			this.avGroupBox2.SuspendLayout();
			this.avGroupBox3.SuspendLayout();
			this.avGroupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// avGroupBox4
			// 
			this.avGroupBox4.Controls.Add(this.txtDic1);
			this.avGroupBox4.Controls.Add(this.cisKapitola);
			this.avGroupBox4.Controls.Add(this.lblKapitola);
			this.avGroupBox4.Controls.Add(this.txtIcZahranici);
			this.avGroupBox4.Controls.Add(this.lblICZahranici);
			this.avGroupBox4.Controls.Add(this.cisStredisko);
			this.avGroupBox4.Controls.Add(this.lblStredisko);
			this.avGroupBox4.Controls.Add(this.lblTitulZa);
			this.avGroupBox4.Controls.Add(this.txtTitulZa);
			this.avGroupBox4.Controls.Add(this.lblTitulPred);
			this.avGroupBox4.Controls.Add(this.txtTitulPred);
			this.avGroupBox4.Controls.Add(this.lblJmeno);
			this.avGroupBox4.Controls.Add(this.txtJmeno);
			this.avGroupBox4.Controls.Add(this.lblPrijmeni);
			this.avGroupBox4.Controls.Add(this.txtPrijmeni);
			this.avGroupBox4.Controls.Add(this.lblRodneCislo);
			this.avGroupBox4.Controls.Add(this.txtRodnecislo);
			this.avGroupBox4.Controls.Add(this.lblDic);
			this.avGroupBox4.Controls.Add(this.txtIc);
			this.avGroupBox4.Controls.Add(this.lblIc);
			this.avGroupBox4.Controls.Add(this.lblPravniForma);
			this.avGroupBox4.Controls.Add(this.cisPravniForma);
			this.avGroupBox4.Controls.Add(this.txtObchodniJmeno);
			this.avGroupBox4.Controls.Add(this.lblObchodniJmeno);
			this.avGroupBox4.Controls.Add(this.avGroupBoxPredvolba);
			this.avGroupBox4.Location = new System.Drawing.Point(0, 0);
			this.avGroupBox4.Name = "avGroupBox4";
			this.avGroupBox4.Size = new System.Drawing.Size(991, 194);
			this.avGroupBox4.TabIndex = 0;
			this.avGroupBox4.TabStop = false;
			this.avGroupBox4.Text = "Účastník - žadatel dotace ";
			// 
			// txtDic1
			// 
			this.txtDic1.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtDic1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtDic1.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
			this.txtDic1.Location = new System.Drawing.Point(97, 108);
			this.txtDic1.Name = "txtDic1";
			this.txtDic1.NenastavovatNahodnouHodnotu = false;
			this.txtDic1.ObjektVyplneneHodnoty = null;
			this.txtDic1.OddelovacTisicu = " ";
			this.txtDic1.Size = new System.Drawing.Size(207, 20);
			this.txtDic1.TabIndex = 4;
			this.txtDic1.Tag = "lblDic";
			// 
			// cisKapitola
			// 
			this.cisKapitola.AutoWidth = false;
			this.cisKapitola.BackColor = System.Drawing.Color.White;
			this.cisKapitola.DalsiWhere = null;
			this.cisKapitola.Display = "";
			this.cisKapitola.DisplayWidth = 86;
			this.cisKapitola.FillText = true;
			this.cisKapitola.JsemVeFiltru = false;
			this.cisKapitola.Key = null;
			this.cisKapitola.Location = new System.Drawing.Point(611, 130);
			this.cisKapitola.MaxLength = 32767;
			this.cisKapitola.MenuAgendy = null;
			this.cisKapitola.ModAddParams = false;
			this.cisKapitola.MultiCiselnikVSestave = null;
			this.cisKapitola.Name = "cisKapitola";
			this.cisKapitola.NenastavovatNahodnouHodnotu = false;
			this.cisKapitola.ObjektVyplneneHodnoty = null;
			this.cisKapitola.ParametryProAgendu = null;
			this.cisKapitola.PictureBoxProNevyplneny = null;
			this.cisKapitola.PolozkaContextMenu = null;
			this.cisKapitola.Povinne = true;
			this.cisKapitola.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.cisKapitola.Size = new System.Drawing.Size(352, 21);
			this.cisKapitola.TabIndex = 26;
			this.cisKapitola.Tag = "lblKapitola";
			this.cisKapitola.VsechnyVyrazy = false;
			this.cisKapitola.Where = null;
			this.cisKapitola.WHEre = null;
			// 
			// lblKapitola
			// 
			this.lblKapitola.Location = new System.Drawing.Point(508, 134);
			this.lblKapitola.Name = "lblKapitola";
			this.lblKapitola.Size = new System.Drawing.Size(45, 13);
			this.lblKapitola.TabIndex = 25;
			this.lblKapitola.Text = "Kapitola";
			// 
			// txtIcZahranici
			// 
			this.txtIcZahranici.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtIcZahranici.Location = new System.Drawing.Point(611, 104);
			this.txtIcZahranici.MaxLength = 8;
			this.txtIcZahranici.Name = "txtIcZahranici";
			this.txtIcZahranici.NenastavovatNahodnouHodnotu = false;
			this.txtIcZahranici.ObjektVyplneneHodnoty = null;
			this.txtIcZahranici.Size = new System.Drawing.Size(352, 20);
			this.txtIcZahranici.TabIndex = 11;
			this.txtIcZahranici.Tag = "lblICZahranici";
			this.txtIcZahranici.TextChanged += new System.EventHandler(this.txtIcZahranici_TextChanged);
			// 
			// lblICZahranici
			// 
			this.lblICZahranici.Location = new System.Drawing.Point(508, 111);
			this.lblICZahranici.Name = "lblICZahranici";
			this.lblICZahranici.Size = new System.Drawing.Size(104, 13);
			this.lblICZahranici.TabIndex = 11;
			this.lblICZahranici.Text = "Zahraniční účastník";
			// 
			// cisStredisko
			// 
			this.cisStredisko.DalsiWhere = null;
			this.cisStredisko.DisplayWidth = 103;
			this.cisStredisko.FillText = true;
			this.cisStredisko.JsemVeFiltru = false;
			this.cisStredisko.Key = null;
			this.cisStredisko.Location = new System.Drawing.Point(611, 157);
			this.cisStredisko.MaxLength = 32767;
			this.cisStredisko.ModAddParams = false;
			this.cisStredisko.Name = "cisStredisko";
			this.cisStredisko.ObjektVyplneneHodnoty = null;
			this.cisStredisko.Size = new System.Drawing.Size(352, 24);
			this.cisStredisko.TabIndex = 12;
			this.cisStredisko.Tag = "lblStredisko";
			this.cisStredisko.VsechnyVyrazy = false;
			this.cisStredisko.Where = null;
			// 
			// lblStredisko
			// 
			this.lblStredisko.Location = new System.Drawing.Point(508, 159);
			this.lblStredisko.Name = "lblStredisko";
			this.lblStredisko.Size = new System.Drawing.Size(52, 13);
			this.lblStredisko.TabIndex = 0;
			this.lblStredisko.Text = "Středisko";
			// 
			// lblTitulZa
			// 
			this.lblTitulZa.Location = new System.Drawing.Point(790, 82);
			this.lblTitulZa.Name = "lblTitulZa";
			this.lblTitulZa.Size = new System.Drawing.Size(41, 13);
			this.lblTitulZa.TabIndex = 0;
			this.lblTitulZa.Text = "Titul za";
			// 
			// txtTitulZa
			// 
			this.txtTitulZa.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtTitulZa.Location = new System.Drawing.Point(837, 78);
			this.txtTitulZa.MaxLength = 10;
			this.txtTitulZa.Name = "txtTitulZa";
			this.txtTitulZa.NenastavovatNahodnouHodnotu = false;
			this.txtTitulZa.ObjektVyplneneHodnoty = null;
			this.txtTitulZa.Size = new System.Drawing.Size(126, 20);
			this.txtTitulZa.TabIndex = 10;
			this.txtTitulZa.Tag = "lblTitulZa";
			// 
			// lblTitulPred
			// 
			this.lblTitulPred.Location = new System.Drawing.Point(508, 83);
			this.lblTitulPred.Name = "lblTitulPred";
			this.lblTitulPred.Size = new System.Drawing.Size(52, 13);
			this.lblTitulPred.TabIndex = 0;
			this.lblTitulPred.Text = "Titul před";
			// 
			// txtTitulPred
			// 
			this.txtTitulPred.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtTitulPred.Location = new System.Drawing.Point(611, 79);
			this.txtTitulPred.MaxLength = 35;
			this.txtTitulPred.Name = "txtTitulPred";
			this.txtTitulPred.NenastavovatNahodnouHodnotu = false;
			this.txtTitulPred.ObjektVyplneneHodnoty = null;
			this.txtTitulPred.Size = new System.Drawing.Size(126, 20);
			this.txtTitulPred.TabIndex = 9;
			this.txtTitulPred.Tag = "lblTitulPred";
			// 
			// lblJmeno
			// 
			this.lblJmeno.Location = new System.Drawing.Point(508, 52);
			this.lblJmeno.Name = "lblJmeno";
			this.lblJmeno.Size = new System.Drawing.Size(38, 13);
			this.lblJmeno.TabIndex = 0;
			this.lblJmeno.Text = "Jméno";
			// 
			// txtJmeno
			// 
			this.txtJmeno.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtJmeno.Location = new System.Drawing.Point(611, 52);
			this.txtJmeno.MaxLength = 24;
			this.txtJmeno.Name = "txtJmeno";
			this.txtJmeno.NenastavovatNahodnouHodnotu = false;
			this.txtJmeno.ObjektVyplneneHodnoty = null;
			this.txtJmeno.Size = new System.Drawing.Size(352, 20);
			this.txtJmeno.TabIndex = 8;
			this.txtJmeno.Tag = "lblJmeno";
			this.txtJmeno.TextChanged += new System.EventHandler(this.txtJmeno_TextChanged);
			// 
			// lblPrijmeni
			// 
			this.lblPrijmeni.Location = new System.Drawing.Point(508, 26);
			this.lblPrijmeni.Name = "lblPrijmeni";
			this.lblPrijmeni.Size = new System.Drawing.Size(48, 13);
			this.lblPrijmeni.TabIndex = 0;
			this.lblPrijmeni.Text = "Příjmení";
			// 
			// txtPrijmeni
			// 
			this.txtPrijmeni.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtPrijmeni.Location = new System.Drawing.Point(611, 26);
			this.txtPrijmeni.MaxLength = 35;
			this.txtPrijmeni.Name = "txtPrijmeni";
			this.txtPrijmeni.NenastavovatNahodnouHodnotu = false;
			this.txtPrijmeni.ObjektVyplneneHodnoty = null;
			this.txtPrijmeni.Size = new System.Drawing.Size(352, 20);
			this.txtPrijmeni.TabIndex = 7;
			this.txtPrijmeni.Tag = "lblPrijmeni";
			this.txtPrijmeni.TextChanged += new System.EventHandler(this.txtPrijmeni_TextChanged);
			// 
			// lblRodneCislo
			// 
			this.lblRodneCislo.Location = new System.Drawing.Point(7, 138);
			this.lblRodneCislo.Name = "lblRodneCislo";
			this.lblRodneCislo.Size = new System.Drawing.Size(65, 13);
			this.lblRodneCislo.TabIndex = 0;
			this.lblRodneCislo.Text = "Rodné číslo";
			// 
			// txtRodnecislo
			// 
			this.txtRodnecislo.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtRodnecislo.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
			this.txtRodnecislo.Location = new System.Drawing.Point(97, 133);
			this.txtRodnecislo.MaxLength = 10;
			this.txtRodnecislo.Name = "txtRodnecislo";
			this.txtRodnecislo.NenastavovatNahodnouHodnotu = false;
			this.txtRodnecislo.ObjektVyplneneHodnoty = null;
			this.txtRodnecislo.OddelovacTisicu = " ";
			this.txtRodnecislo.Povinne = true;
			this.txtRodnecislo.Size = new System.Drawing.Size(207, 20);
			this.txtRodnecislo.TabIndex = 5;
			this.txtRodnecislo.Tag = "lblRodneCislo";
			this.txtRodnecislo.TextChanged += new System.EventHandler(this.txtRodnecislo_TextChanged);
			// 
			// lblDic
			// 
			this.lblDic.Location = new System.Drawing.Point(7, 114);
			this.lblDic.Name = "lblDic";
			this.lblDic.Size = new System.Drawing.Size(25, 13);
			this.lblDic.TabIndex = 0;
			this.lblDic.Text = "DIČ";
			// 
			// txtIc
			// 
			this.txtIc.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtIc.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
			this.txtIc.Location = new System.Drawing.Point(97, 82);
			this.txtIc.MaxLength = 8;
			this.txtIc.Name = "txtIc";
			this.txtIc.NenastavovatNahodnouHodnotu = false;
			this.txtIc.ObjektVyplneneHodnoty = null;
			this.txtIc.OddelovacTisicu = " ";
			this.txtIc.Povinne = true;
			this.txtIc.Size = new System.Drawing.Size(207, 20);
			this.txtIc.TabIndex = 3;
			this.txtIc.Tag = "lblIc";
			this.txtIc.TextChanged += new System.EventHandler(this.txtIc_TextChanged);
			// 
			// lblIc
			// 
			this.lblIc.Location = new System.Drawing.Point(7, 86);
			this.lblIc.Name = "lblIc";
			this.lblIc.Size = new System.Drawing.Size(17, 13);
			this.lblIc.TabIndex = 0;
			this.lblIc.Text = "IČ";
			// 
			// lblPravniForma
			// 
			this.lblPravniForma.Location = new System.Drawing.Point(7, 54);
			this.lblPravniForma.Name = "lblPravniForma";
			this.lblPravniForma.Size = new System.Drawing.Size(68, 13);
			this.lblPravniForma.TabIndex = 0;
			this.lblPravniForma.Text = "Právní forma";
			// 
			// cisPravniForma
			// 
			this.cisPravniForma.AutoWidth = false;
			this.cisPravniForma.DalsiWhere = null;
			this.cisPravniForma.Display = "";
			this.cisPravniForma.DisplayWidth = 65;
			this.cisPravniForma.FillText = true;
			this.cisPravniForma.JsemVeFiltru = false;
			this.cisPravniForma.Key = null;
			this.cisPravniForma.Location = new System.Drawing.Point(97, 54);
			this.cisPravniForma.MaxLength = 32767;
			this.cisPravniForma.MenuAgendy = null;
			this.cisPravniForma.ModAddParams = false;
			this.cisPravniForma.MultiCiselnikVSestave = null;
			this.cisPravniForma.Name = "cisPravniForma";
			this.cisPravniForma.NenastavovatNahodnouHodnotu = false;
			this.cisPravniForma.ObjektVyplneneHodnoty = null;
			this.cisPravniForma.ParametryProAgendu = null;
			this.cisPravniForma.PictureBoxProNevyplneny = null;
			this.cisPravniForma.PolozkaContextMenu = null;
			this.cisPravniForma.Povinne = true;
			this.cisPravniForma.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.cisPravniForma.Size = new System.Drawing.Size(364, 26);
			this.cisPravniForma.TabIndex = 2;
			this.cisPravniForma.Tag = "lblPravniForma";
			this.cisPravniForma.VsechnyVyrazy = false;
			this.cisPravniForma.Where = null;
			this.cisPravniForma.WHEre = null;
			this.cisPravniForma.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisPravniForma_AfterKeyChangeEvent);
			// 
			// txtObchodniJmeno
			// 
			this.txtObchodniJmeno.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtObchodniJmeno.Location = new System.Drawing.Point(97, 27);
			this.txtObchodniJmeno.MaxLength = 256;
			this.txtObchodniJmeno.Name = "txtObchodniJmeno";
			this.txtObchodniJmeno.NenastavovatNahodnouHodnotu = false;
			this.txtObchodniJmeno.ObjektVyplneneHodnoty = null;
			this.txtObchodniJmeno.Size = new System.Drawing.Size(364, 20);
			this.txtObchodniJmeno.TabIndex = 1;
			this.txtObchodniJmeno.Tag = "lblObchodniJmeno";
			this.txtObchodniJmeno.TextChanged += new System.EventHandler(this.txtObchodniJmeno_TextChanged);
			// 
			// lblObchodniJmeno
			// 
			this.lblObchodniJmeno.Location = new System.Drawing.Point(7, 30);
			this.lblObchodniJmeno.Name = "lblObchodniJmeno";
			this.lblObchodniJmeno.Size = new System.Drawing.Size(86, 13);
			this.lblObchodniJmeno.TabIndex = 0;
			this.lblObchodniJmeno.Text = "Obchodní jméno";
			// 
			// avGroupBoxPredvolba
			// 
			this.avGroupBoxPredvolba.Controls.Add(this.ciselnikUcastnik1);
			this.avGroupBoxPredvolba.Controls.Add(this.isLabelPredvolna);
			this.avGroupBoxPredvolba.Location = new System.Drawing.Point(334, 79);
			this.avGroupBoxPredvolba.Name = "avGroupBoxPredvolba";
			this.avGroupBoxPredvolba.Size = new System.Drawing.Size(129, 75);
			this.avGroupBoxPredvolba.TabIndex = 24;
			this.avGroupBoxPredvolba.TabStop = false;
			this.avGroupBoxPredvolba.Enter += new System.EventHandler(this.avGroupBox6_Enter);
			// 
			// ciselnikUcastnik1
			// 
			this.ciselnikUcastnik1.AutoWidth = false;
			this.ciselnikUcastnik1.DalsiWhere = null;
			this.ciselnikUcastnik1.Display = "";
			this.ciselnikUcastnik1.DisplayWidth = 60;
			this.ciselnikUcastnik1.FillText = true;
			this.ciselnikUcastnik1.JsemVeFiltru = false;
			this.ciselnikUcastnik1.Key = null;
			this.ciselnikUcastnik1.Location = new System.Drawing.Point(81, 28);
			this.ciselnikUcastnik1.MaxLength = 32767;
			this.ciselnikUcastnik1.MenuAgendy = null;
			this.ciselnikUcastnik1.ModAddParams = false;
			this.ciselnikUcastnik1.MultiCiselnikVSestave = null;
			this.ciselnikUcastnik1.Name = "ciselnikUcastnik1";
			this.ciselnikUcastnik1.NenastavovatNahodnouHodnotu = false;
			this.ciselnikUcastnik1.ObjektVyplneneHodnoty = null;
			this.ciselnikUcastnik1.ParametryProAgendu = null;
			this.ciselnikUcastnik1.PictureBoxProNevyplneny = null;
			this.ciselnikUcastnik1.PolozkaContextMenu = null;
			this.ciselnikUcastnik1.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.ciselnikUcastnik1.Size = new System.Drawing.Size(42, 21);
			this.ciselnikUcastnik1.TabIndex = 6;
			this.ciselnikUcastnik1.VsechnyVyrazy = false;
			this.ciselnikUcastnik1.Where = null;
			this.ciselnikUcastnik1.WHEre = null;
			this.ciselnikUcastnik1.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikUcastnik1_AfterKeyChangeEvent);
			this.ciselnikUcastnik1.Enter += new System.EventHandler(this.ciselnikUcastnik1_Enter);
			// 
			// isLabelPredvolna
			// 
			this.isLabelPredvolna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.isLabelPredvolna.Location = new System.Drawing.Point(6, 31);
			this.isLabelPredvolna.Name = "isLabelPredvolna";
			this.isLabelPredvolna.Size = new System.Drawing.Size(56, 13);
			this.isLabelPredvolna.TabIndex = 14;
			this.isLabelPredvolna.Text = "Předvolba";
			// 
			// avGroupBox1
			// 
			this.avGroupBox1.Controls.Add(this.txtSwift);
			this.avGroupBox1.Controls.Add(this.lblSwift);
			this.avGroupBox1.Controls.Add(this.txtIban);
			this.avGroupBox1.Controls.Add(this.lblIban);
			this.avGroupBox1.Controls.Add(this.txtKodBanky);
			this.avGroupBox1.Controls.Add(this.lblKodBanky);
			this.avGroupBox1.Controls.Add(this.txtBankovniUcet);
			this.avGroupBox1.Controls.Add(this.lblBankovniUcet);
			this.avGroupBox1.Location = new System.Drawing.Point(3, 392);
			this.avGroupBox1.Name = "avGroupBox1";
			this.avGroupBox1.Size = new System.Drawing.Size(480, 106);
			this.avGroupBox1.TabIndex = 0;
			this.avGroupBox1.TabStop = false;
			this.avGroupBox1.Text = "Bankovní spojení";
			// 
			// txtSwift
			// 
			this.txtSwift.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtSwift.Location = new System.Drawing.Point(161, 75);
			this.txtSwift.MaxLength = 256;
			this.txtSwift.Name = "txtSwift";
			this.txtSwift.NenastavovatNahodnouHodnotu = false;
			this.txtSwift.ObjektVyplneneHodnoty = null;
			this.txtSwift.Size = new System.Drawing.Size(297, 20);
			this.txtSwift.TabIndex = 25;
			this.txtSwift.Tag = "lblSwift";
			this.txtSwift.TextChanged += new System.EventHandler(this.txtSwift_TextChanged);
			// 
			// lblSwift
			// 
			this.lblSwift.Location = new System.Drawing.Point(7, 79);
			this.lblSwift.Name = "lblSwift";
			this.lblSwift.Size = new System.Drawing.Size(140, 13);
			this.lblSwift.TabIndex = 0;
			this.lblSwift.Text = "SWIFT kód - pro dotace EU";
			// 
			// txtIban
			// 
			this.txtIban.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtIban.Location = new System.Drawing.Point(161, 48);
			this.txtIban.MaxLength = 256;
			this.txtIban.Name = "txtIban";
			this.txtIban.NenastavovatNahodnouHodnotu = false;
			this.txtIban.ObjektVyplneneHodnoty = null;
			this.txtIban.Size = new System.Drawing.Size(297, 20);
			this.txtIban.TabIndex = 24;
			this.txtIban.Tag = "lblIban";
			this.txtIban.TextChanged += new System.EventHandler(this.txtIban_TextChanged);
			// 
			// lblIban
			// 
			this.lblIban.Location = new System.Drawing.Point(7, 52);
			this.lblIban.Name = "lblIban";
			this.lblIban.Size = new System.Drawing.Size(110, 13);
			this.lblIban.TabIndex = 0;
			this.lblIban.Text = "IBAN - pro dotace EU";
			// 
			// txtKodBanky
			// 
			this.txtKodBanky.AutoWidth = false;
			this.txtKodBanky.DalsiWhere = null;
			this.txtKodBanky.Display = "";
			this.txtKodBanky.FillText = true;
			this.txtKodBanky.JsemVeFiltru = false;
			this.txtKodBanky.Key = null;
			this.txtKodBanky.Location = new System.Drawing.Point(357, 21);
			this.txtKodBanky.MaxLength = 256;
			this.txtKodBanky.MenuAgendy = null;
			this.txtKodBanky.ModAddParams = false;
			this.txtKodBanky.MultiCiselnikVSestave = null;
			this.txtKodBanky.Name = "txtKodBanky";
			this.txtKodBanky.NenastavovatNahodnouHodnotu = false;
			this.txtKodBanky.ObjektVyplneneHodnoty = null;
			this.txtKodBanky.ParametryProAgendu = null;
			this.txtKodBanky.PictureBoxProNevyplneny = null;
			this.txtKodBanky.PolozkaContextMenu = null;
			this.txtKodBanky.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.txtKodBanky.Size = new System.Drawing.Size(100, 20);
			this.txtKodBanky.TabIndex = 23;
			this.txtKodBanky.Tag = "lblKodBanky";
			this.txtKodBanky.VsechnyVyrazy = false;
			this.txtKodBanky.Where = null;
			this.txtKodBanky.WHEre = null;
			this.txtKodBanky.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.txtKodBanky_AfterKeyChangeEvent);
			// 
			// lblKodBanky
			// 
			this.lblKodBanky.Location = new System.Drawing.Point(339, 24);
			this.lblKodBanky.Name = "lblKodBanky";
			this.lblKodBanky.Size = new System.Drawing.Size(12, 13);
			this.lblKodBanky.TabIndex = 2;
			this.lblKodBanky.Text = "/";
			// 
			// txtBankovniUcet
			// 
			this.txtBankovniUcet.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtBankovniUcet.Location = new System.Drawing.Point(161, 21);
			this.txtBankovniUcet.MaxLength = 17;
			this.txtBankovniUcet.Name = "txtBankovniUcet";
			this.txtBankovniUcet.NenastavovatNahodnouHodnotu = false;
			this.txtBankovniUcet.ObjektVyplneneHodnoty = null;
			this.txtBankovniUcet.Size = new System.Drawing.Size(172, 20);
			this.txtBankovniUcet.TabIndex = 22;
			this.txtBankovniUcet.Tag = "lblBankovniUcet,lblKodBanky,txtKodBanky";
			this.txtBankovniUcet.TextChanged += new System.EventHandler(this.txtBankovniUcet_TextChanged);
			// 
			// lblBankovniUcet
			// 
			this.lblBankovniUcet.Location = new System.Drawing.Point(7, 25);
			this.lblBankovniUcet.Name = "lblBankovniUcet";
			this.lblBankovniUcet.Size = new System.Drawing.Size(78, 13);
			this.lblBankovniUcet.TabIndex = 0;
			this.lblBankovniUcet.Text = "Bankovní účet";
			// 
			// avPlatnost
			// 
			this.avPlatnost.DalsiWhere = null;
			this.avPlatnost.GuidProPravoDO = null;
			this.avPlatnost.GuidProPravoOD = null;
			this.avPlatnost.Horizontalne = true;
			this.avPlatnost.Location = new System.Drawing.Point(3, 498);
			this.avPlatnost.MenuAgendy = null;
			this.avPlatnost.ModAddParams = false;
			this.avPlatnost.Name = "avPlatnost";
			this.avPlatnost.NenastavovatNahodnouHodnotu = false;
			this.avPlatnost.PictureBoxProNevyplneny = null;
			this.avPlatnost.ShowCheckBox = false;
			this.avPlatnost.Size = new System.Drawing.Size(250, 40);
			this.avPlatnost.CYVETODoEnabled = true;
			this.avPlatnost.CYVETOOdEnabled = true;
			this.avPlatnost.CYVETOShowCheckBox = false;
			this.avPlatnost.CYVETOShowTextNad = true;
			this.avPlatnost.TabIndex = 35;
			this.avPlatnost.VsechnyVyrazy = false;
			// 
			// avGroupBox2
			// 
			this.avGroupBox2.Controls.Add(this.lblDorucovaciPosta);
			this.avGroupBox2.Controls.Add(this.txtDorucovaciPosta);
			this.avGroupBox2.Controls.Add(this.txtUlice);
			this.avGroupBox2.Controls.Add(this.lblCisloEvidencni);
			this.avGroupBox2.Controls.Add(this.txtCisloPopisne);
			this.avGroupBox2.Controls.Add(this.txtCisloEvidencni);
			this.avGroupBox2.Controls.Add(this.lblUlice);
			this.avGroupBox2.Controls.Add(this.lblOkres);
			this.avGroupBox2.Controls.Add(this.cisOkres);
			this.avGroupBox2.Controls.Add(this.ciselnikPsc);
			this.avGroupBox2.Controls.Add(this.txtObec);
			this.avGroupBox2.Controls.Add(this.lblCisloPopisne);
			this.avGroupBox2.Controls.Add(this.txtCisloOrientacni);
			this.avGroupBox2.Controls.Add(this.lblCisloOrientacni);
			this.avGroupBox2.Controls.Add(this.lblPsc);
			this.avGroupBox2.Controls.Add(this.lblObec);
			this.avGroupBox2.Controls.Add(this.cisStat);
			this.avGroupBox2.Controls.Add(this.lblStat);
			this.avGroupBox2.Location = new System.Drawing.Point(3, 194);
			this.avGroupBox2.Name = "avGroupBox2";
			this.avGroupBox2.Size = new System.Drawing.Size(480, 198);
			this.avGroupBox2.TabIndex = 0;
			this.avGroupBox2.TabStop = false;
			this.avGroupBox2.Text = "Adresa";
			// 
			// lblDorucovaciPosta
			// 
			this.lblDorucovaciPosta.Location = new System.Drawing.Point(7, 144);
			this.lblDorucovaciPosta.Name = "lblDorucovaciPosta";
			this.lblDorucovaciPosta.Size = new System.Drawing.Size(93, 13);
			this.lblDorucovaciPosta.TabIndex = 0;
			this.lblDorucovaciPosta.Text = "Doručovací pošta";
			// 
			// txtDorucovaciPosta
			// 
			this.txtDorucovaciPosta.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtDorucovaciPosta.Location = new System.Drawing.Point(105, 140);
			this.txtDorucovaciPosta.MaxLength = 256;
			this.txtDorucovaciPosta.Name = "txtDorucovaciPosta";
			this.txtDorucovaciPosta.NenastavovatNahodnouHodnotu = false;
			this.txtDorucovaciPosta.ObjektVyplneneHodnoty = null;
			this.txtDorucovaciPosta.Size = new System.Drawing.Size(353, 20);
			this.txtDorucovaciPosta.TabIndex = 20;
			this.txtDorucovaciPosta.Tag = "lblDorucovaciPosta";
			// 
			// txtUlice
			// 
			this.txtUlice.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtUlice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtUlice.Location = new System.Drawing.Point(105, 19);
			this.txtUlice.MaxLength = 48;
			this.txtUlice.Name = "txtUlice";
			this.txtUlice.NenastavovatNahodnouHodnotu = false;
			this.txtUlice.ObjektVyplneneHodnoty = null;
			this.txtUlice.Size = new System.Drawing.Size(353, 20);
			this.txtUlice.TabIndex = 13;
			this.txtUlice.Tag = "lblUlice";
			this.txtUlice.Leave += new System.EventHandler(this.txtUlice_Leave);
			// 
			// lblCisloEvidencni
			// 
			this.lblCisloEvidencni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCisloEvidencni.Location = new System.Drawing.Point(231, 53);
			this.lblCisloEvidencni.Name = "lblCisloEvidencni";
			this.lblCisloEvidencni.Size = new System.Drawing.Size(25, 13);
			this.lblCisloEvidencni.TabIndex = 0;
			this.lblCisloEvidencni.Text = "č.e.";
			this.lblCisloEvidencni.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCisloPopisne
			// 
			this.txtCisloPopisne.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtCisloPopisne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtCisloPopisne.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
			this.txtCisloPopisne.Location = new System.Drawing.Point(161, 50);
			this.txtCisloPopisne.MaxLength = 4;
			this.txtCisloPopisne.Name = "txtCisloPopisne";
			this.txtCisloPopisne.NenastavovatNahodnouHodnotu = false;
			this.txtCisloPopisne.ObjektVyplneneHodnoty = null;
			this.txtCisloPopisne.OddelovacTisicu = " ";
			this.txtCisloPopisne.Size = new System.Drawing.Size(48, 20);
			this.txtCisloPopisne.TabIndex = 15;
			this.txtCisloPopisne.Tag = "lblCisloPopisne";
			this.txtCisloPopisne.TextChanged += new System.EventHandler(this.txtCisloPopisne_TextChanged);
			// 
			// txtCisloEvidencni
			// 
			this.txtCisloEvidencni.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtCisloEvidencni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtCisloEvidencni.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
			this.txtCisloEvidencni.Location = new System.Drawing.Point(262, 50);
			this.txtCisloEvidencni.MaxLength = 4;
			this.txtCisloEvidencni.Name = "txtCisloEvidencni";
			this.txtCisloEvidencni.NenastavovatNahodnouHodnotu = false;
			this.txtCisloEvidencni.ObjektVyplneneHodnoty = null;
			this.txtCisloEvidencni.OddelovacTisicu = " ";
			this.txtCisloEvidencni.Size = new System.Drawing.Size(48, 20);
			this.txtCisloEvidencni.TabIndex = 14;
			this.txtCisloEvidencni.Tag = "lblCisloEvidencni";
			this.txtCisloEvidencni.TextChanged += new System.EventHandler(this.txtCisloEvidencni_TextChanged);
			// 
			// lblUlice
			// 
			this.lblUlice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUlice.Location = new System.Drawing.Point(7, 27);
			this.lblUlice.Name = "lblUlice";
			this.lblUlice.Size = new System.Drawing.Size(31, 13);
			this.lblUlice.TabIndex = 0;
			this.lblUlice.Text = "Ulice";
			this.lblUlice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblOkres
			// 
			this.lblOkres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.lblOkres.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOkres.Location = new System.Drawing.Point(7, 119);
			this.lblOkres.Name = "lblOkres";
			this.lblOkres.Size = new System.Drawing.Size(59, 13);
			this.lblOkres.TabIndex = 0;
			this.lblOkres.Text = "Okres LAU";
			this.lblOkres.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cisOkres
			// 
			this.cisOkres.AutoWidth = false;
			this.cisOkres.DalsiWhere = null;
			this.cisOkres.Display = "";
			this.cisOkres.DisplayWidth = 103;
			this.cisOkres.FillText = true;
			this.cisOkres.JsemVeFiltru = false;
			this.cisOkres.Key = null;
			this.cisOkres.Location = new System.Drawing.Point(105, 112);
			this.cisOkres.MaxLength = 32767;
			this.cisOkres.MenuAgendy = null;
			this.cisOkres.ModAddParams = false;
			this.cisOkres.MultiCiselnikVSestave = null;
			this.cisOkres.Name = "cisOkres";
			this.cisOkres.NenastavovatNahodnouHodnotu = false;
			this.cisOkres.ObjektVyplneneHodnoty = null;
			this.cisOkres.ParametryProAgendu = null;
			this.cisOkres.PictureBoxProNevyplneny = null;
			this.cisOkres.PolozkaContextMenu = null;
			this.cisOkres.Povinne = true;
			this.cisOkres.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.cisOkres.Size = new System.Drawing.Size(353, 31);
			this.cisOkres.TabIndex = 19;
			this.cisOkres.Tag = "lblOkres";
			this.cisOkres.VsechnyVyrazy = false;
			this.cisOkres.Where = null;
			this.cisOkres.WHEre = null;
			// 
			// ciselnikPsc
			// 
			this.ciselnikPsc.AutoWidth = false;
			this.ciselnikPsc.DalsiWhere = null;
			this.ciselnikPsc.Display = "";
			this.ciselnikPsc.DisplayWidth = 50;
			this.ciselnikPsc.FillText = false;
			this.ciselnikPsc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ciselnikPsc.JsemVeFiltru = false;
			this.ciselnikPsc.Key = null;
			this.ciselnikPsc.Location = new System.Drawing.Point(105, 85);
			this.ciselnikPsc.MaxLength = 20;
			this.ciselnikPsc.MenuAgendy = null;
			this.ciselnikPsc.ModAddParams = false;
			this.ciselnikPsc.MultiCiselnikVSestave = null;
			this.ciselnikPsc.Name = "ciselnikPsc";
			this.ciselnikPsc.NenastavovatNahodnouHodnotu = false;
			this.ciselnikPsc.ObjektVyplneneHodnoty = null;
			this.ciselnikPsc.ParametryProAgendu = null;
			this.ciselnikPsc.PictureBoxProNevyplneny = null;
			this.ciselnikPsc.PolozkaContextMenu = null;
			this.ciselnikPsc.PopisekVisible = false;
			this.ciselnikPsc.Povinne = true;
			this.ciselnikPsc.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.ciselnikPsc.Size = new System.Drawing.Size(88, 20);
			this.ciselnikPsc.TabIndex = 17;
			this.ciselnikPsc.Tag = "lblPsc";
			this.ciselnikPsc.VsechnyVyrazy = false;
			this.ciselnikPsc.Where = null;
			this.ciselnikPsc.WHEre = null;
			this.ciselnikPsc.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.ciselnikPsc_AfterKeyChangeEvent);
			// 
			// txtObec
			// 
			this.txtObec.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtObec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtObec.Location = new System.Drawing.Point(261, 85);
			this.txtObec.MaxLength = 256;
			this.txtObec.Name = "txtObec";
			this.txtObec.NenastavovatNahodnouHodnotu = false;
			this.txtObec.ObjektVyplneneHodnoty = null;
			this.txtObec.Povinne = true;
			this.txtObec.Size = new System.Drawing.Size(197, 20);
			this.txtObec.TabIndex = 18;
			this.txtObec.Tag = "lblObec";
			// 
			// lblCisloPopisne
			// 
			this.lblCisloPopisne.Location = new System.Drawing.Point(130, 53);
			this.lblCisloPopisne.Name = "lblCisloPopisne";
			this.lblCisloPopisne.Size = new System.Drawing.Size(25, 13);
			this.lblCisloPopisne.TabIndex = 0;
			this.lblCisloPopisne.Text = "č.p.";
			// 
			// txtCisloOrientacni
			// 
			this.txtCisloOrientacni.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtCisloOrientacni.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.txtCisloOrientacni.KladnaZapornaOboji = CYVETO.WinControls.Basic.AvTextBoxMask.KladnaZapornaObojiEnum.Oboji;
			this.txtCisloOrientacni.Location = new System.Drawing.Point(370, 50);
			this.txtCisloOrientacni.MaxLength = 4;
			this.txtCisloOrientacni.Name = "txtCisloOrientacni";
			this.txtCisloOrientacni.NenastavovatNahodnouHodnotu = false;
			this.txtCisloOrientacni.ObjektVyplneneHodnoty = null;
			this.txtCisloOrientacni.OddelovacTisicu = " ";
			this.txtCisloOrientacni.Size = new System.Drawing.Size(48, 20);
			this.txtCisloOrientacni.TabIndex = 16;
			this.txtCisloOrientacni.Tag = "lblCisloOrientacni";
			// 
			// lblCisloOrientacni
			// 
			this.lblCisloOrientacni.Location = new System.Drawing.Point(339, 53);
			this.lblCisloOrientacni.Name = "lblCisloOrientacni";
			this.lblCisloOrientacni.Size = new System.Drawing.Size(25, 13);
			this.lblCisloOrientacni.TabIndex = 0;
			this.lblCisloOrientacni.Text = "č.o.";
			// 
			// lblPsc
			// 
			this.lblPsc.Location = new System.Drawing.Point(7, 89);
			this.lblPsc.Name = "lblPsc";
			this.lblPsc.Size = new System.Drawing.Size(28, 13);
			this.lblPsc.TabIndex = 0;
			this.lblPsc.Text = "PSČ";
			// 
			// lblObec
			// 
			this.lblObec.Location = new System.Drawing.Point(222, 88);
			this.lblObec.Name = "lblObec";
			this.lblObec.Size = new System.Drawing.Size(33, 13);
			this.lblObec.TabIndex = 0;
			this.lblObec.Text = "Obec";
			// 
			// cisStat
			// 
			this.cisStat.AutoWidth = false;
			this.cisStat.DalsiWhere = null;
			this.cisStat.Display = "";
			this.cisStat.DisplayWidth = 65;
			this.cisStat.FillText = true;
			this.cisStat.JsemVeFiltru = false;
			this.cisStat.Key = null;
			this.cisStat.Location = new System.Drawing.Point(105, 168);
			this.cisStat.MaxLength = 32767;
			this.cisStat.MenuAgendy = null;
			this.cisStat.ModAddParams = false;
			this.cisStat.MultiCiselnikVSestave = null;
			this.cisStat.Name = "cisStat";
			this.cisStat.NenastavovatNahodnouHodnotu = false;
			this.cisStat.ObjektVyplneneHodnoty = null;
			this.cisStat.ParametryProAgendu = null;
			this.cisStat.PictureBoxProNevyplneny = null;
			this.cisStat.PolozkaContextMenu = null;
			this.cisStat.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
			this.cisStat.Size = new System.Drawing.Size(353, 23);
			this.cisStat.TabIndex = 21;
			this.cisStat.Tag = "lblStat";
			this.cisStat.VsechnyVyrazy = false;
			this.cisStat.Where = null;
			this.cisStat.WHEre = null;
			this.cisStat.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisStat_AfterKeyChangeEvent);
			// 
			// lblStat
			// 
			this.lblStat.Location = new System.Drawing.Point(7, 171);
			this.lblStat.Name = "lblStat";
			this.lblStat.Size = new System.Drawing.Size(26, 13);
			this.lblStat.TabIndex = 0;
			this.lblStat.Text = "Stát";
			// 
			// avGroupBox3
			// 
			this.avGroupBox3.Controls.Add(this.txtEmailKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.lblEmailKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.txtFaxKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.lblFaxKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.txtTelefonKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.lblTelefonKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.txtKontaktniOsoba);
			this.avGroupBox3.Controls.Add(this.lblKontakt);
			this.avGroupBox3.Location = new System.Drawing.Point(495, 195);
			this.avGroupBox3.Name = "avGroupBox3";
			this.avGroupBox3.Size = new System.Drawing.Size(496, 132);
			this.avGroupBox3.TabIndex = 0;
			this.avGroupBox3.TabStop = false;
			this.avGroupBox3.Text = "Kontaktní osoba";
			// 
			// txtEmailKontaktniOsoba
			// 
			this.txtEmailKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtEmailKontaktniOsoba.Location = new System.Drawing.Point(116, 104);
			this.txtEmailKontaktniOsoba.MaxLength = 150;
			this.txtEmailKontaktniOsoba.Name = "txtEmailKontaktniOsoba";
			this.txtEmailKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
			this.txtEmailKontaktniOsoba.ObjektVyplneneHodnoty = null;
			this.txtEmailKontaktniOsoba.Povinne = true;
			this.txtEmailKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
			this.txtEmailKontaktniOsoba.TabIndex = 29;
			this.txtEmailKontaktniOsoba.Tag = "lblEmailKontaktniOsoba";
			this.txtEmailKontaktniOsoba.Text = "@";
			// 
			// lblEmailKontaktniOsoba
			// 
			this.lblEmailKontaktniOsoba.Location = new System.Drawing.Point(9, 106);
			this.lblEmailKontaktniOsoba.Name = "lblEmailKontaktniOsoba";
			this.lblEmailKontaktniOsoba.Size = new System.Drawing.Size(35, 13);
			this.lblEmailKontaktniOsoba.TabIndex = 0;
			this.lblEmailKontaktniOsoba.Text = "E-mail";
			// 
			// txtFaxKontaktniOsoba
			// 
			this.txtFaxKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtFaxKontaktniOsoba.Location = new System.Drawing.Point(116, 77);
			this.txtFaxKontaktniOsoba.MaxLength = 33;
			this.txtFaxKontaktniOsoba.Name = "txtFaxKontaktniOsoba";
			this.txtFaxKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
			this.txtFaxKontaktniOsoba.ObjektVyplneneHodnoty = null;
			this.txtFaxKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
			this.txtFaxKontaktniOsoba.TabIndex = 28;
			this.txtFaxKontaktniOsoba.Tag = "lblFaxKontaktniOsoba";
			// 
			// lblFaxKontaktniOsoba
			// 
			this.lblFaxKontaktniOsoba.Location = new System.Drawing.Point(9, 79);
			this.lblFaxKontaktniOsoba.Name = "lblFaxKontaktniOsoba";
			this.lblFaxKontaktniOsoba.Size = new System.Drawing.Size(24, 13);
			this.lblFaxKontaktniOsoba.TabIndex = 0;
			this.lblFaxKontaktniOsoba.Text = "Fax";
			// 
			// txtTelefonKontaktniOsoba
			// 
			this.txtTelefonKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtTelefonKontaktniOsoba.Location = new System.Drawing.Point(116, 50);
			this.txtTelefonKontaktniOsoba.MaxLength = 33;
			this.txtTelefonKontaktniOsoba.Name = "txtTelefonKontaktniOsoba";
			this.txtTelefonKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
			this.txtTelefonKontaktniOsoba.ObjektVyplneneHodnoty = null;
			this.txtTelefonKontaktniOsoba.Povinne = true;
			this.txtTelefonKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
			this.txtTelefonKontaktniOsoba.TabIndex = 27;
			this.txtTelefonKontaktniOsoba.Tag = "lblTelefonKontaktniOsoba";
			// 
			// lblTelefonKontaktniOsoba
			// 
			this.lblTelefonKontaktniOsoba.Location = new System.Drawing.Point(9, 52);
			this.lblTelefonKontaktniOsoba.Name = "lblTelefonKontaktniOsoba";
			this.lblTelefonKontaktniOsoba.Size = new System.Drawing.Size(43, 13);
			this.lblTelefonKontaktniOsoba.TabIndex = 0;
			this.lblTelefonKontaktniOsoba.Text = "Telefon";
			// 
			// txtKontaktniOsoba
			// 
			this.txtKontaktniOsoba.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtKontaktniOsoba.Location = new System.Drawing.Point(116, 23);
			this.txtKontaktniOsoba.MaxLength = 256;
			this.txtKontaktniOsoba.Name = "txtKontaktniOsoba";
			this.txtKontaktniOsoba.NenastavovatNahodnouHodnotu = false;
			this.txtKontaktniOsoba.ObjektVyplneneHodnoty = null;
			this.txtKontaktniOsoba.Povinne = true;
			this.txtKontaktniOsoba.Size = new System.Drawing.Size(348, 20);
			this.txtKontaktniOsoba.TabIndex = 26;
			this.txtKontaktniOsoba.Tag = "lblKontakt";
			// 
			// lblKontakt
			// 
			this.lblKontakt.Location = new System.Drawing.Point(9, 25);
			this.lblKontakt.Name = "lblKontakt";
			this.lblKontakt.Size = new System.Drawing.Size(86, 13);
			this.lblKontakt.TabIndex = 0;
			this.lblKontakt.Text = "Kontaktní osoba";
			// 
			// avGroupBox5
			// 
			this.avGroupBox5.Controls.Add(this.txtFunkceStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.lblFunkceStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.txtEmailStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.lblEmailStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.txtFaxStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.lblFaxStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.txtTelefonStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.lblTelefonStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.txtStatutarniZastupce);
			this.avGroupBox5.Controls.Add(this.lblStatutarniZastupce);
			this.avGroupBox5.Location = new System.Drawing.Point(495, 327);
			this.avGroupBox5.Name = "avGroupBox5";
			this.avGroupBox5.Size = new System.Drawing.Size(496, 171);
			this.avGroupBox5.TabIndex = 0;
			this.avGroupBox5.TabStop = false;
			this.avGroupBox5.Text = "Statutární zástupce nebo osoba oprávněná";
			// 
			// txtFunkceStatutarniZastupce
			// 
			this.txtFunkceStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtFunkceStatutarniZastupce.Location = new System.Drawing.Point(116, 49);
			this.txtFunkceStatutarniZastupce.MaxLength = 256;
			this.txtFunkceStatutarniZastupce.Name = "txtFunkceStatutarniZastupce";
			this.txtFunkceStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
			this.txtFunkceStatutarniZastupce.ObjektVyplneneHodnoty = null;
			this.txtFunkceStatutarniZastupce.Povinne = true;
			this.txtFunkceStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
			this.txtFunkceStatutarniZastupce.TabIndex = 31;
			this.txtFunkceStatutarniZastupce.Tag = "lblFunkceStatutarniZastupce";
			// 
			// lblFunkceStatutarniZastupce
			// 
			this.lblFunkceStatutarniZastupce.Location = new System.Drawing.Point(9, 51);
			this.lblFunkceStatutarniZastupce.Name = "lblFunkceStatutarniZastupce";
			this.lblFunkceStatutarniZastupce.Size = new System.Drawing.Size(43, 13);
			this.lblFunkceStatutarniZastupce.TabIndex = 0;
			this.lblFunkceStatutarniZastupce.Text = "Funkce";
			// 
			// txtEmailStatutarniZastupce
			// 
			this.txtEmailStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtEmailStatutarniZastupce.Location = new System.Drawing.Point(116, 129);
			this.txtEmailStatutarniZastupce.MaxLength = 150;
			this.txtEmailStatutarniZastupce.Name = "txtEmailStatutarniZastupce";
			this.txtEmailStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
			this.txtEmailStatutarniZastupce.ObjektVyplneneHodnoty = null;
			this.txtEmailStatutarniZastupce.Povinne = true;
			this.txtEmailStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
			this.txtEmailStatutarniZastupce.TabIndex = 34;
			this.txtEmailStatutarniZastupce.Tag = "lblEmailStatutarniZastupce";
			this.txtEmailStatutarniZastupce.Text = "@";
			// 
			// lblEmailStatutarniZastupce
			// 
			this.lblEmailStatutarniZastupce.Location = new System.Drawing.Point(9, 131);
			this.lblEmailStatutarniZastupce.Name = "lblEmailStatutarniZastupce";
			this.lblEmailStatutarniZastupce.Size = new System.Drawing.Size(35, 13);
			this.lblEmailStatutarniZastupce.TabIndex = 0;
			this.lblEmailStatutarniZastupce.Text = "E-mail";
			// 
			// txtFaxStatutarniZastupce
			// 
			this.txtFaxStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtFaxStatutarniZastupce.Location = new System.Drawing.Point(116, 102);
			this.txtFaxStatutarniZastupce.MaxLength = 33;
			this.txtFaxStatutarniZastupce.Name = "txtFaxStatutarniZastupce";
			this.txtFaxStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
			this.txtFaxStatutarniZastupce.ObjektVyplneneHodnoty = null;
			this.txtFaxStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
			this.txtFaxStatutarniZastupce.TabIndex = 33;
			this.txtFaxStatutarniZastupce.Tag = "lblFaxStatutarniZastupce";
			// 
			// lblFaxStatutarniZastupce
			// 
			this.lblFaxStatutarniZastupce.Location = new System.Drawing.Point(9, 104);
			this.lblFaxStatutarniZastupce.Name = "lblFaxStatutarniZastupce";
			this.lblFaxStatutarniZastupce.Size = new System.Drawing.Size(24, 13);
			this.lblFaxStatutarniZastupce.TabIndex = 0;
			this.lblFaxStatutarniZastupce.Text = "Fax";
			// 
			// txtTelefonStatutarniZastupce
			// 
			this.txtTelefonStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtTelefonStatutarniZastupce.Location = new System.Drawing.Point(116, 75);
			this.txtTelefonStatutarniZastupce.MaxLength = 33;
			this.txtTelefonStatutarniZastupce.Name = "txtTelefonStatutarniZastupce";
			this.txtTelefonStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
			this.txtTelefonStatutarniZastupce.ObjektVyplneneHodnoty = null;
			this.txtTelefonStatutarniZastupce.Povinne = true;
			this.txtTelefonStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
			this.txtTelefonStatutarniZastupce.TabIndex = 32;
			this.txtTelefonStatutarniZastupce.Tag = "lblTelefonStatutarniZastupce";
			// 
			// lblTelefonStatutarniZastupce
			// 
			this.lblTelefonStatutarniZastupce.Location = new System.Drawing.Point(9, 77);
			this.lblTelefonStatutarniZastupce.Name = "lblTelefonStatutarniZastupce";
			this.lblTelefonStatutarniZastupce.Size = new System.Drawing.Size(43, 13);
			this.lblTelefonStatutarniZastupce.TabIndex = 0;
			this.lblTelefonStatutarniZastupce.Text = "Telefon";
			// 
			// txtStatutarniZastupce
			// 
			this.txtStatutarniZastupce.ErrorMessageProNevyplneny = "Některé povinné položky nejsou vyplněny.";
			this.txtStatutarniZastupce.Location = new System.Drawing.Point(116, 23);
			this.txtStatutarniZastupce.MaxLength = 256;
			this.txtStatutarniZastupce.Name = "txtStatutarniZastupce";
			this.txtStatutarniZastupce.NenastavovatNahodnouHodnotu = false;
			this.txtStatutarniZastupce.ObjektVyplneneHodnoty = null;
			this.txtStatutarniZastupce.Povinne = true;
			this.txtStatutarniZastupce.Size = new System.Drawing.Size(348, 20);
			this.txtStatutarniZastupce.TabIndex = 30;
			this.txtStatutarniZastupce.Tag = "lblStatutarniZastupce";
			// 
			// lblStatutarniZastupce
			// 
			this.lblStatutarniZastupce.Location = new System.Drawing.Point(9, 25);
			this.lblStatutarniZastupce.Name = "lblStatutarniZastupce";
			this.lblStatutarniZastupce.Size = new System.Drawing.Size(100, 13);
			this.lblStatutarniZastupce.TabIndex = 0;
			this.lblStatutarniZastupce.Text = "Statutární zástupce";
			// 
			// UcastnikPanel
			// 
			this.Controls.Add(this.avPlatnost);
			this.Controls.Add(this.avGroupBox5);
			this.Controls.Add(this.avGroupBox3);
			this.Controls.Add(this.avGroupBox2);
			this.Controls.Add(this.avGroupBox1);
			this.Controls.Add(this.avGroupBox4);
			this.Name = "UcastnikPanel";
			this.Size = new System.Drawing.Size(994, 658);
			this.avGroupBox4.ResumeLayout(false);
			this.avGroupBox4.PerformLayout();
			this.avGroupBoxPredvolba.ResumeLayout(false);
			this.avGroupBoxPredvolba.PerformLayout();
			this.avGroupBox1.ResumeLayout(false);
			this.avGroupBox1.PerformLayout();
			this.avGroupBox2.ResumeLayout(false);
			this.avGroupBox2.PerformLayout();
			this.avGroupBox3.ResumeLayout(false);
			this.avGroupBox3.PerformLayout();
			this.avGroupBox5.ResumeLayout(false);
			this.avGroupBox5.PerformLayout();
			this.ResumeLayout(false);
		}

		private CYVETO.WinControls.Basic.AvGroupBox avGroupBox4;

		#region properties

		protected CYVETO.EDS.Base.IsTextBox txtObec;
		protected CYVETO.EDS.Ciselniky.ciselnikPSC ciselnikPsc;
		private CYVETO.EDS.Ciselniky.CiselnikKodyUzemiTree cisOkres;
		private CYVETO.EDS.Base.IsLabel lblOkres;
		protected CYVETO.EDS.Base.IsTextBox txtUlice;
		private CYVETO.EDS.Base.IsLabel lblUlice;
		protected CYVETO.EDS.Base.IsTextBoxMask txtCisloEvidencni;
		protected CYVETO.EDS.Base.IsTextBoxMask txtCisloPopisne;
		private CYVETO.EDS.Base.IsLabel lblCisloEvidencni;
		private CYVETO.EDS.Base.IsTextBox txtObchodniJmeno;
		private CYVETO.EDS.Base.IsLabel lblObchodniJmeno;
		private CYVETO.EDS.Base.IsLabel lblPravniForma;
		private CYVETO.EDS.Ciselniky.CiselnikKodyPravniForma cisPravniForma;
		private CYVETO.EDS.Base.IsLabel lblCisloPopisne;
		protected CYVETO.EDS.Base.IsTextBoxMask txtCisloOrientacni;
		private CYVETO.EDS.Base.IsLabel lblCisloOrientacni;
		private CYVETO.EDS.Base.IsLabel lblPsc;
		private CYVETO.EDS.Base.IsLabel lblObec;
		private CYVETO.EDS.Base.IsLabel lblStat;
		private CYVETO.EDS.Ciselniky.CiselnikStat cisStat;
		private CYVETO.EDS.Base.isICO txtIc;
		private CYVETO.EDS.Base.IsLabel lblIc;
		private CYVETO.EDS.Base.isRodneCislo txtRodnecislo;
		private CYVETO.EDS.Base.IsLabel lblDic;
		private CYVETO.EDS.Base.IsLabel lblPrijmeni;
		private CYVETO.EDS.Base.IsTextBox txtPrijmeni;
		private CYVETO.EDS.Base.IsLabel lblRodneCislo;
		private CYVETO.EDS.Base.IsLabel lblJmeno;
		private CYVETO.EDS.Base.IsTextBox txtJmeno;
		private CYVETO.EDS.Base.IsLabel lblTitulZa;
		private CYVETO.EDS.Base.IsTextBox txtTitulZa;
		private CYVETO.EDS.Base.IsLabel lblTitulPred;
		private CYVETO.EDS.Base.IsTextBox txtTitulPred;
		private CYVETO.EDS.Base.IsLabel lblStredisko;
		private CYVETO.WinControls.Basic.AvGroupBox avGroupBox1;
		private CYVETO.EDS.Base.IsLabel lblBankovniUcet;
		private CYVETO.EDS.Base.IsTextBox txtBankovniUcet;
		private CYVETO.EDS.Base.IsTextBox txtSwift;
		private CYVETO.EDS.Base.IsLabel lblSwift;
		private CYVETO.EDS.Base.IsTextBox txtIban;
		private CYVETO.EDS.Base.IsLabel lblIban;
		private CYVETO.EDS.Ciselniky.ciselnikKodyBanky txtKodBanky;
		private CYVETO.EDS.Base.IsLabel lblKodBanky;
		private CYVETO.WinControls.Basic.AvGroupBox avGroupBox2;
		private CYVETO.WinControls.Basic.AvGroupBox avGroupBox3;
		private CYVETO.EDS.Base.IsTextBox txtTelefonKontaktniOsoba;
		private CYVETO.EDS.Base.IsLabel lblTelefonKontaktniOsoba;
		private CYVETO.EDS.Base.IsTextBox txtKontaktniOsoba;
		private CYVETO.EDS.Base.IsLabel lblKontakt;
		private CYVETO.EDS.Base.IsTextBox txtEmailKontaktniOsoba;
		private CYVETO.EDS.Base.IsLabel lblEmailKontaktniOsoba;
		private CYVETO.EDS.Base.IsTextBox txtFaxKontaktniOsoba;
		private CYVETO.EDS.Base.IsLabel lblFaxKontaktniOsoba;
		private CYVETO.WinControls.Basic.AvGroupBox avGroupBox5;
		private CYVETO.EDS.Base.IsTextBox txtFunkceStatutarniZastupce;
		private CYVETO.EDS.Base.IsLabel lblFunkceStatutarniZastupce;
		private CYVETO.EDS.Base.IsTextBox txtEmailStatutarniZastupce;
		private CYVETO.EDS.Base.IsLabel lblEmailStatutarniZastupce;
		private CYVETO.EDS.Base.IsTextBox txtFaxStatutarniZastupce;
		private CYVETO.EDS.Base.IsLabel lblFaxStatutarniZastupce;
		private CYVETO.EDS.Base.IsTextBox txtTelefonStatutarniZastupce;
		private CYVETO.EDS.Base.IsLabel lblTelefonStatutarniZastupce;
		private CYVETO.EDS.Base.IsTextBox txtStatutarniZastupce;
		private CYVETO.EDS.Base.IsLabel lblStatutarniZastupce;
		private CYVETO.EDS.Base.IsLabel lblDorucovaciPosta;
		private CYVETO.EDS.Base.IsTextBox txtDorucovaciPosta;
		private CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS cisStredisko;
		private CYVETO.EDS.Base.IsTextBox txtIcZahranici;
		private CYVETO.EDS.Base.IsLabel lblICZahranici;
		protected CYVETO.WinControls.Custom.AvPlatnost avPlatnost;
		private CYVETO.EDS.Ciselniky.CiselnikUcastnik ciselnikUcastnik1;
		private CYVETO.EDS.Base.IsLabel isLabelPredvolna;
		private CYVETO.WinControls.Basic.AvGroupBox avGroupBoxPredvolba;
		protected CYVETO.EDS.Ciselniky.CiselnikKodyKa cisKapitola;
		private CYVETO.EDS.Base.IsLabel lblKapitola;
		#endregion properties

		protected CYVETO.EDS.Base.avTextBoxDIC txtDic1;
	
		#endregion
	}
}
