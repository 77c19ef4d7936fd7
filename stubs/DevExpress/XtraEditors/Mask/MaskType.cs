// Stand-in for DevExpress.XtraEditors.Mask.MaskType (DevExpress WinForms): None, or Regular (EditMask is a regular expression the whole text must match).
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Regular
    }
}
