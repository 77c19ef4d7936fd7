/*
 * A period picker offering three choices: current, one selected period, or a from–to range, with
 * two period combo boxes. The radio handlers enable the combos that the chosen mode uses.
 * CheckObdobiControl validates the combo text for that mode, and GetPopisForReport turns the same
 * state into a report label. The Vodorovne property switches between a one-row and a two-row
 * layout by moving controls in code.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using System.Drawing;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Ciselniky;

namespace CYVETO.LanbeVan.Rozpocet 
{
  public class frmVyberObdobi : System.Windows.Forms.UserControl
  {
    public frmVyberObdobi()
    {
      // This call is required by the Windows.Forms Designer.
      this.InitializeComponent();
      // Handlers are attached before the initial checks below, so any CheckedChanged these
      // assignments raise already adjusts which combos are enabled.
      this.avrbOddo.CheckedChanged += new EventHandler(this.avrbOddo_CheckedChanged);
      this.avrbVybrane.CheckedChanged += new EventHandler(this.avrbVybrane_CheckedChanged);
      avrbOddo.CYVETOChecked = true;
      avrbAktual.CYVETOChecked = true;
    }

    // UserControl overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing) 
		{
      if (disposing)
			{
        this.components?.Dispose();
			}
			base.Dispose(disposing);
		}
    private IContainer components = null;
    private AvGroupBox grpObdobi;
    public cbActualObdobi DoObdobi;
    public AvRadioButton avrbOddo;
    public cbActualObdobi OdObdobi;
    public AvRadioButton avrbVybrane;
    public AvRadioButton avrbAktual;

    // NOTE: The following procedure is required by the Windows.Forms Designer.
    // It can be modified using the Windows.Forms Designer.
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
      this.grpObdobi = new CYVETO.WinControls.Basic.AvGroupBox();
      this.DoObdobi = new CYVETO.WinControls.Ciselniky.cbActualObdobi();
      this.avrbOddo = new CYVETO.WinControls.Basic.AvRadioButton();
      this.OdObdobi = new CYVETO.WinControls.Ciselniky.cbActualObdobi();
      this.avrbVybrane = new CYVETO.WinControls.Basic.AvRadioButton();
      this.avrbAktual = new CYVETO.WinControls.Basic.AvRadioButton();
      this.grpObdobi.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpObdobi
      // 
      this.grpObdobi.Controls.Add(this.DoObdobi);
      this.grpObdobi.Controls.Add(this.avrbOddo);
      this.grpObdobi.Controls.Add(this.OdObdobi);
      this.grpObdobi.Controls.Add(this.avrbVybrane);
      this.grpObdobi.Controls.Add(this.avrbAktual);
      this.grpObdobi.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpObdobi.Location = new System.Drawing.Point(0, 0);
      this.grpObdobi.Name = "grpObdobi";
      this.grpObdobi.Size = new System.Drawing.Size(328, 40);
      this.grpObdobi.TabIndex = 13;
      this.grpObdobi.TabStop = false;
      this.grpObdobi.Text = "Období";
      // 
      // DoObdobi
      // 
      this.DoObdobi.Location = new System.Drawing.Point(264, 13);
      this.DoObdobi.Name = "DoObdobi";
      this.DoObdobi.Size = new System.Drawing.Size(60, 21);
      this.DoObdobi.TabIndex = 8;
      // 
      // avrbOddo
      // 
      this.avrbOddo.Location = new System.Drawing.Point(72, 16);
      this.avrbOddo.Name = "avrbOddo";
      this.avrbOddo.Size = new System.Drawing.Size(64, 16);
      this.avrbOddo.TabIndex = 5;
      this.avrbOddo.Text = "Od - do";
      // 
      // OdObdobi
      // 
      this.OdObdobi.Location = new System.Drawing.Point(200, 13);
      this.OdObdobi.Name = "OdObdobi";
      this.OdObdobi.Size = new System.Drawing.Size(60, 21);
      this.OdObdobi.TabIndex = 7;
      // 
      // avrbVybrane
      // 
      this.avrbVybrane.Location = new System.Drawing.Point(136, 16);
      this.avrbVybrane.Name = "avrbVybrane";
      this.avrbVybrane.Size = new System.Drawing.Size(64, 16);
      this.avrbVybrane.TabIndex = 4;
      this.avrbVybrane.Text = "Vybrané";
      // 
      // avrbAktual
      // 
      this.avrbAktual.CYVETOChecked = true;
      this.avrbAktual.Location = new System.Drawing.Point(8, 16);
      this.avrbAktual.Name = "avrbAktual";
      this.avrbAktual.Size = new System.Drawing.Size(64, 16);
      this.avrbAktual.TabIndex = 3;
      this.avrbAktual.TabStop = true;
      this.avrbAktual.Text = "Aktuální";
      // 
      // frmVyberObdobi
      // 
      this.Controls.Add(this.grpObdobi);
      this.Name = "frmVyberObdobi";
      this.Size = new System.Drawing.Size(328, 40);
      this.grpObdobi.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    public void Nacti(string cUcetniRok_id)
    {
    }

    private void avrbOddo_CheckedChanged(object sender, EventArgs e)
    {
      // Both combos follow the range option and are enabled only while Od - do is checked.
      OdObdobi.Enabled = avrbOddo.CYVETOChecked;
      DoObdobi.Enabled = avrbOddo.CYVETOChecked;
    }

    private void avrbVybrane_CheckedChanged(object sender, EventArgs e)
    {
      OdObdobi.Enabled = avrbVybrane.CYVETOChecked;
      // The single-period mode uses only the Od combo; Do follows the range option's state, so it
      // stays disabled unless Od - do is checked.
      DoObdobi.Enabled = avrbOddo.CYVETOChecked;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure with one message. The null and length
    /// tests come first, so CompareTo never sees a null text. A text needs at least four
    /// characters, e.g. "123" fails and "1234" passes.
    /// </summary>
    public bool CheckObdobiControl()
    {
      if (avrbVybrane.CYVETOChecked  && (OdObdobi.Text == null || OdObdobi.Text.Length < 4))
      {
        AvMessageBox.Show("Chybně vyplněno vybrané období!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      else if (avrbOddo.CYVETOChecked && (OdObdobi.Text == null || OdObdobi.Text.Length < 4))
      {
        AvMessageBox.Show("Chybně vyplněno období Od!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      else if (avrbOddo.CYVETOChecked && (DoObdobi.Text == null || DoObdobi.Text.Length < 4))
      {
        AvMessageBox.Show("Chybně vyplněno období Do!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      else if (avrbOddo.CYVETOChecked && OdObdobi.Text.CompareTo(DoObdobi.Text) > -1)
      {
        AvMessageBox.Show("Období Od musí být větší než období Do!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return false;
      }
      else    
        return true;
    }
    
    public string GetPopisForReport()
    {
      if (avrbAktual.CYVETOChecked)
        return "Aktuální";
      else if (avrbVybrane.CYVETOChecked)
        return "Vybrané " + OdObdobi.Text;
      else
        return "Od " + OdObdobi.Text + " do " + DoObdobi.Text;
    }

    bool vodorovne = true;
    [DefaultValue(null)]
    public bool Vodorovne
    {
      get { return this.vodorovne; }
      set
      {
        // Redraws only on an actual change; the field starts true, matching the horizontal layout
        // built by InitializeComponent.
        if (this.vodorovne != value)
        {
          this.vodorovne = value;
          this.redrawDesign(this.vodorovne);
        }
      }
    }

    private void redrawDesign(bool vodorovne)
    {
      if (vodorovne)
      {
        this.Size = new System.Drawing.Size(328, 40);
        avrbVybrane.Location = new System.Drawing.Point(136, 16);
        OdObdobi.Location = new System.Drawing.Point(200, 13);
        DoObdobi.Location = new System.Drawing.Point(264, 13);
      }
      else
      {
        this.Size = new System.Drawing.Size(200, 64);
        avrbVybrane.Location = new System.Drawing.Point(8, 37);
        OdObdobi.Location = new System.Drawing.Point(72, 37);
        DoObdobi.Location = new System.Drawing.Point(136, 37);
      }
    }
  }
}
