/*
 * Reuses the warehouse card tree dialog to pick an item from cUsPolozkaTree, sending tree = 1 as
 * an extra parameter. OK is enabled only when the current row's imgIndex is 7. Clicking it stores
 * that row's id in Key and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyVyber
{
	/// <summary>
	/// Description of frmUsPolozkaBrowse.
	/// </summary>
	public class frmUsPolozkaBrowse : frmUsKartaBrowse
	{
		public frmUsPolozkaBrowse()
			: base(null)
		{
			btnOK.Enabled = false;
		}
		
		protected override string getDbObjectName()
		{
			return "cUsPolozkaTree";
		}

		/// <summary>
		/// The load object carries only tree = 1, because the base constructor gets no warehouse id
		/// and this replaces the card flags.
		/// </summary>
		protected override void updateAdditionalParms()
		{
			avTreeViewSCudly.ObjektProLoad.AdditionalParms["tree"] = 1;
		}

		protected override void avTreeViewSCudly_SynchronizeEvent(string uid, System.Data.DataRow dr)
		{
			// Reads imgIndex from the current data row; the cast requires that column to hold an
			// int.
			int imageIndex = (int)avTreeViewSCudly.TreeView.CurrentDataRow["imgIndex"];
			btnOK.Enabled = (imageIndex == 7);
		}
		
		/// <summary>
		/// Same mapping as in frmUsCleneniBrowse, except that index 4 gives cUsCleneniSklad here.
		/// </summary>
		public static string ImageIndexToObjectName(int index)
		{
			string ret = "";
			if (index > 6)
				ret = "cUsPolozka";
			else if (index > 1)
				ret = "cUsCleneniSklad";
			else if (index == 1)
				ret = "cUsSklad";
			return ret;
		}
		
		string key = null;
		public string Key
		{
			get {return key;}
		}

		protected override void btnOK_Click(object sender, System.EventArgs e)
		{
			key = avTreeViewSCudly.TreeView.CurrentDataRow["id"].ToString();
			Thisform.Close();
		}
	}
}
