namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Po jake akci se plni data do editacniho formulare: podle ni se vytvori novy, klonovany
    /// nebo nacteny obchodni objekt.
    /// </summary>
    public enum DataDoFormuPoAkciEnum
    {
        Edit = 0,
        EditForm_PridatCistyObjekt,
        EditForm_PodleObjektuVFormulari,
        EditForm_PridatObjektAZavritEditForm
    }
}
