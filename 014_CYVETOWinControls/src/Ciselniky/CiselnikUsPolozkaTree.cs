/*
 * Lookup control over the cUsPolozkaTree source, keyed by id and showing nazev with nazevNadraz as
 * detail. It is sent with a tree = false parameter. A caption button opens frmUsPolozkaBrowse as a
 * dialog. On OK, the dialog's Key becomes this control's Key.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;

namespace CYVETO.WinControls.Ciselniky
{
  #region CiselnikUsPolozkaTree
  public class CiselnikUsPolozkaTree : AvCiselnik, AvICiselnik
  {
		private System.ComponentModel.Container components = null;

    public CiselnikUsPolozkaTree()
    {
      try
      {
        InitializeComponent();
        // AdditionalParms is created only when null. If a tree entry already exists, Hashtable.Add
        // throws, and the catch turns that into a message box.
        if (AdditionalParms == null)
          AdditionalParms = new Hashtable();
        AdditionalParms.Add("tree", false);
        // toto je konfigurace pro AvCiselnik - co je ID atd.
        KeyField = "id";
        // The cache key matches the data source here,
        // cUsPolozkaTree.
        IDProCache = "cUsPolozkaTree";
        DisplayField = "nazev";
        DetailField = "nazevNadraz";
        this.DisplayWidth = 250;
        // sloupce do popupu
        AddPopupColumn("nazev", "Položka" ,110);
        AddPopupColumn("nazevNadraz", "Název nadříz. členění" ,110);
        AddPopupColumn("kodMJ", "Měrná jednotka" ,110);

        // The handler is attached before AddButtonCaption adds the button.
        ButtonCaptionPressed += new System.EventHandler(CiselnikUsPolozkaTree_ButtonPressed);
        AddButtonCaption(" •");
        Init("cUsPolozkaTree");

      }
      catch (Exception ex)
      { AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
    }
    protected void CiselnikUsPolozkaTree_ButtonPressed(object sender, System.EventArgs e)
    {
      frmUsPolozkaBrowse frm = new frmUsPolozkaBrowse();
      // Any dialog result other than OK leaves Key unchanged.
      if (frm.ShowAsDialog() == DialogResult.OK)
        this.Key = frm.Key;
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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
	}
  #endregion
}
