using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Popisuje seznamovou vlastnost pro kopirovani: typ kolekce, rozhrani polozek, jehoz vlastnosti se
    /// kopiruji, a typ, ktery se pro kazdou polozku vytvori.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class PropertiesCopierItemsAttribute : System.Attribute
    {
        public PropertiesCopierItemsAttribute(Type collectionType, Type itemInterfaceType, Type itemType)
        {
            CollectionType = collectionType;
            ItemInterfaceType = itemInterfaceType;
            ItemType = itemType;
        }

        public Type CollectionType { get; private set; }

        public Type ItemInterfaceType { get; private set; }

        public Type ItemType { get; private set; }
    }
}
