/*
 * Reuses the warehouse card tree dialog to pick any node of a warehouse breakdown tree, loaded
 * from cUsCleneniSkladTree and left collapsed. OK is enabled for every selection. Clicking it
 * records the row id as Key and works out, from the node's image index, which object type was
 * chosen and which id column identifies it, exposing both as CObjectName and CObject_id. The
 * static helpers map image indices to object kinds and names for other code that shows the same
 * tree.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.CiselnikyWhere;


namespace CYVETO.WinControls.CiselnikyVyber
{
	/// <summary>
	/// Description of frmUsCleneniBrowse.
	/// </summary>
	public class frmUsCleneniBrowse : frmUsKartaBrowse
	{
		public frmUsCleneniBrowse(string cUsSklad_id)
			: base(cUsSklad_id)
		{
			// Replaces the disabled OK state set by the base constructor.
			btnOK.Enabled = true;
			DataProSeznam sez = new DataProSeznam(getDbObjectName(), Session.Current.ID);
			avTreeViewSCudly.TreeView.CollapseAll();
		}
		
		/// <summary>
		/// Replaces the base handler, so AfterValueChange, the menu item toggling and the card-only
		/// OK rule do not run for this form.
		/// </summary>
		protected override void avTreeViewSCudly_SynchronizeEvent(string uid, System.Data.DataRow dr)
		{
			btnOK.Enabled = true;
		}

		protected override string getDbObjectName()
		{
			return "cUsCleneniSkladTree";
		}

		/// <summary>
		/// Empty override, so the load object keeps only the parameters from the base constructor
		/// and gets neither card filter flag.
		/// </summary>
		protected override void updateAdditionalParms()
		{
		}

		/// <summary>
		/// Values follow the imgIndex numbering: warehouse 1, main and own breakdown 2 and 3, their
		/// invalid variants 4 to 6, and card 7.
		/// </summary>
		public enum TreeObjectImage {skladPlatny = 1, hlavniCleneniPlatne, vlastniCleneniPlatne,
										skladNeplatny, hlavniCleneniNeplatne, vlastniCleneniNeplatne,
										karta};
		public enum TreeObjectKind {sklad = 0, hlavniCleneni, vlastniCleneni, karta};

		/// <summary>
		/// Each kind matches both its valid and its invalid image; a null node gives false.
		/// </summary>
		public static bool IsTreeObject(System.Windows.Forms.TreeNode node, TreeObjectKind kind)
		{
			if (node != null
				&& (
					(kind == TreeObjectKind.sklad && (node.ImageIndex == (int)TreeObjectImage.skladPlatny || node.ImageIndex == (int)TreeObjectImage.skladNeplatny))
					|| (kind == TreeObjectKind.hlavniCleneni && (node.ImageIndex == (int)TreeObjectImage.hlavniCleneniPlatne || node.ImageIndex == (int)TreeObjectImage.hlavniCleneniNeplatne))
					|| (kind == TreeObjectKind.vlastniCleneni && (node.ImageIndex == (int)TreeObjectImage.vlastniCleneniPlatne || node.ImageIndex == (int)TreeObjectImage.vlastniCleneniNeplatne))
					|| (kind == TreeObjectKind.karta && node.ImageIndex == (int)TreeObjectImage.karta)
				)
			)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Trace: 7 or more gives cUsPolozka; 2, 3, 5 or 6 give cUsCleneniSklad; 1 or 4 give
		/// cUsSklad; 0 or less gives an empty string.
		/// </summary>
		public static string ImageIndexToObjectName(int index)
		{
			string ret = "";
			if (index > 6)
				ret = "cUsPolozka";
			else if (index > (int)TreeObjectImage.skladPlatny && index != (int)TreeObjectImage.skladNeplatny)
				ret = "cUsCleneniSklad";
			else if (index == (int)TreeObjectImage.skladPlatny || index == (int)TreeObjectImage.skladNeplatny)
				ret = "cUsSklad";
			return ret;
		}
		
		string key = null;
		public string Key
		{
			get {return key;}
		}
		
		string cObject_id = null;
		string cObjectName = null;
		protected override void btnOK_Click(object sender, System.EventArgs e)
		{
			if (avTreeViewSCudly.TreeView.SelectedNode != null)
			{
				// Key always comes from the id column. The object id comes from id,
				// cUsCleneniSklad_id or cUsPolozka_id depending on the kind, and keeps its earlier
				// value if the name is empty.
				key = avTreeViewSCudly.TreeView.CurrentDataRow["id"].ToString();
				cObjectName = ImageIndexToObjectName(avTreeViewSCudly.TreeView.SelectedNode.ImageIndex);
				switch (cObjectName)
				{
					case "cUsSklad" : cObject_id = avTreeViewSCudly.TreeView.CurrentDataRow["id"].ToString(); break;
					case "cUsCleneniSklad" : cObject_id = avTreeViewSCudly.TreeView.CurrentDataRow["cUsCleneniSklad_id"].ToString(); break;
					case "cUsPolozka" : cObject_id = avTreeViewSCudly.TreeView.CurrentDataRow["cUsPolozka_id"].ToString(); break;
				}
			}
			else
			{
				// Without a selection both outputs are emptied, but Key keeps any earlier value.
				cObject_id = "";
				cObjectName = "";
			}
			Thisform.Close();
		}
		
		public string CObject_id
		{
			get {return cObject_id;}
		}
		
		public string CObjectName
		{
			get {return cObjectName;}
		}
		
		/// <summary>
		/// Returns CObject_id only when the choice was a cUsSklad node, otherwise an empty string;
		/// it hides the base property of the same name.
		/// </summary>
		public string CUsKarta_id
		{
			get {return cObjectName == "cUsSklad" ? cObject_id : "";}
		}
	}
}
