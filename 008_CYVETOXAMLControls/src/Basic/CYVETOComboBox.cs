using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Utils;
using System.Windows.Data;
using CYVETO.Prizpusobeni;
using System.Collections;

namespace CYVETO.XAMLControls.Basic
{
	[CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOBasic:CYVETOComboBox")]
	public class CYVETOComboBox : IsValidBaseControl, CYVETO.Sys.XamlPrizpusobeni.IAutofillControl, CYVETO.XAMLControls.Interfaces.IHighlightControl
	{
		
		/// <summary>
		/// Slouží k tomu, aby combobox neměl prázdný item, když se bude brát název toho vybraného jako string
		/// </summary>
		public static string EmptyValue = " ";
		
		AbsComboBox txtZaklad;
		public CYVETOComboBox()
			: base()
		{
			this.txtZaklad = new AbsComboBox();
			// The inner combo box is the element that the base class validates.
			this.KontrolkaKValidaci = this.txtZaklad;
			txtZaklad.SelectionChanged += new SelectionChangedEventHandler(CYVETOComboBox_SelectionChanged);

			// TabIndex is bound from this wrapper to the inner combo box, so setting it here moves
			// keyboard order without touching the child.
			Binding b = new Binding();
			b.Source = this;
			b.Path = new PropertyPath("TabIndex");

			this.txtZaklad.SetBinding(Control.TabIndexProperty, b);
		}

		public string Text
		{
			get
			{
				return this.txtZaklad.Text;
			}
			set
			{
				this.txtZaklad.Text = value;
			}
		}
		


		public void AddRange(object[] _co)
		{
			foreach (object co in _co)
			{
				this.Items.Add(co);
			}
		}

		public object DataSource
		{
			get
			{
				return this.txtZaklad.ItemsSource;
			}
			set
			{
				// The value must be IEnumerable or the cast throws; it also becomes the
				// DataContext, so bindings inside items resolve against the same source.
				this.txtZaklad.ItemsSource = (System.Collections.IEnumerable)value;
				this.txtZaklad.DataContext = value;
			}
		}

		public object DisplayMember
		{
			get
			{
				return this.txtZaklad.DisplayMemberPath;
			}
			set
			{
				// Only a string is accepted; any other type makes this cast throw.
				this.txtZaklad.DisplayMemberPath = (string)value;
			}
		}


		public object ValueMember
		{
			get
			{
				return txtZaklad.SelectedValuePath;
			}
			set
			{
				txtZaklad.SelectedValuePath = (string)value;
			}
		}

		public object SelectedItem
		{
			get
			{
				return this.txtZaklad.SelectedItem;
			}

			set
			{
				this.txtZaklad.SelectedItem = value;
			}
		}

		public object SelectedValue
		{
			get
			{
				return this.txtZaklad.SelectedValue;
			}

			set
			{
				this.txtZaklad.SelectedValue = value;
			}
		}

		/// <summary>
		/// Nastavuje položku v comboboxu. Pokud najde podle value položku, tak vrátí true. Jinak vrátí false.
		/// </summary>
		public bool SelectValue(object value)
		{
			bool o = false;
			// Only CYVETOComboBoxItem entries are compared. Items before the first match are
			// deselected, and the loop stops at the first equal Value; Equals is called on the
			// item, so an item with a null Value never matches.
			foreach (object ob in Items)
			{
				if (ob is CYVETOComboBoxItem)
				{
					((CYVETOComboBoxItem)ob).IsSelected = ((CYVETOComboBoxItem)ob).Value != null && ((CYVETOComboBoxItem)ob).Value.Equals(value);
					if (((CYVETOComboBoxItem)ob).IsSelected) { o = true; break; }
				}
			}
			return o;
		}

		EventHandler _ValueChanged;
		public new event EventHandler ValueChanged
		{
			add
			{
				this._ValueChanged += value;
			}
			remove
			{
				this._ValueChanged -= value;
			}
		}

		EventHandler _SelectedValueChanged;
		public new event EventHandler SelectedValueChanged
		{
			add
			{
				this._SelectedValueChanged += value;
			}
			remove
			{
				this._SelectedValueChanged -= value;
			}
		}

		/// <summary>
		/// One selection change raises both ValueChanged and SelectedValueChanged, in that order.
		/// </summary>
		private void CYVETOComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_ValueChanged != null)
				_ValueChanged(this, new EventArgs());

			if (_SelectedValueChanged != null)
				_SelectedValueChanged(this, new EventArgs());
		}
		public System.Windows.Controls.ItemCollection Items
		{
			get
			{
				return this.txtZaklad.Items;
			}
		}

		protected override double getDefaultWidth()
		{
			return 160.0;
		}

		public override bool Roztahovat
		{
			get
			{
				return false;
			}
		}	
		
		/// <summary>
		/// Nastaví random hodnotu comboboxu pokud je první item ! = " " 
		/// Tj. první pozice je prázdný řádek pokud NenastavovatNahodnouHodnotu=false;
		/// </summary>
		public virtual bool NastavSiNahodnouHodnotu()
		{
			bool o = false;
			// Test fill runs only on an editable, enabled control that has not opted out; it
			// returns false when nothing was set.
			if (!this.NenastavovatNahodnouHodnotu && !ReadOnly && Enabled)
			{
				if (Items != null && Items.Count > 0)
				{
					Random random = new Random();
					// Next's upper bound is exclusive, so any index from 0 to Count-1 can be
					// picked, including a leading EmptyValue item.
					SelectedItem = Items[random.Next(0, Items.Count)];
					o = true;
				}
			}
			return o;
		}
		bool nenastavovatNahodnouHodnotu = false;
		public bool NenastavovatNahodnouHodnotu
		{
			get => nenastavovatNahodnouHodnotu; set => nenastavovatNahodnouHodnotu = value; 
		}



		public bool CYVETOHighlight
		{
			get
			{
				return cyvetoHighlight;
			}
			set
			{
				cyvetoHighlight = value;
				this.txtZaklad.CYVETOZvyraznit = value;
			}
		}
		bool cyvetoHighlight = false;

		bool cyvetoHighlightAutomatic = false;
		public bool CYVETOHighlightAutomatic
		{
			get
			{
				return cyvetoHighlightAutomatic;
			}
			set
			{
				// The handler is added or removed only when the value actually changes, so this
				// property holds at most one valueChange handler of its own.
				if (value && !cyvetoHighlightAutomatic)
					SelectedValueChanged += valueChange;
				else if (!value && cyvetoHighlightAutomatic)
					SelectedValueChanged -= valueChange;
				cyvetoHighlightAutomatic = value;
			}
		}
		Action<CYVETO.XAMLControls.Interfaces.IHighlightControl>  cyvetoValueForHighlightDelegate;
		public event Action<CYVETO.XAMLControls.Interfaces.IHighlightControl> CYVETOValueForHighlightChanged
		{
			add
			{
				this.cyvetoValueForHighlightDelegate += value;
				// Every subscriber adds its own copy of valueChange, so with two subscribers each
				// one is notified twice.
				this.SelectedValueChanged += valueChange;
			}
			remove
			{
				this.cyvetoValueForHighlightDelegate -= value;
				this.SelectedValueChanged -= valueChange;
			}
		}
		private void valueChange(object sender, EventArgs e)
		{
			if (cyvetoValueForHighlightDelegate != null)
				cyvetoValueForHighlightDelegate(this);

			// Once highlighting is automatic, any change of selection switches the highlight on;
			// it is never cleared here.
			if(CYVETOHighlightAutomatic)
				CYVETOHighlight = true;
		}
	}
}
