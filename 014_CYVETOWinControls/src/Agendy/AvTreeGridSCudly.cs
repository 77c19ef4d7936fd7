/*
 * Pairs a tree view docked on the left with a list control on the right, built by the
 * `HlavniTrida` factory and divided from the tree by a splitter. When the tree's current row
 * changes, the control first notifies `BeforeTreeView_RowChangeEvent` subscribers. It then reads
 * the row's key column and hands that key to the list, which requeries and rereads its options.
 * While the inherited `ProbihaNacitaniDat` flag is set, the reload is deferred to a 100 ms
 * `DispatcherTimer` that keeps retrying until the flag clears. The tree's width is saved and
 * restored per SQL object name in the user configuration store.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Threading;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;

using CYVETO.Prizpusobeni;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using System.Collections.Generic;

namespace CYVETO.WinControls.Agendy
{
	public class AvTreeGridSCudly : AvTreeViewSCudly, CYVETO.CYVETOFramework.IOptionToXML
	{
		/// <summary>
		/// Handlers get the tree row's UID and the row itself, before the list is reloaded for that
		/// row.
		/// </summary>
		public delegate void BeforeTreeView_RowChangeDelegate(string UID, DataRow dr);


		public ISeznamSCudlySeVsemaVlastnostma Seznam;
		private AvSplitter splitter1;
		private BeforeTreeView_RowChangeDelegate beforeTreeViewRowChange;
		/// <summary>
		/// Column of the tree row whose value becomes the list's load key; a row without this
		/// column makes the `DataRow` indexer throw.
		/// </summary>
		private string gridLoadKeyName = "id";
		/// <summary>
		/// Latest key read from the tree, kept so a deferred tick can apply it; a newer row change
		/// overwrites it, so only the last selection is loaded.
		/// </summary>
		private string loadKeyValue;
		/// <summary>
		/// Non-null only while a deferred list reload is pending.
		/// </summary>
		private DispatcherTimer timerProSeznam;

		public string GridLoadKeyName
		{
			get { return gridLoadKeyName; }
			set { gridLoadKeyName = value; }
		}
		private System.ComponentModel.IContainer components = null;

		public AvTreeGridSCudly()
			: base()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			

			if (disposing)
			{

				// The timer is stopped first so a pending tick cannot requery the list while it is
				// being torn down.
				zlikvidujTimer();

				if ( TreeView != null)
				{
					TreeView.RowChange -= TreeView_RowChange;
					TreeView.OdstranSiObjekty();
				}

				if (beforeTreeViewRowChange!=null)
				{
					// Removing each delegate of the invocation list through the remove accessor
					// leaves the backing field null.
					foreach (CYVETO.WinControls.Agendy.AvTreeGridSCudly.BeforeTreeView_RowChangeDelegate d in beforeTreeViewRowChange.GetInvocationList())
						BeforeTreeView_RowChangeEvent -= d;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Seznam = CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.VratSeznamSCudly(components);
			this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
			this.SuspendLayout();
			// 
			// TreeView
			// 
			this.TreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.TreeView.Size = new System.Drawing.Size(104, 312);
			this.TreeView.RowChange += new CYVETO.WinControls.Basic.AvTreeView.EventHandlerUID(TreeView_RowChange);
			// 
			// Seznam
			// 
			((System.Windows.Forms.Control)this.Seznam).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)this.Seznam).Location = new System.Drawing.Point(112, 0);
			((System.Windows.Forms.Control)this.Seznam).Name = "Seznam";
			((System.Windows.Forms.Control)this.Seznam).Size = new System.Drawing.Size(512, 312);
			((System.Windows.Forms.Control)this.Seznam).TabIndex = 1;
			this.Seznam.CheckBoxColumns = null;
			this.Seznam.IsMultiSelect = false;
			this.Seznam.ItemForDoubleClick = null;
			this.Seznam.ObjektProLoad = null;
			this.Seznam.ObjektProSynchronizaci = null;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(104, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(8, 312);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// AvTreeGridSCudly
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  (System.Windows.Forms.Control)this.Seznam,
																		  this.splitter1,
																		  this.TreeView});
			this.Name = "AvTreeGridSCudly";
			this.Size = new System.Drawing.Size(624, 312);
			this.ResumeLayout(false);

		}

		#endregion

		public event BeforeTreeView_RowChangeDelegate BeforeTreeView_RowChangeEvent
		{
			add
			{
				// Lock-free add: combine with the value last read and publish it only if the field
				// still holds that value, otherwise retry with the newer one.
				BeforeTreeView_RowChangeDelegate firstHandler, assumedFirstHandler;

				do
				{
					assumedFirstHandler = beforeTreeViewRowChange;
					BeforeTreeView_RowChangeDelegate newHandler = (BeforeTreeView_RowChangeDelegate)Delegate.Combine(assumedFirstHandler, value);
					firstHandler = System.Threading.Interlocked.CompareExchange(ref beforeTreeViewRowChange, newHandler, assumedFirstHandler);
				}
				while (firstHandler != assumedFirstHandler);
			}
			remove
			{
				BeforeTreeView_RowChangeDelegate firstHandler, assumedFirstHandler;

				do
				{
					assumedFirstHandler = beforeTreeViewRowChange;
					BeforeTreeView_RowChangeDelegate newHandler = (BeforeTreeView_RowChangeDelegate)Delegate.Remove(assumedFirstHandler, value);
					firstHandler = System.Threading.Interlocked.CompareExchange(ref beforeTreeViewRowChange, newHandler, assumedFirstHandler);
				}
				while (firstHandler != assumedFirstHandler);
			}
		}


		/// <summary>
		/// A null row is ignored. For a row whose "id" column holds 42, subscribers run first, then
		/// `loadKeyValue` becomes "42" and the list is loaded now or after loading ends.
		/// </summary>
		private void TreeView_RowChange(string UID, DataRow dr)
		{
			if (dr != null)
			{
				if (beforeTreeViewRowChange!=null)
					beforeTreeViewRowChange(UID, dr);
				loadKeyValue = dr[gridLoadKeyName].ToString();

				if (ProbihaNacitaniDat)
					nastavTimer();
				else
					timerProSeznam_Tick(null, null);
			}
		}

		/// <summary>
		/// Any pending timer is discarded first, so quick successive row changes restart the 100 ms
		/// wait instead of stacking timers.
		/// </summary>
		private void nastavTimer()
		{
			zlikvidujTimer();

			if (components == null) components = new System.ComponentModel.Container();

			timerProSeznam = new System.Windows.Threading.DispatcherTimer();
			timerProSeznam.Interval = new TimeSpan(0, 0, 0, 0, 100);
			timerProSeznam.Tick += new EventHandler(timerProSeznam_Tick);
			timerProSeznam.Start();
		}

		private void zlikvidujTimer()
		{
			if (timerProSeznam!=null)
			{
				// A fresh delegate instance detaches the handler because delegate equality
				// compares target and method.
				timerProSeznam.Tick -=  new EventHandler(timerProSeznam_Tick);
				timerProSeznam.Stop();
				timerProSeznam = null;
			}
		}

		/// <summary>
		/// While loading is still flagged the tick does nothing and the timer fires again 100 ms
		/// later. The timer is removed before the requery so it cannot fire again, and the key is
		/// set before `RequeryVeVlakne` so the requery uses it.
		/// </summary>
		void timerProSeznam_Tick(object sender, EventArgs e)
		{
			try
			{
				if (!ProbihaNacitaniDat)
				{
					zlikvidujTimer();
                    Seznam.LoadKeyValue = loadKeyValue;
                    Seznam.RequeryVeVlakne();
					Seznam.ReadOptionFromXML();
				}
			}
			catch (Exception exc)
			{
				// Stopping the timer on failure keeps the same error from being reported on every
				// tick.
				zlikvidujTimer();
				CYVETOErrors.UserErrors(exc);
			}

		}

        	#region IOptionToXML Members

		public void SaveOptionToXML()
		{
			try
			{
				// The key takes the form `AvTreeGridSettings\<SQLObjectName>`; a null
				// `ObjektProLoad` throws here and ends in the catch below.
				string keyName = @"AvTreeGridSettings\" + ObjektProLoad.SQLObjectName;
				
				AvClientUserConfigSingl.SetProperty( keyName + @"\TreeViewWidth", TreeView.Width.ToString() );
								
				Seznam.SaveOptionToXML();
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors( ex, Session.Current.ID, Session.Current.LoginName );
			}
		}

		public void ReadOptionFromXML()
		{
			try
			{
				string keyName = @"AvTreeGridSettings\" + ObjektProLoad.SQLObjectName;

				// Only the tree width is read here; the list's own options are reread after each
				// reload in `timerProSeznam_Tick`.
				object ulozenaSirka = AvClientUserConfigSingl.GetProperty( keyName + @"\TreeViewWidth", "200" );

				int treeViewWidth = 200;
				// A stored value that cannot be converted leaves the width at 200.
				try {treeViewWidth = Convert.ToInt32(ulozenaSirka);} catch {}
				
					TreeView.Width = treeViewWidth;								
			}
			catch (Exception ex)
			{
				CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
			}
		}
		#endregion
	}
}
