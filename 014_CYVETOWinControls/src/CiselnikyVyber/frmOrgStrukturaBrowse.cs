/*
 * Shows the organisational structure as a tree in an OK/Cancel dialog and lets the caller pick one
 * node. The caller sets UtvarOnly, PodUtvar and CheckPlatnost, then calls NactiUtvar, which copies
 * those settings into the DataProSeznam as extra parameters and reloads the tree through it.
 * Setting Data instead binds a ready table by its id, cUtvar_id and nazevUtvaru columns. Each row
 * change stores the node's ID and name, decides from the row whether OK is enabled, and passes the
 * row on to SelectionChange subscribers. A double click acts as OK only while OK is enabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyVyber
{
	/// <summary>
	/// Description of frmOrgStrukturaBrowse.
	/// </summary>
	public class frmOrgStrukturaBrowse : frmOkZrus
	{
		/// <summary>
		/// Tree control filling the upper panel; its key, parent and text columns are set in
		/// InitializeComponent.
		/// </summary>
		private AvTreeViewSCudly treeOrgStruktura;
		private System.ComponentModel.Container components = null;
		private Hashtable myParms = new Hashtable();

		public frmOrgStrukturaBrowse()
		{
			InitializeComponent();
			// ImageIndexField is imgIndex, so the order of these four calls decides which icon
			// each imgIndex value in the loaded rows shows.
			treeOrgStruktura.AddImage(@"\Images\zamestnanci\agenda_organizacni_struktura.ico");
			treeOrgStruktura.AddImage(@"\Images\univerzalni\zpet.ico");
			treeOrgStruktura.AddImage(@"\Images\zamestnanci\zastupce_pro_postu.ico");
			treeOrgStruktura.AddImage(@"\Images\zamestnanci\Vedouci.ico");
			// These handlers can only be attached after InitializeComponent, because the tree is
			// created there.
			treeOrgStruktura.TreeView.RowChange += new Basic.AvTreeView.EventHandlerUID(this.TreeView_RowChange);
			treeOrgStruktura.TreeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
		}

		/// <summary>
		/// Holds a null GUID until a row is selected or ID is set.
		/// </summary>
		private DBGuid id = (DBGuid)(string)null;
		public DBGuid ID
		{
			get {return id;}
			set 
			{
				// The field is assigned after the tree is moved, so ID ends up equal to the given
				// value even if the tree's own row-change handling set it meanwhile.
				treeOrgStruktura.TreeView.CurrentNodeID = value.ToString();
				id = value;
			}
		}

		/// <summary>
		/// Name of the selected unit, copied from the nazevUtvaru column on each row change and
		/// read-only from outside.
		/// </summary>
		private DBString nazev = (DBString)(string)null;
		public DBString Nazev
		{
			get {return nazev;}
		}

		#region UI
		/// <summary>
		/// Closes the hosting form with DialogResult.OK, like the OK button, but only when the
		/// current row passed the check in TreeView_RowChange; with no Thisform nothing happens.
		/// </summary>
		private void treeView_DoubleClick(object sender, System.EventArgs e)
		{
			if (btnOK.Enabled == true)
			{
				if (Thisform != null)
				{
					Thisform.DialogResult = DialogResult.OK;
					Thisform.Close();
					treeOrgStruktura.OdstranSiObjekty();
				}
			}
		}
		#endregion
		#region Data
		/// <summary>
		/// A table bound here skips NactiUtvar, so UtvarOnly and PodUtvar are not sent to any
		/// loader in that case.
		/// </summary>
		public DataTable Data
		{
			get {return treeOrgStruktura.TreeView.GetDataTable();}
			set {treeOrgStruktura.TreeView.SetDataTable(value, "id", "cUtvar_id", "nazevUtvaru");}
		}
		#region naplnParams(DataProSeznam sez)
		/// <summary>
		/// (metoda) naplni jinak. Metoda slouzi k naplneni DataProSeznam sez
		/// </summary>
		/// <param name="sez">DataProSeznam</param>
		private void naplnParams(DataProSeznam sez)
		{
			// The loader receives utvaryVsFM as 1 or 0, and podUtvar exactly as set, which may be
			// null.
			sez.PridejAdditionalParms("utvaryVsFM", utvarOnly ? 1 : 0);
			sez.PridejAdditionalParms("podUtvar", podUtvar);
		}
		#endregion
		#endregion
		/// <summary>
		/// Called from Dispose; releases the tree's objects after the base form's own cleanup.
		/// </summary>
		public override void OdstransiPredDispose()
		{
			base.OdstransiPredDispose();
			treeOrgStruktura.OdstranSiObjekty();
		}
		#region Clean up
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				OdstransiPredDispose();
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Designer
		private void InitializeComponent()
		{
			this.treeOrgStruktura = new CYVETO.WinControls.Agendy.AvTreeViewSCudly();
			base.DolniPanel.SuspendLayout();
			base.HorniPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(194, 9);
			this.btnOK.Visible = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnZrus
			// 
			this.btnZrus.Location = new System.Drawing.Point(274, 9);
			this.btnZrus.Visible = true;
			// 
			// DolniPanel
			// 
			this.DolniPanel.Location = new System.Drawing.Point(0, 432);
			this.DolniPanel.Size = new System.Drawing.Size(544, 40);
			// 
			// HorniPanel
			// 
			this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.treeOrgStruktura});
			this.HorniPanel.Size = new System.Drawing.Size(544, 432);
			this.HorniPanel.TabIndex = 0;
			// 
			// treeOrgStruktura
			// 
			this.treeOrgStruktura.BLock = false;
			this.treeOrgStruktura.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeOrgStruktura.IDIdentifier = "id";
			this.treeOrgStruktura.IDParentIdentifier = "cUtvar_id";
			this.treeOrgStruktura.IDText = "nazevUtvaru";
			this.treeOrgStruktura.ImageIndexField = "imgIndex";
			this.treeOrgStruktura.Name = "treeOrgStruktura";
			this.treeOrgStruktura.ObjektProLoad = null;
			this.treeOrgStruktura.ObjektProSynchronizaci = null;
			this.treeOrgStruktura.Picture = null;
			this.treeOrgStruktura.SelectedImageIndexField = "imgIndex";
			this.treeOrgStruktura.SelectedPicture = null;
			this.treeOrgStruktura.Size = new System.Drawing.Size(544, 432);
			this.treeOrgStruktura.TabIndex = 0;
			this.treeOrgStruktura.UID = null;
			// 
			// frmOrgStrukturaBrowse
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  base.HorniPanel,
																		  base.DolniPanel});
			this.NadpisNadForm = "Organizační struktura";
			this.Name = "frmOrgStrukturaBrowse";
			this.Size = new System.Drawing.Size(544, 472);
			base.DolniPanel.ResumeLayout(false);
			base.HorniPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Vlastní události
		/// <summary>
		/// Raised after every row change with the new current DataRow, once ID, Nazev and the OK
		/// state have already been updated.
		/// </summary>
		public delegate void EventHandlerSelectionChange(DataRow datRow);
		private EventHandlerSelectionChange selectionChange;
		public event EventHandlerSelectionChange SelectionChange
		{
			add
			{
				selectionChange = (EventHandlerSelectionChange)Delegate.Combine(selectionChange, value);
			}
			remove
			{
				selectionChange = (EventHandlerSelectionChange)Delegate.Remove(selectionChange, value);
			}
		}
		#endregion

		#region Vlastní metody
		/// <summary>
		/// (metoda) Rozbali navigacni strom organizacni struktury, tak aby byl vidiet uzel s konkretnim zaznamem na ktery ukazuje idUtvaru
		/// </summary>
		/// <param name="idUtvaru">id noty stromu s kterym chceme rozbalit strom</param>
		public void RozbalUtvar(string idUtvaru)
		{
			try
			{ 
				// A null or empty id does nothing.
				if (idUtvaru != null && idUtvaru != "")
				{ 
					Basic.AvTreeNode avTreeNode = treeOrgStruktura.TreeView.FindNode(idUtvaru) as Basic.AvTreeNode;
					if (avTreeNode != null)
					{
						// Selects the node, then walks up the Parent links expanding each one: for
						// unit C under B under A it expands C, then B, then A, so the node becomes
						// visible.
						treeOrgStruktura.TreeView.CurrentNodeID = idUtvaru;
						while (avTreeNode != null)
						{
							avTreeNode.Expand();
							avTreeNode = avTreeNode.Parent as Basic.AvTreeNode;
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Any error is reported through CYVETOErrors with the current session ID and login
				// name and is not rethrown.
				CYVETOErrors.UserErrors(ex,Session.Current.ID, Session.Current.LoginName);
			}
		}

		/// <summary>
		/// (metoda) Slouzi k inicializaci TreeView
		/// </summary>
		/// <param name="sez"></param>
		public void NactiUtvar(DataProSeznam sez)
		{
			// Parameters go into sez before it becomes the load object and RefreshDataset runs, so
			// later changes to UtvarOnly or PodUtvar reach the data only on the next NactiUtvar.
			naplnParams(sez);
			treeOrgStruktura.ObjektProLoad = sez;
			treeOrgStruktura.RefreshDataset();
		}

		/// <summary>
		/// (metoda) Zmena vybraneho uzlu stromu organizacni struktury
		/// </summary>
		/// <param name="UID">id aktivniho nodu</param>
		/// <param name="dr">DataRow aktivniho nodu</param>
		private void TreeView_RowChange(string UID, DataRow dr)
		{
			// ID and name are taken from every row, including rows that then leave OK disabled.
			id = (DBGuid)UID;
			nazev = (DBString)dr["nazevUtvaru"].ToString();
			// With UtvarOnly any unit may be chosen, limited to rows whose platnost reads "True"
			// when CheckPlatnost is set. Otherwise only rows whose tableName is cFunkcniMisto
			// enable OK, so the rows need the column the active mode reads.
			if (utvarOnly)
			{
				if (checkPlatnost)
					btnOK.Enabled = dr["platnost"].ToString() == "True" ? true : false;
				else
					btnOK.Enabled = true;
			}
			else
			{
				btnOK.Enabled = dr["tableName"].ToString() == "cFunkcniMisto" ? true : false;
			}
			if (selectionChange != null)
				selectionChange(dr);
		}

		#region btnOK_Click(object sender, System.EventArgs e)
		/// <summary>
		/// (event) Obsluha tlačítka OK.
		/// </summary>
		/// <param name="sender">Objekt, který ji vyvolal (System.Object).</param>
		/// <param name="e">Parametry události (System.EventArgs).</param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#endregion

		#region Properties
		/// <summary>
		/// Read by naplnParams and TreeView_RowChange; a change takes effect on the OK state at the
		/// next row change, but on the data only at the next NactiUtvar.
		/// </summary>
		private bool utvarOnly = false;
		public bool UtvarOnly
		{
			get {return utvarOnly;}
			set {utvarOnly = value;}
		}
		private string podUtvar = null;
		public string PodUtvar
		{
			get {return podUtvar;}
			set {podUtvar = value;}
		}
		/// <summary>
		/// Has an effect only while UtvarOnly is true.
		/// </summary>
		private bool checkPlatnost = false;
		public bool CheckPlatnost
		{
			get {return checkPlatnost;}
			set {checkPlatnost = value;}
		}
		#endregion
	}
}
