/*
 * Puts many kinds of data objects behind one cursor-style navigator, so callers can read records
 * and fields the same way whatever the source is. CreateNavigator chooses a concrete navigator
 * from the object's runtime type. Subclasses supply the cursor members: Current, MoveNext, Reset,
 * HasMoreItems, RecordNumber and FirstRecord. Field reads go through ValidRecord, which falls back
 * to FirstRecord when Current is null. A dotted path is resolved by chaining one field navigator
 * per segment.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace JalveVex.Reporting.Data
{
	abstract internal class DataNavigator
	{
		private bool propogateMode = false;
        private string name = String.Empty;
		
		public abstract object Current
		{
			get;
		}
        public abstract void MoveNext();
		public abstract void Reset();
        public abstract bool HasMoreItems
        {
            get;
        }
        public abstract int RecordNumber
        {
            get;
        }
        public abstract object FirstRecord
        {
            get;
        }

		static public DataNavigator CreateNavigator( object dataObject )
		{
			// Field and child lookups reach this check too, so a null field value comes back as a
			// DataNavigationException rather than a navigator.
			if( dataObject == null )
				throw new DataNavigationException( "","Can't create navigator for null", null );

			// The order of these tests matters. IDataSource comes first, so a custom source
			// supplies its own navigator even if it is also a list. A DataTable is read through
			// its DefaultView. A string is excluded because it is IEnumerable and would otherwise
			// be walked character by character. Anything else becomes a single-object navigator.
			if( dataObject is IDataSource )
				return ( dataObject as IDataSource ).GetDataNavigator();

			else if( dataObject is DataSet )
				return new DataSetDataNavigator( dataObject );

			else if( dataObject is DataView )
				return new DataTableDataNavigator( dataObject as DataView );

			else if( dataObject is DataTable )
				return new DataTableDataNavigator( ( dataObject as DataTable ).DefaultView );

			else if( ( dataObject is IListSource || dataObject is IEnumerable ) &&
				!( dataObject is string ) )
				return new ListNavigator( dataObject );
			else
				return new SingleObjectDataNavigator( dataObject );
		}
		static public DataNavigator CreateRangeNavigator( int recordsNumber )
		{
			return new RangeDataNavigator( recordsNumber );
		}

		public virtual DataNavigator GetFieldNavigator( string name )
		{
			// ValidRecord is null only when both Current and FirstRecord are null.
			if( ValidRecord != null )
			{
				try
				{
					// Any failure here is rethrown with the field name attached, including an
					// unknown field or a null value reaching CreateNavigator.
					return CreateNavigator( GetRecordFieldValue( name, ValidRecord ) );
				}
				catch( Exception ex )
				{
					throw new DataNavigationException( name,"Data source is empty. Can get field " + name, ex );
				}
			}
			throw new DataNavigationException( name, "Data source is empty. Can get field " + name, null );
		}
		
		public object ValidRecord
		{
			get
			{
				if( Current != null )
					return Current;
				else
					return FirstRecord;
			}
		}

		public static object GetRecordFieldValue( string name, object obj )
		{
			// A null record yields null instead of throwing, so an absent record reads as a null
			// field.
			if( obj == null )
				return null;

			PropertyDescriptorCollection fields = TypeDescriptor.GetProperties( obj );
			// The lookup ignores case, so "name" matches a property called Name.
			PropertyDescriptor field = fields.Find( name, true );
			if( field == null )
				throw new Exception( "Can't find field " + name );
			return field.GetValue( obj );
		}

		/// <summary>
		/// For example, "Customer.Address.City" creates three field navigators, each reading from
		/// the previous one's ValidRecord, and returns the last one's ValidRecord. A null navigator
		/// at any step ends the walk with null.
		/// </summary>
		public object GetFieldValue( string path )
		{
			DataNavigator nav = this;
			foreach( string name in path.Split( '.' ) )
			{
				nav = nav.GetFieldNavigator( name );
				if( nav == null )
					return null;
			}
			return nav.ValidRecord;
		}
		
		public object this[ string path ]
		{
			get
			{
				return GetFieldValue( path );
			}
		}

		public bool PropogateMode
		{
			get
			{
				return propogateMode;
			}
			set
			{
				propogateMode = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public static DataNavigator[] GetRecordChildNavigators( object record )
		{
            DataNavigator[] navs;

            if( record != null )
            {

                // Only browsable properties become children. A property whose value is null makes
                // CreateNavigator throw.
                PropertyDescriptorCollection pds = TypeDescriptor.GetProperties( record, new Attribute[] { BrowsableAttribute.Yes } );

                navs = new DataNavigator[ pds.Count ];

                int i = 0;
                 
                foreach( PropertyDescriptor pd in pds )
                {
                    navs[i] = DataNavigator.CreateNavigator( pd.GetValue( record ) );
                    // i advances only after Name is set, so each navigator carries the name of the
                    // property it was built from.
                    navs[i++].Name = pd.Name;
                }

            }
            else
            {
                navs = new DataNavigator[0];
            }

            return navs;
		}

		public virtual DataNavigator[] GetChildNavigators()
		{
			// Children come from ValidRecord, so before the first move they reflect the first
			// record.
			return GetRecordChildNavigators( ValidRecord );
		}

        /// <summary>
        /// Finds the properties of the items a type holds. For a typed array these are the element
        /// type's properties. Otherwise, an int indexer named Item returning something other than
        /// object supplies them, so List&lt;Order&gt; yields Order's properties.
        /// </summary>
        static public PropertyDescriptorCollection GetTypePropertiesDescriptors( Type type )
        {
            if( type.IsSubclassOf( typeof( Array ) ) && type.GetElementType() != typeof( object ) )
            {
                return TypeDescriptor.GetProperties( type.GetElementType() ); 
            }
            else
            {
                PropertyInfo prop = type.GetProperty( "Item", new Type[] { typeof( int ) } );
                if( prop != null && prop.PropertyType != typeof( object ) )
                {
                    return TypeDescriptor.GetProperties( prop.PropertyType );
                }
                else
                {
					if( type.IsSubclassOf( typeof( IEnumerable ) ) )
						return new PropertyDescriptorCollection(null);

                    return TypeDescriptor.GetProperties( type );
                }
            }
        }
	}

}
