using System;
using System.Collections;
using System.ComponentModel;

namespace JalveVex.Reporting.Data
{
  /// <summary>
  /// Enumerates any objects that implements IList interface: ArrayList, Array, ...
  /// </summary>
  internal class ListNavigator: DataNavigator
  {
    /// <summary>
    /// The navigator reads one record ahead: "next" is the record the following MoveNext makes
    /// current, "hasMore" says whether "next" is still unconsumed, and "nextHasMore" says whether
    /// another record follows it.
    /// </summary>
    private object dataObject;
    private object current;
    private object next;
    private bool hasMore;
    private bool nextHasMore;
    private int count;

    private IEnumerator enumerator;

    /// <summary>
    /// Creates listNavigator object for "dataObject"
    /// "dataObject" should implement "IList" or "IListSource" interface 
    /// </summary>
    /// <param name="dataObject"></param>
    public ListNavigator(object dataObject)
    {
      this.dataObject = dataObject;
      // CreateEnumerator must run before Reset, because Reset uses the enumerator.
      CreateEnumerator();
      Reset();
    }


    /// <summary>
    /// enumerating object
    /// </summary>
    public object DataObject
    {
      get { return dataObject; }
    }

    public override object Current
    {
      // In propagate mode every accessor answers for the look-ahead record, one step past the
      // normal position.
      get { if (PropogateMode) return next; else return current; }
    }

    public override object FirstRecord
    {
      get { return next; }
    }

    /// <summary>
    /// For [A, B]: after Reset, next=A and hasMore=true. The first MoveNext makes current=A and
    /// next=B. The second makes current=B and hasMore=false. Once hasMore is false, the enumerator
    /// is no longer advanced and next keeps its last value.
    /// </summary>
    public override void MoveNext()
    {
      count++;
      current = next;
      hasMore = nextHasMore;
      if (hasMore)
      {
        next = enumerator.Current;
        nextHasMore = enumerator.MoveNext();
      }
    }

    public override void Reset()
    {
      count = 0;
      enumerator.Reset();
      // On an empty list hasMore is false, and next is left at whatever it held before.
      hasMore = enumerator.MoveNext();
      current = null;
      if (hasMore)
      {
        next = enumerator.Current;
        nextHasMore = enumerator.MoveNext();
      }
    }

    public override bool HasMoreItems
    {
      get { if (PropogateMode) return nextHasMore; else return hasMore; }
    }

    /// <summary>
    /// Creates an IEnumerator for object.
    /// </summary>
    private void CreateEnumerator()
    {
      // A DataTable or DataSet is an IListSource, so its GetList result is what gets enumerated.
      // The cast throws if that result is not IEnumerable.
      object ds = dataObject;
      // * datasource implements IListSource interface
      if (dataObject is IListSource)
         ds = ((IListSource)dataObject).GetList();
      
      enumerator = ((IEnumerable)ds).GetEnumerator();
    }


    public override int RecordNumber
    {
      // count equals the number of MoveNext calls since Reset, so it is the 1-based number of
      // "current". Propagate mode adds one to match "next".
      get { if (PropogateMode) return count + 1; else return count; }
    }


    public override DataNavigator[] GetChildNavigators()
    {
      DataNavigator[] child = base.GetChildNavigators();
      // Child navigators are only built here when the base supplies none.
      if (child.Length == 0)
      {
        // at first, we should check if the object implements IList or IListSource
        // and return underlying list,
        // Otherwise the compond nested data sources will not work.
        object ds = dataObject;
        if (dataObject is IListSource)
          ds = ((IListSource)dataObject).GetList();

        // * datasource implements ITypedList interface
        if (ds is ITypedList)
        {
          // Passing null asks for the properties of the list's items.
          PropertyDescriptorCollection properties
            = ((ITypedList)ds).GetItemProperties(null);
          child = new DataNavigator[properties.Count];
          int i = 0;
          foreach (PropertyDescriptor property in properties)
          {
            child[i] = new TypedListNavigator((ITypedList)ds, property);
            // i is advanced only after the name is set, so both lines address the same slot.
            child[i++].Name = property.Name;
          }
        }

        else
        {
          // the datasource needs just a Type
          PropertyDescriptorCollection properties
            = DataNavigator.GetTypePropertiesDescriptors(ds.GetType());
          child = new DataNavigator[properties.Count];
          int i = 0;
          foreach (PropertyDescriptor property in properties)
          {
            child[i] = new TypeNavigator(property.PropertyType);
            child[i++].Name = property.Name;
          }
        }
      }
      
      return child;
    }
  }

  /// <summary>
  /// Custom navigator for DataTable's records. 
  /// </summary>
  internal class DataTableDataNavigator : ListNavigator
  {
    private System.Data.DataView dataView;

    public DataTableDataNavigator(System.Data.DataView dataView)
      : base(dataView)
    {
      this.dataView = dataView;
    }

    public override DataNavigator GetFieldNavigator(string name)
    {
      // With no record to read, field lookup falls back to the base navigator.
      if (ValidRecord != null)
      {
        // check DataRelations
        System.Data.DataRowView row = (System.Data.DataRowView)this.ValidRecord;
        System.Data.DataRelation rel = row.Row.Table.DataSet == null ? null : row.Row.Table.DataSet.Relations[name];
        // A relation whose name equals the requested name takes precedence over a column of that
        // name. The relation yields a navigator over the current row's child rows.
        if (rel != null)
        {
          return new DataTableDataNavigator(row.CreateChildView(rel));
        }

        else return new DataFieldNavigator(row.Row, name, row[name]);
      }
      
      else 
        return base.GetFieldNavigator(name);
    }
  }
}
