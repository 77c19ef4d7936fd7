/*
 * Wraps a WPF Button so that its routed Click is raised again as a plain EventHandler, applies a
 * theme style by key, and adds Text, Visible and Enabled. Every other constructor chains to the
 * parameterless one, so click forwarding and the style are set before a menu item or text is
 * applied. A menu item supplies the ID and enabled state and may supply a 32-pixel icon. Dispose
 * detaches the forwarding handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Utils;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using System.Drawing;
using System.Windows.Media;

namespace CYVETO.XAMLControls.Basic
{
	[CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOBasic:CYVETOButton")]
	public class CYVETOButton : Button, IDisposable
	{
		public CYVETOButton()
			: base()
		{
			// The base routed Click is forwarded to CYVETOButton_Click, which raises the hiding
			// Click event below with empty EventArgs.
			base.Click += new RoutedEventHandler(CYVETOButton_Click);
			ThemeUtils.SetStyle(this, "CYVETOButtonTemplate");
		}

		public CYVETOButton(CYVETO.CYVETOFramework.AvSeznamMenu.Item _itema)
			:
			this()
		{
			this.Height = 42;
			// Tag and UID both take the item ID, replacing the generated Guid in UID.
			this.Tag = _itema.ID;
			this.UID = _itema.ID;
			this.IsEnabled = _itema.Enabled;
			Bitmap ikona = null;
			try
			{
				string cestaAdresareSIkonama = "";
				// Icon paths get the application path as prefix, except in the
				// plnaVelikostStromekHorniPanel interface type, where the file names are used
				// unchanged.
				if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani != CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.plnaVelikostStromekHorniPanel)
				{
					cestaAdresareSIkonama = Enviroment.GetAppPath();
				}
				// With an overlay file the two icons are merged; otherwise only IcoFile is loaded,
				// both at size 32.
				if (_itema.IcoFileNad != null)
					ikona = IcoManager.SpojDveIkony(cestaAdresareSIkonama + _itema.IcoFile, cestaAdresareSIkonama + _itema.IcoFileNad, 32);
				else
					ikona = IcoManager.NavalBitmapuZIkony(cestaAdresareSIkonama + _itema.IcoFile, 32);
			}
			catch (Exception exc)
			{
				// Any loading exception leaves ikona null, so the button gets no image content.
				TempUtils.UkazChybuProLadeni(exc);
			}
			if (ikona != null)
			{
				CYVETOImage ob = new CYVETOImage();
				ob.DefaultIcoSize = 32;
				ob.Source = ImageUtils.BitmapSourceFromImage(ikona, System.Drawing.Imaging.ImageFormat.Icon);
				this.Content = ob;
			}
		}

		public CYVETOButton(string text)
			:
			this()
		{
			this.Text = text;
		}

		EventHandler _Click;

		private void CYVETOButton_Click(object sender, RoutedEventArgs e)
		{
			if (_Click != null)
				_Click(this, new EventArgs());
		}

		/// <summary>
		/// Hides Button.Click, so handlers added through this type get EventArgs rather than
		/// RoutedEventArgs.
		/// </summary>
		public new event EventHandler Click
		{
			add
			{
				_Click += value;
			}
			remove
			{
				_Click -= value;
			}
		}

		public string Text
		{
			get
			{
				return this.Content.ToString();
			}
			set
			{
				this.Content = value;
			}
		}

		UIElement icon;
		/// <summary>
		/// Ikona vlevo od textu tlačítka.
		/// </summary>
		public UIElement Icon
		{
			get { return icon; }
			set
			{
				icon = value;
				// Previous Content survives as label text only if it was a string; other content
				// gives an empty TextBlock.
				StackPanel panel = new StackPanel() { Orientation = Orientation.Horizontal };
				panel.Children.Add(icon);
				panel.Children.Add(new TextBlock() { Text = Content as string, Margin = new Thickness(4, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center });
				this.Content = panel;
			}
		}

		string uID = Guid.NewGuid().ToString();
		/// <summary>
		/// Nemělo by se používat. Měl by se používat jen tag;
		/// </summary>
		public string UID
		{
			get { return uID; }
			set { uID = value; }
		}

		string baseMenuID = null;
		public string BaseMenuID
		{
			get
			{
				return baseMenuID;
			}
			set
			{
				baseMenuID = value;
			}
		}

		public bool Visible
		{
			get
			{
				return Visibility == Visibility.Visible;
			}
			set
			{
				// False collapses rather than hides, so the button gives up its layout space.
				if (value)
					Visibility = Visibility.Visible;
				else
					Visibility = Visibility.Collapsed;
			}
		}

		CYVETODialogResult cyvetoDialogResult;

		public CYVETODialogResult CYVETODialogResult
		{
			get
			{
				return cyvetoDialogResult;
			}
			set
			{
				cyvetoDialogResult = value;
			}
		}
		bool _enabled = true;
		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				// Only changes made through this property update _enabled; a direct IsEnabled
				// change is not seen here.
				_enabled = value;
				this.IsEnabled = _enabled;
			}
		}
		
		public void Dispose()
		{
			// A new delegate for the same instance method equals the one added in the constructor,
			// so this removal detaches it.
			base.Click -= new RoutedEventHandler(CYVETOButton_Click);
		}
	}
}
