/*
 * Sets up a lookup that displays nazevProjektovaSlozka with popisProjektovaSlozka as the detail.
 * Both popup columns are 80 wide. KeyField is id here, but the subclass replaces it. The cache id
 * cSSProjektovaSlozkaOpravneniFM differs from the Init name cSSProjektovaSlozkaOpravneniFMAgenda.
 */
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
#region region pro PRO multikontriku (sdilena data)

using System.Data.SqlClient;
using System.Windows;
using CYVETO.XAMLControls.Custom;
#endregion
 
namespace CYVETO.SpolCiselniky.SS
{
  public class CiselnikSSProjektovaSlozkaOpravneniFMGen : CYVETOCiselnik
  {
    /// <summary>
    /// Forwards all three arguments unchanged to the base constructor.
    /// </summary>
    public CiselnikSSProjektovaSlozkaOpravneniFMGen( string _povoleneOperatory, string _prednastavitOperator,
              string _hodnotaKPredvyplnen)
      : base( _povoleneOperatory, _prednastavitOperator,
              _hodnotaKPredvyplnen )
    {

    }
    public CiselnikSSProjektovaSlozkaOpravneniFMGen()
    {
    }

    
    protected override void InitializeFromMDA()
    {
      KeyField = "id";
      DisplayField = "nazevProjektovaSlozka";
      this.AddPopupColumn("nazevProjektovaSlozka", "Název", 80);
      DetailField = "popisProjektovaSlozka";
      this.AddPopupColumn("popisProjektovaSlozka", "Popis", 80);
      this.IDProCache = "cSSProjektovaSlozkaOpravneniFM";
      this.Init("cSSProjektovaSlozkaOpravneniFMAgenda");
    }
  }
}
