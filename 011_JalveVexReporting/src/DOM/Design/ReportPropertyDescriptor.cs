namespace JalveVex.Reporting.DOM.Design
{
	using System;
	using System.ComponentModel;
	using JalveVex.Reporting.Designer;
	
	/// <summary>
	/// Forwards everything to the wrapped descriptor except IsBrowsable, which is always true, and
	/// SetValue and ResetValue, which also notify the designer service.
	/// </summary>
	internal class ReportPropertyDescriptor:PropertyDescriptor 
	{
		private PropertyDescriptor underlaingProperty;
		private ITypeDescriptorContext context;

		public ReportPropertyDescriptor(PropertyDescriptor
			underlaingProperty,ITypeDescriptorContext context):base(underlaingProperty.Name,new Attribute[0])
		{
			this.underlaingProperty=underlaingProperty;
			this.context=context;
		}

		public override string Name
		{
			get
			{
				return underlaingProperty.Name;
			}
		}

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
				return underlaingProperty.DisplayName;
			}
		}

		public override string Category
		{
			get
			{
				return underlaingProperty.Category;
			}
		}

		public override Type ComponentType
		{
			get
			{
				return underlaingProperty.ComponentType;
			}
		}


		public override Type PropertyType
		{
			get
			{
				return underlaingProperty.PropertyType;
			}
		}


		public override bool IsReadOnly
		{
			get
			{
				return underlaingProperty.IsReadOnly;
			}
		}

		public override bool CanResetValue(object component)
		{
			return underlaingProperty.CanResetValue(component);
		}

		private void RaisePropertyChanged(object component,object oldValue,object newValue)
		{
			// Without a context or a registered IReportDesignerService, changes go through with no
			// notification.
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
			// The value after a reset is not known in advance, so it is read both before and
			// after.
			object oldValue=underlaingProperty.GetValue(component);
			underlaingProperty.ResetValue(component);
			object newValue=underlaingProperty.GetValue(component);
			RaisePropertyChanged(component,oldValue,newValue);
		}

		public override object GetValue(object component)
		{			
			return underlaingProperty.GetValue(component);
		}

		public override void SetValue(object component, object value)
		{
			object oldValue=underlaingProperty.GetValue(component);
			underlaingProperty.SetValue(component,value);
			// The new value reported is the argument passed in, not a value read back after
			// setting.
			RaisePropertyChanged(component,oldValue,value);
		}

		public override bool ShouldSerializeValue(object component)
		{
			return underlaingProperty.ShouldSerializeValue(component);
		}

		public override object GetEditor(Type editorBaseType)
		{
			return underlaingProperty.GetEditor(editorBaseType);
		}
		
		public override AttributeCollection Attributes
		{
			get
			{
				return underlaingProperty.Attributes;
			}
		}

		public override TypeConverter Converter
		{
			get
			{
				return underlaingProperty.Converter;
			}
		}

		public override string Description
		{
			get
			{
				return underlaingProperty.Description;
			}
		}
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
			// Only properties marked Browsable(true) are listed. Each is wrapped with the same
			// context.
			basic=TypeDescriptor.GetProperties(component,new Attribute[]{BrowsableAttribute.Yes});
			return GetPropertiesInternal(basic,context);
		}

		public override PropertyDescriptorCollection GetChildProperties(object component, Attribute[] attributes)
		{
			// Nested properties are wrapped as well, so edits inside an expanded property also
			// notify the designer.
			PropertyDescriptorCollection basic=underlaingProperty.GetChildProperties(component,new Attribute[]{BrowsableAttribute.Yes});
			return GetPropertiesInternal(basic,context);
		}
	}
}
