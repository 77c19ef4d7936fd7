/*
 * Lookup control over the cCiselnikKapitola source, keyed by id and showing kod_ka with popis as
 * detail. Both constructors run the same private Init. The second one also passes the three
 * operator and prefill strings to the base constructor. Once data is loaded, AfterLoad preselects
 * a row flagged implicitni = 1.
 */
namespace CYVETO.WinControls.Ciselniky
{
    using System.ComponentModel;
    using System.Data;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;

    /// <summary>
    /// Ciselnik kapitol.
    /// Po nacteni dat vybere kapitolu oznacenou jako implicitni (implicitni=1).
    /// </summary>
  public class CiselnikKapitola : AvCiselnik, AvICiselnik
  {
		private IContainer components = null;

    public CiselnikKapitola()
    {
      this.Init();
    }

    /// <summary>
    /// Shares its name with the inherited Init(string), which it calls as the last step after the
    /// fields, columns and cache id are set.
    /// </summary>
    private void Init()
    {
      this.KeyField = "id";
      this.DisplayField = "kod_ka";
      this.DetailField = "popis";
      this.AddPopupColumn("kod_ka", "Kódy" ,30);
      this.AddPopupColumn("popis", "Popis" ,80);      
      this.IDProCache = "_KodyKa";        
      this.Init("cCiselnikKapitola");
    }

    public CiselnikKapitola(
      string _povoleneOperatory,
      string _prednastavitOperator,
      string _hodnotaKPredvyplneni): base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplneni)
    {
      this.Init();
    }

    /// <summary>
    /// Po nacteni dat vybere v ciselniku prvni kapitolu s implicitni = 1.
    /// </summary>
    /// <param name="table"></param>
    protected override void AfterLoad(DataTable table)
    {
      // The base handling runs first, then the table is searched. When several rows have
      // implicitni = 1, the first in table order wins. With none, Key is left as it was.
      base.AfterLoad(table);
      DataRow[] rowsImplicitni = table.Select("implicitni = 1");
      if (rowsImplicitni.Length > 0)
      {
        this.Key = rowsImplicitni[0]["id"].ToString();
      }
    }

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

	  #endregion
  }
}
