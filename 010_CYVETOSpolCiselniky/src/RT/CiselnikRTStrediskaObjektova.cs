/*
 * After the generated setup, sets Aktual and switches to tree-view display. Nodes are labelled by
 * treeViewText, with parent links taken from the base's IDParentTreeView.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RT
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikRTStrediskaObjektova")]
    public partial class CiselnikRTStrediskaObjektova: CiselnikRTStrediskaObjektovaGen
    { 
        protected override void InitializeFromMDA()
        {
            base.InitializeFromMDA();
            this.Aktual = true;
            this.DisplayFieldTreeView = "treeViewText";
            this.ZpusobZobrazeni = ZpusobZobrazeniEnum.TreeView;
        }
    }
}
