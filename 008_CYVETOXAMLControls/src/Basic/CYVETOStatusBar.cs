/*
 * Status bar and item types. The item shows its Text in a TextBlock and takes the Border3DToolBar
 * style from ThemeUtils.
 */
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Basic
{
    public class CYVETOStatusBar : System.Windows.Controls.Primitives.StatusBar
    {
        public CYVETOStatusBar()
        {
            
        }
    }

    public class CYVETOStatusBarItem : System.Windows.Controls.Primitives.StatusBarItem
    {
		System.Windows.Controls.TextBlock textB;
		string text;
		/// <summary>
		/// UID is kept in its own field, separate from WPF's Uid.
		/// </summary>
		string uid;

		public CYVETOStatusBarItem()
		{
			textB = new TextBlock();
			this.Content = textB;

            CYVETO.XAMLControls.Utils.ThemeUtils.SetStyle(this, "Border3DToolBar");
		}


		public string Text
		{
			get
			{
				return textB.Text;
			}
			set
			{
				textB.Text = value;
			}
		}

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }
    }
}
