/*
 * A WinForms user control that shows one record's account, centre and source codes, up to eight
 * optional dimension codes and six amounts, and remembers the dimension ids and codes it last
 * displayed. The constructor builds the designer controls and then, at run time, hides the
 * dimension rows that the session's budget definition does not use and moves the remaining rows
 * up. ZobrazPravomoc loads a single row by id and passes it to ZobrazDataRowZAgendaPravomoc. That
 * method first refills the two lookup dictionaries and then writes the label texts, so
 * VratIDDimenze and VratKodDimenze always reflect the last row shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CYVETO.CYVETOFramework;
using System.Windows.Forms;
using CYVETO.WinControls.Management;
using CYVETO.WinControls.Basic;
using System.ComponentModel;


namespace CYVETO.LanbeVan.RPRozpocet
{
    public class usrZobrazeniPravomoc : AvUserControl
    {
        public usrZobrazeniPravomoc()
        {
            InitializeComponent();
            // Both dictionaries must exist before any display call, because naplnIdeckaDimenzi
            // clears them unconditionally.
            posledniNacteneDimenze = new Dictionary<string, string>();
            posledniNacteneDimenzeKody = new Dictionary<string, string>();
            // upravPodleDefinice reads Session.Current and loads the dimension definition, so it
            // runs only when NotDesignMode is true; otherwise dimenzeRozpoctu stays null.
            if (NotDesignMode)
            {
                upravPodleDefinice();
            }
        }

        private void upravPodleDefinice()
        {
            CYVETO.CYVETOFramework.DBGuid uzivatel_id = CYVETO.CYVETOFramework.Session.Current.ID;
            CYVETO.CYVETOFramework.DBGuid ucetniRok_id = CYVETO.CYVETOFramework.Session.Current.CUcetniRok_id;

            dimenzeRozpoctu = RPUtils.VratDimenzeRozpoctu(uzivatel_id, ucetniRok_id, RPUtils.TypVolitelnychDimenzi.Zakazky);

            int podrizenaKorekce = 0;

            // Slots are walked in order 1 to 8, so every hidden slot pushes all later visible
            // slots upward.
            for (int i = 1; i <= 8; i++)
            {
                foreach (Control neco in pnlDimenze.Controls)
                {
                    // Both lblDim{i}Kod and lblDim{i}Popisek contain the searched substring, so
                    // each slot toggles two labels.
                    if (neco.Name.IndexOf(String.Format("lblDim{0}", i)) != -1)
                    {
                        neco.Visible = dimenzeRozpoctu.ContainsKey(i);
                        // The counter grows once per hidden label, which means two per hidden
                        // slot. For example, if slot 2 is hidden, slot 3 moves up by 2*19/2 = 19
                        // px, one row; two hidden slots move later rows by 38 px.
                        if (!neco.Visible) podrizenaKorekce++;
                        else                        
                            neco.Top -= podrizenaKorekce * 19/2;                    
                    }

                    // Only visible caption labels get a text from RPUtils with ":" appended.
                    // Visibility was set earlier in this same pass.
                    if (neco.Visible && neco.Name == String.Format("lblDim{0}Popisek", i) && neco is AvLabel)
                        ((AvLabel)neco).Text = RPUtils.VratNazevDimenzeDoColumnMapping(i, Session.Current.ID, Session.Current.CUcetniRok_id) + ":";
                }
            }

            // The panel shrinks by the same amount as the last shift: for example, 3 hidden slots
            // give a counter of 6 and 6*19/2 = 57 px.
            pnlDimenze.Height -= podrizenaKorekce * 19/2;
        }

        /// <summary>
        /// The setter only shows or hides the amounts panel; the labels keep their texts.
        /// </summary>
        [DefaultValue(true)]
        public bool CastkyVisible
        {
            get { return castkyVisible; }
            set
            {
                castkyVisible = value;
                pnlCastky.Visible = castkyVisible;
            }
        }

        /// <summary>
        /// Setting this to true moves the dimension panel to the amounts panel's position. Setting
        /// it to false does not move it back. While it is true, the Resize handler stretches the
        /// panel's width.
        /// </summary>
        [DefaultValue(false)]
        public bool DimenzePodZdroj
        {
            get { return dimenzePodZdroj; }
            set
            {
                dimenzePodZdroj = value;
                if (dimenzePodZdroj)
                {
                    pnlDimenze.Left = pnlCastky.Left;
                    pnlDimenze.Top = pnlCastky.Top;
                }
            }
        }

        public void GetHodnotuDimenze()
        {
        }

        /// <summary>
        /// A null or empty id, or a query that returns anything other than exactly one row, leaves
        /// the control showing the "XXX" placeholders and empty lookups.
        /// </summary>
        public void ZobrazPravomoc(string _cRPPravomoc_id)
        {
            if (String.IsNullOrEmpty(_cRPPravomoc_id))
            {
                ZobrazDataRowZAgendaPravomoc(null);
            }
            else
            {
                // Single quotes in the id are doubled, so the value stays within one SQL string
                // literal inside the filter.
                DataTable tab = cBaseDataCommunication.VratTabulkuZSQL("cRPRozpadPravomocGrid", Session.Current.ID, String.Format(" P.id = '{0}' ", _cRPPravomoc_id.Replace("'", "''")));

                if (tab.Rows.Count == 1)
                    ZobrazDataRowZAgendaPravomoc(tab.Rows[0]);
                else
                    ZobrazDataRowZAgendaPravomoc(null);
            }
        }

        public void ZobrazDataRowZAgendaPravomoc(DataRow dr)
        {
            // The lookups are refilled before the labels, so they match the row even if a label
            // assignment below throws.
            naplnIdeckaDimenzi(dr);

            // A null row resets every label to "XXX", the same text the designer sets.
            if (dr == null)
            {
                lblCisloStrediska.Text = "XXX";
                lblCisloUctu.Text = "XXX";
                lblZdrojKod.Text = "XXX";
                lblDim1Kod.Text = "XXX";
                lblDim2Kod.Text = "XXX";
                lblDim3Kod.Text = "XXX";
                lblDim4Kod.Text = "XXX";
                lblDim5Kod.Text = "XXX";
                lblDim6Kod.Text = "XXX";
                lblDim7Kod.Text = "XXX";
                lblDim8Kod.Text = "XXX";
                lblCastkaCerpana.Text = "XXX";
                lblCastkaRozpocet.Text = "XXX";
                lblCastkaSchvalena.Text = "XXX";
                lblCastkaUpravena.Text = "XXX";
                lblCastkaUvolnena.Text = "XXX";
                lblCastkaZapojena.Text = "XXX";
            }
            else
            {
                // These three columns are read without a Contains check, so the row must have
                // them.
                lblCisloStrediska.Text = dr["stredisko_kod"].ToString();
                lblCisloUctu.Text = dr["cisloUctu"].ToString();
                lblZdrojKod.Text = dr["zdroj_kod"].ToString();
                // A missing dimension or amount column leaves that label with the text from the
                // previous display.
                if (dr.Table.Columns.Contains("dim1_kod"))
                    lblDim1Kod.Text = dr["dim1_kod"].ToString();
                if (dr.Table.Columns.Contains("dim2_kod"))
                    lblDim2Kod.Text = dr["dim2_kod"].ToString();
                if (dr.Table.Columns.Contains("dim3_kod"))
                    lblDim3Kod.Text = dr["dim3_kod"].ToString();
                if (dr.Table.Columns.Contains("dim4_kod"))
                    lblDim4Kod.Text = dr["dim4_kod"].ToString();
                if (dr.Table.Columns.Contains("dim5_kod"))
                    lblDim5Kod.Text = dr["dim5_kod"].ToString();
                if (dr.Table.Columns.Contains("dim6_kod"))
                    lblDim6Kod.Text = dr["dim6_kod"].ToString();

                if (dr.Table.Columns.Contains("dim7_kod"))
                    lblDim7Kod.Text = dr["dim7_kod"].ToString();
                if (dr.Table.Columns.Contains("dim8_kod"))
                    lblDim8Kod.Text = dr["dim8_kod"].ToString();

                if (dr.Table.Columns.Contains("castkaCerpana"))
                    lblCastkaCerpana.Text = ((decimal)dr["castkaCerpana"]).ToString("N2");
                if (dr.Table.Columns.Contains("castkaRozpocet"))
                    lblCastkaRozpocet.Text = ((decimal)dr["castkaRozpocet"]).ToString("N2");
                if (dr.Table.Columns.Contains("castkaSchvalena"))
                    lblCastkaSchvalena.Text = ((decimal)dr["castkaSchvalena"]).ToString("N2");
                if (dr.Table.Columns.Contains("castkaUpravena"))
                    lblCastkaUpravena.Text = ((decimal)dr["castkaUpravena"]).ToString("N2");
                if (dr.Table.Columns.Contains("castkaUvolnena"))
                    lblCastkaUvolnena.Text = ((decimal)dr["castkaUvolnena"]).ToString("N2");
                if (dr.Table.Columns.Contains("castkaZapojena"))
                    lblCastkaZapojena.Text = ((decimal)dr["castkaZapojena"]).ToString("N2");
            }
        }

        /// <summary>
        /// The source id and code are stored under "isp_kodyZdroj". Each configured dimension's id
        /// and code are stored under its JmenoTabulky text, read from dim{i}_id and dim{i}_kod,
        /// which must exist for every configured slot. Empty values are not stored, so the getters
        /// return null for them. Add throws if two entries produce the same key.
        /// </summary>
        private void naplnIdeckaDimenzi(DataRow dr)
        {
            posledniNacteneDimenze.Clear();
            posledniNacteneDimenzeKody.Clear();

            if (dr != null)
            {
                posledniNacteneDimenze.Add("isp_kodyZdroj", dr["isp_kodyZdroj_id"].ToString());
                posledniNacteneDimenzeKody.Add("isp_kodyZdroj", dr["zdroj_kod"].ToString());

                foreach (int i in dimenzeRozpoctu.Keys)
                {
                    string dimId = dr[String.Format("dim{0}_id", i)].ToString();
                    if (!String.IsNullOrEmpty(dimId))
                    {
                        cRPDimenzeRozpoctu dim = dimenzeRozpoctu[i];
                        posledniNacteneDimenze.Add(dim.JmenoTabulky.ToString(), dimId);
                    }

                    string kodDimenze = dr[String.Format("dim{0}_kod", i)].ToString();
                    if (!String.IsNullOrEmpty(kodDimenze))
                    {
                        cRPDimenzeRozpoctu dim = dimenzeRozpoctu[i];
                        posledniNacteneDimenzeKody.Add(dim.JmenoTabulky.ToString(), kodDimenze);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the source id from the last row shown, or null if no row was shown.
        /// </summary>
        public string Isp_kodyZdroj_id
        {
            get { return VratIDDimenze("isp_kodyZdroj"); }
        }

        /// <summary>
        /// Returns null for an unknown table name, for a dimension that was empty in the last row,
        /// or after a null display.
        /// </summary>
        public string VratIDDimenze(string _jmenoTabulky)
        {
            string ret = null;

            if (posledniNacteneDimenze.ContainsKey(_jmenoTabulky))
                ret = posledniNacteneDimenze[_jmenoTabulky];

            return ret;
        }

        /// <summary>
        /// Codes follow the same rules as ids but come from the separate code dictionary.
        /// </summary>
        public string VratKodDimenze(string _jmenoTabulky)
        {
            string ret = null;

            if (posledniNacteneDimenzeKody.ContainsKey(_jmenoTabulky))
                ret = posledniNacteneDimenzeKody[_jmenoTabulky];

            return ret;
        }

        private void usrZobrazeniPravomoc_Resize(object sender, EventArgs e)
        {
            // The panel width tracks the control with a 10 px right margin; for example, a width
            // of 526 with Left 8 gives 508.
            if (dimenzePodZdroj)
            {
                pnlDimenze.Width = this.Width - pnlDimenze.Left - 10;
            }
        }



        /// <summary>
        /// Keyed by dimension slot number; the presence of a key decides whether that slot's labels
        /// are visible.
        /// </summary>
        private SortedList<int, cRPDimenzeRozpoctu> dimenzeRozpoctu;
        /// <summary>
        /// Keyed by table name and rebuilt on every display call; holds ids.
        /// </summary>
        private Dictionary<string, string> posledniNacteneDimenze;
        /// <summary>
        /// Same keys as the id dictionary, but holds the display codes.
        /// </summary>
        private Dictionary<string, string> posledniNacteneDimenzeKody;
        private AvLabel avLabel1;
        private AvLabel lblCisloUctu;
        private AvLabel lblCisloStrediska;
        private AvLabel avLabel3;
        private AvLabel lblZdrojKod;
        private AvLabel avLabel5;
        private AvLabel lblCastkaRozpocet;
        private AvLabel avLabel4;
        private AvLabel lblCastkaUvolnena;
        private AvLabel avLabel7;
        private AvLabel lblCastkaZapojena;
        private AvLabel avLabel9;
        private AvLabel lblCastkaUpravena;
        private AvLabel avLabel11;
        private AvLabel lblCastkaSchvalena;
        private AvLabel avLabel13;
        private AvLabel lblCastkaCerpana;
        private AvLabel avLabel15;
        private AvPanel pnlCastky;
        private System.Windows.Forms.Panel pnlDimenze;
        private AvLabel lblDim8Kod;
        private AvLabel lblDim8Popisek;
        private AvLabel lblDim7Kod;
        private AvLabel lblDim7Popisek;
        private AvLabel lblDim6Kod;
        private AvLabel lblDim6Popisek;
        private AvLabel lblDim5Kod;
        private AvLabel lblDim5Popisek;
        private AvLabel lblDim4Kod;
        private AvLabel lblDim4Popisek;
        private AvLabel lblDim3Kod;
        private AvLabel lblDim3Popisek;
        private AvLabel lblDim2Kod;
        private AvLabel lblDim2Popisek;
        private AvLabel lblDim1Kod;
        private AvLabel lblDim1Popisek;

        /// <summary>
        /// The initial values match the DefaultValue attributes on the two properties.
        /// </summary>
        private bool castkyVisible = true;
        private bool dimenzePodZdroj = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, before the base class
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCisloUctu = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCisloStrediska = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblZdrojKod = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel5 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCastkaRozpocet = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCastkaUvolnena = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel7 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCastkaZapojena = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel9 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCastkaUpravena = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel11 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCastkaSchvalena = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel13 = new CYVETO.WinControls.Basic.AvLabel();
            this.lblCastkaCerpana = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel15 = new CYVETO.WinControls.Basic.AvLabel();
            this.pnlCastky = new CYVETO.WinControls.Basic.AvPanel();
            this.pnlDimenze = new System.Windows.Forms.Panel();
            this.lblDim8Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim8Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim7Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim7Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim6Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim6Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim5Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim5Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim4Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim4Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim3Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim3Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim2Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim2Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim1Kod = new CYVETO.WinControls.Basic.AvLabel();
            this.lblDim1Popisek = new CYVETO.WinControls.Basic.AvLabel();
            this.pnlCastky.SuspendLayout();
            this.pnlDimenze.SuspendLayout();
            this.SuspendLayout();
            // 
            // avLabel1
            // 
            this.avLabel1.Location = new System.Drawing.Point(8, 8);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(33, 13);
            this.avLabel1.TabIndex = 34;
            this.avLabel1.Text = "Účet:";
            // 
            // lblCisloUctu
            // 
            this.lblCisloUctu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCisloUctu.Location = new System.Drawing.Point(69, 8);
            this.lblCisloUctu.Name = "lblCisloUctu";
            this.lblCisloUctu.Size = new System.Drawing.Size(31, 13);
            this.lblCisloUctu.TabIndex = 35;
            this.lblCisloUctu.Text = "XXX";
            // 
            // lblCisloStrediska
            // 
            this.lblCisloStrediska.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCisloStrediska.Location = new System.Drawing.Point(69, 26);
            this.lblCisloStrediska.Name = "lblCisloStrediska";
            this.lblCisloStrediska.Size = new System.Drawing.Size(31, 13);
            this.lblCisloStrediska.TabIndex = 37;
            this.lblCisloStrediska.Text = "XXX";
            // 
            // avLabel3
            // 
            this.avLabel3.Location = new System.Drawing.Point(8, 26);
            this.avLabel3.Name = "avLabel3";
            this.avLabel3.Size = new System.Drawing.Size(55, 13);
            this.avLabel3.TabIndex = 36;
            this.avLabel3.Text = "Středisko:";
            // 
            // lblZdrojKod
            // 
            this.lblZdrojKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblZdrojKod.Location = new System.Drawing.Point(69, 45);
            this.lblZdrojKod.Name = "lblZdrojKod";
            this.lblZdrojKod.Size = new System.Drawing.Size(31, 13);
            this.lblZdrojKod.TabIndex = 39;
            this.lblZdrojKod.Text = "XXX";
            // 
            // avLabel5
            // 
            this.avLabel5.Location = new System.Drawing.Point(8, 45);
            this.avLabel5.Name = "avLabel5";
            this.avLabel5.Size = new System.Drawing.Size(34, 13);
            this.avLabel5.TabIndex = 38;
            this.avLabel5.Text = "Zdroj:";
            // 
            // lblCastkaRozpocet
            // 
            this.lblCastkaRozpocet.AutoSize = false;
            this.lblCastkaRozpocet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCastkaRozpocet.Location = new System.Drawing.Point(83, 75);
            this.lblCastkaRozpocet.Name = "lblCastkaRozpocet";
            this.lblCastkaRozpocet.Size = new System.Drawing.Size(92, 19);
            this.lblCastkaRozpocet.TabIndex = 65;
            this.lblCastkaRozpocet.Text = "XXX";
            this.lblCastkaRozpocet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // avLabel4
            // 
            this.avLabel4.Location = new System.Drawing.Point(0, 75);
            this.avLabel4.Name = "avLabel4";
            this.avLabel4.Size = new System.Drawing.Size(87, 13);
            this.avLabel4.TabIndex = 64;
            this.avLabel4.Text = "Částka rozpočet:";
            // 
            // lblCastkaUvolnena
            // 
            this.lblCastkaUvolnena.AutoSize = false;
            this.lblCastkaUvolnena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCastkaUvolnena.Location = new System.Drawing.Point(83, 56);
            this.lblCastkaUvolnena.Name = "lblCastkaUvolnena";
            this.lblCastkaUvolnena.Size = new System.Drawing.Size(92, 19);
            this.lblCastkaUvolnena.TabIndex = 63;
            this.lblCastkaUvolnena.Text = "XXX";
            this.lblCastkaUvolnena.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // avLabel7
            // 
            this.avLabel7.Location = new System.Drawing.Point(0, 56);
            this.avLabel7.Name = "avLabel7";
            this.avLabel7.Size = new System.Drawing.Size(90, 13);
            this.avLabel7.TabIndex = 62;
            this.avLabel7.Text = "Částka uvolněná:";
            // 
            // lblCastkaZapojena
            // 
            this.lblCastkaZapojena.AutoSize = false;
            this.lblCastkaZapojena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCastkaZapojena.Location = new System.Drawing.Point(83, 37);
            this.lblCastkaZapojena.Name = "lblCastkaZapojena";
            this.lblCastkaZapojena.Size = new System.Drawing.Size(92, 19);
            this.lblCastkaZapojena.TabIndex = 61;
            this.lblCastkaZapojena.Text = "XXX";
            this.lblCastkaZapojena.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // avLabel9
            // 
            this.avLabel9.Location = new System.Drawing.Point(0, 37);
            this.avLabel9.Name = "avLabel9";
            this.avLabel9.Size = new System.Drawing.Size(92, 13);
            this.avLabel9.TabIndex = 60;
            this.avLabel9.Text = "Částka zapojená::";
            // 
            // lblCastkaUpravena
            // 
            this.lblCastkaUpravena.AutoSize = false;
            this.lblCastkaUpravena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCastkaUpravena.Location = new System.Drawing.Point(83, 18);
            this.lblCastkaUpravena.Name = "lblCastkaUpravena";
            this.lblCastkaUpravena.Size = new System.Drawing.Size(92, 19);
            this.lblCastkaUpravena.TabIndex = 59;
            this.lblCastkaUpravena.Text = "XXX";
            this.lblCastkaUpravena.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // avLabel11
            // 
            this.avLabel11.Location = new System.Drawing.Point(0, 18);
            this.avLabel11.Name = "avLabel11";
            this.avLabel11.Size = new System.Drawing.Size(94, 13);
            this.avLabel11.TabIndex = 58;
            this.avLabel11.Text = "Částka upravená::";
            // 
            // lblCastkaSchvalena
            // 
            this.lblCastkaSchvalena.AutoSize = false;
            this.lblCastkaSchvalena.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCastkaSchvalena.Location = new System.Drawing.Point(83, 0);
            this.lblCastkaSchvalena.Name = "lblCastkaSchvalena";
            this.lblCastkaSchvalena.Size = new System.Drawing.Size(92, 19);
            this.lblCastkaSchvalena.TabIndex = 57;
            this.lblCastkaSchvalena.Text = "XXX";
            this.lblCastkaSchvalena.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // avLabel13
            // 
            this.avLabel13.Location = new System.Drawing.Point(0, 0);
            this.avLabel13.Name = "avLabel13";
            this.avLabel13.Size = new System.Drawing.Size(95, 13);
            this.avLabel13.TabIndex = 56;
            this.avLabel13.Text = "Částka schválená:";
            // 
            // lblCastkaCerpana
            // 
            this.lblCastkaCerpana.AutoSize = false;
            this.lblCastkaCerpana.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCastkaCerpana.Location = new System.Drawing.Point(83, 94);
            this.lblCastkaCerpana.Name = "lblCastkaCerpana";
            this.lblCastkaCerpana.Size = new System.Drawing.Size(92, 19);
            this.lblCastkaCerpana.TabIndex = 67;
            this.lblCastkaCerpana.Text = "XXX";
            this.lblCastkaCerpana.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // avLabel15
            // 
            this.avLabel15.Location = new System.Drawing.Point(0, 94);
            this.avLabel15.Name = "avLabel15";
            this.avLabel15.Size = new System.Drawing.Size(85, 13);
            this.avLabel15.TabIndex = 66;
            this.avLabel15.Text = "Částka čerpaná:";
            // 
            // pnlCastky
            // 
            this.pnlCastky.Controls.Add(this.avLabel13);
            this.pnlCastky.Controls.Add(this.lblCastkaCerpana);
            this.pnlCastky.Controls.Add(this.lblCastkaSchvalena);
            this.pnlCastky.Controls.Add(this.avLabel15);
            this.pnlCastky.Controls.Add(this.avLabel11);
            this.pnlCastky.Controls.Add(this.lblCastkaRozpocet);
            this.pnlCastky.Controls.Add(this.lblCastkaUpravena);
            this.pnlCastky.Controls.Add(this.avLabel4);
            this.pnlCastky.Controls.Add(this.avLabel9);
            this.pnlCastky.Controls.Add(this.lblCastkaUvolnena);
            this.pnlCastky.Controls.Add(this.lblCastkaZapojena);
            this.pnlCastky.Controls.Add(this.avLabel7);
            this.pnlCastky.Location = new System.Drawing.Point(8, 65);
            this.pnlCastky.Name = "pnlCastky";
            this.pnlCastky.Size = new System.Drawing.Size(185, 120);
            this.pnlCastky.TabIndex = 68;
            // 
            // pnlDimenze
            // 
            this.pnlDimenze.Controls.Add(this.lblDim8Kod);
            this.pnlDimenze.Controls.Add(this.lblDim8Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim7Kod);
            this.pnlDimenze.Controls.Add(this.lblDim7Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim6Kod);
            this.pnlDimenze.Controls.Add(this.lblDim6Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim5Kod);
            this.pnlDimenze.Controls.Add(this.lblDim5Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim4Kod);
            this.pnlDimenze.Controls.Add(this.lblDim4Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim3Kod);
            this.pnlDimenze.Controls.Add(this.lblDim3Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim2Kod);
            this.pnlDimenze.Controls.Add(this.lblDim2Popisek);
            this.pnlDimenze.Controls.Add(this.lblDim1Kod);
            this.pnlDimenze.Controls.Add(this.lblDim1Popisek);
            this.pnlDimenze.Location = new System.Drawing.Point(205, 2);
            this.pnlDimenze.Name = "pnlDimenze";
            this.pnlDimenze.Size = new System.Drawing.Size(316, 157);
            this.pnlDimenze.TabIndex = 69;
            // 
            // lblDim8Kod
            // 
            this.lblDim8Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim8Kod.Location = new System.Drawing.Point(114, 131);
            this.lblDim8Kod.Name = "lblDim8Kod";
            this.lblDim8Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim8Kod.TabIndex = 71;
            this.lblDim8Kod.Text = "XXX";
            // 
            // lblDim8Popisek
            // 
            this.lblDim8Popisek.Location = new System.Drawing.Point(0, 131);
            this.lblDim8Popisek.Name = "lblDim8Popisek";
            this.lblDim8Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim8Popisek.TabIndex = 70;
            this.lblDim8Popisek.Text = "DIM8:";
            // 
            // lblDim7Kod
            // 
            this.lblDim7Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim7Kod.Location = new System.Drawing.Point(114, 112);
            this.lblDim7Kod.Name = "lblDim7Kod";
            this.lblDim7Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim7Kod.TabIndex = 69;
            this.lblDim7Kod.Text = "XXX";
            // 
            // lblDim7Popisek
            // 
            this.lblDim7Popisek.Location = new System.Drawing.Point(0, 112);
            this.lblDim7Popisek.Name = "lblDim7Popisek";
            this.lblDim7Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim7Popisek.TabIndex = 68;
            this.lblDim7Popisek.Text = "DIM7:";
            // 
            // lblDim6Kod
            // 
            this.lblDim6Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim6Kod.Location = new System.Drawing.Point(114, 93);
            this.lblDim6Kod.Name = "lblDim6Kod";
            this.lblDim6Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim6Kod.TabIndex = 67;
            this.lblDim6Kod.Text = "XXX";
            // 
            // lblDim6Popisek
            // 
            this.lblDim6Popisek.Location = new System.Drawing.Point(0, 93);
            this.lblDim6Popisek.Name = "lblDim6Popisek";
            this.lblDim6Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim6Popisek.TabIndex = 66;
            this.lblDim6Popisek.Text = "DIM6:";
            // 
            // lblDim5Kod
            // 
            this.lblDim5Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim5Kod.Location = new System.Drawing.Point(114, 74);
            this.lblDim5Kod.Name = "lblDim5Kod";
            this.lblDim5Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim5Kod.TabIndex = 65;
            this.lblDim5Kod.Text = "XXX";
            // 
            // lblDim5Popisek
            // 
            this.lblDim5Popisek.Location = new System.Drawing.Point(0, 74);
            this.lblDim5Popisek.Name = "lblDim5Popisek";
            this.lblDim5Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim5Popisek.TabIndex = 64;
            this.lblDim5Popisek.Text = "DIM5:";
            // 
            // lblDim4Kod
            // 
            this.lblDim4Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim4Kod.Location = new System.Drawing.Point(114, 56);
            this.lblDim4Kod.Name = "lblDim4Kod";
            this.lblDim4Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim4Kod.TabIndex = 63;
            this.lblDim4Kod.Text = "XXX";
            // 
            // lblDim4Popisek
            // 
            this.lblDim4Popisek.Location = new System.Drawing.Point(0, 56);
            this.lblDim4Popisek.Name = "lblDim4Popisek";
            this.lblDim4Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim4Popisek.TabIndex = 62;
            this.lblDim4Popisek.Text = "DIM4:";
            // 
            // lblDim3Kod
            // 
            this.lblDim3Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim3Kod.Location = new System.Drawing.Point(114, 37);
            this.lblDim3Kod.Name = "lblDim3Kod";
            this.lblDim3Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim3Kod.TabIndex = 61;
            this.lblDim3Kod.Text = "XXX";
            // 
            // lblDim3Popisek
            // 
            this.lblDim3Popisek.Location = new System.Drawing.Point(0, 37);
            this.lblDim3Popisek.Name = "lblDim3Popisek";
            this.lblDim3Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim3Popisek.TabIndex = 60;
            this.lblDim3Popisek.Text = "DIM3:";
            // 
            // lblDim2Kod
            // 
            this.lblDim2Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim2Kod.Location = new System.Drawing.Point(114, 18);
            this.lblDim2Kod.Name = "lblDim2Kod";
            this.lblDim2Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim2Kod.TabIndex = 59;
            this.lblDim2Kod.Text = "XXX";
            // 
            // lblDim2Popisek
            // 
            this.lblDim2Popisek.Location = new System.Drawing.Point(0, 18);
            this.lblDim2Popisek.Name = "lblDim2Popisek";
            this.lblDim2Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim2Popisek.TabIndex = 58;
            this.lblDim2Popisek.Text = "DIM2:";
            // 
            // lblDim1Kod
            // 
            this.lblDim1Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDim1Kod.Location = new System.Drawing.Point(114, 0);
            this.lblDim1Kod.Name = "lblDim1Kod";
            this.lblDim1Kod.Size = new System.Drawing.Size(31, 13);
            this.lblDim1Kod.TabIndex = 57;
            this.lblDim1Kod.Text = "XXX";
            // 
            // lblDim1Popisek
            // 
            this.lblDim1Popisek.Location = new System.Drawing.Point(0, 0);
            this.lblDim1Popisek.Name = "lblDim1Popisek";
            this.lblDim1Popisek.Size = new System.Drawing.Size(36, 13);
            this.lblDim1Popisek.TabIndex = 56;
            this.lblDim1Popisek.Text = "DIM1:";
            // 
            // usrZobrazeniPravomoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.pnlDimenze);
            this.Controls.Add(this.pnlCastky);
            this.Controls.Add(this.lblZdrojKod);
            this.Controls.Add(this.avLabel5);
            this.Controls.Add(this.lblCisloStrediska);
            this.Controls.Add(this.avLabel3);
            this.Controls.Add(this.lblCisloUctu);
            this.Controls.Add(this.avLabel1);
            this.Name = "usrZobrazeniPravomoc";
            this.Size = new System.Drawing.Size(526, 189);
            this.Resize += new System.EventHandler(this.usrZobrazeniPravomoc_Resize);
            this.pnlCastky.ResumeLayout(false);
            this.pnlCastky.PerformLayout();
            this.pnlDimenze.ResumeLayout(false);
            this.pnlDimenze.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
