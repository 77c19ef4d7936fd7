/*
 * A small panel of stacked buttons that forwards add-row and delete-row clicks to the grid passed
 * to Init, reporting any exception through CYVETOError.UserErrors instead of letting it escape the
 * click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;


namespace CYVETO.EDS.Akce
{
  public class GridTlacitka : AvUserControl
  {
    private AvButton isButtonUlozit;
    private AvButton isButtonSmazat;
    private AvButton isButtonPridatRok;
    private AvButton isButtonPridat;
    private GridPredek gridPredek;
    private Container components;

    #region construct

    public GridTlacitka()
    {
      InitializeComponent();
    }





    /// <summary>
    /// Must be called before either visible button is clicked, because both handlers call methods
    /// on the stored grid.
    /// </summary>
    public void Init(AgendaIsprofinBase aAgenda, GridPredek grid)
    {
      gridPredek = grid;

    }



    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }


    #endregion construct


    #region designer

    private void InitializeComponent()
    {
      this.isButtonPridat = new AvButton();
      this.isButtonUlozit = new AvButton();
      this.isButtonSmazat = new AvButton();
      this.isButtonPridatRok = new AvButton();
      this.SuspendLayout();
      //
      // isButtonPridat
      //
      this.isButtonPridat.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 192, 192);
      this.isButtonPridat.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 224, 192);
      this.isButtonPridat.Location = new Point(3, 3);
      this.isButtonPridat.Name = "isButtonPridat";
      this.isButtonPridat.Size = new Size(69, 23);
      this.isButtonPridat.TabIndex = 0;
      this.isButtonPridat.Text = "Přidat";
      this.isButtonPridat.TriTecky = false;
      this.isButtonPridat.Click += new EventHandler(this.isButtonPridat_Click);
      //
      // isButtonUlozit
      //
      this.isButtonUlozit.Location = new Point(3, 96);
      this.isButtonUlozit.Name = "isButtonUlozit";
      this.isButtonUlozit.Size = new Size(69, 23);
      this.isButtonUlozit.TabIndex = 3;
      this.isButtonUlozit.Text = "Uložit";
      this.isButtonUlozit.TriTecky = false;
      this.isButtonUlozit.Visible = false;
      this.isButtonUlozit.Click += new EventHandler(this.isButton4_Click);
      //
      // isButtonSmazat
      //
      this.isButtonSmazat.Location = new Point(3, 67);
      this.isButtonSmazat.Name = "isButtonSmazat";
      this.isButtonSmazat.Size = new Size(69, 23);
      this.isButtonSmazat.TabIndex = 2;
      this.isButtonSmazat.Text = "Smazat";
      this.isButtonSmazat.TriTecky = false;
      this.isButtonSmazat.Click += new EventHandler(this.isButton3_Click);
      //
      // isButtonPridatRok
      //
      this.isButtonPridatRok.Location = new Point(3, 35);
      this.isButtonPridatRok.Name = "isButtonPridatRok";
      this.isButtonPridatRok.Size = new Size(69, 23);
      this.isButtonPridatRok.TabIndex = 1;
      this.isButtonPridatRok.Text = "Přidat rok";
      this.isButtonPridatRok.TriTecky = false;
      this.isButtonPridatRok.Visible = false;
      //
      // GridTlacitka
      //
      this.BackColor = Color.Transparent;
      this.Controls.Add(this.isButtonPridat);
      this.Controls.Add(this.isButtonUlozit);
      this.Controls.Add(this.isButtonSmazat);
      this.Controls.Add(this.isButtonPridatRok);
      this.Name = "GridTlacitka";
      this.Size = new Size(74, 121);
      this.ResumeLayout(false);
    }

    #endregion designer


    #region udalosti

    private void isButton4_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Bound to the Smazat button; a failure from the row deletion is shown to the user and
    /// swallowed, so the control stays usable.
    /// </summary>
    private void isButton3_Click(object sender, EventArgs e)
    {
      try
      {
        gridPredek.SmazatRadek();
      }
      catch (Exception ex)
      {
        CYVETOError.UserErrors(ex);
      }
    }

    private void isButtonPridat_Click(object sender, EventArgs e)
    {
      try
      {
        gridPredek.PridatRadek();
      }
      catch (Exception ex)
      {
        CYVETOError.UserErrors(ex);
      }
    }

    #endregion udalosti





  }
}
