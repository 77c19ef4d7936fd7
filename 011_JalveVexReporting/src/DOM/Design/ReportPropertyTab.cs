/*
 * A property grid tab titled "Properties" that accepts any object and lists its properties through
 * ReportPropertyDescriptor, so edits reach the designer service. The context-aware GetProperties
 * stores the context before delegating, and the other overload uses whatever context was stored
 * last, null until then.
 */
namespace JalveVex.Reporting.DOM.Design
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms.Design;
	
	internal class ReportPropertyTab :System.Windows.Forms.Design.PropertyTab
	{
		private ITypeDescriptorContext context=null;

		public ReportPropertyTab()
		{
		}
		public override string TabName
		{
			get
			{
				return "Properties";
			}
		}

		/// <summary>
		/// Reads the embedded bitmap resource; returns null when it is not found.
		/// </summary>
		private static Bitmap LoadBitmap()
		{
			Stream stream=typeof(ReportPropertyTab).Assembly.GetManifestResourceStream
				("JalviRia.JalveVex.Reporting.DOM.Design.ReportPropertyTab.bmp");
			Bitmap b=null;
			if (stream!=null)
			{
				b=new Bitmap(stream);
				stream.Close();
			}
			return b;
		}

		public override Bitmap Bitmap
		{
			get
			{
				
				Bitmap b=LoadBitmap();
				// A new 16x16 bitmap is made on each access, with the resource image drawn at its
				// top-left corner, so larger images are cropped.
				Bitmap one =new Bitmap(16,16);
				Graphics g=Graphics.FromImage(one);
				g.DrawImage(b,0,0);
				g.Dispose();
					return one;
			}
		}

		public override bool CanExtend(object extendee)
		{
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
		{
			return ReportPropertyDescriptor.GetProperties(component,attributes,context);
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object component, Attribute[] attributes)
		{
			this.context=context;
			return GetProperties(component,attributes);
		}

		
	}
}
