using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using JalveVex.Reporting.DOM.Design;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.DOM
{
	/// <summary>
	/// style is modifier for atribute values
	/// </summary>
	public class Style : Atom
	{
		/// <summary>
		/// gets and sets name of style
		/// </summary>
		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		[Category("Appearance")]
		[Description("Get and set font value")]
		public string Name {get{return name;} set{name = value;}}
		/// <summary>
		/// StyleCollection's name indexer compares against this value with ==, so the match is
		/// case-sensitive.
		/// </summary>
		string  name = string.Empty;

		/// <summary>
		/// gets and sets font of style
		/// </summary>
		[Stored(StoredModes.Value)]
		[Category("Appearance")]
		[Description("Get and set font value")]
		public System.Drawing.Font Font {get{return font;} set {font = value;}}
		/// <summary>
		/// Each style gets its own Arial 12 font by default.
		/// </summary>
		System.Drawing.Font font = new Font("Arial",12);

		/// <summary>
		/// gets and sets fill style of style
		/// </summary>
		[Stored(StoredModes.Entity)]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Description("Get and set fill style")]
		public FillPattern Fill {get{return fill;} set {fill = value;}}
		/// <summary>
		/// Null fill, text fill or border means the style leaves that attribute unset; Shape.Fill
		/// and TextBox.TextFill then return null.
		/// </summary>
		JalveVex.Basics.Drawing.FillPattern fill = null;

		/// <summary>
		/// gets and sets text fill style of style
		/// </summary>
		[Stored(StoredModes.Entity)]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Description("Get and set text fill style")]
		public FillPattern TextFill {get{return textFill;} set {textFill = value;}}
		JalveVex.Basics.Drawing.FillPattern textFill = null;

		/// <summary>
		/// gets and sets border style of style
		/// </summary>
		[Stored(StoredModes.Entity)]
		[Category("Appearance")]
		[DefaultValue(null)]
		[Description("Get and set border style")]
		public Border Border {get{return border;} set {border = value;}}
		JalveVex.Basics.Drawing.Border border = null;

		/// <summary>
		/// makes string representation of object
		/// </summary>
		public override string ToString()
		{
			// Shows the style by its name.
			return name;
		}
	}


	/// <summary>
	/// contains collection of styles
	/// </summary>
	public class StyleCollection : CollectionBase
	{
		/// <summary>
		/// adds an instance of style to the collection
		/// </summary>
		/// <param name="value">value</param>
		/// <returns>added value</returns>
		public Style Add(Style value)
		{
			// Duplicates are allowed; CollectionBase rejects null with ArgumentNullException.
			base.List.Add(value);
			return value;
		}

		/// <summary>
		/// adds an instances of style to the collection
		/// </summary>
		/// <param name="values">values</param>
		public void AddRange(Style[] values) 
		{
			// Added one by one; if one fails, the styles before it stay in the collection. A null
			// array throws.
			foreach(Style value in values)
				this.Add(value);
		}

		/// <summary>
		/// removes an instance of style from the collection
		/// </summary>
		/// <param name="value">value</param>
		public void Remove(Style value) 
		{
			base.List.Remove(value);
		}

		/// <summary>
		/// inserts an instance of style to position in the collection
		/// </summary>
		/// <param name="index">position</param>
		/// <param name="value">values</param>
		public void Insert(int index, Style value) 
		{
			base.List.Insert(index, value);
		}


		/// <summary>
		/// checks membership of instance of style in the collection
		/// </summary>
		/// <param name="value">value</param>
		public bool Contains(Style value) 
		{
			return base.List.Contains(value);
		}

		/// <summary>
		/// gets an instance of style by position in the collection
		/// </summary>
		/// <param name="index">position</param>
		public Style this[int index] 
		{
			// An index out of range throws from CollectionBase; an item that is not a Style reads
			// as null.
			get{return List[index] as Style;}
		}

		/// <summary>
		/// finds an instance of style in the collection by name 
		/// </summary>
		/// <param name="name">name of style</param>
		public Style this [string name] 
		{
			get
			{
				// Returns the first style with that exact name, so a later duplicate is never
				// found; returns null when none matches.
				foreach(Style s in List)
				{
					if(s.Name==name) return s;
				}
				return null;
			}
		}


		/// <summary>
		/// gets position of instance of style in the collection
		/// </summary>
		/// <param name="value">value</param>
		public int IndexOf(Style value) 
		{
			return base.List.IndexOf(value);
		}
	}


	/// <summary>
	/// contains sets of styles used in report object model
	/// </summary>
	[Editor(typeof(StyleSheetEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class StyleSheet : Atom
	{
		/// <summary>
		/// gets and sets styles
		/// </summary>
		[Stored(StoredModes.Entity)]
		public StyleCollection Styles {get{return styles;}}
		/// <summary>
		/// Read-only reference; styles are changed through the collection, not by replacing it.
		/// </summary>
		StyleCollection styles = new StyleCollection();
		/// <summary>
		/// gets and sets title of this instance
		/// </summary>
		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		public string Title {get{return title;} set{title = value;}}
		string title = string.Empty;

		/// <summary>
		/// gets and sets description of this instance
		/// </summary>
		[Stored(StoredModes.Value)]
		[DefaultValue("")]
		public string Description {get{return description;} set{description = value;}}
		string description = string.Empty;

		/// <summary>
		/// extension of file of style sheet
		/// </summary>
		public const string StyleSheetExt = "rss";

		/// <summary>
		/// returns a string representation of this object
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Shows the style sheet by its title.
			return Title;
		}
	}
}
