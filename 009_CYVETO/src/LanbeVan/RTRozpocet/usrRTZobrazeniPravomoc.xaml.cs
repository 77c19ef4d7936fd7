/*
 * WPF user control that shows one budget authority: it looks up the authority row by ID, rebuilds
 * a two-column grid of budget dimensions, and fills the dimension codes and amount labels from
 * that row. The dimension set comes from a cache and depends on the agenda ID and breakdown ID
 * stored by ZobrazPravomoc, so those fields must be set before the grid is rebuilt. Each display
 * also records the row's dimension IDs and codes, keyed by code-list name, and VratIDDimenze and
 * VratKodDimenze read them later. The three visibility and layout properties only change the
 * layout when set to certain values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RTRozpocet
{
    public partial class usrRTZobrazeniPravomocXaml : CYVETO.XAMLControls.Basic.CYVETOUserControl
    {
        /// <summary>
        /// Together with cRTRozpad_id, decides in upravPodleDefinice which dimension set the grid
        /// shows; both are replaced on every ZobrazPravomoc call.
        /// </summary>
        private string agendaID;
        private string cRTRozpad_id;
        /// <summary>
        /// Rebuilt on every display by upravPodleDefinice and read by naplnIdeckaDimenzi, so it
        /// must be filled before the dimension IDs are collected.
        /// </summary>
        private Dictionary<string, cRTDimenze> dimenzeRozpoctu;

        private bool castkyVisible = true;
        private bool dimenzeVisible = true;
        private bool dimenzePodZdroj = false;
        /// <summary>
        /// Dimension value IDs from the hod_id_ columns, keyed by code-list name; cleared and
        /// refilled on every display, so they always describe the last row shown.
        /// </summary>
        private Dictionary<string, string> posledniNacteneDimenze;
        /// <summary>
        /// Dimension codes from the kod_ columns, keyed the same way and refreshed at the same time
        /// as the IDs.
        /// </summary>
        private Dictionary<string, string> posledniNacteneDimenzeKody;

        public usrRTZobrazeniPravomocXaml()
            : base()
        {
            this.InitializeComponent();

            this.posledniNacteneDimenze = new Dictionary<string, string>();
            this.posledniNacteneDimenzeKody = new Dictionary<string, string>();
        }

        /// <summary>
        /// Chooses the dimension source. If either the agenda or the breakdown ID is set, an empty
        /// breakdown ID gives no dimensions at all; otherwise the breakdown's dimensions for the
        /// agenda and the current user are used. Only when both are empty are the budget's
        /// non-basic dimensions shown.
        /// </summary>
        private void upravPodleDefinice()
        {
            DBGuid curr_sessionID = Session.Current.ID;
            DBGuid curr_ucetniRok_id = Session.Current.CUcetniRok_id;

            if (!string.IsNullOrEmpty(agendaID) || !string.IsNullOrEmpty(cRTRozpad_id))
            {
                if (string.IsNullOrEmpty(cRTRozpad_id))
                    dimenzeRozpoctu = new Dictionary<string, cRTDimenze>();
                else
                    dimenzeRozpoctu = RTCache.VratDimenzeRozpadu(curr_sessionID, cRTRozpad_id, agendaID, Session.Current.CUzivatel_id);
            }
            else
                dimenzeRozpoctu = RTCache.VratDimenzeRozpoctu(curr_sessionID, RTCache.TypVolitelnychDimenzi.Nezakladni);

            // Clears children, rows and columns so that repeated displays do not stack new rows on
            // top of old ones.
            gridDimenze.Children.Clear();
            gridDimenze.RowDefinitions.Clear();
            gridDimenze.ColumnDefinitions.Clear();

            gridDimenze.ColumnDefinitions.Add(new ColumnDefinition());
            gridDimenze.ColumnDefinitions.Add(new ColumnDefinition());

            int iRadek = 0;

            // Each dimension adds one row: column 0 shows its name followed by ":", and column 1
            // is an empty value label. Only the value label gets a Tag holding the code-list name,
            // which is how the display code later finds the labels to fill or clear.
            foreach (cRTDimenze item in dimenzeRozpoctu.Values)
            {
                CYVETO.XAMLControls.Basic.AbsTextBlock label = new CYVETO.XAMLControls.Basic.AbsTextBlock();
                label.SetValue(Grid.RowProperty, iRadek);
                label.Margin = new Thickness(5, 2, 0, 2);
                label.Text = RTUtils.VratNazevDimenzeDoColumnMapping(item.Ciselnik.ToString(), Session.Current.ID, Session.Current.CUcetniRok_id) + ":"; 

                CYVETO.XAMLControls.Basic.AbsTextBlock label2 = new CYVETO.XAMLControls.Basic.AbsTextBlock();
                label2.SetValue(Grid.RowProperty, iRadek);
                label2.SetValue(Grid.ColumnProperty, 1);
                label2.Margin = new Thickness(5, 2, 0, 2);
                label2.Tag = item.Ciselnik.ToString();
                label2.Text = "";

                RowDefinition rw = new RowDefinition();
                // Caps each dimension row at 20 units high.
                rw.MaxHeight = 20;
                gridDimenze.RowDefinitions.Add(rw);

                gridDimenze.Children.Add(label);
                gridDimenze.Children.Add(label2);

                iRadek++;
            }                               
        }

        /// <summary>
        /// Setting false collapses the amounts grid; setting true only stores the flag and does not
        /// make the grid visible again.
        /// </summary>
        public new bool CastkyVisible
        {
            get { return this.castkyVisible; }
            set
            {
                this.castkyVisible = value;
                if (!this.castkyVisible)
                    this.gridCastky.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same pattern for the dimension scroll area: only false changes its visibility.
        /// </summary>
        public new bool DimenzeVisible
        {
            get { return this.dimenzeVisible; }
            set
            {
                this.dimenzeVisible = value;
                if (!this.dimenzeVisible)
                    this.scrollDimenze.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// When true, the left panel gets automatic width, and both it and the dimension scroll
        /// area dock to the top, so the dimensions appear below the source panel instead of beside
        /// it; false changes no layout.
        /// </summary>
        public new bool DimenzePodZdroj
        {
            get { return this.dimenzePodZdroj; }
            set
            {
                this.dimenzePodZdroj = value;

                if (this.dimenzePodZdroj == true)
                {
                    this.pnlLeft.Width = double.NaN;
                    this.pnlLeft.SetValue(DockPanel.DockProperty, Dock.Top);
                    this.scrollDimenze.SetValue(DockPanel.DockProperty, Dock.Top);
                }
            }
        }

        /// <summary>
        /// Passes an empty agenda ID, so with an empty authority ID the budget's non-basic
        /// dimensions are shown.
        /// </summary>
        public void ZobrazPravomoc(string _cRPPravomoc_id)
        {
            this.ZobrazPravomoc(_cRPPravomoc_id, string.Empty);
        }

        public void ZobrazPravomoc(string _cRPPravomoc_id, string agendaID)
        {
            this.agendaID = agendaID;
            if(string.IsNullOrEmpty(_cRPPravomoc_id))
            {
                this.cRTRozpad_id = null;
                this.ZobrazDataRowZAgendaPravomoc(null);
            }
            else
            {
                // The extra data-store parameter castkaCerpanaPod is passed with the value 1
                // alongside the filter.
                CYVETODataCommunication.CYVETODataProviderParameters customParam = new CYVETODataCommunication.CYVETODataProviderParameters("castkaCerpanaPod", 1);
                // Apostrophes in the ID are doubled inside the quoted filter, so an ID a'b becomes
                // 'a''b'.
                DataTable dt = CYVETODataCommunication.GetDataTableFromDataStore("cRTRozpadGridPravomoc", Session.Current.ID, string.Format(" P.pravomoc_id = '{0}' ", _cRPPravomoc_id.Replace("'", "''")), customParam);
                // Only a single matching row counts as found; zero or several rows clear the
                // breakdown ID and the display, just as an empty ID does.
                if (dt.Rows.Count == 1)
                {
                    this.cRTRozpad_id = dt.Rows[0]["cRTRozpad_id"].ToString();
                    this.ZobrazDataRowZAgendaPravomoc(dt.Rows[0]);
                }
                else
                {
                    this.cRTRozpad_id = null;
                    this.ZobrazDataRowZAgendaPravomoc(null);
                }
            }
        }

        /// <summary>
        /// Rebuilds the dimension grid from the agendaID and cRTRozpad_id fields as they currently
        /// stand, not from the row, so a direct call keeps the dimension set chosen by the last
        /// ZobrazPravomoc. A null row clears every label.
        /// </summary>
        public void ZobrazDataRowZAgendaPravomoc(System.Data.DataRow dr)
        {
            this.upravPodleDefinice();
            naplnIdeckaDimenzi(dr);

            if (dr == null)
            {
                this.lblCisloStrediska.Text = "";
                this.lblNazevStrediska.Text = "";
                this.lblCisloPravomoci.Text = "";
                this.lblCastkaCerpana.Text = "";
                this.lblCastkaCerpanaPod.Text = "";
                this.lblCastkaRozpocet.Text = "";
                this.lblCastkaPredbeznyZustatek.Text = "";
                this.lblCastkaSchvalena.Text = "";
                this.lblCastkaUpravena.Text = "";
                this.lblCastkaUvolnena.Text = "";
                this.lblCastkaZapojena.Text = "";
                this.lblCastkaDisponibilni.Text = "";

                // Only the tagged value labels are cleared; the dimension name labels stay.
                foreach (FrameworkElement grdChild in gridDimenze.Children)
                {
                    if (grdChild.Tag != null)
                        if (grdChild is CYVETO.XAMLControls.Basic.AbsTextBlock)
                            (grdChild as CYVETO.XAMLControls.Basic.AbsTextBlock).Text = "";
                }
            }
            else
            {
                // The amount type decides which of the four allocation labels gets a value in the
                // switch below.
                string typPravomoci = dr["typCastky"].ToString();

                this.lblCisloPravomoci.Text = dr["kodRozpadu"].ToString();
                this.lblCisloStrediska.Text = dr["stredisko_cislo"].ToString();
                this.lblNazevStrediska.Text = dr["stredisko_nazev"].ToString();

                foreach (FrameworkElement grdChild in gridDimenze.Children)
                {
                    if (grdChild.Tag != null)
                        if (grdChild is CYVETO.XAMLControls.Basic.AbsTextBlock)
                        {
                            string jmenoTabulky = grdChild.Tag.ToString();
                            // A value label whose kod_ column is missing from the row keeps the
                            // empty text set when the grid was built.
                            string column = string.Format("kod_{0}", jmenoTabulky);
                            if (dr.Table.Columns.Contains(column))
                                (grdChild as CYVETO.XAMLControls.Basic.AbsTextBlock).Text = dr[column].ToString();
                        }
                }

                // Each amount is shown only if its column exists, cast to decimal and formatted
                // with N2, meaning two decimals with group separators in the current culture.
                if (dr.Table.Columns.Contains("castkaCerpana"))
                    this.lblCastkaCerpana.Text = ((decimal)dr["castkaCerpana"]).ToString("N2");

                if (dr.Table.Columns.Contains("cerpanoPodrizne"))
                    this.lblCastkaCerpanaPod.Text = ((decimal)dr["cerpanoPodrizne"]).ToString("N2");

                if (dr.Table.Columns.Contains("castkaRozpocet"))
                    this.lblCastkaRozpocet.Text = ((decimal)dr["castkaRozpocet"]).ToString("N2");

                if (dr.Table.Columns.Contains("predbeznyZustatek"))
                    this.lblCastkaPredbeznyZustatek.Text = ((decimal)dr["predbeznyZustatek"]).ToString("N2");

                // "---" stays in the allocation labels that the amount type does not fill.
                this.lblCastkaSchvalena.Text = "---";
                this.lblCastkaUpravena.Text = "---";
                this.lblCastkaUvolnena.Text = "---";
                this.lblCastkaZapojena.Text = "---";

                // NNV and MRZ show the approved amount, or the adjusted amount when stav is "0".
                string field_castkaAlokace = "castkaSchvalena";
                if (dr["stav"].ToString() == "0")
                    field_castkaAlokace =  "castkaUpravena";

                // SR fills the approved and adjusted labels, NNV fills the released label, and MRZ
                // fills the engaged label; any other type leaves all four showing "---".
                switch (typPravomoci)
                {
                    case "SR":
                        {
                            if (dr.Table.Columns.Contains("castkaSchvalena"))
                                this.lblCastkaSchvalena.Text = ((decimal)dr["castkaSchvalena"]).ToString("N2");

                            if (dr.Table.Columns.Contains("castkaUpravena"))
                                this.lblCastkaUpravena.Text = ((decimal)dr["castkaUpravena"]).ToString("N2");

                            break;
                        }
                    case "NNV":
                        {
                            if (dr.Table.Columns.Contains(field_castkaAlokace))
                                this.lblCastkaUvolnena.Text = ((decimal)dr[field_castkaAlokace]).ToString("N2");

                            break;
                        }
                    case "MRZ":
                        {
                            if (dr.Table.Columns.Contains(field_castkaAlokace))
                                this.lblCastkaZapojena.Text = ((decimal)dr[field_castkaAlokace]).ToString("N2");

                            break;
                        }
                }

                if (dr.Table.Columns.Contains("disponibilniRozpocet"))
                    this.lblCastkaDisponibilni.Text = ((decimal)dr["disponibilniRozpocet"]).ToString("N2");
            }
        }

        /// <summary>
        /// Both dictionaries are always emptied first, so a null row leaves them empty and the
        /// getters return null.
        /// </summary>
        private void naplnIdeckaDimenzi(System.Data.DataRow dr)
        {
            this.posledniNacteneDimenze.Clear();
            this.posledniNacteneDimenzeKody.Clear();
            if(dr != null)
            {
                foreach (cRTDimenze item in this.dimenzeRozpoctu.Values)
                {
                    string kodColumn = string.Format("kod_{0}", item.Ciselnik);
                    // A code is stored only when its column exists and is non-empty.
                    if (dr.Table.Columns.Contains(kodColumn) && !string.IsNullOrEmpty(dr[kodColumn].ToString()))
                        this.posledniNacteneDimenzeKody.Add(item.Ciselnik.ToString(), dr[kodColumn].ToString());
                    // A missing hod_id_ column skips only the ID; the code may already have been
                    // recorded above.
                    if (!dr.Table.Columns.Contains(string.Format("hod_id_{0}", item.Ciselnik)))
                        continue;
                    string idDimenze = dr[string.Format("hod_id_{0}", item.Ciselnik)].ToString();
                    if (!string.IsNullOrEmpty(idDimenze))
                    {
                        this.posledniNacteneDimenze.Add(item.Ciselnik.ToString(), idDimenze);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the dimension value ID stored for the code-list name from the last shown row, or
        /// null if there is none.
        /// </summary>
        public string VratIDDimenze(string _jmenoTabulky)
        {
            string ret = null;

            if (this.posledniNacteneDimenze.ContainsKey(_jmenoTabulky))
                ret = this.posledniNacteneDimenze[_jmenoTabulky];

            return ret;
        }

        /// <summary>
        /// Returns the dimension code for the code-list name from the last shown row, or null if
        /// there is none.
        /// </summary>
        public string VratKodDimenze(string _jmenoTabulky)
        {
            string ret = null;

            if (this.posledniNacteneDimenzeKody.ContainsKey(_jmenoTabulky))
                ret = this.posledniNacteneDimenzeKody[_jmenoTabulky];

            return ret;
        }
    }
}
