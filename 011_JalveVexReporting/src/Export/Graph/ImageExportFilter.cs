using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Rendering;
using JalveVex.Reporting.Components;

namespace JalveVex.Reporting.Export.Graph
{
	/// <summary>
	/// Base class for all image export filters
	/// </summary>
	public abstract class ImageExportFilter: ExportFilter
	{
		/// <summary>
		/// Specific functionality for par page
		/// </summary>
		/// <param name="page"></param>
		/// <param name="fileName"></param>
		protected abstract void ExportPage(Page page, string fileName);

		/// <summary>
		/// Do export
		/// </summary>
		private void DoExport(Document document, string fileName)
		{
			// Page files are numbered from 1 in document order. A document with no pages writes no
			// files.
			int number = 1;
			foreach(Page page in document.Pages)
			{
				// The folder and base name of fileName are kept, and the filter extension replaces the
				// one given. For "out/report.dat" with an extension of gif, the pages become
				// "out/report_1.gif", "out/report_2.gif" and so on.
				string pageFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fileName), System.IO.Path.GetFileNameWithoutExtension(fileName)+ "_"+(number++).ToString()+"."+GetFilterFileExtension());
				ExportPage(page,pageFileName);
			}
		}

		/// <summary>
		/// Export
		/// </summary>
		/// <param name="document"></param>
		/// <param name="fileName"></param>
		/// <param name="showDialog"></param>
		public override void Export(Document document, string fileName,bool showDialog)
		{
			DoExport(document,fileName);
		}

    /// <summary>
    /// Show dialogs
    /// </summary>
		public override void ShowDialog()
		{
		}
	}


	/// <summary>
	/// Base class for all bitmap export filters
	/// </summary>
	public abstract class BitmapImageExportFilter: ImageExportFilter
	{
		/// <summary>
		/// Return image format
		/// </summary>
		/// <returns></returns>
		protected abstract ImageFormat GetImageFormat();

		/// <summary>
		/// Export page
		/// </summary>
		/// <param name="page"></param>
		/// <param name="fileName"></param>
		protected override void ExportPage(Page page, string fileName)
		{
			
			int Dpi = 96;

			// Page sizes are in document units of 1/300 inch and are scaled to pixels at 96 dpi,
			// with truncation. A 2550 x 3300 page (8.5 x 11 in) gives an 816 x 1056 bitmap.
			int pageWidth = (int)(page.Size.Width/300.0f*Dpi);
			int pageHeight = (int)(page.Size.Height/300.0f*Dpi);

			Bitmap outImage = new Bitmap(pageWidth, pageHeight);

			using(Graphics gr = Graphics.FromImage(outImage)) 
			{
				// Drawing uses the same 1/300 inch units as the page model, so page coordinates
				// need no conversion.
				gr.PageUnit = GraphicsUnit.Document;

				Brush bkgBrush = Brushes.White;

				RectangleF bounds = (RectangleF)page.Bounds;
			  // The background is filled before the page paints, so areas the page leaves empty
			  // come out white instead of staying transparent.
			  gr.FillRectangle(bkgBrush,0f,0f,bounds.Width,bounds.Height);

			  page.Paint(new PaintArguments(gr,default(VectorRect)));
			} // using

			// The bitmap is saved only after the Graphics is released, and it is disposed after
			// saving.
			outImage.Save(fileName, GetImageFormat());
			outImage.Dispose();
		}
	}


	/// <summary>
	/// The BMP export filter
	/// </summary>
	[ToolboxBitmap(typeof(BitmapExportFilter))]
	public class BitmapExportFilter: BitmapImageExportFilter
	{
		/// <summary>
		/// Default .ctor
		/// </summary>
		public BitmapExportFilter()
		{
		}

		/// <summary>
		/// .ctor used by Component Designer to register new component
		/// </summary>
		/// <param name="container">Container to be added to</param>
		public BitmapExportFilter(System.ComponentModel.IContainer container)
		{
			// Adding to the designer container lets the container dispose this filter with itself.
			// container must not be null.
			container.Add(this);
		}

		/// <summary>
		/// Return Graphics format
		/// </summary>
		/// <returns></returns>
		protected override ImageFormat GetImageFormat()
		{
			return ImageFormat.Bmp;
		}

		/// <summary>
		/// Return bitmap export filter factory
		/// </summary>
		/// <returns></returns>
		public override ExportFilterFactory GetFactory()
		{
			return BitmapExportFilterFactory.Factory;
		}
	}

	/// <summary>
	/// The bitmap export factory class
	/// </summary>
	public class BitmapExportFilterFactory: ExportFilterFactory
	{
		/// <summary>
		/// Only the Factory property creates an instance, so all filters of this type share one
		/// factory object.
		/// </summary>
		private BitmapExportFilterFactory()
		{
		}

		private static BitmapExportFilterFactory factory = null;

		/// <summary>
		/// Singleton instance of factory
		/// </summary>
		public static BitmapExportFilterFactory Factory
		{
			get
			{
				// Created on first access and kept for the lifetime of the process.
				if (factory == null)
					factory = new BitmapExportFilterFactory();
				return factory;
			}
		}

		/// <summary>
		/// Construct bitmap export filter
		/// </summary>
		/// <returns></returns>
		public override ExportFilter CreateFilter()
		{
			// Each call returns a new filter instance.
			return new BitmapExportFilter();
		}

		/// <summary>
		/// Return name of the filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterName()
		{
			return "Bmp export filter";
		}

		/// <summary>
		/// Return name of filter format filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFormat()
		{
			return "BMP";
		}

		/// <summary>
		/// Return name of filter file extension
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFileExtension()
		{
			return "bmp";
		}
	}

/// <summary>
/// Base class for all vector graph export filters
/// </summary>
public abstract class VectorImageExportFilter: ImageExportFilter
{
	/// <summary>
	/// Export page
	/// </summary>
	/// <param name="page"></param>
	/// <param name="fileName"></param>
	protected override void ExportPage(Page page, string fileName)
	{
		// The TextBox only supplies a screen device context. The metafile is created against it as
		// its reference device, which sets the resolution used while recording.
		System.Windows.Forms.TextBox txt = new System.Windows.Forms.TextBox();
    System.Drawing.Graphics grfx = txt.CreateGraphics();

		IntPtr refHdc = grfx.GetHdc();
    
		// EmfOnly writes classic EMF records and no EMF+ records.
		Metafile outmetafile = new Metafile(fileName, refHdc,EmfType.EmfOnly);
		
		Graphics gr = Graphics.FromImage(outmetafile);
		gr.PageUnit = GraphicsUnit.Document;
		Brush bkgBrush = Brushes.White;

		RectangleF bounds = (RectangleF)page.Bounds;
		gr.FillRectangle(bkgBrush,0f,0f,bounds.Width,bounds.Height);

		page.Paint(new PaintArguments(gr,default(VectorRect)));

		// The Graphics must be disposed before the metafile so that recording is complete.
		// Disposing the metafile then closes the file.
		gr.Dispose();

		outmetafile.Dispose();

    // The reference DC is released only after the metafile is closed, because recording used it.
    grfx.ReleaseHdc(refHdc);
    grfx.Dispose();

    txt.Dispose();
	}
}

/// <summary>
/// The Emf export filter
/// </summary>
[ToolboxBitmap(typeof(EmfExportFilter))]
public class EmfExportFilter: VectorImageExportFilter
{
	/// <summary>
	/// Default .ctor
	/// </summary>
	public EmfExportFilter()
		{
		}

	/// <summary>
	/// .ctor used by Component Designer to register new component
	/// </summary>
	/// <param name="container">Container to be added to</param>
	public EmfExportFilter(System.ComponentModel.IContainer container)
		{
			// Adding to the designer container lets the container dispose this filter with itself.
			container.Add(this);
		}


		/// <summary>
		/// Return emf export filter factory
		/// </summary>
		/// <returns></returns>
		public override ExportFilterFactory GetFactory()
		{
			return EmfExportFilterFactory.Factory;
		}
	}

	/// <summary>
	/// The emf export factory class
	/// </summary>
	public class EmfExportFilterFactory: ExportFilterFactory
	{
		/// <summary>
		/// Only the Factory property creates an instance, so all EMF filters share one factory.
		/// </summary>
		private EmfExportFilterFactory()
		{
		}

		private static EmfExportFilterFactory factory = null;

		/// <summary>
		/// Singleton instance of factory
		/// </summary>
		public static EmfExportFilterFactory Factory
		{
			get
			{
				// Created on first access and kept for the lifetime of the process.
				if (factory == null)
					factory = new EmfExportFilterFactory();
				return factory;
			}
		}

		/// <summary>
		/// Construct emf export filter
		/// </summary>
		/// <returns></returns>
		public override ExportFilter CreateFilter()
		{
			return new EmfExportFilter();
		}

		/// <summary>
		/// Return name of the filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterName()
		{
			return "Emf export filter";
		}

		/// <summary>
		/// Return name of filter format filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFormat()
		{
			return "Emf";
		}

		/// <summary>
		/// Return name of filter file extension
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFileExtension()
		{
			return "emf";
		}
	}

	/// <summary>
	/// The GIF export filter
	/// </summary>
	[ToolboxBitmap(typeof(GifExportFilter))]
	public class GifExportFilter: BitmapImageExportFilter
	{
		/// <summary>
		/// Default .ctor
		/// </summary>
		public GifExportFilter()
		{
		}

		/// <summary>
		/// .ctor used by Component Designer to register new component
		/// </summary>
		/// <param name="container">Container to be added to</param>
		public GifExportFilter(System.ComponentModel.IContainer container)
		{
			// Adding to the designer container lets the container dispose this filter with itself.
			container.Add(this);
		}

		/// <summary>
		/// Return Graphics format
		/// </summary>
		/// <returns></returns>
		protected override ImageFormat GetImageFormat()
		{
			return ImageFormat.Gif;
		}

		/// <summary>
		/// Return gif export filter factory
		/// </summary>
		/// <returns></returns>
		public override ExportFilterFactory GetFactory()
		{
			return GifExportFilterFactory.Factory;
		}
	}

	/// <summary>
	/// The gif export factory class
	/// </summary>
	public class GifExportFilterFactory: ExportFilterFactory
	{
		/// <summary>
		/// Only the Factory property creates an instance, so all GIF filters share one factory.
		/// </summary>
		private GifExportFilterFactory()
		{
		}

		private static GifExportFilterFactory factory = null;

		/// <summary>
		/// Singleton instance of factory
		/// </summary>
		public static GifExportFilterFactory Factory
		{
			get
			{
				if (factory == null)
					factory = new GifExportFilterFactory();
				return factory;
			}
		}

		/// <summary>
		/// Construct gif export filter
		/// </summary>
		/// <returns></returns>
		public override ExportFilter CreateFilter()
		{
			return new GifExportFilter();
		}

		/// <summary>
		/// Return name of the filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterName()
		{
			return "Gif export filter";
		}

		/// <summary>
		/// Return name of filter format filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFormat()
		{
			return "GIF";
		}

		/// <summary>
		/// Return name of filter file extension
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFileExtension()
		{
			return "gif";
		}
	}

	/// <summary>
	/// The JPEG export filter
	/// </summary>
	[ToolboxBitmap(typeof(JpgExportFilter))]
	public class JpgExportFilter: BitmapImageExportFilter
	{
		/// <summary>
		/// Default .ctor
		/// </summary>
		public JpgExportFilter()
		{
		}

		/// <summary>
		/// .ctor used by Component Designer to register new component
		/// </summary>
		/// <param name="container">Container to be added to</param>
		public JpgExportFilter(System.ComponentModel.IContainer container)
		{
			// Adding to the designer container lets the container dispose this filter with itself.
			container.Add(this);
		}

		/// <summary>
		/// Return Graphics format
		/// </summary>
		/// <returns></returns>
		protected override ImageFormat GetImageFormat()
		{
			return ImageFormat.Jpeg;
		}

		/// <summary>
		/// Return jpeg export filter factory
		/// </summary>
		/// <returns></returns>
		public override ExportFilterFactory GetFactory()
		{
			return JpgExportFilterFactory.Factory;
		}
	}

	/// <summary>
	/// The jpeg export factory class
	/// </summary>
	public class JpgExportFilterFactory: ExportFilterFactory
	{
		/// <summary>
		/// Only the Factory property creates an instance, so all JPEG filters share one factory.
		/// </summary>
		private JpgExportFilterFactory()
		{
		}

		private static JpgExportFilterFactory factory = null;

		/// <summary>
		/// Singleton instance of factory
		/// </summary>
		public static JpgExportFilterFactory Factory
		{
			get
			{
				if (factory == null)
					factory = new JpgExportFilterFactory();
				return factory;
			}
		}

		/// <summary>
		/// Construct jpeg export filter
		/// </summary>
		/// <returns></returns>
		public override ExportFilter CreateFilter()
		{
			return new JpgExportFilter();
		}

		/// <summary>
		/// Return name of the filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterName()
		{
			return "Jpeg export filter";
		}

		/// <summary>
		/// Return name of filter format filter
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFormat()
		{
			return "JPG";
		}

		/// <summary>
		/// Return name of filter file extension
		/// </summary>
		/// <returns></returns>
		public override string GetFilterFileExtension()
		{
			return "jpg";
		}
	}
}
