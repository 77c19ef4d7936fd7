using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using JalveVex.Basics;
using JalveVex.Basics.Drawing;
using JalveVex.Basics.Serialization;
using JalveVex.Reporting.DOM;
using JalveVex.Reporting.Data;
using JalveVex.Reporting.Components;




namespace JalveVex.Reporting.Rendering
{
	/// <summary>
	/// Render engine executes document template to real document that can be exportet
	/// </summary>
	public class RenderEngine
	{
		IRenderSite site = null;

		DOM.Document templateDocument;
		internal DOM.Document productionDocument;
    internal DOM.Document firstPassResult;
		DOM.Page templatePage;
		DOM.Page productionPage;
		VectorRect pageRenderArea;

		float usedHeight = 0;
		float usedWidth = 0;

		Vector caret;
		int columnNumber = 0;
		int columnsCount = 0;
		float columnsGap = 0;
		float columnStart = 0;
		float columnDX = 0;
		bool isClearPage;
		bool isClearColumn;
		int pageNumber = 0;
		int lineNumber = 0;

		ObjectPointerCollection objects;
		object scriptInstance;

		DateTime renderTime;
		bool isDoublePass = false;
		//kvoli viacerym printareom a viacerym connectom
		internal ArrayList crossPages = new ArrayList();
		int crossIndex = 0;
		IDataSourceManager dataSourceManager;
		DataNavigationManager dataNavigationManager;

		bool cancelFlag = false;

		Thread thread = null;

		Bitmap tempBmp;
		Graphics tempGraphics;
		/// <summary>
		/// Construct render enging
		/// </summary>
		/// <param name="renderSite"></param>
		public RenderEngine(IRenderSite renderSite)
		{
			site = renderSite;
		}

		/// <summary>
		/// Return render site
		/// </summary>
		public IRenderSite Site
		{
			get
			{
				return site;
			}
		}

		/// <summary>
		/// Template document
		/// </summary>
		public DOM.Document TemplateDocument
		{
			get
			{
				return templateDocument;
			}
		}

		/// <summary>
		/// Production document
		/// </summary>
		public Document ProductionDocument
		{
			get
			{
				return productionDocument;
			}
		}

    /// <summary>
    /// Return last rendered document
    /// </summary>
    public Document FirstPassResult
    {
      get
      {
        return firstPassResult;
      }
    }

		/// <summary>
		/// Template page
		/// </summary>
		public Page TemplatePage
		{
			get
			{
				return templatePage;
			}
			set
			{
				templatePage = value;
			}
		}

		/// <summary>
		/// Production page
		/// </summary>
		public Page ProductionPage
		{
			get
			{
				return productionPage;
			}
			set
			{
				productionPage = value;
			}
		}

		/// <summary>
		/// Area on the page that is avilable for rendering
		/// </summary>
		public VectorRect PageRenderArea
		{
			get
			{
				return pageRenderArea;
			}
			set
			{
				pageRenderArea = value;
			}
		}

		/// <summary>
		/// How high is already used on the page
		/// </summary>
		public float UsedHeight
		{
			get
			{
				return usedHeight;
			}
			set
			{
				usedHeight = value;
			}
		}

		/// <summary>
		/// How high is still free on the page
		/// </summary>
		public float FreeHeight
		{
			get
			{
				// This goes negative once content runs past the render area. For example, a Height
				// of 3000 with a UsedHeight of 3100 gives -100.
				return pageRenderArea.Height - usedHeight;
			}
		}

		/// <summary>
		/// How wide is already used on the page
		/// </summary>
		public float UsedWidth
		{
			get
			{
				return usedWidth;
			}
			set
			{
				usedWidth = value;
			}
		}


		/// <summary>
		/// How wide is still free on the page
		/// </summary>
		public float FreeWidth
		{
			get
			{
				return pageRenderArea.Width - usedWidth;
			}
		}

		/// <summary>
		/// Current page caret position, next component will be rendered at caret position
		/// </summary>
		public Vector Caret
		{
			get
			{
				return caret;
			}
			set
			{
				caret = value;
			}
		}

		/// <summary>
		/// Is page fresh and ready for rendering from left top corner
		/// </summary>
		public bool IsClearPage
		{
			get
			{
				return isClearPage;
			}
			set
			{
				isClearPage = value;
			}
		}


		/// <summary>
		/// Is page/column fresh and ready for rendering from left top corner
		/// </summary>
		public bool IsClearColumn
		{
			get
			{
				return isClearColumn;
			}
			set
			{
				isClearColumn = value;
			}
		}


		/// <summary>
		/// Dara object that serve as datasources for report
		/// </summary>
		public ObjectPointerCollection Objects
		{
			get
			{
				return objects;
			}
			set
			{
				objects = value;
			}
		}

		/// <summary>
		/// Instance of script object that drives the render process
		/// </summary>
		public object ScriptInstance
		{
			get
			{
				return scriptInstance;
			}
		}

	
		/// <summary>
		/// Current culumn number
		/// </summary>
		public int ColumnNumber 
		{
			get
			{
				return columnNumber;
			}
			set
			{
				columnNumber = value;
			}
		}

		/// <summary>
		/// How many culumns per page is defined
		/// </summary>
		public int ColumnsCount 
		{
			get
			{
				return columnsCount;
			}
			set
			{
				columnsCount = value;
			}
		}

		/// <summary>
		/// Gap between culumns
		/// </summary>
		public float ColumnsGap 
		{
			get
			{
				return columnsGap;
			}
			set
			{
				columnsGap = value;
			}
		}

		/// <summary>
		/// Column start position from top of page
		/// </summary>
		public float ColumnStart 
		{
			get
			{
				return columnStart;
			}
			set
			{
				columnStart = value;
			}
		}


		/// <summary>
		/// Horizontal offset of the current column from the left edge of the render area. NewColumn
		/// sets it.
		/// </summary>
		public float ColumnDX 
		{
			get
			{
				return columnDX;
			}
			set
			{
				columnDX = value;
			}
		}


		/// <summary>
		/// Actual page number
		/// </summary>
		public int PageNumber
		{
			get
			{
				return pageNumber;
			}
			set
			{
				pageNumber = value;
			}
		}

		/// <summary>
		/// Actual total page count
		/// </summary>
		public int PageCount
		{
			get
			{
				// During a double pass, the total comes from the first pass result so pages can
				// show the final count. Otherwise it is the number of pages produced so far.
				if (productionDocument == null)
					return 0;
				else
					if (isDoublePass)
					return firstPassResult.Pages.Count;
				else
					return productionDocument.Pages.Count;
			}
		}

		/// <summary>
		/// Actual line number
		/// </summary>
		public int LineNumber
		{
			get
			{
				return lineNumber;
			}
			set
			{
				lineNumber = value;
			}
		}


		/// <summary>
		/// Actual date
		/// </summary>
		public DateTime Now
		{
			get
			{
				return renderTime;
			}
		}

		/// <summary>
		/// Is double pass rendering
		/// </summary>
		public bool IsDoublePass
		{
			get
			{
				return isDoublePass;
			}
		}
 
		/// <summary>
		/// Cancel current rendering
		/// </summary>
		public void CancelRender()
		{
			// This only sets a flag. Rendering stops at the next CheckCancel call, which throws.
			cancelFlag = true;
		}

		/// <summary>
		/// Check if rendering is going to be cenceled.
		/// </summary>
		public void CheckCancel()
		{
			// if cancel request is issued then throw exception
			if (cancelFlag)
				throw new Exception("Render canceled by user");
		}
    
		/// <summary>
		/// Start render instance of template
		/// </summary>
		public void StartRender(DOM.Document template)
		{
			// Make clone of the original document
			// this is nessesary since execution of template is not stateless
			// for every instance of page at certain time there exist its instance at 
			// template document

			templateDocument = CloneTemplate(template);
			// The engine is attached to the clone and never to the caller's template.
			templateDocument.Engine = this;

			// Reset here so that a cancel issued during an earlier render does not stop this one.
			cancelFlag = false;
			//
			// run render process inside new thread
			//
			thread = new Thread(new ThreadStart(ThreadRenderDocument));
			// StartRender returns without waiting. The result reaches the site through
			// DocumentCompleted, called on the render thread.
			thread.Start();

			// notify site that nonblocking render is started
			site.ProgressStart();

		}

		/// <summary>
		/// Run render instance of template
		/// </summary>
		public Document RenderDocument(DOM.Document template)
		{
			// Notify site that rendering is started
			site.ProgressStart();
      
			// Make clone of the original document
			// this is nessesary since execution of template is not stateless
			// for every instance of page at certain time there exist its instance at 
			// template document

			templateDocument = CloneTemplate(template);
			templateDocument.Engine = this;

			
			cancelFlag = false;
			
			// run rendering
			InternalRenderDocument();
			

			// return result
			return productionDocument;
		}

		/// <summary>
		/// Clears page, column and cross-page state. It runs after the script instance is created
		/// and before the template renders.
		/// </summary>
		private void InitState()
		{
			// Init render state
			pageNumber = 0;
			columnDX = 0;
			columnsCount = 0;
			columnsGap = 0;
			columnNumber = 0;
			columnStart = 0;
			usedHeight = 0;
			usedWidth = 0;
			templatePage = null;
			productionPage = null;
			productionDocument = null;
			isClearPage = true;
			isClearColumn = true;
      pageRenderArea = default(VectorRect);
      crossIndex = 0;
      crossPages.Clear();
		}

		/// <summary>
		/// Return data source manager
		/// </summary>
		internal IDataSourceManager DataSourceManager
		{
			get
			{
				return dataSourceManager;
			}
		}

		/// <summary>
		/// Return data navigation manager
		/// </summary>
		internal DataNavigationManager DataNavigationManager
		{
			get
			{
				return dataNavigationManager;
			}
		}

		/// <summary>
		/// Runs on the caller's thread for RenderDocument and on a new thread for StartRender.
		/// renderTime is taken once here, so Now stays fixed for the whole render.
		/// </summary>
		private void InternalRenderDocument()
		{
      // obnovenie datumu pri double-pass
      renderTime = DateTime.Now;
			
      // notify begin of text generation
			site.ShowProgress("Inicializace","");


			productionDocument = null;
			// This stays null if any step fails, and DocumentCompleted then receives null.
			DOM.Document rendererResult = null;

			try
			{
				// Compile template script
				site.ShowProgress("Příprava skriptů","");

				ScriptGenerator sg  = new ScriptGenerator(templateDocument);

				try
				{
					sg.GenerateScript();
					// update progress
					site.ShowProgress("Kompilace skriptů","");
					sg.CompileScript();
				}
				catch (Exception e)
				{
					// inform about error in compile script
					site.ShowError(e);
					// The site has already shown the error. Rethrowing still aborts the render and
					// runs the finally block.
					throw;
				}

				// inform progess to update
				site.ShowProgress("Inicializace skriptů","");

				// create instance of compile script
				scriptInstance = sg.CreateScriptInstance(objects,this);

				// inform that we are about to execute script
				site.ShowProgress("Generování sestavy","");

				// Init state variables

        dataSourceManager = new CompositeDataSourceManager(objects,TemplateDocument);
				// Data sources are looked up first on the template document pages, then in
				// Objects.
				dataNavigationManager = new DataNavigationManager(dataSourceManager);

				isDoublePass = false;

				// reset state
				InitState();

				// render
				rendererResult = templateDocument.RenderInstance();
			}
			finally
			{
				// notify that rendering is completed
         site.DocumentCompleted(rendererResult);
        // tell progress to close
				site.ProgressEnd();
				
			}
		}

		/// <summary>
		/// Entry point of the render thread started by StartRender
		/// </summary>
		private void ThreadRenderDocument()
		{
			try
			{
				InternalRenderDocument();
			}
			catch (Exception)
			{
				// The render ends here; the site has already received DocumentCompleted and ProgressEnd.
			}
		}

		/// <summary>
		/// Create copy of template page via serialization and deserialization
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		private DOM.Document CloneTemplate(DOM.Document source)
		{
			// The XML round trip gives an independent copy, so rendering can change template state
			// without touching the caller's document. Only state that is serialized is carried
			// over.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			System.IO.StringWriter sw = new System.IO.StringWriter(sb);

			XmlSerializationManager xm = new XmlSerializationManager();
			xm.Serialize(source,sw);

			System.IO.StringReader sr = new System.IO.StringReader(sb.ToString());
			return (DOM.Document)xm.DeSerialize(sr);
		}

		private void OutPagesProgress()
		{
			site.ShowProgress("Generování sestavy",productionDocument.Pages.Count.ToString()+" stránek vytvořeno");
		}
    /// <summary>
    /// New page
    /// </summary>
    public void NewPage() // tu ukladas priamo stranku a nie crossPages
    {
      // Drops any collected cross pages. A new page instance is rendered only if the current page
      // has content; a page that is still clear is reused.
      crossIndex = 0;
      crossPages.Clear();
      if (!isClearPage || crossIndex > 0)
      {
        templatePage.RenderInstance();

        // notify data bands included in page that new page is comming
        foreach (DataBand band in bandsStack)
          band.OnNewPage();
      }
      OutPagesProgress();      
    }

		/// <summary>
		/// New page
		/// </summary>
    public void NewCrossPage() // tu dotiahnes crossPages
		{
			// If a later cross page already exists, switch to it and restart at its left edge.
			// Otherwise render a new page instance. crossIndex advances in both cases.
			if (crossIndex < crossPages.Count - 1) //najskor musim vytvorit vsetky cross PAGES ktore ide normalne updatovat
      {
        productionPage = (Page)crossPages[crossIndex + 1];
        usedWidth = 0;
      }
      else 
      { 
        templatePage.RenderInstance();

        // notify data bands included in page that new page is comming
			  foreach (DataBand band in bandsStack)
  				band.OnNewPage();
      }
      crossIndex++;
			OutPagesProgress();
		}

    /// <summary>
    /// New Header for pages after double connect
    /// </summary>
    public void ResetCross()
    {
      crossIndex = 0;
      // Requires at least one cross page. An empty list throws ArgumentOutOfRangeException.
      productionPage = (Page)crossPages[0];
      UsedWidth = 0;
    }

		/// <summary>
		/// New column
		/// </summary>
		public void NewColumn()
		{
			// Does nothing while the current column is still clear, so repeated calls never skip
			// columns.
			if (!isClearColumn)
			{
				// After the last column, a new page starts and layout resumes at column 1 from the
				// top.
				if (columnNumber < ColumnsCount)
				{
					columnNumber++;
				}
				else
				{ 
					NewPage();
					columnNumber = 1;
					ColumnStart = 0;
				}
				// Example: with a width of 2000, a gap of 50 and 3 columns, w = (2000 - 100)/3 =
				// 633.33, and column 2 starts at 683.33. A ColumnsCount of 0 makes w infinite
				// instead of throwing, because this is float division.
				float w = (pageRenderArea.Width - ColumnsGap*(ColumnsCount-1))/ColumnsCount;
				
				columnDX = (columnNumber-1)*(w+ColumnsGap);
				
				// Each column begins at ColumnStart, so all columns on a page share the same top.
				UsedHeight = ColumnStart;
				
				this.isClearColumn = true;

				// Bands are notified only after the column state is updated.
				foreach (DataBand band in bandsStack)
					band.OnNewColumn();

      }
		}


		/// <summary>
		/// Return graphics used in calculation of measure
		/// </summary>
		public Graphics GetGraphics()
		{
			// Created on first use and kept for the lifetime of the engine. The 8x8 bitmap only
			// hosts a Graphics for measuring in document units.
			if (tempGraphics == null)
			{
				tempBmp = new Bitmap(8,8);
				tempGraphics = Graphics.FromImage(tempBmp);
				tempGraphics.PageUnit = GraphicsUnit.Document;
			}

			return tempGraphics;
		}

		ArrayList bandsStack = new ArrayList();

		internal void BandEnter(DataBand band)
		{
			// Bands currently entered are notified on each new page, cross page and column. Leave
			// removes the first matching entry; leaving a band that was never entered has no
			// effect.
			bandsStack.Add(band);
		}

		internal void BandLeave(DataBand band)
		{
			bandsStack.Remove(band);
		}

		/// <summary>
		/// Handle template error
		/// </summary>
		/// <param name="e"></param>
		public void Handle(Exception e)
		{
			Site.HandleException(e);
		}
	}
}
