/*
 * Previews and prints an envelope built from a Crystal Reports file, using the first row of a
 * DataTable that the caller supplies. The caller sets table and CestaNaRpt, then calls
 * NactiObalka. NactiObalka copies stored X/Y positions and print flags from that row into the
 * controls and calls VyrobObalku, which loads the report, fills the sender and recipient text in
 * the row and binds the row through dsSource. After that, the checkbox handlers, the sender
 * selector, the buttons and each numeric control's LostFocus move or hide report objects and
 * rebind crViewer. The shared oRpt, dsSource, table and puvOdesilatel tie these steps together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Every handler that edits oRpt.ReportDefinition assumes VyrobObalku has already loaded the
    /// report, so NactiObalka must run before the user interacts with the form.
    /// </summary>
    public class frmPreviewObalka : AvForm
    {
        /// <summary>
        /// Only Rows[0] is ever read or written. The row must hold the position, flag and text
        /// columns named in NactiObalka, VyrobObalku and sestavNazevPrijemce, plus the columns
        /// named by obalkaPoradi1 to obalkaPoradi4.
        /// </summary>
        public System.Data.DataTable table;
        /// <summary>
        /// Multiplies every X/Y control value into report units for Left and Top; a control value
        /// of 10 gives 600.
        /// </summary>
        int cm = 60;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Passed to oRpt.Load by VyrobObalku, so it must be set through CestaNaRpt before
        /// NactiObalka is called.
        /// </summary>
        private string cestaNaRpt;//Crystalovska cesta k report souboru s definici obálky

        /// <summary>
        /// Receives row 0 after its obalkaPoradi columns have been rewritten, so a subscriber can
        /// save the new order.
        /// </summary>
        public delegate void ZmenaPoradiObalkyDelegate(System.Data.DataRow dr);
        public event ZmenaPoradiObalkyDelegate ZmenaPoradiObalkyEvent;

        /// <summary>
        /// The ReportDocument is created here, before any handler can touch it, and the sender
        /// selector's data is loaded once for the form's lifetime.
        /// </summary>
        public frmPreviewObalka()
        {
            InitializeComponent(); 
            oRpt = new ReportDocument();

            cisSsOdesilatel.NactiRucneData();
        }

        /// <summary>
        /// Holds the sender name as it was before VyrobObalku appends the address to
        /// NazevOrganizace. obnovit falls back to it when no sender is chosen in the selector.
        /// </summary>
        string puvOdesilatel = null;
        public void NactiObalka()
        {
            // This must be read before VyrobObalku runs, because VyrobObalku overwrites
            // NazevOrganizace with the name plus the address.
            puvOdesilatel = table.Rows[0]["NazevOrganizace"].ToString();

            // MenitUdajeTisk decides whether any position or print setting may be changed; every
            // group box copies this one flag.
            grpCisloJednaci.Enabled    = Convert.ToBoolean(table.Rows[0]["MenitUdajeTisk"]);
            grpKopieCJ.Enabled         = grpCisloJednaci.Enabled;
            grpKopPrijemce.Enabled     = grpCisloJednaci.Enabled;
            grpPrijemce.Enabled        = grpCisloJednaci.Enabled;
            grpOdesilatele.Enabled     = grpCisloJednaci.Enabled;
            grpKopieOdesilatele.Enabled = grpCisloJednaci.Enabled;
            grpDruhOdeslani2.Enabled    = grpCisloJednaci.Enabled;
            grpKopieCJ2.Enabled         = grpCisloJednaci.Enabled;
            avGroupBox1.Enabled         = grpCisloJednaci.Enabled;
            avGroupBox2.Enabled         = grpCisloJednaci.Enabled;

            // Even when editing is allowed, the copy-recipient and copy-sender groups stay usable
            // only when TypObalky, trimmed and lower-cased, equals "d". Otherwise both copy
            // checkboxes are cleared.
            if(grpKopPrijemce.Enabled)
            {
                grpKopPrijemce.Enabled = table.Rows[0]["TypObalky"].ToString().Trim().ToLower() == "d";
                grpKopieOdesilatele.Enabled = grpKopPrijemce.Enabled;
                if (!grpKopPrijemce.Enabled)
                {
                    chckTiskKopPrij.Checked = false;
                    chkTisknoutKopieOdesilatele.Checked = false;
                }
            }

            // The numeric controls take their stored positions as text. A null column gives an
            // empty string.
            this.txtAdrPrijX.Text       = table.Rows[0]["adrPrijX"].ToString();
            this.txtAdrPrijY.Text       = table.Rows[0]["adrPrijY"].ToString();
            this.txtAdresaOdesX.Text    = table.Rows[0]["adrOdesX"].ToString();
            this.txtAdresaOdesY.Text    = table.Rows[0]["adrOdesY"].ToString();
            this.txtKopieOdesX.Text     = table.Rows[0]["kopieOdesX"].ToString();
            this.txtKopieOdesY.Text     = table.Rows[0]["kopieOdesY"].ToString();
            this.txtAdrKopPrijX.Text    = table.Rows[0]["adresaKopiePrijX"].ToString();
            this.txtAdrKopPrijY.Text    = table.Rows[0]["adresaKopiePrijY"].ToString();
            this.txtDruhOdesX.Text      = table.Rows[0]["druhOdesX"].ToString();
            this.txtDruhOdesY.Text      = table.Rows[0]["druhOdesY"].ToString();
            this.txtCijX.Text           = table.Rows[0]["cjX"].ToString();
            this.txtCijY.Text           = table.Rows[0]["cjY"].ToString();
            this.nudKopieCjX.Text       = table.Rows[0]["kopieCjX"].ToString();
            this.nudKopieCjY.Text       = table.Rows[0]["kopieCjY"].ToString();

            this.txtAdrPrij2X.Text      = table.Rows[0]["adresaKopiePrij2X"].ToString();
            this.txtAdrPrij2Y.Text      = table.Rows[0]["adresaKopiePrij2Y"].ToString();
            this.txtAdrOdes2X.Text      = table.Rows[0]["kopieOdes2X"].ToString();
            this.txtAdrOdes2Y.Text      = table.Rows[0]["kopieOdes2Y"].ToString();
            this.nudKopieCj2X.Text      = table.Rows[0]["kopieCj2X"].ToString();
            this.nudKopieCj2Y.Text      = table.Rows[0]["kopieCj2Y"].ToString();

            // The report must be loaded before the checkboxes below are set. Any checkbox whose
            // value changes raises its CheckedChanged handler, and that handler repositions
            // objects in oRpt and rebinds the viewer.
            VyrobObalku();
            this.chkTisknoutCisloJednaci.Checked= (bool)table.Rows[0]["TiskCislo"];
            this.chkTisknoutKopieCJ.Checked     = (bool)table.Rows[0]["TiskKopieCislo"];
            this.chkTisknoutDruh.Checked        = (bool)table.Rows[0]["TiskDruh"];
            // A stored copy flag survives only if its group is enabled, or if editing is off
            // entirely. For example, TiskKopieOdes true with editing on and TypObalky not "d" ends
            // up unchecked.
            this.chkTisknoutKopieOdesilatele.Checked = (bool)table.Rows[0]["TiskKopieOdes"] && (grpKopieOdesilatele.Enabled || !grpCisloJednaci.Enabled);
            this.chckTiskKopPrij.Checked        = (bool)table.Rows[0]["TiskKopiePrijemce"] && (grpKopPrijemce.Enabled || !grpCisloJednaci.Enabled);
            this.chkTisknoutOdesilatele.Checked = (bool)table.Rows[0]["TiskOdesil"];
            this.chkTisknoutPrijemce2.Checked   = (bool)table.Rows[0]["tiskKopiePrijemce2"];
            this.chkTisknoutOdesilatele2.Checked= (bool)table.Rows[0]["tiskKopieOdes2"];
            this.chkTisknoutKopieCJ2.Checked    = (bool)table.Rows[0]["TiskKopieCislo2"];

            // The input enabling is set explicitly here because the handlers only run when a
            // Checked value actually changes, so unchanged boxes would otherwise leave their
            // inputs in the designer state.
            this.txtDruhOdesX.Enabled       = chkTisknoutDruh.Checked;
            this.txtDruhOdesY.Enabled       = chkTisknoutDruh.Checked;
            this.txtAdresaOdesX.Enabled     = chkTisknoutOdesilatele.Checked;
            this.txtAdresaOdesY.Enabled     = chkTisknoutOdesilatele.Checked;
            this.txtKopieOdesX.Enabled      = chkTisknoutKopieOdesilatele.Checked;
            this.txtKopieOdesY.Enabled      = chkTisknoutKopieOdesilatele.Checked;
            this.txtCijX.Enabled            = chkTisknoutCisloJednaci.Checked;
            this.txtCijY.Enabled            = chkTisknoutCisloJednaci.Checked;
            this.nudKopieCjX.Enabled        = chkTisknoutKopieCJ.Checked;
            this.nudKopieCjY.Enabled        = chkTisknoutKopieCJ.Checked;
            this.txtAdrKopPrijX.Enabled     = chckTiskKopPrij.Checked;
            this.txtAdrKopPrijY.Enabled     = chckTiskKopPrij.Checked;

            this.txtAdrPrij2X.Enabled       = chkTisknoutPrijemce2.Checked;
            this.txtAdrPrij2Y.Enabled       = chkTisknoutPrijemce2.Checked;
            this.txtAdrOdes2X.Enabled       = chkTisknoutOdesilatele2.Checked;
            this.txtAdrOdes2Y.Enabled       = chkTisknoutOdesilatele2.Checked;
            this.nudKopieCj2X.Enabled       = chkTisknoutKopieCJ2.Checked;
            this.nudKopieCj2Y.Enabled       = chkTisknoutKopieCJ2.Checked;

            // Going from the designer default of unchecked to checked raises
            // chkOrientation_CheckedChanged. That sets landscape orientation and shows the report
            // in the viewer.
            this.chkOrientation.Checked = true;    
        }

        #region Show
        /// <summary>
        /// Same pattern as the other Show methods. When the box is checked, the object is moved to
        /// control value times cm and given a fixed width; when it is unchecked, width 0 hides it.
        /// For example, X 10 and Y 5 put NazevOrganizace at Left 600, Top 300.
        /// </summary>
        private void ShowOdesilatela()
        {
            if (this.chkTisknoutOdesilatele.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevOrganizace"].Left = ((int)this.txtAdresaOdesX.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevOrganizace"].Top = ((int)this.txtAdresaOdesY.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevOrganizace"].Width = 5400;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevOrganizace"].Width = 0;
            }
        }

        /// <summary>
        /// Places or hides KopNazevOrganizace from the sender-copy inputs.
        /// </summary>
        private void ShowKopieOdesilatela()
        {
            if (this.chkTisknoutKopieOdesilatele.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopNazevOrganizace"].Left = ((int)this.txtKopieOdesX.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopNazevOrganizace"].Top = ((int)this.txtKopieOdesY.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopNazevOrganizace"].Width = 5400;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopNazevOrganizace"].Width = 0;
            }
        }
        
        /// <summary>
        /// Places or hides NazevKopPrijemce from the recipient-copy inputs.
        /// </summary>
        private void ShowKopiePrijemce()
        {
            if (this.chckTiskKopPrij.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce"].Left = ((int)this.txtAdrKopPrijX.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce"].Top = ((int)this.txtAdrKopPrijY.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce"].Width = 5400;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce"].Width = 0;
            }
        }

        /// <summary>
        /// Places or hides NazevKopPrijemce2 from the second recipient-copy inputs.
        /// </summary>
        private void ShowKopiePrijemce2()
        {
            if(this.chkTisknoutPrijemce2.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce2"].Left = ((int)this.txtAdrPrij2X.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce2"].Top = ((int)this.txtAdrPrij2Y.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce2"].Width = 5400;

            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopPrijemce2"].Width = 0;
            }
        }

        /// <summary>
        /// Places or hides NazevKopOdesilatele2 from the second sender-copy inputs.
        /// </summary>
        private void ShowKopieOdesilatele2()
        {
            if (this.chkTisknoutOdesilatele2.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopOdesilatele2"].Left = ((int)this.txtAdrOdes2X.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopOdesilatele2"].Top = ((int)this.txtAdrOdes2Y.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopOdesilatele2"].Width = 5400;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevKopOdesilatele2"].Width = 0;
            }
        }

        /// <summary>
        /// Places or hides KopieCisloJednaci from the nudKopieCj inputs.
        /// </summary>
        private void ShowKopieCisloJednaci()
        {
            if (this.chkTisknoutKopieCJ.Checked) 
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopieCisloJednaci"].Left = ((int)this.nudKopieCjX.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopieCisloJednaci"].Top = ((int)this.nudKopieCjY.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopieCisloJednaci"].Width = 5400;
            }
            else 
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["KopieCisloJednaci"].Width = 0;
            }
        }

        /// <summary>
        /// Places or hides CisloJednaciKopie2 from the nudKopieCj2 inputs.
        /// </summary>
        private void ShowKopieCisloJednaci2()
        {
            if(this.chkTisknoutKopieCJ2.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaciKopie2"].Left = ((int)nudKopieCj2X.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaciKopie2"].Top = ((int)nudKopieCj2Y.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaciKopie2"].Width = 5400;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaciKopie2"].Width = 0;
            }
        }

        /// <summary>
        /// Places or hides DruhOdeslani from the txtDruhOdes inputs.
        /// </summary>
        private void ShowDruhOdeslani()
        {
            if (this.chkTisknoutDruh.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["DruhOdeslani"].Left = ((int)this.txtDruhOdesX.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["DruhOdeslani"].Top = ((int)this.txtDruhOdesY.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["DruhOdeslani"].Width = 5400;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["DruhOdeslani"].Width = 0;
            }
        }

        /// <summary>
        /// Works like the others, but a shown CisloJednaci gets width 5600 rather than 5400.
        /// </summary>
        private void ShowCisloJednaci()
        {
            if (this.chkTisknoutCisloJednaci.Checked)
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaci"].Left = ((int)this.txtCijX.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaci"].Top = ((int)this.txtCijY.Value) * cm;
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaci"].Width = 5600;
            }
            else
            {
                oRpt.ReportDefinition.Sections["Detail"].ReportObjects["CisloJednaci"].Width = 0;
            }
        }

        /// <summary>
        /// The recipient block has no checkbox and is always positioned. Its Top is shifted up by
        /// 240, so Y 10 gives 600 − 240 = 360. Its width is left as defined in the report file.
        /// </summary>
        private void nastavAdresuPrijemce()
        {
            oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevPrijemce"].Left = ((int)this.txtAdrPrijX.Value) * cm;
            oRpt.ReportDefinition.Sections["Detail"].ReportObjects["NazevPrijemce"].Top = ((int)this.txtAdrPrijY.Value) * cm - 240;
        }
       
        #endregion

        #region Udalosti
        /// <summary>
        /// Flips oRpt's paper orientation, then reassigns the report source and refreshes at zoom 2
        /// so the preview reflects the change.
        /// </summary>
        private void chkOrientation_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOrientation.Checked)
                oRpt.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
            else
                oRpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }

        /// <summary>
        /// The selected index is cast straight to PaperSize, so item i in cmbPaperSize maps to enum
        /// value i. This relies on the names having been added in VyrobObalku in enum order.
        /// </summary>
        private void cmbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            oRpt.PrintOptions.PaperSize = (PaperSize)cmbPaperSize.SelectedIndex;
            // Raises the Detail section height to 7455 when it is shorter; a taller section is
            // left as it is.
            if (oRpt.ReportDefinition.Sections["Detail"].Height < 7455)
            {
                oRpt.ReportDefinition.Sections["Detail"].Height = 7455;
            }
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }
        /// <summary>
        /// Runs only after the user confirms with Yes that an envelope is in the printer. The
        /// configured oRpt is handed to a report preview form together with the current session's
        /// report definition and the chosen orientation, and that form prints it.
        /// </summary>
        private void btnTisk_Click(object sender, EventArgs e)
        {
            if (CYVETO.WinControls.Basic.AvMessageBox.Show("Vložte obálku do tiskárny"  , "Tisk obálek ", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                CYVETO.WinControls.Report.frmReportPreviewRpt report = new CYVETO.WinControls.Report.frmReportPreviewRpt(true);
                report.ReportObject = this.oRpt;

                report.DefiniceSestavy = new CYVETO.Sestavy.DefiniceSestavy(CYVETO.CYVETOFramework.Session.Current.ID);
                report.DefiniceSestavy.ReportPaperOrientation = this.chkOrientation.Checked ? CYVETOFramework.ReportUtility.ReportPaperOrientations.Landscape : CYVETOFramework.ReportUtility.ReportPaperOrientations.Portrait;
                report.PrintDocument(null);
            }
        }  

        /// <summary>
        /// Each print checkbox handler follows the same sequence: enable or disable its X/Y inputs,
        /// show or hide the matching report object, then rebind and refresh the viewer so the
        /// preview updates.
        /// </summary>
        private void chkTisknoutDruh_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDruhOdesX.Enabled = chkTisknoutDruh.Checked;
            this.txtDruhOdesY.Enabled = chkTisknoutDruh.Checked;

            ShowDruhOdeslani();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }

        /// <summary>
        /// Number-field toggle; it uses the 5600 width through ShowCisloJednaci.
        /// </summary>
        private void chkTisknoutCisloJednaci_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCijX.Enabled = chkTisknoutCisloJednaci.Checked;
            this.txtCijY.Enabled = chkTisknoutCisloJednaci.Checked;

            ShowCisloJednaci();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }
        
        /// <summary>
        /// Sender-copy toggle; it is also set from NactiObalka when the stored flag changes the
        /// box.
        /// </summary>
        private void chkTisknoutKopieOdesilatele_CheckedChanged(object sender, EventArgs e)
        {
            this.txtKopieOdesX.Enabled = chkTisknoutKopieOdesilatele.Checked;
            this.txtKopieOdesY.Enabled = chkTisknoutKopieOdesilatele.Checked;

            ShowKopieOdesilatela();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }
        
        /// <summary>
        /// Sender toggle. It moves only the position and width; the sender text itself comes from
        /// obnovit or VyrobObalku.
        /// </summary>
        private void chkTisknoutOdesilatele_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAdresaOdesX.Enabled = chkTisknoutOdesilatele.Checked;
            this.txtAdresaOdesY.Enabled = chkTisknoutOdesilatele.Checked;

            ShowOdesilatela();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }
        
        /// <summary>
        /// Recipient-copy toggle.
        /// </summary>
        private void chckTiskKopPrij_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAdrKopPrijX.Enabled = chckTiskKopPrij.Checked;
            this.txtAdrKopPrijY.Enabled = chckTiskKopPrij.Checked;

            ShowKopiePrijemce();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }
        
        /// <summary>
        /// Copy-of-number toggle.
        /// </summary>
        private void chkTisknoutKopieCJ_CheckedChanged(object sender, EventArgs e)
        {
            this.nudKopieCjX.Enabled = chkTisknoutKopieCJ.Checked;
            this.nudKopieCjY.Enabled = chkTisknoutKopieCJ.Checked;

            ShowKopieCisloJednaci();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }

        /// <summary>
        /// Second copy-of-number toggle.
        /// </summary>
        private void chkTisknoutKopieCJ2_CheckedChanged(object sender, EventArgs e)
        {
            this.nudKopieCj2X.Enabled = chkTisknoutKopieCJ2.Checked;
            this.nudKopieCj2Y.Enabled = chkTisknoutKopieCJ2.Checked;

            ShowKopieCisloJednaci2();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }

        /// <summary>
        /// Second recipient-copy toggle.
        /// </summary>
        private void chkTisknoutPrijemce2_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAdrPrij2X.Enabled = chkTisknoutPrijemce2.Checked;
            this.txtAdrPrij2Y.Enabled = chkTisknoutPrijemce2.Checked;

            ShowKopiePrijemce2();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }

        /// <summary>
        /// Second sender-copy toggle.
        /// </summary>
        private void chkTisknoutOdesilatele2_CheckedChanged(object sender, EventArgs e)
        {
            this.txtAdrOdes2X.Enabled = chkTisknoutOdesilatele2.Checked;
            this.txtAdrOdes2Y.Enabled = chkTisknoutOdesilatele2.Checked;

            ShowKopieOdesilatele2();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }

        /// <summary>
        /// Choosing a different sender in the selector rebuilds the sender text and the whole
        /// preview.
        /// </summary>
        private void cisSsOdesilatel_AfterKeyChangeEvent(object sender, string newKey)
        {
            obnovit();
        }

        /// <summary>
        /// Lets the user reorder the recipient name lines. Each obalkaPoradi1 to obalkaPoradi4 cell
        /// holds the name of another column in the same row; all four names are kept in poradi, but
        /// only the ones with non-empty values go to the dialog.
        /// </summary>
        private void btnUpravitPoradi_Click(object sender, EventArgs e)
        {
            ArrayList poradi = new ArrayList();
            Dictionary<string, string> hodnoty = new Dictionary<string, string>();
            System.Data.DataRow dr = table.Rows[0];
            int i = 1;
            // The loop covers slots 1 to 4; i is reused below to write the slots back.
            for (; i < 5; i++)
            {
                string sloupec = dr["obalkaPoradi" + i.ToString()].ToString();
                poradi.Add(sloupec);
                // Dictionary.Add throws if two slots name the same column with a non-empty value.
                if (!string.IsNullOrEmpty(dr[sloupec].ToString()))
                    hodnoty.Add(sloupec, dr[sloupec].ToString());
            }

            frmPoradiUpDown frm = new frmPoradiUpDown();
            frm.Nacti(hodnoty);
            if (DialogResult.OK == frm.ShowAsDialog())
            {
                // The dialog's returned order fills the first slots, and names left in poradi (the
                // empty ones never shown) fill the rest. For example, poradi A,B,C,D with C empty
                // and a returned order B,A,D writes slots 1 to 4 as B,A,D,C.
                i = 1;
                foreach (KeyValuePair<string, string> polozka in frm.VratPoradi())
                {
                    poradi.Remove(polozka.Key);
                    dr["obalkaPoradi" + i.ToString()] = polozka.Key;
                    i++;
                }
                foreach (string zbyvajici in poradi)
                {
                    dr["obalkaPoradi" + i.ToString()] = zbyvajici;
                    i++;
                }
                // Subscribers are notified before the preview is rebuilt from the new order.
                if (ZmenaPoradiObalkyEvent != null)
                    ZmenaPoradiObalkyEvent(dr);
                obnovit();
            }
        }

        /// <summary>
        /// Also wired to LostFocus on every X/Y numeric control, so leaving any of them repositions
        /// the report.
        /// </summary>
        private void btnObnovit_Click(object sender, EventArgs e)
        {
            obnovit();
        }

        /// <summary>
        /// Rebuilds the recipient text from the current slot order. It then resets the sender text
        /// from the selector or puvOdesilatel before appending the address, so repeated calls do
        /// not keep appending it. Finally it rebinds the data and reapplies every position.
        /// </summary>
        private void obnovit()
        {
            System.Data.DataRow dr = table.Rows[0];

            sestavNazevPrijemce(dr);
            // A null or empty selector key means no sender was chosen, so the name captured in
            // NactiObalka is used.
            if(string.IsNullOrEmpty(this.cisSsOdesilatel.Key))
                dr["NazevOrganizace"] = puvOdesilatel;
            else
                dr["NazevOrganizace"] = this.cisSsOdesilatel.Display;
            dr["NazevOrganizace"] = dr["NazevOrganizace"] + "\r\n" + dr["AdresaOrganizace"].ToString();
            
            // The report is given dsSource again so that the changed row values appear in the
            // preview.
            oRpt.SetDataSource(this.dsSource);

            nastavAdresuPrijemce();

            ShowOdesilatela();
            ShowKopiePrijemce();
            ShowKopieCisloJednaci();
            ShowKopieOdesilatela();
            ShowDruhOdeslani();
            ShowCisloJednaci();
            ShowKopiePrijemce2();
            ShowKopieOdesilatele2();
            ShowKopieCisloJednaci2();
            crViewer.ReportSource = oRpt;
            crViewer.Zoom(2);
            crViewer.Refresh();
        }
        #endregion

        /// <summary>
        /// Loads the report file, prepares the row's sender and recipient text, and positions every
        /// object. It then zeroes all page margins, wraps table in dsSource and binds it, and fills
        /// the paper-size list. It expects oRpt, table and CestaNaRpt to be set already.
        /// </summary>
        public void VyrobObalku()
        {
            oRpt.Load(CestaNaRpt);

            System.Data.DataRow dr = table.Rows[0];
            // The address is appended to the sender name in the row itself, so after this call
            // NazevOrganizace holds both lines.
            dr["NazevOrganizace"] = dr["NazevOrganizace"] + "\r\n" + dr["AdresaOrganizace"].ToString();

            sestavNazevPrijemce(dr);
            nastavAdresuPrijemce();

            ShowOdesilatela();
            ShowKopiePrijemce();
            ShowKopieCisloJednaci();
            ShowKopieOdesilatela();
            ShowDruhOdeslani();
            ShowCisloJednaci();
            ShowKopiePrijemce2();
            ShowKopieOdesilatele2();
            ShowKopieCisloJednaci2();

            //nastavuji PageMargins
            PageMargins pm = oRpt.PrintOptions.PageMargins;
            // The report's margins are read, set to zero on all four sides, and applied back to
            // oRpt.
            pm.bottomMargin = 0;
            pm.leftMargin = 0;
            pm.rightMargin = 0;
            pm.topMargin = 0;

            //nastavime margins
            oRpt.PrintOptions.ApplyPageMargins(pm);

            // dsSource is created only once. table must not already belong to another DataSet,
            // because DataSet.Tables.Add throws for a table owned by another set.
            if (dsSource == null)
                dsSource = new System.Data.DataSet();
            dsSource.Tables.Add(table);
            oRpt.SetDataSource(this.dsSource);

            //pridavani jednotlivych typu velikosti papiru
            System.Array values = Enum.GetValues(typeof(PaperSize));
            foreach (var value in values)
            {
                cmbPaperSize.Items.Add(value.ToString());
            }

            // nastavim vychozi formát papíru 
            cmbPaperSize.SelectedIndex = 1;
        }

        /// <summary>
        /// Builds NazevPrijemce by looking up, for slots 1 to 4, the column named in obalkaPoradiN.
        /// Values that are DBNull or empty are skipped, and the rest are joined with CRLF. The
        /// recipient address is then appended after one more CRLF. For example, values "X", DBNull,
        /// "Y" and "" give "X\r\nY\r\n" followed by the address. If every value is empty, the text
        /// starts with CRLF.
        /// </summary>
        private void sestavNazevPrijemce(System.Data.DataRow dr)
        {
            string nazev = "";
            for (int i = 1; i < 5; i++)
            {
                if (dr[dr["obalkaPoradi" + i.ToString()].ToString()] != System.DBNull.Value && !string.IsNullOrEmpty(dr[dr["obalkaPoradi" + i.ToString()].ToString()].ToString()))
                {
                    if (!string.IsNullOrEmpty(nazev))
                        nazev += "\r\n";
                    nazev += dr[dr["obalkaPoradi" + i.ToString()].ToString()].ToString();
                }
            }
            dr["NazevPrijemce"] = nazev + "\r\n" + dr["AdresaPrijemce"].ToString();
        }

        /// <summary>
        /// The report file path that VyrobObalku loads.
        /// </summary>
        public string CestaNaRpt
        {
            get { return cestaNaRpt; }
            set { cestaNaRpt = value; }
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Besides the designer components, the form disposes the ReportDocument it created in
            // its constructor.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (oRpt != null)
                {
                    oRpt.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreviewObalka));
            this.crViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.avLabel7 = new CYVETO.WinControls.Basic.AvLabel();
            this.cisSsOdesilatel = new CYVETO.WinControls.Ciselniky.CiselnikSsOdesilatel();
            this.grpPrijemce = new CYVETO.WinControls.Basic.AvGroupBox();
            this.lblAdrPrijX = new CYVETO.WinControls.Basic.AvLabel();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrPrijY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrPrijX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.grpKopPrijemce = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chckTiskKopPrij = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrKopPrijY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrKopPrijX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.grpOdesilatele = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chkTisknoutOdesilatele = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel5 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdresaOdesY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel6 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdresaOdesX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.grpKopieOdesilatele = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chkTisknoutKopieOdesilatele = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel10 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtKopieOdesY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel11 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtKopieOdesX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.grpDruhOdeslani2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chkTisknoutDruh = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel12 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtDruhOdesY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel13 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtDruhOdesX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.grpCisloJednaci = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel8 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtCijY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel9 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtCijX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.chkTisknoutCisloJednaci = new CYVETO.WinControls.Basic.AvCheckBox();
            this.btnObnovit = new CYVETO.WinControls.Basic.AvButton();
            this.btnTisk = new CYVETO.WinControls.Basic.AvButton();
            this.chkOrientation = new CYVETO.WinControls.Basic.AvCheckBox();
            this.cmbPaperSize = new CYVETO.WinControls.Basic.AvComboBox();
            this.btnUpravitPoradi = new CYVETO.WinControls.Basic.AvButton();
            this.grpKopieCJ = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel14 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudKopieCjY = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel15 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudKopieCjX = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.chkTisknoutKopieCJ = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chkTisknoutPrijemce2 = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel16 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrPrij2Y = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel17 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrPrij2X = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.chkTisknoutOdesilatele2 = new CYVETO.WinControls.Basic.AvCheckBox();
            this.avLabel18 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrOdes2Y = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel19 = new CYVETO.WinControls.Basic.AvLabel();
            this.txtAdrOdes2X = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.grpKopieCJ2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel20 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudKopieCj2Y = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.avLabel21 = new CYVETO.WinControls.Basic.AvLabel();
            this.nudKopieCj2X = new CYVETO.WinControls.Basic.AvNumericUpDown();
            this.chkTisknoutKopieCJ2 = new CYVETO.WinControls.Basic.AvCheckBox();
            this.grpPrijemce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrijY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrijX)).BeginInit();
            this.grpKopPrijemce.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrKopPrijY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrKopPrijX)).BeginInit();
            this.grpOdesilatele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresaOdesY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresaOdesX)).BeginInit();
            this.grpKopieOdesilatele.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKopieOdesY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKopieOdesX)).BeginInit();
            this.grpDruhOdeslani2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhOdesY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhOdesX)).BeginInit();
            this.grpCisloJednaci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijX)).BeginInit();
            this.grpKopieCJ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCjY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCjX)).BeginInit();
            this.avGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrij2Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrij2X)).BeginInit();
            this.avGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrOdes2Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrOdes2X)).BeginInit();
            this.grpKopieCJ2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCj2Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCj2X)).BeginInit();
            this.SuspendLayout();
            // 
            // crViewer
            // 
            this.crViewer.ActiveViewIndex = -1;
            this.crViewer.BorderStyle = BorderStyle.FixedSingle;
            this.crViewer.DisplayGroupTree = false;
            this.crViewer.Location = new System.Drawing.Point(0, 1);
            this.crViewer.Name = "crViewer";
            this.crViewer.Padding = new System.Windows.Forms.Padding(0, 88, 0, 0);
            this.crViewer.SelectionFormula = "";
            this.crViewer.ShowGotoPageButton = false;
            this.crViewer.ShowGroupTreeButton = false;
            this.crViewer.ShowPageNavigateButtons = false;
            this.crViewer.ShowPrintButton = false;
            this.crViewer.ShowRefreshButton = false;
            this.crViewer.ShowTextSearchButton = false;
            this.crViewer.Size = new System.Drawing.Size(1066, 604);
            this.crViewer.TabIndex = 1;
            this.crViewer.ViewTimeSelectionFormula = "";
            this.crViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // avLabel7
            // 
            this.avLabel7.Location = new System.Drawing.Point(460, 61);
            this.avLabel7.Name = "avLabel7";
            this.avLabel7.Size = new System.Drawing.Size(96, 13);
            this.avLabel7.TabIndex = 125;
            this.avLabel7.Text = "Název odesílatele:";
            // 
            // cisSsOdesilatel
            // 
            this.cisSsOdesilatel.DalsiWhere = null;
            this.cisSsOdesilatel.Display = "";
            this.cisSsOdesilatel.DisplayWidth = 275;
            this.cisSsOdesilatel.FillText = true;
            this.cisSsOdesilatel.JsemVeFiltru = false;
            this.cisSsOdesilatel.Key = null;
            this.cisSsOdesilatel.Location = new System.Drawing.Point(564, 58);
            this.cisSsOdesilatel.MaxLength = 32767;
            this.cisSsOdesilatel.ModAddParams = false;
            this.cisSsOdesilatel.MultiCiselnikVSestave = null;
            this.cisSsOdesilatel.Name = "cisSsOdesilatel";
            this.cisSsOdesilatel.NenastavovatNahodnouHodnotu = false;
            this.cisSsOdesilatel.ObjektVyplneneHodnoty = null;
            this.cisSsOdesilatel.ParametryProAgendu = null;
            this.cisSsOdesilatel.PictureBoxProNevyplneny = null;
            this.cisSsOdesilatel.PolozkaContextMenu = null;
            this.cisSsOdesilatel.SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku = null;
            this.cisSsOdesilatel.Size = new System.Drawing.Size(500, 24);
            this.cisSsOdesilatel.TabIndex = 124;
            this.cisSsOdesilatel.VsechnyVyrazy = false;
            this.cisSsOdesilatel.Where = null;
            this.cisSsOdesilatel.WHEre = null;
            this.cisSsOdesilatel.AfterKeyChangeEvent += new CYVETO.WinControls.Custom.KeyChangeEventHandler(this.cisSsOdesilatel_AfterKeyChangeEvent);
            // 
            // grpPrijemce
            // 
            this.grpPrijemce.Controls.Add(this.lblAdrPrijX);
            this.grpPrijemce.Controls.Add(this.avLabel3);
            this.grpPrijemce.Controls.Add(this.txtAdrPrijY);
            this.grpPrijemce.Controls.Add(this.avLabel4);
            this.grpPrijemce.Controls.Add(this.txtAdrPrijX);
            this.grpPrijemce.Location = new System.Drawing.Point(0, 0);
            this.grpPrijemce.Name = "grpPrijemce";
            this.grpPrijemce.Size = new System.Drawing.Size(152, 56);
            this.grpPrijemce.TabIndex = 121;
            this.grpPrijemce.TabStop = false;
            // 
            // lblAdrPrijX
            // 
            this.lblAdrPrijX.GuidProText = "frmObalky.lblAdrPrijX";
            this.lblAdrPrijX.Location = new System.Drawing.Point(6, 11);
            this.lblAdrPrijX.Name = "lblAdrPrijX";
            this.lblAdrPrijX.Size = new System.Drawing.Size(88, 13);
            this.lblAdrPrijX.TabIndex = 121;
            this.lblAdrPrijX.Text = "Adresa příjemce:";
            // 
            // avLabel3
            // 
            this.avLabel3.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel3.Location = new System.Drawing.Point(78, 35);
            this.avLabel3.Name = "avLabel3";
            this.avLabel3.Size = new System.Drawing.Size(17, 13);
            this.avLabel3.TabIndex = 120;
            this.avLabel3.Text = "Y:";
            // 
            // txtAdrPrijY
            // 
            this.txtAdrPrijY.Location = new System.Drawing.Point(96, 32);
            this.txtAdrPrijY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrPrijY.Name = "txtAdrPrijY";
            this.txtAdrPrijY.Size = new System.Drawing.Size(48, 20);
            this.txtAdrPrijY.TabIndex = 119;
            this.txtAdrPrijY.TextAlign = HorizontalAlignment.Center;
            this.txtAdrPrijY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel4
            // 
            this.avLabel4.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel4.Location = new System.Drawing.Point(6, 35);
            this.avLabel4.Name = "avLabel4";
            this.avLabel4.Size = new System.Drawing.Size(17, 13);
            this.avLabel4.TabIndex = 118;
            this.avLabel4.Text = "X:";
            // 
            // txtAdrPrijX
            // 
            this.txtAdrPrijX.Location = new System.Drawing.Point(24, 32);
            this.txtAdrPrijX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrPrijX.Name = "txtAdrPrijX";
            this.txtAdrPrijX.Size = new System.Drawing.Size(48, 20);
            this.txtAdrPrijX.TabIndex = 117;
            this.txtAdrPrijX.TextAlign = HorizontalAlignment.Center;
            this.txtAdrPrijX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // grpKopPrijemce
            // 
            this.grpKopPrijemce.Controls.Add(this.chckTiskKopPrij);
            this.grpKopPrijemce.Controls.Add(this.avLabel1);
            this.grpKopPrijemce.Controls.Add(this.txtAdrKopPrijY);
            this.grpKopPrijemce.Controls.Add(this.avLabel2);
            this.grpKopPrijemce.Controls.Add(this.txtAdrKopPrijX);
            this.grpKopPrijemce.Location = new System.Drawing.Point(152, 0);
            this.grpKopPrijemce.Name = "grpKopPrijemce";
            this.grpKopPrijemce.Size = new System.Drawing.Size(152, 56);
            this.grpKopPrijemce.TabIndex = 123;
            this.grpKopPrijemce.TabStop = false;
            // 
            // chckTiskKopPrij
            // 
            this.chckTiskKopPrij.GuidProText = null;
            this.chckTiskKopPrij.Location = new System.Drawing.Point(6, 11);
            this.chckTiskKopPrij.Name = "chckTiskKopPrij";
            this.chckTiskKopPrij.Size = new System.Drawing.Size(128, 16);
            this.chckTiskKopPrij.TabIndex = 122;
            this.chckTiskKopPrij.Text = "Kopie příjemce:";
            this.chckTiskKopPrij.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chckTiskKopPrij.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chckTiskKopPrij.CheckedChanged += new System.EventHandler(this.chckTiskKopPrij_CheckedChanged);
            // 
            // avLabel1
            // 
            this.avLabel1.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel1.Location = new System.Drawing.Point(78, 35);
            this.avLabel1.Name = "avLabel1";
            this.avLabel1.Size = new System.Drawing.Size(17, 13);
            this.avLabel1.TabIndex = 120;
            this.avLabel1.Text = "Y:";
            // 
            // txtAdrKopPrijY
            // 
            this.txtAdrKopPrijY.Location = new System.Drawing.Point(96, 32);
            this.txtAdrKopPrijY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrKopPrijY.Name = "txtAdrKopPrijY";
            this.txtAdrKopPrijY.Size = new System.Drawing.Size(48, 20);
            this.txtAdrKopPrijY.TabIndex = 119;
            this.txtAdrKopPrijY.TextAlign = HorizontalAlignment.Center;
            this.txtAdrKopPrijY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel2
            // 
            this.avLabel2.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel2.Location = new System.Drawing.Point(6, 35);
            this.avLabel2.Name = "avLabel2";
            this.avLabel2.Size = new System.Drawing.Size(17, 13);
            this.avLabel2.TabIndex = 118;
            this.avLabel2.Text = "X:";
            // 
            // txtAdrKopPrijX
            // 
            this.txtAdrKopPrijX.Location = new System.Drawing.Point(24, 32);
            this.txtAdrKopPrijX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrKopPrijX.Name = "txtAdrKopPrijX";
            this.txtAdrKopPrijX.Size = new System.Drawing.Size(48, 20);
            this.txtAdrKopPrijX.TabIndex = 117;
            this.txtAdrKopPrijX.TextAlign = HorizontalAlignment.Center;
            this.txtAdrKopPrijX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // grpOdesilatele
            // 
            this.grpOdesilatele.Controls.Add(this.chkTisknoutOdesilatele);
            this.grpOdesilatele.Controls.Add(this.avLabel5);
            this.grpOdesilatele.Controls.Add(this.txtAdresaOdesY);
            this.grpOdesilatele.Controls.Add(this.avLabel6);
            this.grpOdesilatele.Controls.Add(this.txtAdresaOdesX);
            this.grpOdesilatele.Location = new System.Drawing.Point(456, 0);
            this.grpOdesilatele.Name = "grpOdesilatele";
            this.grpOdesilatele.Size = new System.Drawing.Size(152, 56);
            this.grpOdesilatele.TabIndex = 120;
            this.grpOdesilatele.TabStop = false;
            // 
            // chkTisknoutOdesilatele
            // 
            this.chkTisknoutOdesilatele.GuidProText = null;
            this.chkTisknoutOdesilatele.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutOdesilatele.Name = "chkTisknoutOdesilatele";
            this.chkTisknoutOdesilatele.Size = new System.Drawing.Size(128, 16);
            this.chkTisknoutOdesilatele.TabIndex = 122;
            this.chkTisknoutOdesilatele.Text = "Adresa odesílatele:";
            this.chkTisknoutOdesilatele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutOdesilatele.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutOdesilatele.CheckedChanged += new System.EventHandler(this.chkTisknoutOdesilatele_CheckedChanged);
            // 
            // avLabel5
            // 
            this.avLabel5.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel5.Location = new System.Drawing.Point(78, 35);
            this.avLabel5.Name = "avLabel5";
            this.avLabel5.Size = new System.Drawing.Size(17, 13);
            this.avLabel5.TabIndex = 120;
            this.avLabel5.Text = "Y:";
            // 
            // txtAdresaOdesY
            // 
            this.txtAdresaOdesY.Location = new System.Drawing.Point(96, 32);
            this.txtAdresaOdesY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdresaOdesY.Name = "txtAdresaOdesY";
            this.txtAdresaOdesY.Size = new System.Drawing.Size(48, 20);
            this.txtAdresaOdesY.TabIndex = 119;
            this.txtAdresaOdesY.TextAlign = HorizontalAlignment.Center;
            this.txtAdresaOdesY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel6
            // 
            this.avLabel6.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel6.Location = new System.Drawing.Point(6, 35);
            this.avLabel6.Name = "avLabel6";
            this.avLabel6.Size = new System.Drawing.Size(17, 13);
            this.avLabel6.TabIndex = 118;
            this.avLabel6.Text = "X:";
            // 
            // txtAdresaOdesX
            // 
            this.txtAdresaOdesX.Location = new System.Drawing.Point(24, 32);
            this.txtAdresaOdesX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdresaOdesX.Name = "txtAdresaOdesX";
            this.txtAdresaOdesX.Size = new System.Drawing.Size(48, 20);
            this.txtAdresaOdesX.TabIndex = 117;
            this.txtAdresaOdesX.TextAlign = HorizontalAlignment.Center;
            this.txtAdresaOdesX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // grpKopieOdesilatele
            // 
            this.grpKopieOdesilatele.Controls.Add(this.chkTisknoutKopieOdesilatele);
            this.grpKopieOdesilatele.Controls.Add(this.avLabel10);
            this.grpKopieOdesilatele.Controls.Add(this.txtKopieOdesY);
            this.grpKopieOdesilatele.Controls.Add(this.avLabel11);
            this.grpKopieOdesilatele.Controls.Add(this.txtKopieOdesX);
            this.grpKopieOdesilatele.Location = new System.Drawing.Point(606, 0);
            this.grpKopieOdesilatele.Name = "grpKopieOdesilatele";
            this.grpKopieOdesilatele.Size = new System.Drawing.Size(152, 56);
            this.grpKopieOdesilatele.TabIndex = 119;
            this.grpKopieOdesilatele.TabStop = false;
            // 
            // chkTisknoutKopieOdesilatele
            // 
            this.chkTisknoutKopieOdesilatele.GuidProText = null;
            this.chkTisknoutKopieOdesilatele.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutKopieOdesilatele.Name = "chkTisknoutKopieOdesilatele";
            this.chkTisknoutKopieOdesilatele.Size = new System.Drawing.Size(128, 16);
            this.chkTisknoutKopieOdesilatele.TabIndex = 122;
            this.chkTisknoutKopieOdesilatele.Text = "Kopie odesílatele:";
            this.chkTisknoutKopieOdesilatele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutKopieOdesilatele.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutKopieOdesilatele.CheckedChanged += new System.EventHandler(this.chkTisknoutKopieOdesilatele_CheckedChanged);
            // 
            // avLabel10
            // 
            this.avLabel10.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel10.Location = new System.Drawing.Point(78, 35);
            this.avLabel10.Name = "avLabel10";
            this.avLabel10.Size = new System.Drawing.Size(17, 13);
            this.avLabel10.TabIndex = 120;
            this.avLabel10.Text = "Y:";
            // 
            // txtKopieOdesY
            // 
            this.txtKopieOdesY.Location = new System.Drawing.Point(96, 32);
            this.txtKopieOdesY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtKopieOdesY.Name = "txtKopieOdesY";
            this.txtKopieOdesY.Size = new System.Drawing.Size(48, 20);
            this.txtKopieOdesY.TabIndex = 119;
            this.txtKopieOdesY.TextAlign = HorizontalAlignment.Center;
            this.txtKopieOdesY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel11
            // 
            this.avLabel11.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel11.Location = new System.Drawing.Point(6, 35);
            this.avLabel11.Name = "avLabel11";
            this.avLabel11.Size = new System.Drawing.Size(17, 13);
            this.avLabel11.TabIndex = 118;
            this.avLabel11.Text = "X:";
            // 
            // txtKopieOdesX
            // 
            this.txtKopieOdesX.Location = new System.Drawing.Point(24, 32);
            this.txtKopieOdesX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtKopieOdesX.Name = "txtKopieOdesX";
            this.txtKopieOdesX.Size = new System.Drawing.Size(48, 20);
            this.txtKopieOdesX.TabIndex = 117;
            this.txtKopieOdesX.TextAlign = HorizontalAlignment.Center;
            this.txtKopieOdesX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // grpDruhOdeslani2
            // 
            this.grpDruhOdeslani2.Controls.Add(this.chkTisknoutDruh);
            this.grpDruhOdeslani2.Controls.Add(this.avLabel12);
            this.grpDruhOdeslani2.Controls.Add(this.txtDruhOdesY);
            this.grpDruhOdeslani2.Controls.Add(this.avLabel13);
            this.grpDruhOdeslani2.Controls.Add(this.txtDruhOdesX);
            this.grpDruhOdeslani2.Location = new System.Drawing.Point(912, 0);
            this.grpDruhOdeslani2.Name = "grpDruhOdeslani2";
            this.grpDruhOdeslani2.Size = new System.Drawing.Size(152, 56);
            this.grpDruhOdeslani2.TabIndex = 118;
            this.grpDruhOdeslani2.TabStop = false;
            // 
            // chkTisknoutDruh
            // 
            this.chkTisknoutDruh.GuidProText = null;
            this.chkTisknoutDruh.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutDruh.Name = "chkTisknoutDruh";
            this.chkTisknoutDruh.Size = new System.Drawing.Size(104, 16);
            this.chkTisknoutDruh.TabIndex = 122;
            this.chkTisknoutDruh.Text = "Druh odeslání:";
            this.chkTisknoutDruh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutDruh.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutDruh.CheckedChanged += new System.EventHandler(this.chkTisknoutDruh_CheckedChanged);
            // 
            // avLabel12
            // 
            this.avLabel12.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel12.Location = new System.Drawing.Point(78, 35);
            this.avLabel12.Name = "avLabel12";
            this.avLabel12.Size = new System.Drawing.Size(17, 13);
            this.avLabel12.TabIndex = 120;
            this.avLabel12.Text = "Y:";
            // 
            // txtDruhOdesY
            // 
            this.txtDruhOdesY.Location = new System.Drawing.Point(96, 32);
            this.txtDruhOdesY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtDruhOdesY.Name = "txtDruhOdesY";
            this.txtDruhOdesY.Size = new System.Drawing.Size(48, 20);
            this.txtDruhOdesY.TabIndex = 119;
            this.txtDruhOdesY.TextAlign = HorizontalAlignment.Center;
            this.txtDruhOdesY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel13
            // 
            this.avLabel13.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel13.Location = new System.Drawing.Point(6, 35);
            this.avLabel13.Name = "avLabel13";
            this.avLabel13.Size = new System.Drawing.Size(17, 13);
            this.avLabel13.TabIndex = 118;
            this.avLabel13.Text = "X:";
            // 
            // txtDruhOdesX
            // 
            this.txtDruhOdesX.Location = new System.Drawing.Point(24, 32);
            this.txtDruhOdesX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtDruhOdesX.Name = "txtDruhOdesX";
            this.txtDruhOdesX.Size = new System.Drawing.Size(48, 20);
            this.txtDruhOdesX.TabIndex = 117;
            this.txtDruhOdesX.TextAlign = HorizontalAlignment.Center;
            this.txtDruhOdesX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // grpCisloJednaci
            // 
            this.grpCisloJednaci.Controls.Add(this.avLabel8);
            this.grpCisloJednaci.Controls.Add(this.txtCijY);
            this.grpCisloJednaci.Controls.Add(this.avLabel9);
            this.grpCisloJednaci.Controls.Add(this.txtCijX);
            this.grpCisloJednaci.Controls.Add(this.chkTisknoutCisloJednaci);
            this.grpCisloJednaci.Location = new System.Drawing.Point(0, 62);
            this.grpCisloJednaci.Name = "grpCisloJednaci";
            this.grpCisloJednaci.Size = new System.Drawing.Size(152, 56);
            this.grpCisloJednaci.TabIndex = 117;
            this.grpCisloJednaci.TabStop = false;
            // 
            // avLabel8
            // 
            this.avLabel8.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel8.Location = new System.Drawing.Point(78, 35);
            this.avLabel8.Name = "avLabel8";
            this.avLabel8.Size = new System.Drawing.Size(17, 13);
            this.avLabel8.TabIndex = 120;
            this.avLabel8.Text = "Y:";
            // 
            // txtCijY
            // 
            this.txtCijY.Location = new System.Drawing.Point(96, 32);
            this.txtCijY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtCijY.Name = "txtCijY";
            this.txtCijY.Size = new System.Drawing.Size(48, 20);
            this.txtCijY.TabIndex = 119;
            this.txtCijY.TextAlign = HorizontalAlignment.Center;
            this.txtCijY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel9
            // 
            this.avLabel9.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel9.Location = new System.Drawing.Point(6, 35);
            this.avLabel9.Name = "avLabel9";
            this.avLabel9.Size = new System.Drawing.Size(17, 13);
            this.avLabel9.TabIndex = 118;
            this.avLabel9.Text = "X:";
            // 
            // txtCijX
            // 
            this.txtCijX.Location = new System.Drawing.Point(24, 32);
            this.txtCijX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtCijX.Name = "txtCijX";
            this.txtCijX.Size = new System.Drawing.Size(48, 20);
            this.txtCijX.TabIndex = 117;
            this.txtCijX.TextAlign = HorizontalAlignment.Center;
            this.txtCijX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // chkTisknoutCisloJednaci
            // 
            this.chkTisknoutCisloJednaci.GuidProText = null;
            this.chkTisknoutCisloJednaci.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutCisloJednaci.Name = "chkTisknoutCisloJednaci";
            this.chkTisknoutCisloJednaci.Size = new System.Drawing.Size(104, 16);
            this.chkTisknoutCisloJednaci.TabIndex = 123;
            this.chkTisknoutCisloJednaci.Text = "Číslo jednací:";
            this.chkTisknoutCisloJednaci.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutCisloJednaci.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutCisloJednaci.CheckedChanged += new System.EventHandler(this.chkTisknoutCisloJednaci_CheckedChanged);
            // 
            // btnObnovit
            // 
            this.btnObnovit.Location = new System.Drawing.Point(864, 86);
            this.btnObnovit.Name = "btnObnovit";
            this.btnObnovit.Size = new System.Drawing.Size(56, 24);
            this.btnObnovit.TabIndex = 122;
            this.btnObnovit.Text = "Obnovit";
            this.btnObnovit.TriTecky = false;
            this.btnObnovit.Click += new System.EventHandler(this.btnObnovit_Click);
            // 
            // btnTisk
            // 
            this.btnTisk.Location = new System.Drawing.Point(802, 86);
            this.btnTisk.Name = "btnTisk";
            this.btnTisk.Size = new System.Drawing.Size(56, 24);
            this.btnTisk.TabIndex = 7;
            this.btnTisk.Text = "Tisk";
            this.btnTisk.TriTecky = false;
            this.btnTisk.Click += new System.EventHandler(this.btnTisk_Click);
            // 
            // chkOrientation
            // 
            this.chkOrientation.BackColor = System.Drawing.Color.Transparent;
            this.chkOrientation.BackgroundImageLayout = ImageLayout.None;
            this.chkOrientation.GuidProText = null;
            this.chkOrientation.Location = new System.Drawing.Point(621, 94);
            this.chkOrientation.Name = "chkOrientation";
            this.chkOrientation.Size = new System.Drawing.Size(75, 16);
            this.chkOrientation.TabIndex = 6;
            this.chkOrientation.Text = "Na šířku";
            this.chkOrientation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOrientation.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOrientation.UseVisualStyleBackColor = false;
            this.chkOrientation.CheckedChanged += new System.EventHandler(this.chkOrientation_CheckedChanged);
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.Location = new System.Drawing.Point(463, 90);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.NenastavovatNahodnouHodnotu = false;
            this.cmbPaperSize.PictureBoxProNevyplneny = null;
            this.cmbPaperSize.Size = new System.Drawing.Size(152, 21);
            this.cmbPaperSize.TabIndex = 5;
            this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
            // 
            // btnUpravitPoradi
            // 
            this.btnUpravitPoradi.Location = new System.Drawing.Point(926, 86);
            this.btnUpravitPoradi.Name = "btnUpravitPoradi";
            this.btnUpravitPoradi.Size = new System.Drawing.Size(138, 24);
            this.btnUpravitPoradi.TabIndex = 126;
            this.btnUpravitPoradi.Text = "Upravit pořadí";
            this.btnUpravitPoradi.TriTecky = false;
            this.btnUpravitPoradi.Click += new System.EventHandler(this.btnUpravitPoradi_Click);
            // 
            // grpKopieCJ
            // 
            this.grpKopieCJ.Controls.Add(this.avLabel14);
            this.grpKopieCJ.Controls.Add(this.nudKopieCjY);
            this.grpKopieCJ.Controls.Add(this.avLabel15);
            this.grpKopieCJ.Controls.Add(this.nudKopieCjX);
            this.grpKopieCJ.Controls.Add(this.chkTisknoutKopieCJ);
            this.grpKopieCJ.Location = new System.Drawing.Point(152, 62);
            this.grpKopieCJ.Name = "grpKopieCJ";
            this.grpKopieCJ.Size = new System.Drawing.Size(152, 56);
            this.grpKopieCJ.TabIndex = 124;
            this.grpKopieCJ.TabStop = false;
            // 
            // avLabel14
            // 
            this.avLabel14.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel14.Location = new System.Drawing.Point(78, 35);
            this.avLabel14.Name = "avLabel14";
            this.avLabel14.Size = new System.Drawing.Size(17, 13);
            this.avLabel14.TabIndex = 120;
            this.avLabel14.Text = "Y:";
            // 
            // nudKopieCjY
            // 
            this.nudKopieCjY.Location = new System.Drawing.Point(96, 32);
            this.nudKopieCjY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudKopieCjY.Name = "nudKopieCjY";
            this.nudKopieCjY.Size = new System.Drawing.Size(48, 20);
            this.nudKopieCjY.TabIndex = 119;
            this.nudKopieCjY.TextAlign = HorizontalAlignment.Center;
            this.nudKopieCjY.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel15
            // 
            this.avLabel15.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel15.Location = new System.Drawing.Point(6, 35);
            this.avLabel15.Name = "avLabel15";
            this.avLabel15.Size = new System.Drawing.Size(17, 13);
            this.avLabel15.TabIndex = 118;
            this.avLabel15.Text = "X:";
            // 
            // nudKopieCjX
            // 
            this.nudKopieCjX.Location = new System.Drawing.Point(24, 32);
            this.nudKopieCjX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudKopieCjX.Name = "nudKopieCjX";
            this.nudKopieCjX.Size = new System.Drawing.Size(48, 20);
            this.nudKopieCjX.TabIndex = 117;
            this.nudKopieCjX.TextAlign = HorizontalAlignment.Center;
            this.nudKopieCjX.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // chkTisknoutKopieCJ
            // 
            this.chkTisknoutKopieCJ.GuidProText = null;
            this.chkTisknoutKopieCJ.Location = new System.Drawing.Point(6, 13);
            this.chkTisknoutKopieCJ.Name = "chkTisknoutKopieCJ";
            this.chkTisknoutKopieCJ.Size = new System.Drawing.Size(104, 16);
            this.chkTisknoutKopieCJ.TabIndex = 123;
            this.chkTisknoutKopieCJ.Text = "Kopie č. j.:";
            this.chkTisknoutKopieCJ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutKopieCJ.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutKopieCJ.CheckedChanged += new System.EventHandler(this.chkTisknoutKopieCJ_CheckedChanged);
            // 
            // avGroupBox1
            // 
            this.avGroupBox1.Controls.Add(this.chkTisknoutPrijemce2);
            this.avGroupBox1.Controls.Add(this.avLabel16);
            this.avGroupBox1.Controls.Add(this.txtAdrPrij2Y);
            this.avGroupBox1.Controls.Add(this.avLabel17);
            this.avGroupBox1.Controls.Add(this.txtAdrPrij2X);
            this.avGroupBox1.Location = new System.Drawing.Point(304, 0);
            this.avGroupBox1.Name = "avGroupBox1";
            this.avGroupBox1.Size = new System.Drawing.Size(152, 56);
            this.avGroupBox1.TabIndex = 123;
            this.avGroupBox1.TabStop = false;
            // 
            // chkTisknoutPrijemce2
            // 
            this.chkTisknoutPrijemce2.GuidProText = null;
            this.chkTisknoutPrijemce2.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutPrijemce2.Name = "chkTisknoutPrijemce2";
            this.chkTisknoutPrijemce2.Size = new System.Drawing.Size(128, 16);
            this.chkTisknoutPrijemce2.TabIndex = 122;
            this.chkTisknoutPrijemce2.Text = "Kopie příjemce 2:";
            this.chkTisknoutPrijemce2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutPrijemce2.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutPrijemce2.CheckedChanged += new System.EventHandler(this.chkTisknoutPrijemce2_CheckedChanged);
            // 
            // avLabel16
            // 
            this.avLabel16.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel16.Location = new System.Drawing.Point(78, 35);
            this.avLabel16.Name = "avLabel16";
            this.avLabel16.Size = new System.Drawing.Size(17, 13);
            this.avLabel16.TabIndex = 120;
            this.avLabel16.Text = "Y:";
            // 
            // txtAdrPrij2Y
            // 
            this.txtAdrPrij2Y.Location = new System.Drawing.Point(96, 32);
            this.txtAdrPrij2Y.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrPrij2Y.Name = "txtAdrPrij2Y";
            this.txtAdrPrij2Y.Size = new System.Drawing.Size(48, 20);
            this.txtAdrPrij2Y.TabIndex = 119;
            this.txtAdrPrij2Y.TextAlign = HorizontalAlignment.Center;
            this.txtAdrPrij2Y.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel17
            // 
            this.avLabel17.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel17.Location = new System.Drawing.Point(6, 35);
            this.avLabel17.Name = "avLabel17";
            this.avLabel17.Size = new System.Drawing.Size(17, 13);
            this.avLabel17.TabIndex = 118;
            this.avLabel17.Text = "X:";
            // 
            // txtAdrPrij2X
            // 
            this.txtAdrPrij2X.Location = new System.Drawing.Point(24, 32);
            this.txtAdrPrij2X.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrPrij2X.Name = "txtAdrPrij2X";
            this.txtAdrPrij2X.Size = new System.Drawing.Size(48, 20);
            this.txtAdrPrij2X.TabIndex = 117;
            this.txtAdrPrij2X.TextAlign = HorizontalAlignment.Center;
            this.txtAdrPrij2X.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avGroupBox2
            // 
            this.avGroupBox2.Controls.Add(this.chkTisknoutOdesilatele2);
            this.avGroupBox2.Controls.Add(this.avLabel18);
            this.avGroupBox2.Controls.Add(this.txtAdrOdes2Y);
            this.avGroupBox2.Controls.Add(this.avLabel19);
            this.avGroupBox2.Controls.Add(this.txtAdrOdes2X);
            this.avGroupBox2.Location = new System.Drawing.Point(756, 0);
            this.avGroupBox2.Name = "avGroupBox2";
            this.avGroupBox2.Size = new System.Drawing.Size(152, 56);
            this.avGroupBox2.TabIndex = 123;
            this.avGroupBox2.TabStop = false;
            // 
            // chkTisknoutOdesilatele2
            // 
            this.chkTisknoutOdesilatele2.GuidProText = null;
            this.chkTisknoutOdesilatele2.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutOdesilatele2.Name = "chkTisknoutOdesilatele2";
            this.chkTisknoutOdesilatele2.Size = new System.Drawing.Size(128, 16);
            this.chkTisknoutOdesilatele2.TabIndex = 122;
            this.chkTisknoutOdesilatele2.Text = "Kopie odesílatele 2:";
            this.chkTisknoutOdesilatele2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutOdesilatele2.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutOdesilatele2.CheckedChanged += new System.EventHandler(this.chkTisknoutOdesilatele2_CheckedChanged);
            // 
            // avLabel18
            // 
            this.avLabel18.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel18.Location = new System.Drawing.Point(78, 35);
            this.avLabel18.Name = "avLabel18";
            this.avLabel18.Size = new System.Drawing.Size(17, 13);
            this.avLabel18.TabIndex = 120;
            this.avLabel18.Text = "Y:";
            // 
            // txtAdrOdes2Y
            // 
            this.txtAdrOdes2Y.Location = new System.Drawing.Point(96, 32);
            this.txtAdrOdes2Y.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrOdes2Y.Name = "txtAdrOdes2Y";
            this.txtAdrOdes2Y.Size = new System.Drawing.Size(48, 20);
            this.txtAdrOdes2Y.TabIndex = 119;
            this.txtAdrOdes2Y.TextAlign = HorizontalAlignment.Center;
            this.txtAdrOdes2Y.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel19
            // 
            this.avLabel19.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel19.Location = new System.Drawing.Point(6, 35);
            this.avLabel19.Name = "avLabel19";
            this.avLabel19.Size = new System.Drawing.Size(17, 13);
            this.avLabel19.TabIndex = 118;
            this.avLabel19.Text = "X:";
            // 
            // txtAdrOdes2X
            // 
            this.txtAdrOdes2X.Location = new System.Drawing.Point(24, 32);
            this.txtAdrOdes2X.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtAdrOdes2X.Name = "txtAdrOdes2X";
            this.txtAdrOdes2X.Size = new System.Drawing.Size(48, 20);
            this.txtAdrOdes2X.TabIndex = 117;
            this.txtAdrOdes2X.TextAlign = HorizontalAlignment.Center;
            this.txtAdrOdes2X.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // grpKopieCJ2
            // 
            this.grpKopieCJ2.Controls.Add(this.avLabel20);
            this.grpKopieCJ2.Controls.Add(this.nudKopieCj2Y);
            this.grpKopieCJ2.Controls.Add(this.avLabel21);
            this.grpKopieCJ2.Controls.Add(this.nudKopieCj2X);
            this.grpKopieCJ2.Controls.Add(this.chkTisknoutKopieCJ2);
            this.grpKopieCJ2.Location = new System.Drawing.Point(304, 62);
            this.grpKopieCJ2.Name = "grpKopieCJ2";
            this.grpKopieCJ2.Size = new System.Drawing.Size(152, 56);
            this.grpKopieCJ2.TabIndex = 125;
            this.grpKopieCJ2.TabStop = false;
            // 
            // avLabel20
            // 
            this.avLabel20.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel20.Location = new System.Drawing.Point(78, 35);
            this.avLabel20.Name = "avLabel20";
            this.avLabel20.Size = new System.Drawing.Size(17, 13);
            this.avLabel20.TabIndex = 120;
            this.avLabel20.Text = "Y:";
            // 
            // nudKopieCj2Y
            // 
            this.nudKopieCj2Y.Location = new System.Drawing.Point(96, 32);
            this.nudKopieCj2Y.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudKopieCj2Y.Name = "nudKopieCj2Y";
            this.nudKopieCj2Y.Size = new System.Drawing.Size(48, 20);
            this.nudKopieCj2Y.TabIndex = 119;
            this.nudKopieCj2Y.TextAlign = HorizontalAlignment.Center;
            this.nudKopieCj2Y.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // avLabel21
            // 
            this.avLabel21.GuidProText = "frmObalky.lblAdrPrijX";
            this.avLabel21.Location = new System.Drawing.Point(6, 35);
            this.avLabel21.Name = "avLabel21";
            this.avLabel21.Size = new System.Drawing.Size(17, 13);
            this.avLabel21.TabIndex = 118;
            this.avLabel21.Text = "X:";
            // 
            // nudKopieCj2X
            // 
            this.nudKopieCj2X.Location = new System.Drawing.Point(24, 32);
            this.nudKopieCj2X.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudKopieCj2X.Name = "nudKopieCj2X";
            this.nudKopieCj2X.Size = new System.Drawing.Size(48, 20);
            this.nudKopieCj2X.TabIndex = 117;
            this.nudKopieCj2X.TextAlign = HorizontalAlignment.Center;
            this.nudKopieCj2X.LostFocus += new System.EventHandler(this.btnObnovit_Click);
            // 
            // chkTisknoutKopieCJ2
            // 
            this.chkTisknoutKopieCJ2.GuidProText = null;
            this.chkTisknoutKopieCJ2.Location = new System.Drawing.Point(6, 11);
            this.chkTisknoutKopieCJ2.Name = "chkTisknoutKopieCJ2";
            this.chkTisknoutKopieCJ2.Size = new System.Drawing.Size(104, 16);
            this.chkTisknoutKopieCJ2.TabIndex = 123;
            this.chkTisknoutKopieCJ2.Text = "Kopie č. j. 2:";
            this.chkTisknoutKopieCJ2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutKopieCJ2.TextAlignCYVETO = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTisknoutKopieCJ2.CheckedChanged += new System.EventHandler(this.chkTisknoutKopieCJ2_CheckedChanged);
            // 
            // frmPreviewObalka
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1066, 604);
            this.Controls.Add(this.grpKopieCJ2);
            this.Controls.Add(this.avGroupBox2);
            this.Controls.Add(this.avGroupBox1);
            this.Controls.Add(this.grpKopieCJ);
            this.Controls.Add(this.btnUpravitPoradi);
            this.Controls.Add(this.avLabel7);
            this.Controls.Add(this.cisSsOdesilatel);
            this.Controls.Add(this.grpPrijemce);
            this.Controls.Add(this.grpKopPrijemce);
            this.Controls.Add(this.grpOdesilatele);
            this.Controls.Add(this.grpKopieOdesilatele);
            this.Controls.Add(this.grpDruhOdeslani2);
            this.Controls.Add(this.grpCisloJednaci);
            this.Controls.Add(this.btnObnovit);
            this.Controls.Add(this.btnTisk);
            this.Controls.Add(this.chkOrientation);
            this.Controls.Add(this.cmbPaperSize);
            this.Controls.Add(this.crViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPreviewObalka";
            this.Text = "Obálka";
            this.grpPrijemce.ResumeLayout(false);
            this.grpPrijemce.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrijY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrijX)).EndInit();
            this.grpKopPrijemce.ResumeLayout(false);
            this.grpKopPrijemce.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrKopPrijY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrKopPrijX)).EndInit();
            this.grpOdesilatele.ResumeLayout(false);
            this.grpOdesilatele.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresaOdesY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdresaOdesX)).EndInit();
            this.grpKopieOdesilatele.ResumeLayout(false);
            this.grpKopieOdesilatele.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKopieOdesY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKopieOdesX)).EndInit();
            this.grpDruhOdeslani2.ResumeLayout(false);
            this.grpDruhOdeslani2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhOdesY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDruhOdesX)).EndInit();
            this.grpCisloJednaci.ResumeLayout(false);
            this.grpCisloJednaci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCijX)).EndInit();
            this.grpKopieCJ.ResumeLayout(false);
            this.grpKopieCJ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCjY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCjX)).EndInit();
            this.avGroupBox1.ResumeLayout(false);
            this.avGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrij2Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrPrij2X)).EndInit();
            this.avGroupBox2.ResumeLayout(false);
            this.avGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrOdes2Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrOdes2X)).EndInit();
            this.grpKopieCJ2.ResumeLayout(false);
            this.grpKopieCJ2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCj2Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKopieCj2X)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Shows oRpt. Handlers reassign ReportSource before each refresh rather than relying on
        /// the existing binding.
        /// </summary>
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crViewer;
        /// <summary>
        /// Filled with PaperSize names by VyrobObalku; the selected index is used directly as the
        /// enum value.
        /// </summary>
        private CYVETO.WinControls.Basic.AvComboBox cmbPaperSize;
        /// <summary>
        /// Checked means landscape. Both the preview and btnTisk_Click read it.
        /// </summary>
        private CYVETO.WinControls.Basic.AvCheckBox chkOrientation;
        private CYVETO.WinControls.Basic.AvButton btnTisk;
        private CYVETO.WinControls.Basic.AvGroupBox grpCisloJednaci;
        private CYVETO.WinControls.Basic.AvLabel avLabel8;
        private CYVETO.WinControls.Basic.AvLabel avLabel9;
        private CYVETO.WinControls.Basic.AvGroupBox grpDruhOdeslani2;
        private CYVETO.WinControls.Basic.AvCheckBox chkTisknoutDruh;
        private CYVETO.WinControls.Basic.AvLabel avLabel12;
        private CYVETO.WinControls.Basic.AvLabel avLabel13;
        private CYVETO.WinControls.Basic.AvGroupBox grpKopieOdesilatele;
        private CYVETO.WinControls.Basic.AvCheckBox chkTisknoutKopieOdesilatele;
        private CYVETO.WinControls.Basic.AvLabel avLabel10;
        private CYVETO.WinControls.Basic.AvLabel avLabel11;
        private CYVETO.WinControls.Basic.AvGroupBox grpOdesilatele;
        private CYVETO.WinControls.Basic.AvCheckBox chkTisknoutOdesilatele;
        private CYVETO.WinControls.Basic.AvLabel avLabel5;
        private CYVETO.WinControls.Basic.AvLabel avLabel6;
        private CYVETO.WinControls.Basic.AvGroupBox grpPrijemce;
        private CYVETO.WinControls.Basic.AvLabel avLabel3;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtAdrPrijY;
        private CYVETO.WinControls.Basic.AvLabel avLabel4;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtAdrPrijX;
        private CYVETO.WinControls.Basic.AvLabel lblAdrPrijX;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtKopieOdesY;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtKopieOdesX;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtCijY;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtCijX;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtDruhOdesY;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtDruhOdesX;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtAdresaOdesY;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtAdresaOdesX;
        private CYVETO.WinControls.Basic.AvButton btnObnovit;
        private CYVETO.WinControls.Basic.AvCheckBox chkTisknoutCisloJednaci;
        private CYVETO.WinControls.Basic.AvGroupBox grpKopPrijemce;
        private CYVETO.WinControls.Basic.AvCheckBox chckTiskKopPrij;
        private CYVETO.WinControls.Basic.AvLabel avLabel1;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtAdrKopPrijY;
        private CYVETO.WinControls.Basic.AvLabel avLabel2;
        private CYVETO.WinControls.Basic.AvNumericUpDown txtAdrKopPrijX;
        /// <summary>
        /// Sender selector. Its Key decides whether obnovit uses Display or puvOdesilatel as the
        /// sender name.
        /// </summary>
        private CiselnikSsOdesilatel cisSsOdesilatel;
        private CYVETO.WinControls.Basic.AvLabel avLabel7;
        /// <summary>
        /// Created in the constructor, loaded in VyrobObalku, modified by every Show method and
        /// disposed with the form.
        /// </summary>
        private ReportDocument oRpt;
        /// <summary>
        /// Holds table as its only table once VyrobObalku has run; it is created on first use and
        /// rebound to oRpt by obnovit.
        /// </summary>
        private System.Data.DataSet dsSource;
        private CYVETO.WinControls.Basic.AvButton btnUpravitPoradi;
        private AvGroupBox grpKopieCJ;
        private AvLabel avLabel14;
        private AvNumericUpDown nudKopieCjY;
        private AvLabel avLabel15;
        private AvNumericUpDown nudKopieCjX;
        private AvCheckBox chkTisknoutKopieCJ;
        private AvGroupBox avGroupBox1;
        private AvCheckBox chkTisknoutPrijemce2;
        private AvLabel avLabel16;
        private AvNumericUpDown txtAdrPrij2Y;
        private AvLabel avLabel17;
        private AvNumericUpDown txtAdrPrij2X;
        private AvGroupBox avGroupBox2;
        private AvCheckBox chkTisknoutOdesilatele2;
        private AvLabel avLabel18;
        private AvNumericUpDown txtAdrOdes2Y;
        private AvLabel avLabel19;
        private AvNumericUpDown txtAdrOdes2X;
        private AvGroupBox grpKopieCJ2;
        private AvLabel avLabel20;
        private AvNumericUpDown nudKopieCj2Y;
        private AvLabel avLabel21;
        private AvNumericUpDown nudKopieCj2X;
        private AvCheckBox chkTisknoutKopieCJ2;
     
    }
}
