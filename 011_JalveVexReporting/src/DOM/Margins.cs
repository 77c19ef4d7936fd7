/*
 * Stores four float margins for a page and keeps them when the document is saved. It also gives an
 * emptiness test and a copy of the same values, which a page uses to hand its margins to each
 * produced page.
 */
using System;
using System.ComponentModel;
using JalveVex.Basics.Drawing.Design;
using JalveVex.Basics;

namespace JalveVex.Reporting.DOM
{
	[TypeConverter(typeof(JalveVex.Basics.Utils.UniTypeConverter))]
	public class Margins : Atom
	{
		public Margins()
		{
		}

		private float top, bottom, right, left;

		/// <summary>
		/// The parameters are ordered top, bottom, left, right, which is not the order of the field
		/// declaration; Clone depends on this same order.
		/// </summary>
		public Margins(float top, float bottom, float left, float right)
		{
			this.top=top;
			this.bottom=bottom;
			this.left=left;
			this.right=right;
		}

		[Browsable(false)]
		public bool IsEmpty
		{
			get
			{
				// True only when every side is exactly zero, so one non-zero side makes the
				// margins non-empty.
				return top==0 && bottom==0 && left==0 && right==0;
			}
		}

		[TypeConverter(typeof(MeasuredFloatConverter))]
		[Stored(StoredModes.Value)]
		public float Top 
		{
			get
			{
				return top;
			}
			set
			{
				top=value;
			}
		}

		[TypeConverter(typeof(MeasuredFloatConverter))]
		[Stored(StoredModes.Value)]
		public float Bottom 
		{
			get
			{
				return bottom;
			}

			set
			{
				bottom=value;
			}
		}

		[Stored(StoredModes.Value)]
		[TypeConverter(typeof(MeasuredFloatConverter))]
		public float Right 
		{
			get
			{
				return right;
			}

			set
			{
				right=value;
			}
		}

		[TypeConverter(typeof(MeasuredFloatConverter))]
		[Stored(StoredModes.Value)]
		public float Left 
		{
			get
			{
				return left;
			}

			set
			{
				left=value;
			}
		}

		public override string ToString()
		{
			// Returns a fixed caption rather than the values.
			return "Margins";
		}


		#region ICloneable Members

		public override object Clone()
		{
			// Returns a new instance, so changing the copy leaves this one unchanged.
			return new Margins(Top, Bottom, Left, Right);
		}

		#endregion
	}


}
