/*
 * Pairs a name with any object and renders it as text for display: "name = X", where X is the
 * item's site name if it is a sited component and otherwise its ToString(); with no item only the
 * name shows.
 */
using System;
using JalveVex.Basics;
using JalveVex.Basics.Utils;
using System.Windows.Forms ;
using System.ComponentModel;
namespace JalveVex.Reporting.Components
{
	//This class designed to help user refer inner components (DataList, for example)
   [TypeConverter(typeof(UniTypeConverter))]
	internal class ObjectPointer{
		string name=String.Empty;
		object item=null;
		public ObjectPointer() {}
      [AutoConstructor(AutoConstructorKind.Special)]
      public ObjectPointer([ConstructorParam("Name")] string name, [ConstructorParam("Item")]object item ) {
         this.name=name; this.item=item;
      }
		public string Name{
			get{return name;}
			set{name=value;}
		}
      public object Item{
			get{return item;}
			set{item=value;}
      }
      public override string ToString() 
      {
         if( item!=null ){
            string txt= item.ToString();
               // The site name wins over ToString(), so a sited component shows under its site
               // name.
               if( item is IComponent && (item as IComponent).Site!=null) 
                  txt= (item as IComponent).Site.Name;
                  return  name + " = " + txt;
         }else 	return  name;
      }
	}
}
