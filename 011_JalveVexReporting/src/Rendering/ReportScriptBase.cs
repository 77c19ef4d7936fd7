using System;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Rendering;
using JalveVex.Reporting.Components;

namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// Base class for report scripts
	/// </summary>
	public class ReportScriptBase
	{
		Document document;
		RenderEngine engine;
		ObjectPointerCollection dataObjects;

		/// <summary>
		/// Make report script
		/// </summary>
		/// <param name="document"></param>
		/// <param name="dataObjects"></param>
		/// <param name="engine"></param>
		public ReportScriptBase(Document document, ObjectPointerCollection dataObjects, RenderEngine engine)
		{
			// Script code reads live engine state through these properties, not copies taken at
			// construction.
			this.document = document;
			this.dataObjects = dataObjects;
			this.engine = engine;
		}

		/// <summary>
		/// Document
		/// </summary>
		public Document Document
		{
			get
			{
				return document;
			}
		}

		/// <summary>
		/// Render engine
		/// </summary>
		public RenderEngine Engine
		{
			get
			{
				return engine;
			}
		}

		/// <summary>
		/// Data objects
		/// </summary>
		public ObjectPointerCollection DataObjects
		{
			get
			{
				return dataObjects;
			}
		}

		/// <summary>
		/// Current page number
		/// </summary>
		public int PageNumber
		{
			get
			{
				return engine.PageNumber;
			}
		}

		/// <summary>
		/// Page count
		/// </summary>
		public int PageCount
		{
			get
			{
				// During a double pass, this is the total from the first pass.
				return engine.PageCount;
			}
		}


		/// <summary>
		/// Current column number
		/// </summary>
		public int ColumnNumber
		{
			get
			{
				return engine.ColumnNumber;
			}
		}

		/// <summary>
		/// Report rendering time
		/// </summary>
		public DateTime Now
		{
			get
			{
				return engine.Now;
			}
		}

    /// <summary>
    /// Return field value of current data record
    /// </summary>
    /// <param name="dataMember"></param>
    /// <returns></returns>
    public Object GetData(string dataMember)
    {
      // DataNavigationManager is assigned only when a render runs, so calling this before a render
      // throws NullReferenceException.
      return Engine.DataNavigationManager.GetFieldValue(dataMember);
    }
	}
}
