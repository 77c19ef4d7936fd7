// Part of the DevExpress stand-in (DevExpress.XtraEditors.Registrator): the registered names of the editor kinds, which RepositoryItem.EditorTypeName gives.
namespace DevExpress.XtraEditors.Registrator
{
    internal static class EditorNames
    {
        public const string BaseEdit = "BaseEdit";
        public const string TextEdit = "TextEdit";
        public const string ButtonEdit = "ButtonEdit";
        public const string DateEdit = "DateEdit";
        public const string LookUpEdit = "LookUpEdit";
        public const string CheckEdit = "CheckEdit";
    }
}
