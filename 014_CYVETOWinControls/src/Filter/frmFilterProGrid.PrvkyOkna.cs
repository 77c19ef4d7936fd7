/*
 * Builds a grid filter in a form with several tabs: a simplified tab, an all-items tab, a
 * saved-criteria tab and an expert tab. The form keeps the filter expression in filterDB and shows
 * a readable version of it in txtFilter. textChanged is the central refresh: it sets which save
 * menu items and AND/OR radio buttons are available for the current tab and mode, then works out
 * filterDB from that tab. Filter controls move between the simplified and detail tabs through
 * buttonClicked and vymazCtrlZeSimplu, which keep each control's remembered
 * TopProSimple/TopProDetail positions in step. The simplified-tab layout is stored per filter
 * definition UID in the user configuration.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.Sys;
using CYVETO.Sys.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Filter
{

	#region frmFilterProGrid

	public partial class frmFilterProGrid : CYVETO.WinControls.BasicForms.frmUlozAPridej, IfrmFilterProGrid
	{
		#region Inicializace formu 

		/// <summary>
		/// Designer layout. tpgSimple, tpgDetail and tpgKriteria are added to tabFilter here, and
		/// rbtAnd starts checked. txtFilter is read-only and multiline because it only displays the
		/// readable expression.
		/// </summary>
		private void InitializeComponent()
		{
			this.avLine1 = new AvLine();
			this.txtNazev = new System.Windows.Forms.TextBox();
			this.panelSProperty = new System.Windows.Forms.Panel();
			this.tabFilter = new System.Windows.Forms.TabControl();
			this.tpgSimple = new System.Windows.Forms.TabPage();
			this.tpgDetail = new System.Windows.Forms.TabPage();
			this.tpgKriteria = new System.Windows.Forms.TabPage();
			this.cmdZrus = new AvButton();
			this.cmdEdit = new AvButton();
			this.tpgExpert = new System.Windows.Forms.TabPage();
			this.gpExpert = new AvGroupBox();
			this.btnUpravPodminkuExp = new AvButton();
			this.btnPridejPodminkuExp = new AvButton();
			this.btnOdeberPodminkyExp = new AvButton();
			this.eP_Sol_Exp = new EP_Solution();
			this.lblNazev = new AvLabel();
			this.lblVyraz = new AvLabel();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.rbtAnd = new AvRadioButton();
			this.rbtOr = new AvRadioButton();
			this.DolniPanel.SuspendLayout();
			this.HorniPanel.SuspendLayout();
			this.panelSProperty.SuspendLayout();
			this.tabFilter.SuspendLayout();
			this.tpgKriteria.SuspendLayout();
			this.tpgExpert.SuspendLayout();
			this.gpExpert.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnUloz
			// 
			this.btnUloz.Location = new System.Drawing.Point(276, 5);
			this.btnUloz.Name = "btnUloz";
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(401, 5);
			this.btnZrus.Name = "btnZrus";
			this.btnZrus.Text = "Zpět";
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 312);
			this.DolniPanel.Name = "DolniPanel";
			this.DolniPanel.Size = new System.Drawing.Size(752, 32);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.Add(this.rbtOr);
			this.HorniPanel.Controls.Add(this.rbtAnd);
			this.HorniPanel.Controls.Add(this.avLine1);
			this.HorniPanel.Controls.Add(this.lblNazev);
			this.HorniPanel.Controls.Add(this.lblVyraz);
			this.HorniPanel.Controls.Add(this.txtNazev);
			this.HorniPanel.Controls.Add(this.txtFilter);
			this.HorniPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.HorniPanel.Location = new System.Drawing.Point(0, 222);
			this.HorniPanel.Name = "HorniPanel";
			this.HorniPanel.Size = new System.Drawing.Size(752, 90);
			// 
			// avLine1
			// 
			this.avLine1.Av3Defect = true;
			this.avLine1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.avLine1.Dock = System.Windows.Forms.DockStyle.Top;
			this.avLine1.Enabled = false;
			this.avLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.avLine1.Location = new System.Drawing.Point(0, 0);
			this.avLine1.Name = "avLine1";
			this.avLine1.Size = new System.Drawing.Size(752, 2);
			this.avLine1.TabIndex = 2;
			this.avLine1.TloustkaCary = 1;
			// 
			// txtNazev
			// 
			this.txtNazev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
							| System.Windows.Forms.AnchorStyles.Right;
			this.txtNazev.Location = new System.Drawing.Point(64, 66);
			this.txtNazev.Name = "txtNazev";
			this.txtNazev.Size = new System.Drawing.Size(680, 20);
			this.txtNazev.TabIndex = 0;
			this.txtNazev.Text = "";
			this.txtNazev.TextChanged += new System.EventHandler(this.txtNazev_TextChanged);
			// 
			// panelSProperty
			// 
			this.panelSProperty.AutoScroll = true;
			this.panelSProperty.Controls.Add(this.tabFilter);
			this.panelSProperty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSProperty.Location = new System.Drawing.Point(0, 0);
			this.panelSProperty.Name = "panelSProperty";
			this.panelSProperty.Size = new System.Drawing.Size(752, 222);
			this.panelSProperty.TabIndex = 3;
			// 
			// tabFilter
			// 
			this.tabFilter.Controls.Add(this.tpgSimple);
			this.tabFilter.Controls.Add(this.tpgDetail);
			this.tabFilter.Controls.Add(this.tpgKriteria);
			this.tabFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabFilter.ItemSize = new System.Drawing.Size(90, 20);
			this.tabFilter.Location = new System.Drawing.Point(0, 0);
			this.tabFilter.Name = "tabFilter";
			this.tabFilter.Padding = new System.Drawing.Point(15, 3);
			this.tabFilter.SelectedIndex = 0;
			this.tabFilter.Size = new System.Drawing.Size(752, 222);
			this.tabFilter.TabIndex = 0;
			this.tabFilter.SelectedIndexChanged += new System.EventHandler(this.tabFilter_SelectedIndexChanged);
			// 
			// tpgSimple
			// 
			this.tpgSimple.AutoScroll = true;
			this.tpgSimple.Location = new System.Drawing.Point(4, 26);
			this.tpgSimple.Name = "tpgSimple";
			this.tpgSimple.Size = new System.Drawing.Size(736, 192);
			this.tpgSimple.TabIndex = 0;
			this.tpgSimple.Text = "Zjednodušený ";
			// 
			// tpgDetail
			// 
			this.tpgDetail.AutoScroll = true;
			this.tpgDetail.Location = new System.Drawing.Point(4, 26);
			this.tpgDetail.Name = "tpgDetail";
			this.tpgDetail.Size = new System.Drawing.Size(736, 192);
			this.tpgDetail.TabIndex = 1;
			this.tpgDetail.Text = "Všechny položky";
			// 
			// tpgKriteria
			// 
			this.tpgKriteria.Controls.Add(this.cmdZrus);
			this.tpgKriteria.Controls.Add(this.cmdEdit);
			this.tpgKriteria.Location = new System.Drawing.Point(4, 26);
			this.tpgKriteria.Name = "tpgKriteria";
			this.tpgKriteria.Size = new System.Drawing.Size(744, 192);
			this.tpgKriteria.TabIndex = 2;
			this.tpgKriteria.Text = "Seznam kritérií";
			// 
			// cmdZrus
			// 
			this.cmdZrus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdZrus.Location = new System.Drawing.Point(664, 32);
			this.cmdZrus.Name = "cmdZrus";
			this.cmdZrus.TabIndex = 2;
			this.cmdZrus.Text = "Smazat";
			this.cmdZrus.Click += new System.EventHandler(this.cmdZrus_Click);
			// 
			// cmdEdit
			// 
			this.cmdEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cmdEdit.Location = new System.Drawing.Point(664, 8);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.TabIndex = 1;
			this.cmdEdit.Text = "Upravit";
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// tpgExpert
			// 
			this.tpgExpert.Controls.Add(this.gpExpert);
			this.tpgExpert.Controls.Add(this.eP_Sol_Exp);
			this.tpgExpert.Location = new System.Drawing.Point(4, 22);
			this.tpgExpert.Name = "tpgExpert";
			this.tpgExpert.Size = new System.Drawing.Size(736, 196);
			this.tpgExpert.TabIndex = 3;
			this.tpgExpert.Text = "Pokročilý výběr";
			// 
			// gpExpert
			// 
			this.gpExpert.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
							| System.Windows.Forms.AnchorStyles.Right;
			this.gpExpert.Controls.Add(this.btnUpravPodminkuExp);
			this.gpExpert.Controls.Add(this.btnPridejPodminkuExp);
			this.gpExpert.Controls.Add(this.btnOdeberPodminkyExp);
			this.gpExpert.Location = new System.Drawing.Point(640, 8);
			this.gpExpert.Name = "gpExpert";
			this.gpExpert.Size = new System.Drawing.Size(88, 184);
			this.gpExpert.TabIndex = 3;
			this.gpExpert.TabStop = false;
			this.gpExpert.Text = "Podmínky";
			// 
			// btnUpravPodminkuExp
			// 
			this.btnUpravPodminkuExp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnUpravPodminkuExp.Location = new System.Drawing.Point(8, 48);
			this.btnUpravPodminkuExp.Name = "btnUpravPodminkuExp";
			this.btnUpravPodminkuExp.TabIndex = 3;
			this.btnUpravPodminkuExp.Text = "Upravit...";
			this.btnUpravPodminkuExp.Click += new System.EventHandler(this.btnUpravPodminkuExp_Click);
			// 
			// btnPridejPodminkuExp
			// 
			this.btnPridejPodminkuExp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnPridejPodminkuExp.Location = new System.Drawing.Point(8, 20);
			this.btnPridejPodminkuExp.Name = "btnPridejPodminkuExp";
			this.btnPridejPodminkuExp.TabIndex = 1;
			this.btnPridejPodminkuExp.Text = "Přidat...";
			this.btnPridejPodminkuExp.Click += new System.EventHandler(this.btnPridejPodminkuExp_Click);
			// 
			// btnOdeberPodminkyExp
			// 
			this.btnOdeberPodminkyExp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOdeberPodminkyExp.Location = new System.Drawing.Point(8, 76);
			this.btnOdeberPodminkyExp.Name = "btnOdeberPodminkyExp";
			this.btnOdeberPodminkyExp.TabIndex = 2;
			this.btnOdeberPodminkyExp.Text = "Odebrat";
			this.btnOdeberPodminkyExp.Click += new System.EventHandler(this.btnOdeberPodminkyExp_Click);
			// 
			// eP_Sol_Exp
			// 
			this.eP_Sol_Exp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
							| System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.eP_Sol_Exp.Appearance = EPSLook.SystemClasic;
			this.eP_Sol_Exp.Location = new System.Drawing.Point(4, 4);
			this.eP_Sol_Exp.Name = "eP_Sol_Exp";
			this.eP_Sol_Exp.Size = new System.Drawing.Size(628, 188);
			this.eP_Sol_Exp.TabIndex = 0;
			// 
			// lblNazev
			// 
			this.lblNazev.Location = new System.Drawing.Point(16, 66);
			this.lblNazev.Name = "lblNazev";
			this.lblNazev.Size = new System.Drawing.Size(39, 16);
			this.lblNazev.TabIndex = 1;
			this.lblNazev.Text = "Název:";
			// 
			// lblVyraz
			// 
			this.lblVyraz.Location = new System.Drawing.Point(16, 26);
			this.lblVyraz.Name = "lblVyraz";
			this.lblVyraz.Size = new System.Drawing.Size(36, 16);
			this.lblVyraz.TabIndex = 1;
			this.lblVyraz.Text = "Výraz:";
			// 
			// txtFilter
			// 
			this.txtFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
							| System.Windows.Forms.AnchorStyles.Right;
			this.txtFilter.Location = new System.Drawing.Point(64, 26);
			this.txtFilter.Multiline = true;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtFilter.Size = new System.Drawing.Size(680, 40);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.Text = "";
			// 
			// rbtAnd
			// 
			this.rbtAnd.CYVETOChecked = true;
			this.rbtAnd.Location = new System.Drawing.Point(64, 8);
			this.rbtAnd.Name = "rbtAnd";
			this.rbtAnd.Size = new System.Drawing.Size(120, 14);
			this.rbtAnd.TabIndex = 3;
			this.rbtAnd.TabStop = true;
			this.rbtAnd.Text = "A zároveň (AND)";
			// 
			// rbtOr
			// 
			this.rbtOr.Location = new System.Drawing.Point(192, 8);
			this.rbtOr.Name = "rbtOr";
			this.rbtOr.Size = new System.Drawing.Size(120, 14);
			this.rbtOr.TabIndex = 4;
			this.rbtOr.Text = "Nebo (OR)";
			// 
			// frmFilterProGrid
			// 
			this.Controls.Add(this.panelSProperty);
			this.NadpisNadForm = "Výběrové podmínky";
			this.Name = "frmFilterProGrid";
			this.Size = new System.Drawing.Size(752, 344);
			this.Controls.SetChildIndex(this.DolniPanel, 0);
			this.Controls.SetChildIndex(this.HorniPanel, 0);
			this.Controls.SetChildIndex(this.panelSProperty, 0);
			this.Load += new System.EventHandler(this.frmFilterProGrid_Load);
			this.DolniPanel.ResumeLayout(false);
			this.HorniPanel.ResumeLayout(false);
			this.panelSProperty.ResumeLayout(false);
			this.tabFilter.ResumeLayout(false);
			this.tpgKriteria.ResumeLayout(false);
			this.tpgExpert.ResumeLayout(false);
			this.gpExpert.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private void getFocus(object sender, EventArgs e)
		{
		}

		private void lostFocus(object sender, EventArgs e)
		{
		}

		private void refreshBtnUloz()
		{
			// Cases match on the TabPage Name strings, so renaming a tab page in the designer
			// silently changes which branch runs.
			switch (tabFilter.SelectedTab.Name)
			{
				case "tpgKriteria":
					btnUloz.ItemUloz.Visible = false;
					btnUloz.ItemVychoziNastaveni.Visible = false;
					break;
				case "tpgSimple":
					if (expertMode != 2)
					{
						btnUloz.ItemUloz.Visible = true;
						btnUloz.ItemVychoziNastaveni.Visible = true;
					}
					else
					{
						btnUloz.ItemUloz.Visible = false;
						btnUloz.ItemVychoziNastaveni.Visible = false;
					}
					break;
				case "tpgDetail":
					bool skrytUloz = filterProPodSeznam || expertMode == 2;
					btnUloz.ItemUloz.Visible = !skrytUloz;
					btnUloz.ItemVychoziNastaveni.Visible = false;
					break;
				case "tpgExpert":
					btnUloz.ItemUloz.Visible = expertMode == 2;
					btnUloz.ItemVychoziNastaveni.Visible = false;
					break;
				case "tpgHistorie":
					btnUloz.ItemUloz.Visible = histMode == 2;
					btnUloz.ItemVychoziNastaveni.Visible = false;
					break;
				default:
					// An unknown tab throws only when Enviroment.JsemNaProseku() is true;
					// otherwise the menu items keep their previous visibility.
					if (Enviroment.JsemNaProseku())
						throw new Exception("refreshBtnUloz: nedefinovaná záložka.");
					break;
			}
			// Copies the result of the switch, so it must stay after the switch.
			btnUloz.ItemUlozAPridej.Visible = btnUloz.ItemUloz.Visible;
			btnUloz.RefreshMenu();
		}

		private void refreshRadioButtons()
		{
			switch (tabFilter.SelectedTab.Name)
			{
				case "tpgKriteria":
				case "tpgExpert":
					rbtAnd.Enabled = false;
					rbtOr.Enabled = false;
					break;
				case "tpgSimple":
				case "tpgDetail":
				case "tpgHistorie":
					rbtAnd.Enabled = true;
					rbtOr.Enabled = true;
					break;
				default:
					if (Enviroment.JsemNaProseku())
						throw new Exception("refreshRadioButtons: nedefinovaná záložka.");
					break;
			}
			// Runs after the switch so that expertMode 2 disables AND/OR on every tab, whatever
			// the switch set.
			if (expertMode == 2)
			{
				rbtAnd.Enabled = false;
				rbtOr.Enabled = false;
			}
			btnUloz.RefreshMenu();
		}

		private bool canSave()
		{
			int pocetPodSeznamu = 0;
			AvSeznamSCudlyWhere[] podSeznamy = getAvSeznamySCudlyWhere(true, null);
			if (podSeznamy != null)
				pocetPodSeznamu = podSeznamy.Length;
			// Example: addParamVyraz empty, filterDB empty and two sub-lists gives true; any
			// non-empty addParamVyraz gives false.
			return string.IsNullOrEmpty(addParamVyraz) && (!string.IsNullOrEmpty(filterDB) || pocetPodSeznamu > 0);
		}

		private void tabFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			// provadejSelIxCh lets tab switches made in code skip the rebuild.
			if (!provadejSelIxCh)
				return;
			sestavFilter(tabFilter.SelectedTab.Name, vratSimple(null, pannaSimpleFiltr || pannaDetailFiltr), tabFilter.SelectedTab.Name);
			if (poTabChangeNastavVyskuOkna)
				nastavVyskuOkna();
			textChanged(null, null);
		}

		private void textChanged(object sender, EventArgs e)
		{
			// Service users, or a cleared provadejtextCh flag, skip the whole refresh.
			if (AvTrace.UserType == AvTrace.UserTypeEnum.Service || !provadejtextCh)
				return;

			refreshBtnUloz();
			refreshRadioButtons();
			if (tabFilter.SelectedTab == tpgKriteria)
			{
				txtNazev.Enabled = false;
				DataRow radek = grid.CurrentDataRow;
				if (radek != null)
				{
					try
					{
						// Reading a column throws RowNotInTableException if the current row has
						// been removed from its table; the row is then treated as absent.
						radek["logicOperator"].ToString();
					}
					catch (RowNotInTableException)
					{
						radek = null;
					}
				}
				nastavFilterPodleDR(radek, false);
				txtNazev.Enabled = true;
			}
			else if (tabFilter.SelectedTab == tpgHistorie)
			{
				eP_Sol_Hist_ExpressionChanged(null, null);
			}
			else if (tabFilter.SelectedTab != tpgExpert)
			{
				// The name is reset from the definition only when the tab differs from the one
				// seen in the previous refresh.
				if (lastTabSelected != tabFilter.SelectedTab.Name)
					txtNazev.Text = predanaDefinice.Nazev.Trim();
				// editclick is a one-shot flag. When it is set, filterDB comes from sestavVyraz
				// alone, without the history part, txtFilter is left as it is, and the flag is
				// cleared.
				if (!editclick)
				{
					sestavFilterSimplDetailHist();
				}
				else
				{
					filterDB = sestavVyraz();
					editclick = false;
				}
			}
			else
			{
				filterDB = eP_Sol_Exp.VratWhere(false);
				txtFilter.Text = FilterSluzby.VratCSSynataxi(filterDB, predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, getAvSeznamySCudlyWhere(false, null), getLogicOperator());
			}

			lastTabSelected = tabFilter.SelectedTab.Name;
			if (filterProPodSeznam)
				txtNazev.Enabled = false;

			if (tabFilter.SelectedTab != tpgKriteria)
			{
				// An empty filter drops expertMode 1 to 0 unless histMode is 2, and drops histMode
				// 1 to 0 unless expertMode is 2. A non-empty expression raises expertMode 0 to 1.
				// The value 2 is never changed here.
				if (string.IsNullOrEmpty(filterDB))
				{
					if (expertMode == 1 && histMode != 2)
						ExpertMode = 0;
					if (histMode == 1 && expertMode != 2)
						HistMode = 0;
				}
				else if (sestavVyraz() != null || addParamVyraz != null)
				{
					if (expertMode == 0)
						ExpertMode = 1;
				}
			}
			// Only switches saving on; it is never switched off here.
			if (canSave())
				ItemUlozEnabled = true;
			btnUloz.RefreshMenu();
		}

		public string SestavCzFilterSimplDetailHist(AvSeznamSCudlyWhere[] podSeznamy)
		{
			return SestavCzFilterSimplDetailHist(filterDB, addParamVyraz, predanaDefinice, getLogicOperator(), podSeznamy);
		}

		public static string SestavCzFilterSimplDetailHist(string where, string addParamVyraz, cDefiniceFiltru predanaDefinice, string logicOperator, AvSeznamSCudlyWhere[] podSeznamy)
		{
			string vysledek = "";
			// logicOperator is joined without added spaces. Example: "A=1", "B=2" and " or " give
			// "A=1 or B=2".
			if (!string.IsNullOrEmpty(addParamVyraz))
				where = addParamVyraz + (string.IsNullOrEmpty(where) ? "" : logicOperator + where);

			if (where != null && where.IndexOf(OddelovacHistWheru) > -1)
			{
				// The multi-character separator is replaced by the character with code 17 so a
				// single-char Split can cut it. casti[0] is the main where and casti[1] is the
				// history where.
				char oddelovac = Convert.ToChar(17);
				string[] casti = where.Replace(OddelovacHistWheru, oddelovac.ToString()).Split(new char[] { oddelovac });
				vysledek = FilterSluzby.VratCSSynataxi(casti[0], predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, podSeznamy, logicOperator);
				// History is translated with the history column lists and no sub-lists. Example:
				// main "X", history "Y" and operator " or " give "(X) nebo (dle historie: Y)".
				if (!string.IsNullOrEmpty(casti[1]))
				{
					string historie = FilterSluzby.VratCSSynataxi(casti[1], columnNamesHist, publicNamesHist, columnTypesHist, (AvSeznamSCudlyWhere[])null, logicOperator);
					if (!string.IsNullOrEmpty(vysledek))
						vysledek = "(" + vysledek + ") " + (logicOperator.Trim().ToLower() == "or" ? "nebo" : "a zároveň") + " (dle historie: " + historie + ")";
					else
						vysledek = "Dle historie: " + historie;
				}
			}
			else
			{
				vysledek = FilterSluzby.VratCSSynataxi(where, predanaDefinice.ColumnNames, predanaDefinice.Names, predanaDefinice.Types, podSeznamy, logicOperator);
			}
			return vysledek;
		}

		private void sestavFilterSimplDetailHist()
		{
			string vyraz = sestavVyraz();
			string whereHist = null;
			// The history where is appended only when the history tab exists and yields a
			// non-empty where.
			if (tpgHistorie != null)
				whereHist = eP_Sol_Hist.VratWhere(false);
			if (!string.IsNullOrEmpty(whereHist))
				vyraz += OddelovacHistWheru + whereHist;
			filterDB = vyraz;
			txtFilter.Text = this.SestavCzFilterSimplDetailHist(getAvSeznamySCudlyWhere(false, null));
			// Save availability is recomputed only for definitions with ReadFromSQLServer set.
			if (predanaDefinice.ReadFromSQLServer)
				ItemUlozEnabled = canSave();
		}

		private void buttonClicked(object sender, EventArgs e)
		{
			if (tabFilter.SelectedTab == tpgSimple)
			{
				btnUloz.ItemVychoziNastaveni.Enabled = true;
				AvButton tlacitko = (AvButton)sender;
				string uid = tlacitko.UID;
				int horniOkraj = tlacitko.Top;
				int odebranaVyska = 0;
				// vymazCtrlZeSimplu adds the control to tpgDetail, which removes it from
				// tpgSimple.Controls, so i is stepped back to reach the item that shifted into its
				// slot.
				for (int i = 0; i < tpgSimple.Controls.Count; i++)
				{
					Control ctrl = tpgSimple.Controls[i];
					if (ctrl != null && ((IUID)ctrl).UID == uid)
					{
						vymazCtrlZeSimplu(ctrl, ref odebranaVyska);
						i--;
					}
				}
				// Controls below the removed row move up by the tallest removed height.
				// TopProSimple stores the position with the scroll offset added. Example: Top 80,
				// scroll 40, height 20 gives Top 60 and TopProSimple 100.
				foreach (Control ctrl in tpgSimple.Controls)
				{
					if (ctrl == null || ctrl.Top <= horniOkraj || ctrl.Name == "cmdShowDefault" || ctrl.Name == "cmdAddSimple")
						continue;
					ctrl.Top -= odebranaVyska;
					if (ctrl is AvLabelProFilter)
						((AvLabelProFilter)ctrl).TopProSimple = ctrl.Top + tpgSimple.VerticalScroll.Value;
					if (ctrl is IWhereAbleControl)
						((IWhereAbleControl)ctrl).TopProSimple = ctrl.Top + tpgSimple.VerticalScroll.Value;
					if (ctrl is AvButtonProFilter)
						((AvButtonProFilter)ctrl).TopProSimple = ctrl.Top + tpgSimple.VerticalScroll.Value;
				}
				textChanged(null, null);
			}
			else if (tabFilter.SelectedTab == tpgDetail)
			{
				btnUloz.ItemVychoziNastaveni.Enabled = true;
				AvButton tlacitko = (AvButton)sender;
				tlacitko.Enabled = false;
				string uid = tlacitko.UID;
				// novyTop becomes the lowest bottom edge among simplified controls and detail
				// controls already marked for simple (TopProSimple > -1), but never less than 10.
				int novyTop = 10;
				foreach (Control ctrl in tpgSimple.Controls)
				{
					if (ctrl == null || ctrl.Name == "cmdAddSimple" || ctrl.Name == "cmdShowDefault")
						continue;
					novyTop = Math.Max(novyTop, tpgSimple.VerticalScroll.Value + ctrl.Top + ctrl.Height);
					// Using Top as the tab index makes the tab order follow vertical position.
					if (ctrl is IWhereAbleControl)
						((IWhereAbleControl)ctrl).TabIndexProSimple = ctrl.Top;
				}
				foreach (Control ctrl in tpgDetail.Controls)
				{
					IWhereAbleControl whereCtrl = ctrl as IWhereAbleControl;
					if (whereCtrl != null && whereCtrl.TopProSimple > -1)
					{
						novyTop = Math.Max(novyTop, whereCtrl.TopProSimple + ctrl.Height);
						whereCtrl.TabIndexProSimple = whereCtrl.TopProSimple;
					}
				}
				// Every control sharing the clicked button's UID remembers its detail position and
				// tab index and receives novyTop as its simplified slot.
				foreach (Control ctrl in tpgDetail.Controls)
				{
					if (ctrl == null || ((IUID)ctrl).UID != uid)
						continue;
					int topProDetail = ctrl.Top + tpgDetail.VerticalScroll.Value;
					if (ctrl is AvButtonProFilter)
					{
						((AvButtonProFilter)ctrl).TopProDetail = topProDetail;
						((AvButtonProFilter)ctrl).TopProSimple = novyTop;
					}
					if (ctrl is AvLabelProFilter)
					{
						((AvLabelProFilter)ctrl).TopProDetail = topProDetail;
						((AvLabelProFilter)ctrl).TopProSimple = novyTop;
					}
					if (ctrl is IWhereAbleControl)
					{
						IWhereAbleControl whereCtrl = (IWhereAbleControl)ctrl;
						whereCtrl.TopProDetail = topProDetail;
						whereCtrl.TabIndexProDetail = ctrl.TabIndex;
						whereCtrl.TopProSimple = novyTop;
						whereCtrl.TabIndexProSimple = novyTop;
					}
				}
			}
			btnUloz.RefreshMenu();
		}

		private void saveToXML(string defUid)
		{
			// Nothing is stored when both the simplified and detail filters are flagged as
			// untouched.
			if (pannaSimpleFiltr && pannaDetailFiltr)
				return;
			ArrayList simple = vratSimple(null, false);
			string hodnota = "";
			// Items are joined with "|" and the trailing one is removed, so ["a","b"] gives "a|b".
			// Two empty items give "||", which becomes "|" and then is stored as "".
			foreach (object polozka in simple)
				hodnota = hodnota + polozka.ToString() + "|";
			if (hodnota.EndsWith("|"))
				hodnota = hodnota.Substring(0, hodnota.Length - 1);
			if (hodnota == "|")
				hodnota = "";
			string klic = "AvSeznamSimpleFilterSettings\\SimpleControls\\" + defUid;
			AvClientUserConfigSingl.SetProperty(klic, hodnota);
		}

		private string ReadFromXML(string defUid)
		{
			string klic = "AvSeznamSimpleFilterSettings\\SimpleControls\\" + defUid;
			// This marker is the same string that cmdShowDefault_Click treats as "no saved
			// layout".
			object vychoziHodnota = "houby";
			return AvClientUserConfigSingl.GetProperty(klic, vychoziHodnota);
		}

		/// <summary>
		/// Moves a control back to the detail tab. TopProSimple -1 marks it as absent from the
		/// simplified tab, its Top is restored from TopProDetail less the current detail scroll,
		/// and maxHeight grows to its height. Buttons are re-enabled with "&lt;" as their text.
		/// </summary>
		private void vymazCtrlZeSimplu(Control ctrl, ref int maxHeight)
		{
			if (ctrl.Height > maxHeight)
				maxHeight = ctrl.Height;
			if (ctrl is AvLabelProFilter)
			{
				((AvLabelProFilter)ctrl).TopProSimple = -1;
				tpgDetail.Controls.Add(ctrl);
				ctrl.Top = ((AvLabelProFilter)ctrl).TopProDetail - tpgDetail.VerticalScroll.Value;
			}
			if (ctrl is IWhereAbleControl)
			{
				((IWhereAbleControl)ctrl).TopProSimple = -1;
				tpgDetail.Controls.Add(ctrl);
				ctrl.Top = ((IWhereAbleControl)ctrl).TopProDetail - tpgDetail.VerticalScroll.Value;
				ctrl.TabIndex = ((IWhereAbleControl)ctrl).TabIndexProDetail;
			}
			if (ctrl is AvButtonProFilter)
			{
				((AvButtonProFilter)ctrl).TopProSimple = -1;
				tpgDetail.Controls.Add(ctrl);
				ctrl.Top = ((AvButtonProFilter)ctrl).TopProDetail - tpgDetail.VerticalScroll.Value;
				ctrl.Text = "<";
				ctrl.Enabled = true;
			}
		}

		private void cmdShowDefault_Click(object sender, EventArgs e)
		{
			try
			{
				((AvMenuItem)sender).Enabled = false;
				btnUloz.RefreshMenu();
				tpgSimple.Update();
				int maxVyska = 0;
				// Clears every control except the two command buttons; i-- applies for the same
				// reason as in buttonClicked.
				for (int i = 0; i < tpgSimple.Controls.Count; i++)
				{
					Control ctrl = tpgSimple.Controls[i];
					if (ctrl.Name != "cmdShowDefault" && ctrl.Name != "cmdAddSimple")
					{
						vymazCtrlZeSimplu(ctrl, ref maxVyska);
						i--;
					}
				}
				string nastaveni = FilterSluzby.SimpleFilterSettingReadFromXML(predanaDefinice.UID);
				// With no saved setting, the simplified tab is left empty apart from its two
				// buttons.
				if (string.IsNullOrEmpty(nastaveni) || nastaveni == "houby" || nastaveni == "|")
					return;
				pannaSimpleFiltr = true;
				sestavFilter("tpgSimple", vratSimple(nastaveni, false), "tpgSimple");
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex);
			}
		}

		public void PridejParametryPodSeznamu(IDataSource pra, string nazevImpFiltru)
		{
			// If the named filter is found in the grid's "name" column, its row is loaded and
			// parsed into the detail tab before the sub-list parameters are added.
			if (!string.IsNullOrEmpty(nazevImpFiltru) && grid.SelectRows("name", nazevImpFiltru) > -1)
			{
				nastavFilterPodleDR(grid.CurrentDataRow, true);
				rozeberVyraz("tpgDetail", tabFilter.SelectedTab.Name, true);
			}
			pridejParametryPodSeznamu(pra);
		}

		public AvSeznamSCudlyWhere[] GetAvSeznamSCudlyWhereObecne()
		{
			// The criteria tab takes its sub-lists from the saved criteria rows rather than from
			// the live controls.
			if (tabFilter.SelectedTab == tpgKriteria)
				return getAvSeznamySCudlyWhereCriteria(true, null, null, null);
			return getAvSeznamySCudlyWhere(true, null);
		}

		private string getSingleJoinSyntax(string procSyntax, string alias, string parentIdSqlName, string parentIdSqlColumnMapping)
		{
			// Example: "select x", "t", "ParentId" and "a.Id" give "\n left join (select x) t on
			// (t.ParentId = a.Id ) ".
			return "\n left join (" + procSyntax + ") " + alias + " on (" + alias + "." + parentIdSqlName + " = " + parentIdSqlColumnMapping + " ) ";
		}
	}

	#endregion
}
