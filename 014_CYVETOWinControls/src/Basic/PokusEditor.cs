/*
 * Design-time type editor. If the context holds an instance and the provider gives an editor
 * service, EditValue shows a message and returns the value prefixed with "Bla"; otherwise the
 * value comes back unchanged.
 */
namespace CYVETO.WinControls.Basic
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.Data.Design;
	using System.Drawing.Design;

	public class PokusEditor : System.Drawing.Design.UITypeEditor
	{
		public PokusEditor()
		{}
		
		private IWindowsFormsEditorService edSvc = null;
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if (context != null && context.Instance != null && provider != null) 
			{
				this.edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (this.edSvc != null) 
				{
					AvMessageBox.Show("Bla");
					value = "Bla" + value.ToString();
				}
			}
			return value;
		}
		
		/// <summary>
		/// Modal only when the context has an instance; otherwise the base style.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			if (context != null && context.Instance != null) 
			{
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}
	}
}
