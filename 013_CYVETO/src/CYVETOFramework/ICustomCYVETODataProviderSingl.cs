namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zdroj dat seznamu, ktery ma vlastni cteni dat (napr. historie zaznamu cte radky jen pro zvolene id);
    /// podle tohoto rozhrani se takovy zdroj pozna mezi ostatnimi IDataSource.
    /// </summary>
    public interface ICustomCYVETODataProviderSingl
    {
    }
}
