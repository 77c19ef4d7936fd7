/*
 * Lookup of operation types from cCiselnikUTVazba, keyed by typOperace and shown by typOperaceLong
 * in a single popup column. It shares cache id cUT3Vazba with the other link lookups but sets no
 * Aktual flag and has no KurzovyRozdil switch. Vse, Pokladna and CPKDoklad_id each keep a field
 * and push the same value into the additional parameters on every set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Ciselniky
{
  /// <summary>
  /// Summary description for CiselnikUTTypyOperaceVazba.
  /// </summary>
  public class CiselnikUTTypyOperaceVazba : Custom.AvCiselnik, AvICiselnik
  {

    private System.ComponentModel.Container components = null;
    private bool vse=false;
    private string pokladna = null;
    private string cPKDoklad_id = null;

    public CiselnikUTTypyOperaceVazba()
    {
      try
      {
        
        InitializeComponent();
        KeyField="typOperace";
        DisplayField="typOperaceLong";
        // An empty DetailField names no detail column for this lookup.
        DetailField="";
        IDProCache="cUT3Vazba";

        AddPopupColumn("typOperaceLong","Typ operace",30);

        Init("cCiselnikUTVazba");

      }
      catch (Exception ex)
      {
        // The exception is reported and swallowed, so construction still completes.
        AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: "+ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Hand );
      }
    }

    public bool Vse
    {
      get
      {
        return vse;
      }
      set
      {
        vse = value;
        // false is stored too, so the entry exists after any assignment.
        PridejAdditionalParms("vse",value);
      }
    }

    [Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Pokladna
    {
      get
      {
        return pokladna;
      }
      set
      {
        pokladna = value;
        // Null is passed on unchanged.
        this.PridejAdditionalParms("pokladna", pokladna);
      }
    }

    [Browsable(false),
     DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string CPKDoklad_id
    {
      get
      {
        return cPKDoklad_id;
      }
      set
      {
        cPKDoklad_id = value;
        // The id travels as a string.
        PridejAdditionalParms("cPKDoklad_id", cPKDoklad_id);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
