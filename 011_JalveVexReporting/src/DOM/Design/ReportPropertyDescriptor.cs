/*
 * Wraps each browsable property of a component so that changes made in a property grid are
 * reported to the report designer. Every member forwards to the wrapped descriptor, except
 * SetValue and ResetValue: they read the old value, apply the change, then pass both values to
 * IReportDesignerService.ObjectPropertyChanged, found through the stored context. GetProperties
 * and GetChildProperties keep only browsable properties and wrap each one, so nested expandable
 * properties report their changes too.
 */
namespace JalveVex.Reporting.DOM.Design
{
	using System;
	using System.ComponentModel;
	using JalveVex.Reporting.Designer;
	
	internal class ReportPropertyDescriptor:PropertyDescriptor 
	{
		private PropertyDescriptor underlyingProperty;
		private ITypeDescriptorContext context;

		public ReportPropertyDescriptor(PropertyDescriptor
			underlyingProperty,ITypeDescriptorContext context):base(underlyingProperty.Name,new Attribute[0])
		{
			this.underlyingProperty=underlyingProperty;
			this.context=context;
		}

		public override string Name
		{
			get
			{
				return underlyingProperty.Name;
			}
		}

		/// <summary>
		/// Always true because the collections built here already keep only browsable properties.
		/// </summary>
		public override bool IsBrowsable
		{
			get
			{
				return true;
			}
		}

		public override string DisplayName
		{
			get
			{
				return underlyingProperty.DisplayName;
			}
		}

		public override string Category
		{
			get
			{
				return underlyingProperty.Category;
			}
		}

		public override Type ComponentType
		{
			get
			{
				return underlyingProperty.ComponentType;
			}
		}


		public override Type PropertyType
		{
			get
			{
				return underlyingProperty.PropertyType;
			}
		}


		public override bool IsReadOnly
		{
			get
			{
				return underlyingProperty.IsReadOnly;
			}
		}

		public override bool CanResetValue(object component)
		{
			return underlyingProperty.CanResetValue(component);
		}

		/// <summary>
		/// With no context or no designer service the change is applied without notice; the notice
		/// always comes after the write.
		/// </summary>
		private void RaisePropertyChanged(object component,object oldValue,object newValue)
		{
			if (context!=null)
			{
				IReportDesignerService service=(IReportDesignerService)
					context.GetService(typeof(IReportDesignerService));
				if (service!=null)
				{
					service.ObjectPropertyChanged(component,Name,oldValue,newValue);
				}
			}
		}

		public override void ResetValue(object component)
		{
			object oldValue=underlyingProperty.GetValue(component);
			underlyingProperty.ResetValue(component);
			// The value after a reset is not known in advance, so it is read back.
			object newValue=underlyingProperty.GetValue(component);
			RaisePropertyChanged(component,oldValue,newValue);
		}

		public override object GetValue(object component)
		{			
			return underlyingProperty.GetValue(component);
		}

		public override void SetValue(object component, object value)
		{
			object oldValue=underlyingProperty.GetValue(component);
			underlyingProperty.SetValue(component,value);
			// Passes the value as given rather than reading it back.
			RaisePropertyChanged(component,oldValue,value);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return underlyingProperty.ShouldSerializeValue(component);
		}

		public override object GetEditor(Type editorBaseType)
		{
			return underlyingProperty.GetEditor(editorBaseType);
		}
		
		public override AttributeCollection Attributes
		{
			get
			{
				return underlyingProperty.Attributes;
			}
		}

		public override TypeConverter Converter
		{
			get
			{
				return underlyingProperty.Converter;
			}
		}

		public override string Description
		{
			get
			{
				return underlyingProperty.Description;
			}
		}
		/// <summary>
		/// Wraps every descriptor in the same order, all sharing one context.
		/// </summary>
		private static PropertyDescriptorCollection GetPropertiesInternal
			(PropertyDescriptorCollection basic,ITypeDescriptorContext context)
		{
			PropertyDescriptor[] result=new PropertyDescriptor[basic.Count];
			int index=0;
			foreach(PropertyDescriptor prop in basic)
			{
				result[index]=new ReportPropertyDescriptor(prop,context);
				index++;
			}
			return new PropertyDescriptorCollection(result);
		}

		public static PropertyDescriptorCollection GetProperties
			(object component,Attribute[] attributes,ITypeDescriptorContext context)
		{
			PropertyDescriptorCollection basic;
			// The attributes argument is not used; the filter is always BrowsableAttribute.Yes.
			basic=TypeDescriptor.GetProperties(component,new Attribute[]{BrowsableAttribute.Yes});
			return GetPropertiesInternal(basic,context);
		}

		public override PropertyDescriptorCollection GetChildProperties(object component, Attribute[] attributes)
		{
			PropertyDescriptorCollection basic=underlyingProperty.GetChildProperties(component,new Attribute[]{BrowsableAttribute.Yes});
			return GetPropertiesInternal(basic,context);
		}
	}
}
