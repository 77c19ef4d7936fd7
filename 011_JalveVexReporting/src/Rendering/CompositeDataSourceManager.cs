using JalveVex.Reporting.Data;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Components;


namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// Helper class for rendering engine, that looks up first data sources on 
	/// pages produced during first rendering pass . The rest of data sources 
	/// looks up from data sources available on the template page
	/// </summary>
	class CompositeDataSourceManager: IDataSourceManager
	{
		ObjectPointerCollection sources;
		DOM.Document document;

		public CompositeDataSourceManager(ObjectPointerCollection sources,DOM.Document document)
		{
			this.sources = sources;
			this.document = document;
		}

		public ObjectPointerCollection DataSources
		{
			get
			{
				return sources;
			}
		}
		
		public object GetDataSource(string name)
		{
			// A control on the document pages wins over a same-named entry in sources. A control
			// with that name that is not an IDataSource is skipped, and the search goes on.
			foreach(Page page in document.Pages)
			{
				ReportControl c = page.ControlByName(name);

				if (c != null)
				{
					if (c is IDataSource)
						return c as IDataSource;
				}
			}
			return sources[name];
		}

		/// <summary>
		/// Only names in sources are listed. Data source controls on pages are not included.
		/// </summary>
		public string[] GetKnownDataSourceNames()
		{
			string[] res = new string[sources.Keys.Count];
			for(int i=0;i<sources.Keys.Count;i++)
				res[i] = sources.Keys[i];
			return res;

		}
	}
}
