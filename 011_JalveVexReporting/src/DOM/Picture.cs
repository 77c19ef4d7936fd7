/*
 * Defines a picture control that stores an image, an alignment and a size mode. It either
 * stretches the image to fill its content rectangle or draws it at natural size, positioned by the
 * alignment. Render creates a production Picture, copies these settings onto it and adds it to the
 * current production page. It also defines the attribute that marks properties as report-bindable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;

using JalveVex.Reporting.Rendering;
using System.Drawing.Design;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Basics.Drawing.Design;

namespace JalveVex.Reporting.DOM
{
	[ToolboxBitmap(typeof(Picture))]
	public class Picture : Box
	{
		private Image image=null;

		private ContentAlignment imageAlign=ContentAlignment.MiddleCenter;
		private PictureSizeMode sizeMode=PictureSizeMode.Stretch;

		[ReportBindable]
		[DefaultValue(null)]
		[Stored(StoredModes.Entity)]
		[Category("Appearance")]
		public Image Image 
		{
			get
			{
				return image;
			}

			set
			{
				image=value;
			}
		}

		[ReportBindable]
		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Stored(StoredModes.Value)]
		public ContentAlignment ImageAlign 
		{
			get
			{
				return imageAlign;
			}

			set
			{
				imageAlign=value;
			}
		}

		[ReportBindable]
		[DefaultValue(PictureSizeMode.Stretch)]
		[Stored(StoredModes.Value)]
		[Category("Appearance")]
		public PictureSizeMode SizeMode
		{
			get
			{
				return sizeMode;
			}

			set
			{
				sizeMode=value;
			}
		}

		public Vector GetImageSize()
		{
			// Image must be non-null. For a bitmap, the pixel size divided by dpi gives inches,
			// which are scaled to 300 units per inch. For example, 600 px at 96 dpi gives 6.25 ×
			// 300 = 1875.
			Vector sz=(Vector)(Image.PhysicalDimension);
			sz.X/=Image.HorizontalResolution;
			sz.Y/=Image.VerticalResolution;
			sz*=300;
			return sz;
		}

		/// <summary>
		/// Returns an offset from the content rectangle's origin, not a page position. The offset
		/// is negative on an axis where the image is larger than the content.
		/// </summary>
		public Vector GetImagePosition()
		{
			Vector pos=new Vector();
			Vector imageSize=GetImageSize();
			switch(ImageAlign)
			{
				case ContentAlignment.BottomCenter:
					pos.X=(ContentRectangle.Width-imageSize.Width)/2;
					pos.Y=ContentRectangle.Height-imageSize.Height;
					break;
				case ContentAlignment.BottomLeft:
					pos.X=0;
					pos.Y=ContentRectangle.Height-imageSize.Height;
					break;
				case ContentAlignment.BottomRight:
					pos.X=ContentRectangle.Width-imageSize.Width;
					pos.Y=ContentRectangle.Height-imageSize.Height;
					break;

				case ContentAlignment.MiddleCenter:
					// A content width of 1000 and an image width of 600 give X = 200.
					pos.X=(ContentRectangle.Width-imageSize.Width)/2;
					pos.Y=(ContentRectangle.Height-imageSize.Height)/2;
					break;
				case ContentAlignment.MiddleLeft:
					pos.X=0;
					pos.Y=(ContentRectangle.Height-imageSize.Height)/2;
					break;
				case ContentAlignment.MiddleRight:
					pos.X=ContentRectangle.Width-imageSize.Width;
					pos.Y=(ContentRectangle.Height-imageSize.Height)/2;
					break;

				case ContentAlignment.TopCenter:
					pos.X=(ContentRectangle.Width-imageSize.Width)/2;
					pos.Y=0;
					break;
				case ContentAlignment.TopLeft:
					pos.X=0;
					pos.Y=0;
					break;
				case ContentAlignment.TopRight:
					pos.X=ContentRectangle.Width-imageSize.Width;
					pos.Y=0;
					break;
			}
			// An alignment not listed in the switch leaves the position at (0,0).
			return pos;
		}

		#region Rendering
		protected override void PaintContent(PaintArguments args)
		{
			Graphics g=args.Graphics;
			VectorRect r=ContentRectangle;
			// Nothing is drawn without an image, and GetImageSize is only reached when an image
			// exists.
			if (image!=null)
			{
				switch(sizeMode)
				{
					case PictureSizeMode.Stretch:
						g.DrawImage(image, (RectangleF)r);
						break;
					case PictureSizeMode.Normal:
						// Normal mode adds the aligned offset to the content rectangle's corner.
						PointF imagePt=(PointF)GetImagePosition();
						RectangleF contentRect=(RectangleF)r;
						g.DrawImage(image, contentRect.X+imagePt.X, contentRect.Y+imagePt.Y);
						break;
				}
			}
		}

		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties (production);
			Picture picturePrd=production as Picture;
			// The production copy gets the same Image reference.
			picturePrd.Image=Image;
			picturePrd.ImageAlign=ImageAlign;
			picturePrd.SizeMode=SizeMode;
		}

		#region Production
		public override void Render()
		{
			Picture picturePrd=new Picture();
			PopulateProperties(picturePrd);
			RenderLocation(picturePrd);
			// The picture becomes part of whichever page Engine currently treats as the production
			// page.
			Engine.ProductionPage.Controls.Add(picturePrd);
		}
		#endregion

		#endregion
	}

	public class ReportBindableAttribute : Attribute
	{
		/// <summary>
		/// A shared instance for the true case.
		/// </summary>
		private static ReportBindableAttribute yes = new ReportBindableAttribute(true);

		public static ReportBindableAttribute Yes
		{
			get
			{
				return yes;
			}
		}

		private bool isBindable=true;

		/// <summary>
		/// Without an argument, the attribute counts as bindable.
		/// </summary>
		public ReportBindableAttribute() 
		{
		}

		public ReportBindableAttribute(bool isBindable)
		{
			this.isBindable=isBindable;
		}

		public bool IsBindable
		{
			get
			{
				return isBindable;
			}
		}

		#region Overrides
		public override bool Match(object obj)
		{
			// Matches only another ReportBindableAttribute with the same IsBindable value.
			if (!(obj is ReportBindableAttribute)) return false;
			return isBindable==((ReportBindableAttribute)obj).IsBindable;				
		}
		#endregion
	}
}
