/*
 * An Action holds the state of one command (text, tooltip, enabled, visible, checked, shortcut)
 * and copies it onto every toolbar button or menu item bound to it. BindControl records a control
 * and hooks its click, and clicks reach ExecuteAction. ExecuteAction raises Executing first and
 * raises Execute only if no Executing handler marked the call handled. Changing Enabled, Visible
 * or Checked re-syncs all bound controls at once. The Text, ToolTip, ShowTextInToolBar and
 * Shortcut setters do not, so their values appear only at the next sync.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace JalveVex.Reporting.Windows.Forms
{
	public class Action
	{
		public delegate void ExecutingEventHandler(object sender, ExecutingEventArgs e);
		public event ExecutingEventHandler Executing;
		public event EventHandler Execute;				
	
		private ArrayList controls = new ArrayList();
				
		private string name = String.Empty;						
		private string text = String.Empty;						
		private string toolTip = String.Empty;						
		private bool showTextInToolBar = false;						
		private bool enabled = true;						
		private bool visible = true;	
		private bool _checked = false;						
		private Shortcut shortcut = Shortcut.None;						
						
		public Action()
		{
		}
		
		public Action(
			ActionCollection collection, 
			string name, 
			string text, 
			string toolTip,
			bool showTextInToolBar,
			EventHandler execute)
			: this(collection, name, text, toolTip, showTextInToolBar, execute, Shortcut.None)
		{
		}
			
		public Action(
			ActionCollection collection, 
			string name, 
			string text, 
			string toolTip,
			bool showTextInToolBar,
			EventHandler execute,
			Shortcut shortcut)
		{
			// The action adds itself to the collection before its fields are set, and a null
			// collection throws here.
			collection.Add(this);
			this.name = name;
			this.text = text;
			this.toolTip = toolTip;
			this.showTextInToolBar = showTextInToolBar;					
			this.Execute+=execute;	
			this.shortcut = shortcut;
		}
		
		public void BindControl(object control)
		{
			controls.Add(control);
			if(control is ToolBarButton)
			{
				ToolBarButton button = control as ToolBarButton;
				// A ToolBarButton has no click event of its own, so the handler goes on its parent
				// ToolBar, which must already be set. ToolBarClick then filters clicks by button.
				button.Parent.ButtonClick+=new ToolBarButtonClickEventHandler(ToolBarClick);
			} 
			if(control is MenuItem)
			{
				MenuItem item = control as MenuItem;
				item.Click+=new EventHandler(ControlClick);
			}
			// Copies the current state onto the new control straight away.
			UpdateControls();
		}
		
		public void UnbindControl(object control) 
		{
			controls.Remove(control);
			if(control is ToolBarButton)
			{
				ToolBarButton button = control as ToolBarButton;
				// Removal works with a fresh delegate because delegates on the same target and
				// method compare equal.
				button.Parent.ButtonClick-=new ToolBarButtonClickEventHandler(ToolBarClick);
			} 
			if(control is MenuItem)
			{
				MenuItem item = control as MenuItem;
				item.Click-=new EventHandler(ControlClick);
			}
			UpdateControls();
		}
		
		public void ExecuteAction()
		{
			ExecutingEventArgs e = new ExecutingEventArgs();
			if(Executing != null)	
				Executing(this, e);	
			// If an Executing handler sets Handled, Execute is skipped.
			if(Execute != null && !e.Handled)
				Execute(this, EventArgs.Empty);
		}
		
		private void ControlClick(object sender, EventArgs e) 
		{
			ExecuteAction();
		}

		private void ToolBarClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// ButtonClick fires for every button on the parent toolbar, so only buttons bound to
			// this action run it.
			if(controls.Contains(e.Button))
				ExecuteAction();
		}
		
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value; }
		}

		public bool ShowTextInToolBar
		{
			get { return showTextInToolBar; }
			set { showTextInToolBar = value; }
		}
		public bool Enabled
		{
			get { return enabled; }
			set { 
				if(enabled != value) {
					enabled = value; 
					UpdateControls(); 
				}
			}
		}

		public bool Visible
		{
			get { return visible; }
			set 
			{ 
				if(visible != value) {
					visible = value;
					UpdateControls();
				} 
			}
		}

		public bool Checked
		{
			get { return _checked; }
			set 
			{
				if(_checked != value) {
					_checked = value;
					UpdateControls();
				}
			}
		}

		public Shortcut Shortcut
		{
			get { return shortcut; }
			set { shortcut = value; }
		}

		/// <summary>
		/// Example: Shortcut.CtrlS gives "CtrlS", and inserting at index 4 makes "Ctrl+S".
		/// </summary>
		private string ShortcutText(Shortcut s) {
			String sc = s.ToString();
			if (sc.StartsWith("Ctrl"))
				sc = sc.Insert(4, "+");
			else if (sc.StartsWith("Alt"))
				sc = sc.Insert(3, "+");
			return sc;
		}

		private void UpdateControls()
		{
			foreach(object o in controls) 
			{
				if(o is ToolBarButton)
				{
					ToolBarButton button = o as ToolBarButton;
					button.Pushed = Checked;
					button.Visible = Visible;
					button.Enabled = Enabled;
					button.ToolTipText = ToolTip;
					// When ShowTextInToolBar is false, the button's existing text is left
					// unchanged.
					if(ShowTextInToolBar) 
						button.Text = Text;
					button.ToolTipText = ToolTip;
					// With a shortcut, the tooltip becomes, for example, "Save Ctrl+S".
					if(Shortcut!= Shortcut.None) 
						button.ToolTipText = button.ToolTipText + " " + ShortcutText(Shortcut);
				} 
				if(o is MenuItem)
				{
					// Any exception raised while setting menu item properties is swallowed, and
					// the loop moves on to the next control.
					try 
					{
						MenuItem item = o as MenuItem;
						item.Text = Text;
						item.Visible = Visible;
						item.Enabled = Enabled;
						item.Checked = Checked;
						item.Shortcut = Shortcut;
					} 
					catch{}
				} 
			}
		}
	}

}
