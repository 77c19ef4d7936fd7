namespace CYVETO.WinControls.Basic
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Security;

	/// <summary>
	/// Summary description for AvTextBox3Point.
	/// </summary>
	[DefaultEvent("ButtonClick")]
	public class AvTextBox3Point : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Objekt pro zadávání textové hodnoty.
        /// </summary>
		private AvTextBox avTextBox1;
		/// <summary>
		/// Objekt pro tlačítko (tři tečky).
		/// </summary>
		private AvPoint avPoint1;
		/// <summary>
		/// Určuje počáteční výšku uživatelského objektu
		/// </summary>
		protected int _Height;
		private string pokus;
		
		// místo delegáta tady použiju EventHandler
		private EventHandler buttonClick;

		/// <summary>
		/// Událost nastává při změně textu v TextBoxu.
		/// </summary>
		public event EventHandler TextChanged
		{
			add
			{
				avTextBox1.TextChanged+= value;
			}
			remove
			{
				avTextBox1.TextChanged-= value; 
			}}

		/// <summary>
		/// Událost nastává při změně textu v TextBoxu.
		/// </summary>
		public event CYVETO.CYVETOFramework.CYVETOTextChangedEventHandler CYVETOTextChanged
		{
			add
			{
				avTextBox1.CYVETOTextChanged+= value;
			}
			remove
			{
				avTextBox1.CYVETOTextChanged-= value; 
			}}

		/// <summary>
		/// Událost nastává, když text v poli pro tisk ztratí focus
		/// </summary>
		public event EventHandler CYVETOLostFocus
		{
			add 
			{
				avTextBox1.CYVETOLostFocus+=value;
			}
			remove
			{
				avTextBox1.CYVETOLostFocus-=value;
			}
		}

		public string Pokus
		{
			get
			{
				return this.pokus;
			}
			set
			{
				this.pokus = value;
			}
		}

		/// <summary>
		/// Vrací text v aktuálním objektu
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public override string Text
		{
			get 
			{
				return avTextBox1.Text;
			}
			set 
			{
				avTextBox1.Text = value;
				this.nastavEnabledNaCudl();
			}
		}

		/// <summary>
		/// Metoda nastaví enable tlačítka v závislosti na práv k němu při refreshi komponenty.
		/// </summary>
		private void nastavEnabledNaCudl()
		{
			// The button stays enabled only if it is already enabled and the access level is
			// (Pristupnosti)2. Once disabled here, only the Enabled setter can turn it back on.
			if (avPoint1.Enabled && this.avTextBox1.Pristup.Equals((Pristupnosti)2)) 
				// tlačítko povolím jen při odpovídající přístupnosti pole
			{
				this.avPoint1.Enabled = true;
			}
			else 
			{
				this.avPoint1.Enabled = false;
			}
		}	
			
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public AvTextBox3Point()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//nastavení výšky objektu v designu
			this._Height = this.avTextBox1.Height;
		}

		/// <summary>
		/// Událost nastává při stisku puntíkovaného tlačítka.
		/// </summary>
		[Category("Action"),
		Description("Stisk puntíkovaného tlačítka.")]
		public event EventHandler ButtonClick
		{
			// Synchronized add and remove keep a handler from being lost when ButtonClick is
			// subscribed from more than one thread.
			[MethodImpl(MethodImplOptions.Synchronized)] add  { this.buttonClick = (EventHandler)System.Delegate.Combine(this.buttonClick, value); }
			[MethodImpl(MethodImplOptions.Synchronized)] remove  { this.buttonClick = (EventHandler)System.Delegate.Remove(this.buttonClick, value); }
		
		}

		#region Designer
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.avPoint1 = new CYVETO.WinControls.Basic.AvPoint();
			this.avTextBox1 = new CYVETO.WinControls.Basic.AvTextBox();
			this.SuspendLayout();
			// 
			// avPoint1
			// 
			this.avPoint1.Location = new System.Drawing.Point(98, 0);
			this.avPoint1.Name = "avPoint1";
			this.avPoint1.Size = new System.Drawing.Size(22, 20);
			this.avPoint1.TabIndex = 1;
			this.avPoint1.Text = "···";
			this.avPoint1.Click += new System.EventHandler(this.avPoint1_Click);
			// 
			// avTextBox1
			// 
			this.avTextBox1.Name = "avTextBox1";
			this.avTextBox1.TabIndex = 0;
			this.avTextBox1.Text = "";
			// 
			// AvTextBox3Point
			// 
			this.Controls.Add(this.avPoint1);
			this.Controls.Add(this.avTextBox1);
			this.Name = "AvTextBox3Point";
			this.Size = new System.Drawing.Size(119, 20);
			this.SizeChanged += new System.EventHandler(this.AvTextBox3Point_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Systémová událost velikosti tohoto objektu. 
		/// </summary>
		private void AvTextBox3Point_SizeChanged(object sender, System.EventArgs e)
		{
			// aby byla stále stejna výška objektu
			this.Height = this._Height; 
			//nastavení velikosti komponent s ohledem na velikost celého objektu. 
			this.avTextBox1.Size = new Size(this.Width - this.avPoint1.Size.Width, this.Height);
			// The height is kept at its starting value. The button sits 1 px over the text box so
			// that only one border shows between them.
			this.avPoint1.Size = new Size(this.avPoint1.Size.Width, this.Height);
			// když -1 tak se mezi komponentami neukazuje rámeček
			this.avPoint1.Location = new Point(avTextBox1.Size.Width - 1, this.avPoint1.Location.Y); 
		}
		#endregion
		
		#region Události

		/// <summary>
		/// Systémová událost - stisk puntíkovaného tlačítka.
		/// </summary>
		private void avPoint1_Click(object sender, System.EventArgs e)
		{
			if (buttonClick != null)
				buttonClick(sender,e);
		}

		#endregion
        /// <summary>
        /// Vrací nebo nastavuje GUID pro právo k textovému poli.
        /// </summary>
		public string GuidProPravo
		{
			get { return this.avTextBox1.GuidProPravo; }
			set { this.avTextBox1.GuidProPravo=value; }
		}
        /// <summary>
        /// Vrací a nastavuje podmínky přístupnosti.
        /// </summary>
		public CYVETO.CYVETOFramework.Security.ConditionList CondList
		{
			get{return this.avTextBox1.CondList;}
			set{this.avTextBox1.CondList=value;}
		}	
        /// <summary>
        /// Vrací a nastavuje přístupnost.
        /// </summary>
		public Pristupnosti Pristup
		{
			get {return this.avTextBox1.Pristup;}
			set {this.avTextBox1.Pristup=value;}
		}

		#region HlidaniPrav
		//hlídání práv

        /// <summary>
        /// Nastaví status v závislosti na přístupnosti.
        /// </summary>
		public void RefreshSecurityStatus()
		{
			avTextBox1.RefreshSecurityStatus();
		}

		#endregion 
		/// <summary>
		/// Vrací nebo nastavuje aktivnost objektu.
		/// </summary>
		public new bool Enabled
		{
			get { return base.Enabled; }
			// The child controls follow the control's state first, and the access check may then
			// disable the button again.
			set { base.Enabled = value; 
					this.avTextBox1.Enabled=base.Enabled;
					this.avPoint1.Enabled=base.Enabled;
					this.nastavEnabledNaCudl();
				}
		}
	}
}
