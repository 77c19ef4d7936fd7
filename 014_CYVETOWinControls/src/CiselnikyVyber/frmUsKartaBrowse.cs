/*
 * Presents warehouse cards as a tree in an OK/Cancel dialog and also acts as a filter control
 * through the where-able and filter-source interfaces. The constructor builds a DataProSeznam for
 * getDbObjectName with the warehouse id and card filter flags, loads the tree with imgIndex
 * choosing each node's icon, and expands it. Each synchronize event from the tree notifies
 * AfterValueChange, switches the expand and collapse menu items, and enables OK according to
 * JakyKartyVracet and the node's image index. OK stores the selected row's id in CUsKarta_id and
 * closes the form. As a filter, VratVyrazWhere writes the card ids under the selected node into a
 * temporary table. Derived forms replace the source, parameters, OK rule and OK handling through
 * the virtual members.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;

namespace CYVETO.WinControls.CiselnikyVyber
{
	/// <summary>
	/// Summary description for frmUsKartaBrowse.
	/// </summary>
	public class frmUsKartaBrowse : frmOkZrus, ISourceProFiltry, IWhereAbleControl, ICloneable, IUID
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Defaults to FilterRezim.jednoduchaStrom; this class only stores and returns it.
		/// </summary>
		[System.ComponentModel.DefaultValue(FilterRezim.jednoduchaStrom)]
		private FilterRezim rezim = FilterRezim.jednoduchaStrom;
		private int topProSimple = -1;
		private bool vcetneNeprANeplSkladu = false;
		/// <summary>
		/// Drives both the server filter flags in updateAdditionalParms and which image indices
		/// enable OK; the one-argument constructor passes Vsechny, replacing this initial value.
		/// </summary>
		private JakyKartyVracetEnum jakyKartyVracet = JakyKartyVracetEnum.JenNeurcKZANeZrus;

		public frmUsKartaBrowse(string cUsSklad_id)
			: this(cUsSklad_id, JakyKartyVracetEnum.Vsechny)
		{
		}

		public enum JakyKartyVracetEnum { Vsechny, JenNeurcKZANeZrus, JenNezrus, JenNeDoadresovane };

		/// <summary>
		/// Dialog result: the chosen row's id after OK, or empty after Cancel or when nothing is
		/// selected.
		/// </summary>
		private string cUsKarta_id = "";

		public frmUsKartaBrowse(string cUsSklad_id, JakyKartyVracetEnum jakyKartyVracet)
		{
			this.jakyKartyVracet = jakyKartyVracet;
			// Must run first, because it creates avTreeViewSCudly, which everything below
			// configures.
			InitializeComponent();

			DataProSeznam sez = new DataProSeznam(getDbObjectName(), Session.Current.ID);
			System.Collections.Hashtable ht = new System.Collections.Hashtable();
			// A null or empty warehouse id adds no cUsSklad_id parameter.
			if (cUsSklad_id != null && cUsSklad_id != "")
				ht.Add("cUsSklad_id", cUsSklad_id);
			if (vcetneNeprANeplSkladu)
				ht.Add("vcetneNeprANeplSkladu", 1);
			sez.AdditionalParms = ht;
			avTreeViewSCudly.ObjektProLoad = sez;
			// Runs after ObjektProLoad is set, because it writes into that object's
			// AdditionalParms; being virtual, a derived override runs here before the derived
			// constructor's own body.
			updateAdditionalParms();
			avTreeViewSCudly.IDParentIdentifier = "IDNadraz";
			avTreeViewSCudly.IDText = "nazev";
			// Picture is the default icon; the order of the AddImage calls decides which icon each
			// imgIndex value shows, so reordering them changes the node icons.
			avTreeViewSCudly.Picture = @"\Images\ucetni_sklad\skladove_karty.ico";
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\sklady.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\hlavni_cleneni.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\cleneni_skladu.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\sklady_n.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\hlavni_cleneni_n.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\cleneni_skladu_n.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\skladove_karty.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\skladove_karty_n.ico");
			avTreeViewSCudly.AddImage(@"\Images\ucetni_sklad\skladove_karty_z.ico");
			avTreeViewSCudly.ImageIndexField = "imgIndex";
			avTreeViewSCudly.SelectedImageIndexField = "imgIndex";

			// Loads the data only once the load object, columns and images are all set.
			avTreeViewSCudly.Requery();

			avTreeViewSCudly.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(avTreeViewSCudly_SynchronizeEvent);
			this.btnOK.Click += new EventHandler(btnOK_Click);
			this.btnZrus.Click += new EventHandler(btnZrus_Click);
			this.NadpisNadForm = "Skladové karty";
			// OK starts disabled until a synchronize event finds an acceptable node.
			this.btnOK.Enabled = false;
			
			// Four items: expand the selected branch, expand all, collapse the selected branch,
			// collapse all; each icon is loaded at 16 pixels from the Images folder under the
			// application path.
			Basic.AvMenuItem[] amis = new Basic.AvMenuItem[4];
			amis[0] = new Basic.AvMenuItem("Rozbalit větev", new EventHandler(rozbalit));
			amis[0].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\rozbalit_2.ico", 16);
			amis[1] = new Basic.AvMenuItem("Rozbalit vše", new EventHandler(rozbalitVse));
			amis[1].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\rozbalit_vse_2.ico", 16);
			amis[2] = new Basic.AvMenuItem("Zabalit větev", new EventHandler(zabalit));
			amis[2].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\zabalit_2.ico", 16);
			amis[3] = new Basic.AvMenuItem("Zabalit vše", new EventHandler(zabalitVse));
			amis[3].Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\univerzalni\zabalit_vse_2.ico", 16);
			Basic.AvContextMenu acm = new Basic.AvContextMenu(amis);
			ContextMenuStrip = acm;
			
			// Expands only when the load returned at least one root node.
			if (this.avTreeViewSCudly.TreeView.GetNodeCount(false) > 0)
				this.avTreeViewSCudly.TreeView.ExpandAll();
		}

		/// <summary>
		/// Reloads and expands again, giving the same state as after construction.
		/// </summary>
		public void Requery()
		{
			avTreeViewSCudly.Requery();
			avTreeViewSCudly.TreeView.ExpandAll();
		}

		/// <summary>
		/// Runs on every tree synchronize; derived forms override it to replace the whole rule.
		/// </summary>
		protected virtual void avTreeViewSCudly_SynchronizeEvent(string uid, DataRow dr)
		{
			if (afterValueChange != null)
				afterValueChange(this, new EventArgs());
			// OK is reset first and turned back on only by the switch below, so a node that
			// matches no case leaves it disabled.
			btnOK.Enabled = false;
			// GetNodeCount(true) counts nested nodes as well; an empty tree disables all four menu
			// items and an empty one enables them.
			if (avTreeViewSCudly.TreeView.GetNodeCount(true) != 0)
			{
				if (this.ContextMenu != null)
				{
					if (this.ContextMenu.MenuItems[0] != null)
						ContextMenu.MenuItems[0].Enabled = true;
					if (this.ContextMenu.MenuItems[1] != null)
						ContextMenu.MenuItems[1].Enabled = true;
					if (this.ContextMenu.MenuItems[2] != null)
						ContextMenu.MenuItems[2].Enabled = true;
					if (this.ContextMenu.MenuItems[3] != null)
						ContextMenu.MenuItems[3].Enabled = true;
				}
			}
			else
			{
				if (this.ContextMenu != null)
				{
					if (this.ContextMenu.MenuItems[0] != null)
						ContextMenu.MenuItems[0].Enabled = false;
					if (this.ContextMenu.MenuItems[1] != null)
						ContextMenu.MenuItems[1].Enabled = false;
					if (this.ContextMenu.MenuItems[2] != null)
						ContextMenu.MenuItems[2].Enabled = false;
					if (this.ContextMenu.MenuItems[3] != null)
						ContextMenu.MenuItems[3].Enabled = false;
				}
			}
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
			{
				// Image indices that enable OK: JenNeurcKZANeZrus accepts only 7, JenNezrus
				// accepts 7 or 8, and Vsechny and JenNeDoadresovane accept anything above 6, for
				// example 9.
				switch (jakyKartyVracet)
				{
					case JakyKartyVracetEnum.JenNeurcKZANeZrus :
						if (avTreeViewSCudly.TreeView.SelectedNode.ImageIndex == 7)
							btnOK.Enabled = true;
						break;
					case JakyKartyVracetEnum.JenNezrus :
						if (avTreeViewSCudly.TreeView.SelectedNode.ImageIndex == 7
						|| avTreeViewSCudly.TreeView.SelectedNode.ImageIndex == 8)
							btnOK.Enabled = true;
						break;
					default :
						if (avTreeViewSCudly.TreeView.SelectedNode.ImageIndex > 6)
							btnOK.Enabled = true;
						break;
				}
			}
		}

		/// <summary>
		/// Builds no expression text. With cesky false and a node selected, it collects the card
		/// ids below that node into a temp table under IDselected, in line with UseTempTable
		/// returning true; it returns null in every case.
		/// </summary>
		public string VratVyrazWhere(bool cesky)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
			{
				if (!cesky)
				{
					System.Collections.ArrayList al = new System.Collections.ArrayList();
					vratKarty((Basic.AvTreeNode)avTreeViewSCudly.TreeView.SelectedNode, al);
					if (al.Count > 0)
					{
						int i = 0;
						cTempTabulka tt = new cTempTabulka(Session.Current.ID);
						// The ids are copied from the ArrayList into a string array for
						// NaplnTempTabulku.
						string[] arrUID = new string[al.Count];
						foreach (string saUID in al)
						{
							arrUID[i] = saUID;
							i++;
						}
						tt.NaplnTempTabulku(arrUID,"IDselected",true);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Depth-first: children are visited before the node itself, and only nodes with image
		/// index 7, 8 or 9 are added. Selecting a warehouse collects every card under all its
		/// breakdowns; selecting a card adds just that card.
		/// </summary>
		private void vratKarty(Basic.AvTreeNode tn, System.Collections.ArrayList al)
		{
			if (tn.Nodes.Count > 0)
			{
				foreach (Basic.AvTreeNode tnChild in tn.Nodes)
					vratKarty(tnChild, al);
			}
			if (tn.ImageIndex == 7
				|| tn.ImageIndex == 8
				|| tn.ImageIndex == 9)
				al.Add(tn.ID);
		}

		public override string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
		{
			return null;
		}

		public void RozeberVyraz(string vyraz)
		{
		}	
		
		public void Smaz()
		{
		}

		public FilterRezim Rezim
		{
			get {return rezim;}
			set {rezim = value;}
		}

		public int TopProSimple
		{
			get{return topProSimple;}
			set{topProSimple = value;}
		}

		int tabIndexProSimple = 0;
		public int TabIndexProSimple
		{
			get{return tabIndexProSimple;}
			set{tabIndexProSimple = value;}
		}

		int topProDetail = 0;
		public int TopProDetail
		{
			get{return topProDetail;}
			set{topProDetail = value;}
		}

		int tabIndexProDetail = 0;
		public int TabIndexProDetail
		{
			get{return tabIndexProDetail;}
			set{tabIndexProDetail = value;}
		}

		public virtual void ZpracujZmenuPriZadani()
		{
		}

		private EventHandler afterValueChange = null;
		public event EventHandler AfterValueChange
		{
			add
			{
				afterValueChange = (EventHandler)Delegate.Combine(afterValueChange, value);
			}
			remove
			{
				afterValueChange = (EventHandler)Delegate.Remove(afterValueChange, value);
			}
		}

		private VyplneneHodnoty objektVyplneneHodnoty = null;
		public VyplneneHodnoty ObjektVyplneneHodnoty
		{
			get { return objektVyplneneHodnoty; }
			set { objektVyplneneHodnoty = value; }
		}

		/// <summary>
		/// The default view of the tree's current table, so it reflects the last load.
		/// </summary>
		public virtual DataView DataProCiselnik
		{
			get 
			{
				return avTreeViewSCudly.TreeView.GetDataTable().DefaultView;
			}
		}
		
		public virtual bool Multiselect
		{
			get 
			{
				return false;
			}
		}
		
		public virtual bool UseTempTable
		{
			get 
			{
				return true;
			}
		}
		
		public bool NewWindow
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// nazev serves as both detail and display column and id as the key, matching the tree's
		/// text and id columns.
		/// </summary>
		public string DetailField
		{
			get 
			{
				return "nazev";
			}
		}
		public string DisplayField
		{
			get 
			{
				return "nazev";
			}
		}
		public string KeyField
		{
			get 
			{
				return "id";
			}
		}
		public string[] DataSetNames
		{
			get{return null;}
		}
		public string[] PublicNames
		{
			get{return null;}
		}
		public string GuidProXML {get{return null;}}

		protected virtual string getDbObjectName()
		{
			return "cUsSkladoveKartyTreeView";
		}

		/// <summary>
		/// Writes jenNezrusene and jenNeurcKZANeZruseni as 0 or 1, overwriting existing entries so
		/// repeated calls are fine. At most one is 1, and Vsechny or JenNeDoadresovane send 0 for
		/// both. ObjektProLoad and its AdditionalParms must already exist.
		/// </summary>
		protected virtual void updateAdditionalParms()
		{
			System.Collections.Hashtable hash = avTreeViewSCudly.ObjektProLoad.AdditionalParms;
			int jnz = jakyKartyVracet == JakyKartyVracetEnum.JenNezrus ? 1 : 0;
			int jncza = jakyKartyVracet == JakyKartyVracetEnum.JenNeurcKZANeZrus ? 1 : 0;
			if (hash.Contains("jenNezrusene"))
				hash["jenNezrusene"] = jnz;
			else
				hash.Add("jenNezrusene", jnz);
			if (hash.Contains("jenNeurcKZANeZruseni"))
				hash["jenNeurcKZANeZruseni"] = jncza;
			else
				hash.Add("jenNeurcKZANeZruseni", jncza);
		}


		#region cloneable
		public object Clone()
		{
			return null;
		}
		#endregion

		#region IUID
		string uid = null;
		[System.ComponentModel.DefaultValue(null)]
		public string UID
		{
			set {uid = value;}
			get {return uid;}
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region btnZrus_Click(object sender, System.EventArgs e)
		/// <summary>
		/// (inner event) Událost, která ukončí práci brouzeru bez přiřazení hodnoty. Používá se interně, nelze připojit na vlastní událost.
		/// </summary>
		/// <param name="sender">Objekt, který ji vyvolal (System.Object).</param>
		/// <param name="e">Parametry události (System.EventArgs).</param>
		private void btnZrus_Click(object sender, System.EventArgs e)
		{
			// Only clears the result; this handler does not close the form itself.
			cUsKarta_id = "";
		}
		#endregion

		/// <summary>
		/// Virtual so derived forms can store other results; with no selection the id becomes
		/// empty, and the form closes either way.
		/// </summary>
		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
				cUsKarta_id = avTreeViewSCudly.TreeView.CurrentDataRow["id"].ToString();
			else
				cUsKarta_id = "";
			Thisform.Close();
		}

		#region vlastnosti
		public string CUsKarta_id
		{
			get{return cUsKarta_id;}
		}
		#endregion

		#region Kód generovaný Návrhářem komponent
		protected CYVETO.WinControls.Agendy.AvTreeViewSCudly avTreeViewSCudly;
	
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.avTreeViewSCudly = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
			this.HorniPanel.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(72, 9);
			this.btnOK.Name = "btnOK";
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(152, 9);
			this.btnZrus.Name = "btnZrus";
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 260);
			this.DolniPanel.Name = "DolniPanel";
			this.DolniPanel.Size = new System.Drawing.Size(300, 40);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.Add(this.avTreeViewSCudly);
			this.HorniPanel.Name = "HorniPanel";
			this.HorniPanel.Size = new System.Drawing.Size(300, 260);
			// 
			// avTreeViewSCudly
			// 
			this.avTreeViewSCudly.BLock = false;
			this.avTreeViewSCudly.Dock = System.Windows.Forms.DockStyle.Fill;
			this.avTreeViewSCudly.IDIdentifier = "id";
			this.avTreeViewSCudly.IDParentIdentifier = null;
			this.avTreeViewSCudly.IDText = null;
			this.avTreeViewSCudly.ImageIndexField = null;
			this.avTreeViewSCudly.Location = new System.Drawing.Point(0, 0);
			this.avTreeViewSCudly.Name = "avTreeViewSCudly";
			this.avTreeViewSCudly.ObjektProLoad = null;
			this.avTreeViewSCudly.ObjektProSynchronizaci = null;
			this.avTreeViewSCudly.Picture = null;
			this.avTreeViewSCudly.SelectedImageIndexField = null;
			this.avTreeViewSCudly.SelectedPicture = null;
			this.avTreeViewSCudly.Size = new System.Drawing.Size(300, 260);
			this.avTreeViewSCudly.TabIndex = 0;
			this.avTreeViewSCudly.UID = null;
			// 
			// frmUsKartaBrowse
			// 
			this.Name = "frmUsKartaBrowse";
			this.Size = new System.Drawing.Size(300, 300);
			this.HorniPanel.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region COMMAND

		/// <summary>
		/// Expands the selected node's whole subtree; zabalit and zabalitVse instead call Collapse,
		/// which hides a node's children.
		/// </summary>
		private void rozbalit(object sender, System.EventArgs e)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
				avTreeViewSCudly.TreeView.SelectedNode.ExpandAll();
		}
		private void rozbalitVse(object sender, System.EventArgs e)
		{
			// GetNodeCount(false) counts only root nodes, so this loop and the one in zabalitVse
			// visit each root once.
			for (int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)
				avTreeViewSCudly.TreeView.Nodes[i].ExpandAll();
		}
		private void zabalit(object sender, System.EventArgs e)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
				avTreeViewSCudly.TreeView.SelectedNode.Collapse();
		}
		private void zabalitVse(object sender, System.EventArgs e)
		{
			for (int i = 0; i < avTreeViewSCudly.TreeView.GetNodeCount(false); i++)
				avTreeViewSCudly.TreeView.Nodes[i].Collapse();
		}

		#endregion

		#region Vlastní metody a události

		public bool VcetneNeprANeplSkladu
		{
			get{return vcetneNeprANeplSkladu;}
			set{vcetneNeprANeplSkladu = value;}
		}

		public JakyKartyVracetEnum JakyKartyVracet
		{
			get{return jakyKartyVracet;}
			set
			{
				// Updates the load parameters at once, but the tree shows the new filter only
				// after Requery; the OK rule uses the new value from the next synchronize on.
				jakyKartyVracet = value;
				updateAdditionalParms();
			}
		}

		/// <summary>
		/// povolene operatory pro toto form
		/// </summary>
		string[] povoleneOperatory;
		/// <summary>
		/// This property and the two after it are only stored and returned within this class.
		/// </summary>
		public string[] PovoleneOperatory
		{
			get
			{
				return povoleneOperatory;
			}
			set
			{
				povoleneOperatory = value;
			}
		}
		/// <summary>
		/// prednastaveny operator pro toto form
		/// </summary>
		string prednastavitOperator;
		public string PrednastavitOperator
		{
			get
			{
				return prednastavitOperator;
			}
			set
			{
				prednastavitOperator = value;
			}
		}
		/// <summary>
		/// hodnota, ktera se predponastavi
		/// </summary>
		string hodnotaKPredvyplneni;
		public string HodnotaKPredvyplneni
		{
			get
			{
				return hodnotaKPredvyplneni;
			}
			set
			{
				hodnotaKPredvyplneni = value;
			}
		}

		#endregion
	}
}
