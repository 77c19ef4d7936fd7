/*
 * Two navigators that hold no records: Current and FirstRecord are null, HasMoreItems is false,
 * RecordNumber is 0, and MoveNext and Reset do nothing. They only describe structure.
 * GetChildNavigators builds one child per property, named after that property, and each child can
 * expand one level further when asked. TypedListNavigator asks its ITypedList for item properties;
 * TypeNavigator reads a Type's property descriptors through GetTypePropertiesDescriptors.
 */
using System;
using System.ComponentModel;

namespace JalveVex.Reporting.Data
{
  /// <summary>
  /// Enumerates an ITypedList object
  /// </summary>
  internal class TypedListNavigator : DataNavigator
  {
    private ITypedList typedList;
    private PropertyDescriptor descriptor;

    public TypedListNavigator(ITypedList typedList, PropertyDescriptor descriptor)
    {
      this.typedList = typedList;
      this.descriptor = descriptor;
    }

    public override object Current
    {
      get { return null; }
    }

    public override object FirstRecord
    {
      get { return null; }
    }

    public override void MoveNext()
    {
    }

    public override void Reset()
    {
    }

    public override bool HasMoreItems
    {
      get { return false; }
    }

    public override int RecordNumber
    {
      get { return 0; }
    }

    public override DataNavigator[] GetChildNavigators()
    {
      // Passing this navigator's descriptor as a one-item accessor list asks the typed list for
      // the properties of the items reached through that property. Only this descriptor is passed,
      // not those of any parent navigators, and each result becomes another TypedListNavigator on
      // the same list.
      PropertyDescriptorCollection properties = typedList.GetItemProperties(new PropertyDescriptor[] { descriptor });
      DataNavigator[] child = new DataNavigator[properties.Count];
      int i = 0;
      foreach (PropertyDescriptor prop in properties)
      {
        child[i] = new TypedListNavigator(typedList, prop);
        child[i++].Name = prop.Name;
      }
      return child;
    }
  }

  /// <summary>
  /// Enumerates "itemType" Type
  /// </summary>
  internal class TypeNavigator: DataNavigator
  {
    private Type itemType;

    public TypeNavigator(Type itemType)
    {
      this.itemType = itemType;
    }

    public Type ItemType
    {
      get { return itemType; }
    }

    public override object Current
    {
      get { return null; }
    }

    public override object FirstRecord
    {
      get { return null; }
    }

    public override void MoveNext()
    {
    }

    public override void Reset()
    {
    }

    public override bool HasMoreItems
    {
      get { return false; }
    }

    public override int RecordNumber
    {
      get { return 0; }
    }

    public override DataNavigator[] GetChildNavigators()
    {
      PropertyDescriptorCollection properties
        = GetTypePropertiesDescriptors(itemType);
      DataNavigator[] child = new DataNavigator[properties.Count];
      int i = 0;
      foreach (PropertyDescriptor prop in properties)
      {
        // Children are built from each property's declared type, one level per call, so deeper
        // levels exist only once GetChildNavigators is called on them.
        child[i] = new TypeNavigator(prop.PropertyType);
        child[i++].Name = prop.Name;
      }
      return child;
    }
  }
}
