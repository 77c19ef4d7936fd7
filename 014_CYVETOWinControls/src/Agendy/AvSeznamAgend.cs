namespace CYVETO.WinControls.Agendy
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CYVETO.WinControls.Basic;
	using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;

    /// <summary>
    /// Seznam agend (modulů) aplikace.
    /// </summary>
	[DefaultEvent("OnSelect")]
	public class AvSeznamAgend : System.Windows.Forms.UserControl
	{
		public static DateTime Cas;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private AvListView avListView1;

		public ImageList SmallImageList;
		public ImageList LargeImageList;

        /// <summary>
        /// Event Agenda OnSelect
        /// </summary>
		public delegate void EventDoubleClick(string uid, object e);

        /// <summary>
        /// Event o změně výběru v seznamu.
        /// </summary>
		public delegate void OnOnlySelectDelagate(object sender, EventArgs e, Item oznacenaAgenda);

		/// <summary>
		/// Událost vyvolaná při výběru v seznamu.
		/// </summary>
		[
			Category("Action"),
			Description("Výběr modulu dablclickem nebo enterem....")
		]
		public event EventDoubleClick OnSelect;

		private bool mazatSloupce = false;
		private int sirkaSlPolozka = 200;
		private int sirkaSlPodrobnosti = 300;
        /// <summary>
        /// 0 - výchozí stav; 1 - seznam obsahuje velké ikony; 2 - seznam obsahuje malé ikony.
        /// </summary>
		private byte jsouTamVelky = 0;

		public static string NovaAgenda = "NewOne";

        private Item oznacenaAgenda = null;

		/// <summary>
		/// Vrací vypsané uid.
		/// </summary>
		/// <returns></returns>
		public string[] GetItemsID()
		{
			// The array follows the list's display order, which changes after a column-click sort.
			string[] ss = new string[this.avListView1.Items.Count];
			for (int i=0;i<this.avListView1.Items.Count;i++)
			{
				ss[i] = ((Item)this.avListView1.Items[i]).ID;
			}
			return ss;
		}


		/// <summary>
		/// Vrací počet vypsaných agend.
		/// </summary>
		/// <returns>Počet vypsaných agend</returns>
		public int GetItemsCount()
		{
			return this.avListView1.Items.Count;
		}

		/// <summary>
		/// Vrací item, jestli je v seznamu vypsaná pouze jedna agenda, jinak vrací null.
		/// </summary>
		public AvSeznamAgend.Item OnlyOneItem_2
		{
			get
			{
				// Any count other than exactly one, including an empty list, gives null.
				if (this.avListView1.Items.Count == 1)
				{
					return (Item)this.avListView1.Items[0];
				}
				else
					return null;
			}
		}

		/// <summary>
		/// Nastavení stylu zobrazení seznamu.
		/// </summary>
		public View ViewStyle
		{
			get 
			{ 
				return this.avListView1.View;
			}
			set 
			{ 
                if (value == View.Details)
				{
                    // Columns are added on every switch to Details, so setting Details twice in a
                    // row without another view in between adds a second pair of columns.
                    this.avListView1.Columns.Add("Polozka", this.sirkaSlPolozka, HorizontalAlignment.Left);
                    this.avListView1.Columns.Add("Podrobnosti", this.sirkaSlPodrobnosti, HorizontalAlignment.Left);
                    this.mazatSloupce = true;
				}
				else
				{
					if (this.mazatSloupce)
					{
						try 
						{
							// The current widths are saved before the columns are cleared, so the
							// next switch back to Details restores whatever width the user dragged
							// them to.
							sirkaSlPolozka = this.avListView1.Columns[0].Width;
							sirkaSlPodrobnosti = this.avListView1.Columns[1].Width;
							this.avListView1.Columns.Clear();
						}
						catch {}
						this.mazatSloupce = false;
					}
				}
				this.avListView1.View = value;
			}
		}

		/// <summary>
		/// Šířka prvního sloupce, jestliže je seznam v tomto stavu
		/// </summary>
		public int SirkaSlPolozka
		{
			get { return this.sirkaSlPolozka;}
			set { this.sirkaSlPolozka = value;}
		}

		/// <summary>
		/// Šířka druhého sloupce, jestliže je seznam v tomto stavu.
		/// </summary>
		public int SirkaSlPodrobnosti
		{
			get { return this.sirkaSlPodrobnosti; }
			set { this.sirkaSlPodrobnosti = value;}
		}

        /// <summary>
        /// 0 - výchozí stav; 1 - seznam obsahuje velké ikony; 2 - seznam obsahuje malé ikony.
        /// </summary>
		public byte JsouTamVelky
		{
			get { return this.jsouTamVelky;}
			set {this.jsouTamVelky = value;}
		}

		public void NastavImageList(bool velky)
		{
			if (velky)
			{
				jsouTamVelky = 1;
				// Both ImageList properties of the list view point to the same list, so small and
				// large views show icons at the same size.
				this.avListView1.SmallImageList = LargeImageList;
				this.avListView1.LargeImageList = LargeImageList;
			}
			else
			{
                jsouTamVelky = 2;

				this.avListView1.SmallImageList = SmallImageList;
				this.avListView1.LargeImageList = SmallImageList;
			}
		}

		/// <summary>
        /// Konstruktor.
		/// </summary>
		public AvSeznamAgend()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.avListView1.Scrollable = true;
			this.avListView1.AllowColumnReorder = true;
			this.avListView1.GridLines = true;
		}

        /// <summary>
        /// Sorting lists on click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void avListView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Only a click on the first column sorts, and each click toggles between ascending and
			// descending.
			if (e.Column==0 && avListView1.Columns != null && avListView1.Columns.Count >0)
			{
				if (this.avListView1.Sorting==SortOrder.Ascending)
					this.avListView1.Sorting = SortOrder.Descending;
				else
					this.avListView1.Sorting = SortOrder.Ascending;
				this.avListView1.Sort();
			}

		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.avListView1 = new CYVETO.WinControls.Basic.AvListView();
            this.SuspendLayout();
            // 
            // avListView1
            // 
			this.avListView1.HideSelection = false;
            this.avListView1.MultiSelect = false;
            this.avListView1.Name = "avListView1";
            this.avListView1.Size = new System.Drawing.Size(88, 352);
            this.avListView1.TabIndex = 0;
            this.avListView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.avListView1_KeyPress);
            this.avListView1.SelectedIndexChanged += new System.EventHandler(this.avListView1_SelectedIndexChanged);
            this.avListView1.DoubleClick += new System.EventHandler(this.avListView1_DoubleClick);
            // 
            // AvSeznamAgend
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.avListView1});
            this.Name = "AvSeznamAgend";
            this.Size = new System.Drawing.Size(88, 352);
            this.Resize += new System.EventHandler(this.AvSeznamAgend_Resize);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Přizpůsobí velikost seznamu velikosti ovládacího prvku.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void AvSeznamAgend_Resize(object sender, EventArgs e)
		{
			// The inner list view is resized by hand to fill the control rather than docked.
			this.avListView1.Size = this.Size;
		}

        /// <summary>
        /// Add item to seznam agend.
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="Label"></param>
        /// <param name="Description"></param>
        /// <param name="Picture"></param>
        /// <param name="AssemblyName"></param>
        /// <param name="ClassName"></param>
        /// <param name="IDNadrizenaAgenda"></param>
        /// <param name="natahniIkony"></param>
        /// <param name="imgIndex"></param>
		public void AddItem(string UID, string Label, string Description, string Picture,
            string AssemblyName, string ClassName, string IDNadrizenaAgenda, bool natahniIkony, int imgIndex)
		{
			//Ošetření na dvě instance modulu

				string uidBezNodel = UID;
				// A trailing "_NODEL" is stripped before the duplicate check, so "X" and "X_NODEL"
				// count as the same module and adding either while the other is listed throws
				// ExModulUzBezi.
				if (uidBezNodel.EndsWith("_NODEL"))
					uidBezNodel = uidBezNodel.Remove(uidBezNodel.Length - 6, 6);
				foreach (Item itemExist in avListView1.Items)
				{
					if (itemExist.ID == uidBezNodel || itemExist.ID == uidBezNodel + "_NODEL")
						throw new ExModulUzBezi();

				}

			Item item = new Item();

			item.ID = UID;
			item.Text = Label;
			item.Label = Label;
			item.Description = Description;
			item.SubItems.Add(Description);
			item.Picture = Picture;
			item.AssemblyName = AssemblyName;
			item.ClassName = ClassName;
			item.IDNadrizenaAgenda = IDNadrizenaAgenda;
			// The item is added to the list before its icon is loaded, so an icon failure
			// swallowed below still leaves the item listed, just without a valid image index.
			this.avListView1.Items.Add(item);

			try
			{
				if (natahniIkony)
				{
					//nahrání ikon ze souboru
					Bitmap bmp32 = IcoManager.NavalBitmapuZIkony(item.Picture,32);

	                if (LargeImageList == null)
	                {
	                    LargeImageList = new ImageList();
	                    LargeImageList.ImageSize = new Size(32, 32);

	                }

	                if (SmallImageList == null)
	                {
	                    SmallImageList = new ImageList();
	                    SmallImageList.ImageSize = new Size(16, 16);
	                }

					// The same 32-pixel bitmap goes into both lists; the small list's 16x16
					// ImageSize makes it scale the image down, and both lists must stay in step
					// because one index serves both.
					LargeImageList.Images.Add(bmp32);

					SmallImageList.Images.Add(bmp32);

					// The index is taken from the large list, which holds for the small list only
					// while both lists have been filled with the same number of images.
					item.ImageIndex = LargeImageList.Images.Count - 1;
				}
				else
					item.ImageIndex = imgIndex;
			}
			catch (Exception)
			{
			}

		}

        /// <summary>
        /// Smaže jednu položku ze seznamu.
        /// </summary>
        /// <param name="UID">uid prvku, který bude smazán</param>
		public void RemoveItem(string UID)
		{

			// i is the shift applied to the image index of every item after the removed one; it
			// drops to -1 once the match is found, so later items move down by one.
			int i = 0;
			int j = 0;
			foreach (Item item in this.avListView1.Items)
			{
				if (item.ID == UID)
				{
					// Removing from Items while enumerating them is what this loop does; the
					// removed item's own index is read just afterwards into j.
					this.avListView1.Items.Remove(item);
					j = item.ImageIndex;
					i--;
				}

				int k = item.ImageIndex;
				// Setting -1 first forces the ListView to notice the change even when k + i equals
				// k.
				item.ImageIndex = -1;
				item.ImageIndex = k + i;

			}
			// j stays 0 when no item matches the UID, so the image at index 0 is removed in that
			// case too.
			this.LargeImageList.Images.RemoveAt(j);
			this.SmallImageList.Images.RemoveAt(j);

		}

        /// <summary>
        /// Agenda aktuálně označená v seznamu.
        /// </summary>
		public AvSeznamAgend.Item OznacenaAgenda
		{
			get 
			{
				return oznacenaAgenda;
			}
			
		}

		/// <summary>
		/// Událost vyvolaná při změně výběru v seznamu.
		/// </summary>
		public event OnOnlySelectDelagate OnOnlySelect;


		private void avListView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ListView lw = (ListView)sender;
				Item item = null;

				{
					// With MultiSelect off at most one item is selected; an empty selection
					// reports null to subscribers and clears OznacenaAgenda.
					if (lw.SelectedItems.Count > 0)
						item = (Item)lw.SelectedItems[0];
				}
					
				// OznacenaAgenda is updated before the event fires, so handlers reading it see the
				// new selection.
				oznacenaAgenda = item;

				if (OnOnlySelect != null)
					OnOnlySelect(this, e, item);
				
			}
			catch(Exception)
			{
				throw;
			}
		}

		private void avListView1_DoubleClick(object sender, EventArgs e)
		{
			if (OnSelect != null)
			{
				ListView lw = (ListView)sender;
				if (lw.SelectedItems.Count > 0)
				{
					Item item = (Item)lw.SelectedItems[0];
					// Nothing is raised when no item is selected, so Enter or a double-click on
					// empty space does nothing.
					OnSelect(item.ID, item);
				}
			}
		}

		/// <summary>
		/// Enter v seznamu se chová jako dvojklik.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void avListView1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter reaches this handler as a carriage return, which routes it through the same
			// path as a double-click.
			if (e.KeyChar == '\r')
				avListView1_DoubleClick(sender, e);
		}

        /// <summary>
		/// 	<see cref="CYVETO.WinControls.Agendy.AvSeznamAgend.Item"/> represents the <see cref="T:System.Windows.Forms.ListViewItem"/>.
		/// </summary>
        public class Item : System.Windows.Forms.ListViewItem, CYVETO.CYVETOFramework.IDefiniceAgendy
		{
            private string id, label, description, picture, assemblyName;
            private string className, idNadrizenaAgenda;
            private ParametryProAgendu parms;

			/// <summary>
			/// New items default to closable by the user and not shown in the tree, matching the
			/// DefaultValue attributes below.
			/// </summary>
			public Item()
			{
				parms = new ParametryProAgendu();
				UzivatelMuzeZavritAgendu = true;
				IsOtlookTreeAgenda = false;
			}

			/// <summary>
        	/// Unique identifier of <see cref="T:System.Windows.Forms.ListViewItem"/>
        	/// </summary>
			public string ID
			{
				get { return this.id; }
				set { this.id = value; }
			}

			/// <summary>
			/// ID to get user settings
			/// </summary>
            public string IDForUserSettings { get; set; }

			/// <summary>
			/// Name of <see cref = "T:System.Windows.Forms.ListViewItem"/>
			/// </summary>
			public string Label
			{
				get { return this.label; }
				set { this.label = value; }
			}

			/// <summary>
			/// Description of <see cref = "T:System.Windows.Forms.ListViewItem"/>
			/// </summary>
			public string Description
			{
				get { return this.description; }
				set { this.description = value; }
			}

			/// <summary>
			/// Used icon.
			/// </summary>
			public string Picture
			{
				get 
				{
					return this.picture; 
				}
				set { this.picture = value; }
			}

			/// <summary>
			/// The name of the executable assembly to which <see cref = "T:System.Windows.Forms.ListViewItem"/> loads.
			/// </summary>
			public string AssemblyName
			{
				get { return assemblyName; }
				set { assemblyName = value; }
			}

			/// <summary>
			/// Name of the class which represents <see cref = "T:System.Windows.Forms.ListViewItem"/>
			/// </summary>
			public string ClassName
			{
				get { return className; }
				set { className = value; }
			}

			/// <summary>
			/// Nadřízená agenda definovaná pouze hardkódovaně.
			/// </summary>
			public string IDNadrizenaAgenda
			{
				get { return idNadrizenaAgenda; }
				set { idNadrizenaAgenda = value; }
			}

			/// <summary>
			/// Parameters for application.
			/// </summary>
			public ParametryProAgendu Parms
			{
				get { return parms; }
				set { parms = value; }
			}

			private string guidProFrmWorking = null;
			public string GuidProFrmWorking
			{
				get { return guidProFrmWorking; }
				set { guidProFrmWorking = value; }
			}

			bool uzivatelMuzeZavritAgendu;
		    [DefaultValue( true )]
			public bool UzivatelMuzeZavritAgendu
			{
				get { return uzivatelMuzeZavritAgendu; }
				set { uzivatelMuzeZavritAgendu = value; }
			}

			[DefaultValue( false )]
			public virtual bool IsOtlookTreeAgenda { get; set; }

			public string OtlookTreeAgendaFixedDataConditions { get; set; }
		}
	}
}
