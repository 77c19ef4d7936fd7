// Stand-in for DevExpress.Xpf.Editors.EditorLocalizer (DevExpress WPF): the editors' texts; the project sets its EditorLocalizerCZ as Active.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Editors
{
    public class EditorLocalizer : XtraLocalizer<EditorStringId>
    {
    }
}
