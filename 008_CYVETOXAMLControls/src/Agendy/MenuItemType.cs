namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Druh polozky menu XAML agendy (a druh formulare detailu, IDetailForm.ItemType). Volajici pouzivaji
    /// vice nazvu tehoz druhu; aliasy maji stejnou hodnotu.
    /// </summary>
    public enum MenuItemType
    {
        Normalni = 0,
        Normal = Normalni,
        STANDARD = Normalni,
        AvPrastaPolozka = Normalni,
        Vse = Normalni,
        Item = 1,
        ItemMenu = Item,
        USER = Item,
        Action = 2,
        Procedure = Action,
        AddNew = 3,
        Add = AddNew,
        ItemAdd = AddNew,
        NEW = AddNew,
        Vloz = AddNew,
        AddForm = AddNew,
        Edit = 4,
        ItemEdit = Edit,
        UPDATE = Edit,
        viewDetails = 5,
        DetailForm = viewDetails,
        librarysys = 6,
        NoObject = 7,
        Delete = 8,
        Print = 9,
        PrintHistory = 10,
        Refresh = 11,
        RefreshCriteria = 12,
        Nothing = 13,
    }
}
