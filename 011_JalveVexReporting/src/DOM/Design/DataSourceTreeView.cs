/*
 * A Windows Forms tree of data sources and their nested members, addressed by dot-separated paths,
 * for picking fields in a report designer. Each node's Tag holds a ReportDragData with the
 * expression for that field and, if the node can have children, the DataNavigator used to fill
 * them lazily. In All mode the top level lists every data source the manager knows. In ByBand mode
 * it lists the data bands around CurrentControl (or every data band on a Page), each bound to the
 * navigator its DataSource path resolves to. Rebuilds reuse nodes by text and drop stale ones, and
 * children are filled on expand or select behind an empty placeholder node.
 */
namespace JalveVex.Reporting.DOM.Design
{
	using System;
	using System.Windows.Forms;
	using IContainerControl = JalveVex.Reporting.DOM.IContainerControl;
	using System.ComponentModel;
	using JalveVex.Reporting.Data;
	using System.Collections;

	[ToolboxItem(false)]
	internal class DataSourceTreeView : TreeView
	{
		/// <summary>
		/// Source of data source names and objects; while null, a rebuild leaves the nodes as they
		/// are.
		/// </summary>
		private IDataSourceManager manager;
		private DataSourceTreeType dataSourceTreeType;
		/// <summary>
		/// In ByBand mode, the control whose enclosing data bands are listed; a Page lists every
		/// data band inside it.
		/// </summary>
		private ReportControl currentControl;
		private bool showSpecialFields=true;
		private bool showNoneValue=true;
		/// <summary>
		/// Only affects ByBand expressions, choosing between round and square brackets.
		/// </summary>
		private ScriptLanguage scriptLanguage=ScriptLanguage.VisualBasicNET;

		public DataSourceTreeView()
		{
			// FullPath must use dots because SelectNode, GetDataFunction and UpdateSubNode split
			// paths on '.'.
			PathSeparator=".";
		}

		#region Public properties
		
		public IDataSourceManager Manager
		{
			get
			{
				return manager;
			}
			set
			{
				// Rebuilds only on a real change; the other content setters follow the same
				// pattern.
				if (manager!=value)
				{
					manager=value;
					BuildTree();
				}
			}
		}

		public bool ShowSpecialFields
		{
			get
			{
				return showSpecialFields;
			}
			set
			{
				if (showSpecialFields!=value)
				{
					showSpecialFields=value;
					BuildTree();
				}
			}
		}

		[DefaultValue(true)]
		public bool ShowNoneValue
		{
			get
			{
				return showNoneValue;
			}
			set
			{
				if (showNoneValue!=value)
				{
					showNoneValue=value;
					BuildTree();
				}
			}
		}

		[DefaultValue("")]
		public string CurrentPath
		{
			get
			{
				if (SelectedNode!=null)
					return SelectedNode.FullPath;
				else
					return string.Empty;
			}
			set
			{
				// Walks the dotted path level by level; a name with no match is skipped and the
				// next name is searched at the same level, so the deepest match found is selected.
				SelectNode(value);
			}
		}

		[DefaultValue(DataSourceTreeType.All)]
		public DataSourceTreeType DataSourceTreeType
		{
			get
			{
				return dataSourceTreeType;
			}
			set
			{
				if (dataSourceTreeType!=value)
				{
					dataSourceTreeType=value;
					BuildTree();
				}
			}
		}

		[Browsable(false)]
		public ReportControl CurrentControl
		{
			get
			{
				return currentControl;
			}
			set
			{
				if (currentControl!=value)
				{
					currentControl=value;
					BuildTree();
				}
			}
		}

		[DefaultValue(ScriptLanguage.VisualBasicNET)]		
		[Category("Script")]
		public ScriptLanguage ScriptLanguage
		{
			get
			{
				return scriptLanguage;
			}
			set
			{
				// Unlike the other setters, this rebuilds on every assignment, even with the same
				// value.
				scriptLanguage=value;
				BuildTree();
			}
		}
		#endregion

		
		#region private and protected methods
		
		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			// Replaces the placeholder with real children just before the node opens; nodes with a
			// null Tag, such as "(none)", are left alone.
			if (e.Node.Tag!=null && ((ReportDragData)e.Node.Tag).DataNavigator!=null)
				UpdateSubNode(e.Node,((ReportDragData)e.Node.Tag).DataNavigator);
		}
		/// <summary>
		/// Checks the key.
		/// </summary>
		/// <param name="key">Keys.</param>
		/// <returns>True for Return.</returns>
		protected override bool IsInputKey(Keys key)
		{
			// Reporting Return as an input key lets the tree receive Enter instead of the form
			// treating it as a dialog key.
			if (key==Keys.Return)
				return true;
			return base.IsInputKey (key);
		}
		/// <summary>
		/// Returns the first node in the collection with this text, appending one only if none
		/// exists, then overwrites its Tag; reusing nodes keeps their position and expanded state
		/// across rebuilds.
		/// </summary>
		private TreeNode UpdateNode(string text,ReportDragData data,TreeNodeCollection nodes)
		{
			TreeNode node=null;
			foreach(TreeNode node1 in nodes)
			{
				if (node1.Text==text)
				{
					node=node1;
					break;
				}
			}
			if (node==null)
                node=nodes.Add(text);

			node.Tag=data;
			
			return node;
		}
		#endregion
		
		#region Public methods
		public void BuildTree(string path,bool showNoneValue,bool showSpecialFields)
		{
			BuildTree(showNoneValue,showSpecialFields);
			// BuildTree() clears the selection, so the path is restored afterwards.
			CurrentPath=path;
		}
		public void BuildTree(bool showNoneValue,bool showSpecialFields)
		{
			this.showNoneValue=showNoneValue;
			this.showSpecialFields=showSpecialFields;
			BuildTree();
		}
		public void BuildTree()
		{
			// Any mode other than All is built by band.
			if (DataSourceTreeType==DataSourceTreeType.All)
				BuildAll();
			else
				BuildByBand();
			// An empty path splits to the single name "", which no top-level node built here
			// carries unless a data source has an empty name, so the selection is cleared.
			SelectNode(string.Empty);
		}
		#endregion

		#region All tree building
		private void BuildAll()
		{

			BeginUpdate();
			UpdateTopLevelNodes(showNoneValue,showSpecialFields);
			EndUpdate();
		}

		#endregion

		#region Descendant like tree building
		
		private void BuildByBand()
		{
			BeginUpdate();
			
			// Without a current control the existing nodes are kept unchanged.
			if (CurrentControl!=null)
				UpdateBandsLevelNodes();
			EndUpdate();

		}

		#endregion

		#region Selection routines

		private void SelectNode(string dataMember)
		{
			string[] names=dataMember.Split('.');
			TreeNodeCollection nodes=Nodes;
			TreeNode node=null;

			for (int i=0;i<names.Length;i++)
			{
				foreach(TreeNode node1 in nodes)
				{
					if (node1.Text==names[i])
					{
						node=node1;
						// Children along the path may still be only the placeholder, so each
						// matched node is filled before its children are searched.
						ReportDragData data=(ReportDragData)node.Tag;
						if (data!=null && data.DataNavigator!=null)
							UpdateSubNode(node,data.DataNavigator);
						nodes=node.Nodes;
						break;
					}
				}
			}
			SelectedNode=node;
		}
	
		#endregion

		
		#region Data extracting routines
		/// <summary>
		/// In All mode "Orders.Items" gives GetData("Orders.Items"). In ByBand mode the first name
		/// is the band, so "Band1.Items.Qty" gives Band1("Items.Qty") in VB or Band1["Items.Qty"]
		/// in C#; the path must contain a dot, as every ByBand caller here passes node.FullPath
		/// plus "." plus a name.
		/// </summary>
		private string GetDataFunction(string path)
		{
			if (DataSourceTreeType==DataSourceTreeType.All)				
				return "GetData(\""+path+"\")";
			else
			{
				string[] names=path.Split('.');
				string bracket="()";
				if (ScriptLanguage==ScriptLanguage.CSharp)
					bracket="[]";
				return names[0]+bracket[0]+"\""+path.Substring(names[0].Length+1)+"\""+bracket[1];
			}
		}
		#endregion

		#region Bands tree routines
		/// <summary>
		/// Adds LineNumber and DataItem under a band node and records them in h, so the stale-child
		/// sweep in UpdateSubNode keeps them.
		/// </summary>
		private void UpdateBandsProperties(Hashtable h,TreeNode node)
		{
			UpdateNode(h,"LineNumber",new ReportDragData(node.Text+".LineNumber"),node.Nodes);
			UpdateNode(h,"DataItem",new ReportDragData(node.Text+".DataItem"),node.Nodes);
		}

		/// <summary>
		/// Brings a node's children in line with the navigator's children: names still present are
		/// kept and retagged, new ones appended, everything else removed, the placeholder included.
		/// </summary>
		private void UpdateSubNode(TreeNode node,DataNavigator nav)
		{
			DataNavigator[] children=nav.GetChildNavigators();
			Hashtable ht=new Hashtable();
			
			// In ByBand mode only a top-level node is a band, so only it gets the band properties.
			if (node.FullPath.Split('.').Length==1 && DataSourceTreeType==DataSourceTreeType.ByBand)
				UpdateBandsProperties(ht,node);

			foreach(DataNavigator nav1 in children)
				ht[nav1.Name]=nav1;			

			ArrayList toRemove=new ArrayList();
			foreach(TreeNode node1 in node.Nodes)
				if (!ht.Contains(node1.Text))
					toRemove.Add(node1);
			foreach(TreeNode node1 in toRemove)
				node.Nodes.Remove(node1);
			
			foreach(DataNavigator child in children)
			{
				string childPath=node.FullPath+"."+child.Name;
				TreeNode node1=UpdateNode(child.Name,new ReportDragData(GetDataFunction(childPath),child),node.Nodes);
				// A child that has children of its own but no nodes yet gets an empty placeholder,
				// so it shows an expand glyph until OnBeforeExpand fills it.
				if(node1.Nodes.Count==0)
				{
					
					if(child.GetChildNavigators().Length>0)
					{
						UpdateNode(string.Empty,new ReportDragData(string.Empty,null),node1.Nodes);
					}
				}
				
			}			
		}

		/// <summary>
		/// namesHT is the set of top-level texts to keep. "(none)" and "Special Fields" are added
		/// to it as they are created, so turning either option off removes them at the next sweep.
		/// Duplicate source names make Hashtable.Add throw.
		/// </summary>
		private void UpdateTopLevelNodes(bool showNoneValue,bool showSpecialFields)
		{
			if (Manager!=null)
			{
				string[] names=Manager.GetKnownDataSourceNames();
				Hashtable namesHT=new Hashtable();
			
				foreach(string name in names)
					namesHT.Add(name,name);

				if (showNoneValue)
				{
					UpdateNode(namesHT,"(none)",null,Nodes);
				}
				if (showSpecialFields)
					UpdateSpecialFields(namesHT);
				ArrayList toRemove=new ArrayList();
				foreach(TreeNode node in Nodes)
					if (!namesHT.Contains(node.Text))
						toRemove.Add(node);
			
				foreach(TreeNode node in toRemove)
					Nodes.Remove(node);
			

				foreach(string name in names)
				{
					// A fresh navigator is created per source on every rebuild and replaces the
					// Tag of a reused node.
					DataNavigator nav=DataNavigator.CreateNavigator(Manager.GetDataSource(name));

					TreeNode node=UpdateNode(name,new ReportDragData(GetDataFunction(name),nav),Nodes);					
					if(node.Nodes.Count==0)
					{
						if(nav.GetChildNavigators().Length>0)
						{
							UpdateNode(string.Empty,new ReportDragData(string.Empty,null),node.Nodes);
						}
					}

				
				
				}
			}
		}
		#endregion
        
		#region Bands tree routines
		/// <summary>
		/// Resolves a dotted DataSource path: the first name through DataNavigationManager, then
		/// each further name among the child navigators. An empty path, a missing step or any
		/// exception yields null; if several children share a name, the last one wins.
		/// </summary>
		private DataNavigator FindNavigator(string name)
		{
			if (name==string.Empty)
				return null;
			string[] names=name.Split('.');
			DataNavigator nav=null;
			try
			{
				nav=new DataNavigationManager(Manager).GetNavigator(names[0]);

				for (int i=1;i<names.Length;i++)
				{
					DataNavigator[] children=nav.GetChildNavigators();
					nav=null;
					foreach(DataNavigator child in children)
						if (child.Name==names[i])
							nav=child;
					if (nav==null)
					{						
						break;
					}
				}
			}
			catch
			{
			}
			return nav;
		}

		/// <summary>
		/// Rebuilt on each ByBand build: the list keeps band order, and the table removes
		/// duplicates by name and also serves as the keep-set for the top-level sweep.
		/// </summary>
		private ArrayList dataBands=new ArrayList();
		private Hashtable dataBandsName=new Hashtable();
		
		/// <summary>
		/// Walks up through Parent from the given control until the parent is a Page, collecting
		/// data bands innermost first.
		/// </summary>
		private void MakeDataBandsList(ReportControl control)
		{
			if (control is DataBand)				
			{
				if (!dataBandsName.Contains(control.Name))
				{
					dataBands.Add(control);
					dataBandsName.Add(control.Name,control);
				}
			}
			if (! (control.Parent is Page))
				MakeDataBandsList(control.Parent as ReportControl);			
		}

		/// <summary>
		/// Recurses only into container controls, collecting data bands in depth-first order.
		/// </summary>
		private void MakeAllDataBandsList(IContainerControl container)
		{
			foreach(ReportControl control in container.Controls)
				if (control is IContainerControl)
				{
					if (control is DataBand)
					{
						if (!dataBandsName.Contains(control.Name))
						{
							dataBands.Add(control);
							dataBandsName.Add(control.Name,control);
						}
					}
					MakeAllDataBandsList(control as IContainerControl);
				}
		}

		private void UpdateBandsLevelNodes()
		{
			if (Manager!=null)
			{
				dataBands.Clear();
				dataBandsName.Clear();
				if (CurrentControl is Page)
					MakeAllDataBandsList(CurrentControl as IContainerControl);
				else
					MakeDataBandsList(CurrentControl);

				// In ByBand mode special fields are added regardless of ShowSpecialFields.
				UpdateSpecialFields(dataBandsName);
				ArrayList toRemove=new ArrayList();
				foreach(TreeNode tn in Nodes)
					if (!dataBandsName.Contains(tn.Text))
					  toRemove.Add(tn);
				foreach(TreeNode tn in toRemove)
					Nodes.Remove(tn);


				foreach(DataBand db in dataBands)
				{
					DataNavigator nav=FindNavigator(db.DataSource);
					
					TreeNode node=UpdateNode(db.Name,new ReportDragData(db.Name,nav),Nodes);				
					// A band whose DataSource does not resolve loses its children and cannot
					// expand.
					if (nav!=null)
					{
						// Errors while filling are swallowed, which can leave some children
						// missing.
						try
						{
							UpdateSubNode(node,nav);
						}
						catch
						{
						}
					}
					else
						node.Nodes.Clear();
				}
			}
		}


		/// <summary>
		/// Same as the three-argument overload, but also records the text in h so the caller's
		/// sweep keeps the node; an existing key is not overwritten.
		/// </summary>
		private TreeNode UpdateNode(Hashtable h,string text,ReportDragData data,TreeNodeCollection nodes)
		{
			TreeNode node=UpdateNode(text,data,nodes);
			if (!h.Contains(node.Text))
				h.Add(node.Text,node);
			return node;
		}

		/// <summary>
		/// The field nodes have no navigator, so they never expand; their DataField is the bare
		/// expression, e.g. "PageNumber".
		/// </summary>
		private void UpdateSpecialFields(Hashtable h)
		{
			TreeNode special=UpdateNode(h,"Special Fields",null,Nodes);
			UpdateNode(h,"PageNumber",new ReportDragData("PageNumber"),special.Nodes);
			UpdateNode(h,"PageCount",new ReportDragData("PageCount"),special.Nodes);
			UpdateNode(h,"Now",new ReportDragData("Now"),special.Nodes);
			UpdateNode(h,"ColumnNumber",new ReportDragData("ColumnNumber"),special.Nodes);
			UpdateNode(h,"Document.Title",new ReportDragData("Document.Title"),special.Nodes);
			UpdateNode(h,"Document.Description",new ReportDragData("Document.Description"),special.Nodes);
		}

		#endregion
	}

	
	/// <summary>
	/// Payload stored in each node's Tag: DataField is the expression to insert, and a non-null
	/// DataNavigator marks a node whose children can be filled. Placeholders carry an empty field
	/// and no navigator.
	/// </summary>
	internal class ReportDragData
	{
		private string dataField=string.Empty;
		private DataNavigator dataNavigator=null;

		public ReportDragData(string dataField)
		{
			this.dataField=dataField;
		}

		public ReportDragData(string dataField,DataNavigator dataNavigator)
		{
			this.dataField=dataField;
			DataNavigator=dataNavigator;
		}

		public string DataField
		{
			get
			{
				return dataField;
			}
		}

		public DataNavigator DataNavigator
		{
			get
			{
				return dataNavigator;
			}
			set
			{
				dataNavigator=value;
			}
		}
	}
}
