using System;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Data;

namespace JalveVex.Reporting.Designer
{
	/// <summary>
	/// A report designer service provides report designer infomation for other UI
	/// components.
	/// </summary>
	public interface IReportDesignerService: IServiceProvider, IMeasureUnitService
	{
		/// <summary>
		/// Gets the document object in the designer.
		/// </summary>
		Document Document { get; }

		/// <summary>
		/// Gets and sets the data source manager.
		/// </summary>
		IDataSourceManager DataSourceManager { get; set; }

		/// <summary>
		/// Gets the current selected control.
		/// </summary>
		ReportControl ReportControl { get; }

		/// <summary>
		/// Notifies a binding change for the specified object.
		/// </summary>
		/// <param name="component"> The object of the binding change. </param>
		/// <param name="name">The name property.</param>
		/// <param name="oldValue"> The old value for the binding change. </param>
		/// <param name="newValue"> The new value for the binding change. </param>
		void ObjectBindingChanged(object component, string name, string oldValue, string newValue);

		/// <summary>
		/// Notifies a property change for the specified object.
		/// </summary>
		/// <param name="component"> The object of the property change. </param>
		/// <param name="name">The name property.</param>
		/// <param name="oldValue"> The old value for the property change. </param>
		/// <param name="newValue"> The new value for the property change. </param>
		void ObjectPropertyChanged(object component, string name, object oldValue, object newValue);
	}
}
