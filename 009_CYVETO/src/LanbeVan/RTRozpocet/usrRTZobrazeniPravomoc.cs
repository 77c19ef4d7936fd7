/*
 * A WinForms user control that shows one budget authority ("pravomoc"): its code, its cost centre,
 * a list of dimension values and a block of formatted amounts. ZobrazPravomoc looks up the row by
 * id, stores the agenda and the rozpad id, then hands the row to ZobrazDataRowZAgendaPravomoc.
 * That method first rebuilds the dimension labels through upravPodleDefinice, which reads the
 * stored agenda and rozpad id. It then records each dimension's id and code through
 * naplnIdeckaDimenzi and fills the labels. VratIDDimenze and VratKodDimenze later read back the
 * ids and codes recorded for the last shown row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RTRozpocet
{
  public class usrRTZobrazeniPravomoc : AvUserControl
  {
    /// <summary>
    /// Set by ZobrazPravomoc and read by upravPodleDefinice and the amount branches. "RT_ZAZNAM"
    /// also selects the alternative preliminary-balance column.
    /// </summary>
    private string agendaID;
    private string cRTRozpad_id;
    /// <summary>
    /// Dimensions chosen by upravPodleDefinice. naplnIdeckaDimenzi walks the same set, so both work
    /// on one list of dimensions per display.
    /// </summary>
    private Dictionary<string, cRTDimenze> dimenzeRozpoctu;
    /// <summary>
    /// Keyed by the dimension's Ciselnik string and holding its hod_id value. Only non-empty ids
    /// are stored.
    /// </summary>
    private Dictionary<string, string> posledniNacteneDimenze;
    private Dictionary<string, string> posledniNacteneDimenzeKody;
    /// <summary>
    /// Nothing sets this back to false, so once the PC0 row is hidden it stays hidden for the life
    /// of the control, even when a later call uses RT_ZAZNAM.
    /// </summary>
    private bool pc0Skryto = false;

    public usrRTZobrazeniPravomoc()
    {
      InitializeComponent();
      
      nastavFontyPostaru();
      
      posledniNacteneDimenze = new Dictionary<String, String>();
      posledniNacteneDimenzeKody = new Dictionary<string,string>();
    }

    #region nastavFontyPostaru()
    /// <summary>
    /// Any enlargement setting other than bezZvetseni replaces the bold 8.25-point font with a bold
    /// 10-pixel one. The same font is then applied to every value label.
    /// </summary>
    private void nastavFontyPostaru()
    {
      Font fontLbl = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);

      switch (CYVETO.CYVETOFramework.UserFunction.GetZvetseniFontu())
      {
        case CYVETO.CYVETOFramework.UserFunction.ZvetseniFontuEnum.bezZvetseni:
          break;

        default:
          fontLbl = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Pixel);
          break;
      }

      lblCastkaPredbeznyZustatek.Font   = fontLbl;
      lblCastkaCerpanaPod.Font          = fontLbl;
      lblCastkaDisponibilni.Font        = fontLbl;
      lblCastkaCerpana.Font             = fontLbl;
      lblCastkaLimitni.Font             = fontLbl;
      lblCastkaSchvalena.Font           = fontLbl;
      lblCastkaRozpocet.Font            = fontLbl;
      lblCastkaUpravena.Font            = fontLbl;
      lblCastkaUvolnena.Font            = fontLbl;
      lblCastkaZapojena.Font            = fontLbl;
      lblCisloStrediska.Font            = fontLbl;
      lblCisloPravomoci.Font            = fontLbl;
      lblNazevStrediska.Font            = fontLbl;
      lblPC0.Font                       = fontLbl;
    }
    #endregion
    
    
    #region darkovoSchovaniPravomociCastek
    /// <summary>
    /// Backing field for CastkyVisible. Setting the property shows or hides the whole amounts panel
    /// at once.
    /// </summary>
    private bool castkyVisible = true;
    
    [System.ComponentModel.DefaultValue(true)]
    public bool CastkyVisible
    {
      get
      {
        return castkyVisible;
      }
      set
      {
        castkyVisible = value;
        pnlCastky.Visible = castkyVisible;
      }
    }
    #endregion
    
    
    #region upravPodleDefinice
    /// <summary>
    /// Hides the PC0 row for agendas other than the record and budget-measure agendas, then picks
    /// the dimension set and recreates one caption/value label pair per dimension inside
    /// pnlDimenze.
    /// </summary>
    private void upravPodleDefinice()
    {
      //Ukazuje u stran voln pohledu a opaten
      if (agendaID != "RT_ZAZNAM" && agendaID != "RT_ROZPOCTOVE_OPATRENI" && !pc0Skryto)
      {
        // Shrinks the amounts panel, the dimension panel and the control by the PC0 label height,
        // for example 216 to 197 for a 19-pixel label. The flag makes this happen only once.
        pc0Skryto = true;
        lblPC0.Visible = false;
        lblPC0Popisek.Visible = false;
        pnlCastky.Height = pnlCastky.Height - lblPC0.Height;
        pnlDimenze.Height = pnlDimenze.Height - lblPC0.Height;
        this.Size = new System.Drawing.Size(this.Width, this.Height - lblPC0.Height);
      }
      DBGuid dbGuid = CYVETO.CYVETOFramework.Session.Current.ID;
      DBGuid cUR = CYVETO.CYVETOFramework.Session.Current.CUcetniRok_id;
      
      // Rozlišujeme zobrazení dimenzí, pokud se jedná o "Žádost o uvolnění" nebo "Schvalování".
      // Některé dimenze mohou být skryty.
      if (!string.IsNullOrEmpty(agendaID) || !String.IsNullOrEmpty(cRTRozpad_id))
      {
        // Agenda or rozpad given without a rozpad id gives no dimension rows. A rozpad id gives
        // the cached dimensions filtered for the current user. Both empty gives the budget-wide
        // dimension set.
        if (String.IsNullOrEmpty(cRTRozpad_id))
          dimenzeRozpoctu = new Dictionary<string, cRTDimenze>();
        else
        {
          // Cache používá cRTRozpadDimenze vyfiltrované dle práv uživatele (jehož ID je parametrem).
          // cRTRozpadDimenze obsahuje všechny dimenze pro dané ID rozpadu. Žádné filtry NEJSOU aplikovány.
          dimenzeRozpoctu = RTCache.VratDimenzeRozpadu(dbGuid, cRTRozpad_id, agendaID, CYVETO.CYVETOFramework.Session.Current.CUzivatel_id);
        }
      }
      else
        dimenzeRozpoctu = RTCache.VratDimenzeRozpoctu(dbGuid, RTCache.TypVolitelnychDimenzi.dimZakazaneRozhodNakl);
      
      // Disposing a child removes it from Controls, so index 0 always holds the next remaining
      // child and the loop ends when the panel is empty.
      while (pnlDimenze.Controls.Count > 0)
        pnlDimenze.Controls[0].Dispose();

      int cnt = 0;
      AvLabel lbl;        
      // Rows are 18 pixels apart. The value label sits at x=114 and carries the dimension's
      // Ciselnik in Tag, which is how later code tells value labels from caption labels.
      foreach (cRTDimenze dim in dimenzeRozpoctu.Values)
      {
        lbl = new AvLabel();
        lbl.Top = cnt * 18;
        lbl.Text = RTUtils.VratNazevDimenzeDoColumnMapping(dim.Ciselnik.ToString(),
            CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.CUcetniRok_id) + ":";

        AvLabel val = new AvLabel();
        val.Top = lbl.Top;
        val.Left = 114;
        val.Tag = dim.Ciselnik.ToString();        
        val.Text = "";

        pnlDimenze.Controls.Add(lbl);
        pnlDimenze.Controls.Add(val);

        cnt++;
      }
      // Fits the panel to the rows plus 28 pixels, for example 3 dimensions give 82.
      pnlDimenze.Height = (cnt * 18) + 28;      
    }
    #endregion
    
    #region GetHodnotuDimenze()
    public void GetHodnotuDimenze()
    {
    }
    #endregion
    
    #region ZobrazPravomoc(_cRPPravomoc_id)
    public void ZobrazPravomoc(string _cRPPravomoc_id)
    {
      ZobrazPravomoc(_cRPPravomoc_id, string.Empty);
    }
    #endregion
    
    #region ZobrazPravomoc(_cRPPravomoc_id, agendaID)
    /// <summary>
    /// The agenda is stored before any lookup, so even a failed lookup displays under the new
    /// agenda.
    /// </summary>
    public void ZobrazPravomoc(string _cRPPravomoc_id, string agendaID)
    {
      this.agendaID = agendaID;
      if (String.IsNullOrEmpty(_cRPPravomoc_id))
      {
        this.cRTRozpad_id = null;
        ZobrazDataRowZAgendaPravomoc(null);
      }
      else
      {
        // castkaCerpanaPod is always requested. predbeznyZustatekZaznam is added only for
        // RT_ZAZNAM, which matches the column read in that agenda below.
        CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters par = new CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters("castkaCerpanaPod", 1);

        if (this.agendaID == "RT_ZAZNAM")
        {
          par.Add("predbeznyZustatekZaznam", 1);
        }

        // Single quotes in the id are doubled before it is placed inside the quoted filter
        // literal.
        DataTable dtPravomoc = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStore("cRTRozpadGridPravomoc",
              CYVETO.CYVETOFramework.Session.Current.ID, string.Format(" P.pravomoc_id = '{0}' ", _cRPPravomoc_id.Replace("'", "''")), par); 

        // Only exactly one matching row counts as found. Zero or several rows clear the display as
        // if no id were given.
        if (dtPravomoc.Rows.Count == 1)
        {
          this.cRTRozpad_id = dtPravomoc.Rows[0]["cRTRozpad_id"].ToString();
          ZobrazDataRowZAgendaPravomoc(dtPravomoc.Rows[0]);
        }
        else
        {
          this.cRTRozpad_id = null;
          ZobrazDataRowZAgendaPravomoc(null);
        }
      }
    }
    #endregion
    
    #region ZobrazDataRowZAgendaPravomoc(dr)
    /// <summary>
    /// upravPodleDefinice must run first because it rebuilds dimenzeRozpoctu, which
    /// naplnIdeckaDimenzi then reads. Calling this directly uses whatever agenda and rozpad id were
    /// last stored.
    /// </summary>
    public void ZobrazDataRowZAgendaPravomoc(DataRow dr)
    {   
      upravPodleDefinice();
      naplnIdeckaDimenzi(dr);

      // With no row, codes and dimension values are blanked, but the amount labels keep the text
      // from the previous row.
      if (dr == null)
      {
        lblCisloStrediska.Text = "";
        lblNazevStrediska.Text = "";
        lblCisloPravomoci.Text = "";
        
        // smazat labely s dimenzemi
        foreach (Control ctrl in this.pnlDimenze.Controls)
        { 
          if (ctrl.Tag != null)
            if (ctrl is AvLabel)
              ((AvLabel)ctrl).Text = "";
        }
      }
      else
      {
        string typCastky = dr["typCastky"].ToString();

        lblCisloPravomoci.Text = dr["kodRozpadu"].ToString();

        lblCisloStrediska.Text = dr["stredisko_cislo"].ToString();
        lblNazevStrediska.Text = dr["stredisko_nazev"].ToString();

        // dimenze
        foreach (Control ctrl in this.pnlDimenze.Controls)
        {
          if (ctrl.Tag != null) // pokud je Tag nastaven, jde o label s hodnotou dimenze, jinak jde o label popisku :-)
            if (ctrl is AvLabel)
            {
              // A value label tagged "X" takes its text from column "kod_X" when that column
              // exists. Otherwise it stays empty.
              string nazevDimenze = ctrl.Tag.ToString();

              String ctrlKodValueKey = String.Format("kod_{0}", nazevDimenze);
              if (dr.Table.Columns.Contains(ctrlKodValueKey))
                ((AvLabel)ctrl).Text = dr[ctrlKodValueKey].ToString();
            }
        }
        
        //upravit hodnoty
        if (dr.Table.Columns.Contains("castkaCerpana"))
          lblCastkaCerpana.Text = ((decimal)dr["castkaCerpana"]).ToString("N2");
        
        // Each amount is shown only when its column exists. The cell must hold a non-null decimal
        // for the unboxing cast. "N2" gives two decimals with group separators in the current
        // culture.
        if (dr.Table.Columns.Contains("castkaLimitni"))
          lblCastkaLimitni.Text = ((decimal)dr["castkaLimitni"]).ToString("N2");

        if (dr.Table.Columns.Contains("cerpanoPodrizne"))
          lblCastkaCerpanaPod.Text = ((decimal)dr["cerpanoPodrizne"]).ToString("N2");

        if (dr.Table.Columns.Contains("castkaRozpocet"))
          lblCastkaRozpocet.Text = ((decimal)dr["castkaRozpocet"]).ToString("N2");

        // The record agenda reads the preliminary balance from predbeznyZustatekZaznam, which was
        // requested only for that agenda. Other agendas use predbeznyZustatek.
        if (agendaID == "RT_ZAZNAM")
        {
          if (dr.Table.Columns.Contains("predbeznyZustatekZaznam"))
            lblCastkaPredbeznyZustatek.Text = ((decimal)dr["predbeznyZustatekZaznam"]).ToString("N2");
        }
        else
        {
          if (dr.Table.Columns.Contains("predbeznyZustatek"))
            lblCastkaPredbeznyZustatek.Text = ((decimal)dr["predbeznyZustatek"]).ToString("N2");
        }

        // skryti rozdeleni castek podle typu
        lblCastkaSchvalena.Text = "---";
        // All four split amounts start as "---", and the switch below fills in at most two of
        // them.
        lblCastkaUpravena.Text = "---";
        lblCastkaUvolnena.Text = "---";
        lblCastkaZapojena.Text = "---";
              
        // A row with stav "0" takes the NNV or MRZ amount from castkaUpravena. Any other stav uses
        // castkaSchvalena.
        String strNazevPolozkyCastkaX = "castkaSchvalena";
        if (dr["stav"].ToString() == "0") strNazevPolozkyCastkaX = "castkaUpravena";
        
        // SR shows the approved and adjusted amounts. NNV puts the chosen amount under released.
        // MRZ puts it under engaged. Any other type leaves all four as "---".
        switch (typCastky)
        {   
          // srovnavaci rozpocet
          case "SR":
            if (dr.Table.Columns.Contains("castkaSchvalena"))
              lblCastkaSchvalena.Text = ((decimal)dr["castkaSchvalena"]).ToString("N2");

            if (dr.Table.Columns.Contains("castkaUpravena"))
              lblCastkaUpravena.Text = ((decimal)dr["castkaUpravena"]).ToString("N2");
            
            break;

          // Uvolnene pokud nejde o SR (navrh schvalit)
          case "NNV":
            if (dr.Table.Columns.Contains(strNazevPolozkyCastkaX)) lblCastkaUvolnena.Text = ((decimal)dr[strNazevPolozkyCastkaX]).ToString("N2");
            break;

          // Zapojene pokud nejde o SR (navrh zapojit)
          case "MRZ":
            if (dr.Table.Columns.Contains(strNazevPolozkyCastkaX)) lblCastkaZapojena.Text = ((decimal)dr[strNazevPolozkyCastkaX]).ToString("N2");
            break;

          default:
            break;
        }

        if (dr.Table.Columns.Contains("disponibilniRozpocet"))
          lblCastkaDisponibilni.Text = ((decimal)dr["disponibilniRozpocet"]).ToString("N2");

        // Unlike the other amounts, castkaPC0 is read without a column check, so the row must
        // contain it.
        lblPC0.Text = ((decimal)dr["castkaPC0"]).ToString("N2");
      }
    }
    #endregion

    #region naplnIdeckaDimenzi(DataRow dr)
    /// <summary>
    /// Clears both dictionaries and refills them from the row's hod_id_ and kod_ columns. A null
    /// row therefore leaves both empty.
    /// </summary>
    private void naplnIdeckaDimenzi(DataRow dr)
    {
      posledniNacteneDimenze.Clear();
      posledniNacteneDimenzeKody.Clear();
      
      if (dr != null)
      {
        foreach (cRTDimenze _dim in dimenzeRozpoctu.Values)
        {
          // A dimension with no hod_id column in this row is skipped, so it has no id and no code.
          if (!dr.Table.Columns.Contains(String.Format("hod_id_{0}", _dim.Ciselnik)))
          {
            continue;  // v rámci koumáku neexistuje
          }

          String val_id = dr[String.Format("hod_id_{0}", _dim.Ciselnik)].ToString();

          if (!String.IsNullOrEmpty(val_id))
          {
            // A code is stored only for a dimension that also has a non-empty id.
            posledniNacteneDimenze.Add(_dim.Ciselnik.ToString(), val_id);
            if (dr.Table.Columns.Contains(String.Format("kod_{0}", _dim.Ciselnik)))
              posledniNacteneDimenzeKody.Add(_dim.Ciselnik.ToString(), dr[String.Format("kod_{0}", _dim.Ciselnik)].ToString());
          }
        }
      }
    }
    #endregion

    #region VratIDDimenze(string _jmenoTabulky)
    /// <summary>
    /// Returns null when the dimension has no recorded id, including after a null row or a failed
    /// lookup.
    /// </summary>
    public String VratIDDimenze(string _jmenoTabulky)
    {
      String sID = null;
      if (posledniNacteneDimenze.ContainsKey(_jmenoTabulky))
        sID = posledniNacteneDimenze[_jmenoTabulky];
      return sID;
    }
    #endregion

    #region VratKodDimenze(string _jmenoTabulky)
    /// <summary>
    /// Returns null under the same conditions as VratIDDimenze, and also when the row had an id but
    /// no kod column.
    /// </summary>
    public String VratKodDimenze(string _jmenoTabulky)
    {
      String sKod = null;
      if (posledniNacteneDimenzeKody.ContainsKey(_jmenoTabulky))
        sKod = posledniNacteneDimenzeKody[_jmenoTabulky];
      return sKod;
    }
    #endregion
    #region podporaResize
    /// <summary>
    /// Keeps a 20-pixel right margin. At the designer width of 587 and left of 246, the panel
    /// becomes 321 wide.
    /// </summary>
    private void usrZobrazeniPravomoc_Resize(object sender, EventArgs e)
    {
      pnlDimenze.Width = this.Width - pnlDimenze.Left - 20;
    }


    private bool dimenzePodZdroj = false;

    [System.ComponentModel.DefaultValue(false)]
    public bool DimenzePodZdroj
    {
      get
      {
        return dimenzePodZdroj;
      }
      set
      {
        // True moves the dimension panel onto the amounts panel's position. False leaves the panel
        // where it currently is.
        dimenzePodZdroj = value;
        if (dimenzePodZdroj)
        {
          pnlDimenze.Left = pnlCastky.Left;
          pnlDimenze.Top = pnlCastky.Top;
        }
      }
    }
    #endregion

#region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Only managed resources held by components are released here. The child controls are
      // released by the base Dispose.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// A plain Panel with AutoScroll, so dimension rows beyond its height can be scrolled into
    /// view.
    /// </summary>
    private Panel pnlDimenze;
		private AvLabel avLabel13;
		private AvPanel pnlCastky;
		private AvLabel lblCastkaCerpana;
		private AvLabel lblCastkaSchvalena;
		private AvLabel avLabel15;
		private AvLabel avLabel11;
		private AvLabel lblCastkaRozpocet;
		private AvLabel lblCastkaUpravena;
		private AvLabel avLabel4;
		private AvLabel avLabel9;
		private AvLabel lblCastkaUvolnena;
		private AvLabel lblCastkaZapojena;
		private AvLabel avLabel7;
		private AvLabel lblCisloStrediska;
		private AvLabel avLabel3;
		private AvLabel lblCisloPravomoci;
		private AvLabel avLabel1;
		private AvLabel avLabel5;
		private AvLabel lblCastkaDisponibilni;
		private AvLabel lblNazevStrediska;
		private AvLabel avLabel2;
		private AvLabel lblCastkaPredbeznyZustatek;
		private AvLabel lblCastkaCerpanaPod;
		private AvLabel avLabel6;
		private AvLabel avLabel8;
    /// <summary>
    /// Caption of the PC0 amount. upravPodleDefinice hides it together with lblPC0.
    /// </summary>
    private AvLabel lblPC0Popisek;
    private AvLabel lblPC0;
    private AvLabel lblCastkaLimitni;
    private AvLabel avLabel10;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlDimenze = new System.Windows.Forms.Panel();
        this.avLabel13 = new CYVETO.WinControls.Basic.AvLabel();
        this.pnlCastky = new CYVETO.WinControls.Basic.AvPanel();
        this.avLabel8 = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel6 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblPC0Popisek = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblPC0 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaPredbeznyZustatek = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel5 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaCerpanaPod = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaDisponibilni = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel15 = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel11 = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel9 = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel7 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaCerpana = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaSchvalena = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaRozpocet = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaUpravena = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaUvolnena = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaZapojena = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCisloStrediska = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCisloPravomoci = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblNazevStrediska = new CYVETO.WinControls.Basic.AvLabel();
        this.avLabel10 = new CYVETO.WinControls.Basic.AvLabel();
        this.lblCastkaLimitni = new CYVETO.WinControls.Basic.AvLabel();
        this.pnlCastky.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlDimenze
        // 
        this.pnlDimenze.AutoScroll = true;
        this.pnlDimenze.Location = new System.Drawing.Point(246, 2);
        this.pnlDimenze.Name = "pnlDimenze";
        this.pnlDimenze.Size = new System.Drawing.Size(338, 279);
        this.pnlDimenze.TabIndex = 5;
        // 
        // avLabel13
        // 
        this.avLabel13.Location = new System.Drawing.Point(0, 0);
        this.avLabel13.Name = "avLabel13";
        this.avLabel13.Size = new System.Drawing.Size(95, 13);
        this.avLabel13.TabIndex = 0;
        this.avLabel13.Text = "Částka schválená:";
        // 
        // pnlCastky
        // 
        this.pnlCastky.Controls.Add(this.lblCastkaLimitni);
        this.pnlCastky.Controls.Add(this.avLabel10);
        this.pnlCastky.Controls.Add(this.avLabel8);
        this.pnlCastky.Controls.Add(this.avLabel6);
        this.pnlCastky.Controls.Add(this.lblPC0Popisek);
        this.pnlCastky.Controls.Add(this.avLabel2);
        this.pnlCastky.Controls.Add(this.lblPC0);
        this.pnlCastky.Controls.Add(this.lblCastkaPredbeznyZustatek);
        this.pnlCastky.Controls.Add(this.avLabel5);
        this.pnlCastky.Controls.Add(this.lblCastkaCerpanaPod);
        this.pnlCastky.Controls.Add(this.lblCastkaDisponibilni);
        this.pnlCastky.Controls.Add(this.avLabel13);
        this.pnlCastky.Controls.Add(this.avLabel15);
        this.pnlCastky.Controls.Add(this.avLabel11);
        this.pnlCastky.Controls.Add(this.avLabel4);
        this.pnlCastky.Controls.Add(this.avLabel9);
        this.pnlCastky.Controls.Add(this.avLabel7);
        this.pnlCastky.Controls.Add(this.lblCastkaCerpana);
        this.pnlCastky.Controls.Add(this.lblCastkaSchvalena);
        this.pnlCastky.Controls.Add(this.lblCastkaRozpocet);
        this.pnlCastky.Controls.Add(this.lblCastkaUpravena);
        this.pnlCastky.Controls.Add(this.lblCastkaUvolnena);
        this.pnlCastky.Controls.Add(this.lblCastkaZapojena);
        this.pnlCastky.Location = new System.Drawing.Point(6, 65);
        this.pnlCastky.Name = "pnlCastky";
        this.pnlCastky.Size = new System.Drawing.Size(234, 216);
        this.pnlCastky.TabIndex = 76;
        // 
        // avLabel8
        // 
        this.avLabel8.Location = new System.Drawing.Point(0, 125);
        this.avLabel8.Name = "avLabel8";
        this.avLabel8.Size = new System.Drawing.Size(135, 13);
        this.avLabel8.TabIndex = 14;
        this.avLabel8.Text = "       pravomoci a střediska:";
        // 
        // avLabel6
        // 
        this.avLabel6.Location = new System.Drawing.Point(0, 112);
        this.avLabel6.Name = "avLabel6";
        this.avLabel6.Size = new System.Drawing.Size(134, 13);
        this.avLabel6.TabIndex = 12;
        this.avLabel6.Text = "Částka čerpaná podřízené";
        // 
        // lblPC0Popisek
        // 
        this.lblPC0Popisek.Location = new System.Drawing.Point(0, 195);
        this.lblPC0Popisek.Name = "lblPC0Popisek";
        this.lblPC0Popisek.Size = new System.Drawing.Size(140, 13);
        this.lblPC0Popisek.TabIndex = 19;
        this.lblPC0Popisek.Text = "Částka alokovaná záznamy:";
        // 
        // avLabel2
        // 
        this.avLabel2.Location = new System.Drawing.Point(0, 176);
        this.avLabel2.Name = "avLabel2";
        this.avLabel2.Size = new System.Drawing.Size(104, 13);
        this.avLabel2.TabIndex = 17;
        this.avLabel2.Text = "Předběžný zůstatek:";
        // 
        // lblPC0
        // 
        this.lblPC0.AutoSize = false;
        this.lblPC0.Location = new System.Drawing.Point(98, 195);
        this.lblPC0.Name = "lblPC0";
        this.lblPC0.Size = new System.Drawing.Size(136, 19);
        this.lblPC0.TabIndex = 20;
        this.lblPC0.Text = "---";
        this.lblPC0.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaPredbeznyZustatek
        // 
        this.lblCastkaPredbeznyZustatek.AutoSize = false;
        this.lblCastkaPredbeznyZustatek.Location = new System.Drawing.Point(98, 176);
        this.lblCastkaPredbeznyZustatek.Name = "lblCastkaPredbeznyZustatek";
        this.lblCastkaPredbeznyZustatek.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaPredbeznyZustatek.TabIndex = 18;
        this.lblCastkaPredbeznyZustatek.Text = "---";
        this.lblCastkaPredbeznyZustatek.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // avLabel5
        // 
        this.avLabel5.Location = new System.Drawing.Point(0, 157);
        this.avLabel5.Name = "avLabel5";
        this.avLabel5.Size = new System.Drawing.Size(99, 13);
        this.avLabel5.TabIndex = 15;
        this.avLabel5.Text = "Částka disponibilní:";
        // 
        // lblCastkaCerpanaPod
        // 
        this.lblCastkaCerpanaPod.AutoSize = false;
        this.lblCastkaCerpanaPod.Location = new System.Drawing.Point(98, 112);
        this.lblCastkaCerpanaPod.Name = "lblCastkaCerpanaPod";
        this.lblCastkaCerpanaPod.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaCerpanaPod.TabIndex = 13;
        this.lblCastkaCerpanaPod.Text = "---";
        this.lblCastkaCerpanaPod.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaDisponibilni
        // 
        this.lblCastkaDisponibilni.AutoSize = false;
        this.lblCastkaDisponibilni.Location = new System.Drawing.Point(98, 157);
        this.lblCastkaDisponibilni.Name = "lblCastkaDisponibilni";
        this.lblCastkaDisponibilni.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaDisponibilni.TabIndex = 16;
        this.lblCastkaDisponibilni.Text = "---";
        this.lblCastkaDisponibilni.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // avLabel15
        // 
        this.avLabel15.Location = new System.Drawing.Point(0, 94);
        this.avLabel15.Name = "avLabel15";
        this.avLabel15.Size = new System.Drawing.Size(85, 13);
        this.avLabel15.TabIndex = 10;
        this.avLabel15.Text = "Částka čerpaná:";
        // 
        // avLabel11
        // 
        this.avLabel11.Location = new System.Drawing.Point(0, 18);
        this.avLabel11.Name = "avLabel11";
        this.avLabel11.Size = new System.Drawing.Size(91, 13);
        this.avLabel11.TabIndex = 2;
        this.avLabel11.Text = "Částka upravená:";
        // 
        // avLabel4
        // 
        this.avLabel4.Location = new System.Drawing.Point(0, 75);
        this.avLabel4.Name = "avLabel4";
        this.avLabel4.Size = new System.Drawing.Size(87, 13);
        this.avLabel4.TabIndex = 8;
        this.avLabel4.Text = "Částka rozpočet:";
        // 
        // avLabel9
        // 
        this.avLabel9.Location = new System.Drawing.Point(0, 37);
        this.avLabel9.Name = "avLabel9";
        this.avLabel9.Size = new System.Drawing.Size(89, 13);
        this.avLabel9.TabIndex = 4;
        this.avLabel9.Text = "Částka zapojená:";
        // 
        // avLabel7
        // 
        this.avLabel7.Location = new System.Drawing.Point(0, 56);
        this.avLabel7.Name = "avLabel7";
        this.avLabel7.Size = new System.Drawing.Size(90, 13);
        this.avLabel7.TabIndex = 6;
        this.avLabel7.Text = "Částka uvolněná:";
        // 
        // lblCastkaCerpana
        // 
        this.lblCastkaCerpana.AutoSize = false;
        this.lblCastkaCerpana.Location = new System.Drawing.Point(98, 94);
        this.lblCastkaCerpana.Name = "lblCastkaCerpana";
        this.lblCastkaCerpana.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaCerpana.TabIndex = 11;
        this.lblCastkaCerpana.Text = "---";
        this.lblCastkaCerpana.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaSchvalena
        // 
        this.lblCastkaSchvalena.AutoSize = false;
        this.lblCastkaSchvalena.Location = new System.Drawing.Point(98, 0);
        this.lblCastkaSchvalena.Name = "lblCastkaSchvalena";
        this.lblCastkaSchvalena.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaSchvalena.TabIndex = 1;
        this.lblCastkaSchvalena.Text = "---";
        this.lblCastkaSchvalena.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaRozpocet
        // 
        this.lblCastkaRozpocet.AutoSize = false;
        this.lblCastkaRozpocet.Location = new System.Drawing.Point(98, 75);
        this.lblCastkaRozpocet.Name = "lblCastkaRozpocet";
        this.lblCastkaRozpocet.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaRozpocet.TabIndex = 9;
        this.lblCastkaRozpocet.Text = "---";
        this.lblCastkaRozpocet.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaUpravena
        // 
        this.lblCastkaUpravena.AutoSize = false;
        this.lblCastkaUpravena.Location = new System.Drawing.Point(98, 18);
        this.lblCastkaUpravena.Name = "lblCastkaUpravena";
        this.lblCastkaUpravena.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaUpravena.TabIndex = 3;
        this.lblCastkaUpravena.Text = "---";
        this.lblCastkaUpravena.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaUvolnena
        // 
        this.lblCastkaUvolnena.AutoSize = false;
        this.lblCastkaUvolnena.Location = new System.Drawing.Point(98, 56);
        this.lblCastkaUvolnena.Name = "lblCastkaUvolnena";
        this.lblCastkaUvolnena.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaUvolnena.TabIndex = 7;
        this.lblCastkaUvolnena.Text = "---";
        this.lblCastkaUvolnena.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCastkaZapojena
        // 
        this.lblCastkaZapojena.AutoSize = false;
        this.lblCastkaZapojena.Location = new System.Drawing.Point(98, 37);
        this.lblCastkaZapojena.Name = "lblCastkaZapojena";
        this.lblCastkaZapojena.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaZapojena.TabIndex = 5;
        this.lblCastkaZapojena.Text = "---";
        this.lblCastkaZapojena.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // lblCisloStrediska
        // 
        this.lblCisloStrediska.Location = new System.Drawing.Point(67, 26);
        this.lblCisloStrediska.Name = "lblCisloStrediska";
        this.lblCisloStrediska.Size = new System.Drawing.Size(16, 13);
        this.lblCisloStrediska.TabIndex = 3;
        this.lblCisloStrediska.Text = "---";
        // 
        // avLabel3
        // 
        this.avLabel3.Location = new System.Drawing.Point(0, 26);
        this.avLabel3.Name = "avLabel3";
        this.avLabel3.Size = new System.Drawing.Size(55, 13);
        this.avLabel3.TabIndex = 2;
        this.avLabel3.Text = "Středisko:";
        // 
        // lblCisloPravomoci
        // 
        this.lblCisloPravomoci.Location = new System.Drawing.Point(67, 8);
        this.lblCisloPravomoci.Name = "lblCisloPravomoci";
        this.lblCisloPravomoci.Size = new System.Drawing.Size(16, 13);
        this.lblCisloPravomoci.TabIndex = 1;
        this.lblCisloPravomoci.Text = "---";
        // 
        // avLabel1
        // 
        this.avLabel1.Location = new System.Drawing.Point(0, 8);
        this.avLabel1.Name = "avLabel1";
        this.avLabel1.Size = new System.Drawing.Size(29, 13);
        this.avLabel1.TabIndex = 0;
        this.avLabel1.Text = "Kód:";
        // 
        // lblNazevStrediska
        // 
        this.lblNazevStrediska.AutoSize = false;
        this.lblNazevStrediska.Location = new System.Drawing.Point(6, 46);
        this.lblNazevStrediska.Name = "lblNazevStrediska";
        this.lblNazevStrediska.Size = new System.Drawing.Size(234, 13);
        this.lblNazevStrediska.TabIndex = 4;
        this.lblNazevStrediska.Text = "---";
        // 
        // avLabel10
        // 
        this.avLabel10.Location = new System.Drawing.Point(0, 140);
        this.avLabel10.Name = "avLabel10";
        this.avLabel10.Size = new System.Drawing.Size(73, 13);
        this.avLabel10.TabIndex = 21;
        this.avLabel10.Text = "Částka limitní:";
        // 
        // lblCastkaLimitni
        // 
        this.lblCastkaLimitni.AutoSize = false;
        this.lblCastkaLimitni.Location = new System.Drawing.Point(98, 140);
        this.lblCastkaLimitni.Name = "lblCastkaLimitni";
        this.lblCastkaLimitni.Size = new System.Drawing.Size(136, 19);
        this.lblCastkaLimitni.TabIndex = 22;
        this.lblCastkaLimitni.Text = "---";
        this.lblCastkaLimitni.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // usrRTZobrazeniPravomoc
        // 
        this.Controls.Add(this.lblNazevStrediska);
        this.Controls.Add(this.pnlDimenze);
        this.Controls.Add(this.pnlCastky);
        this.Controls.Add(this.lblCisloStrediska);
        this.Controls.Add(this.avLabel3);
        this.Controls.Add(this.lblCisloPravomoci);
        this.Controls.Add(this.avLabel1);
        this.Name = "usrRTZobrazeniPravomoc";
        this.Size = new System.Drawing.Size(587, 285);
        this.Resize += new System.EventHandler(this.usrZobrazeniPravomoc_Resize);
        this.pnlCastky.ResumeLayout(false);
        this.pnlCastky.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    #endregion

  }
}
