/*
 * Configures a lookup control over the cEMSortimentAgenda source. It is keyed by id and shows kod,
 * with popis as detail, and it gets a tree-view button that presents the same rows as a hierarchy.
 * All setup runs in the constructor. An exception there is caught and shown in a message box
 * instead of being thrown, so the control is still created but may be only partly configured.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;

namespace CYVETO.WinControls.Ciselniky
{
  #region CiselnikEMSortiment
  public class CiselnikEMSortiment : AvCiselnik, AvICiselnik
  {
    private System.ComponentModel.Container components = null;

    public CiselnikEMSortiment()
    {
      try
      {
        InitializeComponent();
        KeyField = "id";        
        DisplayField = "kod";
        DetailField = "popis";
        this.IDProCache = "cEMSortiment";
        Init("cEMSortimentAgenda");
        AddPopupColumn("kod", "Kód", 2);
        AddPopupColumn("popis", "Popis", 150);
        WHEre = " 1=1 ";

        // The hierarchy links each row's id to its parent through cEmSortiment_id. treeViewText
        // supplies the node caption, and imgIndex picks the icon for both normal and selected
        // nodes.
        AddTreeViewButtonParams pars = new AddTreeViewButtonParams();
        pars.NadpisNadForm = "Sortiment";
        pars.Column_id = "id";
        pars.Column_parent_id = "cEmSortiment_id";
        pars.Column_text = "treeViewText";
        pars.Column_imageIndexField = "imgIndex";
        pars.Column_selectedImageIndexField = "imgIndex";
        //nize jsou image indexy
        pars.Pictures = new string[] { "\\Images\\evidence_majetku\\EM_Sortiment_1_uroven.ico" , "\\Images\\evidence_majetku\\EM_Sortiment_2_uroven.ico" , "\\Images\\evidence_majetku\\EM_Sortiment_3_uroven.ico" ,
       "\\Images\\evidence_majetku\\EM_Sortiment_4_uroven.ico" , "\\Images\\evidence_majetku\\EM_Sortiment_5_uroven.ico" };
        
        this.AddTreeViewButton(pars);
      }
      catch (Exception ex)
      { AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
    }


    #region Component Designer generated code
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
  #endregion
}
