/*
 * Gives a control three ways to show itself: inside the main frame, in its own window, or in a
 * modal error window, as chosen by WinLocation. Before a window exists, the window properties keep
 * their values in fields. After one exists, they read and write the window and copy each value
 * read back into the field. The window's Deactivated event is passed on to this control's own
 * Deactivated subscribers. When a window closes, its host panel is emptied so the control can be
 * placed elsewhere, and closing a normal window clears the reference so the next ShowAsForm builds
 * a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using DockPanel = System.Windows.Controls.DockPanel;
using UserControl = System.Windows.Forms.UserControl;

namespace CYVETO.XAMLControls.BasicForms
{
public class CYVETOBaseForm : CYVETOUserControl
	{
        /// <summary>
        /// ShowAsForm branches on this value; the default is MainPanel.
        /// </summary>
        public enum WindowLocationE
        {
            MainPanel,
            NewWindow,
            ErrorPanel
        }

        #region properties

        /// <summary>
        /// DockPanel used as window content; a new one is built every time a window is built.
        /// </summary>
        private DockPanel hostitelskyPanel;
        /// <summary>
        /// When set, a new window hosts this control instead of the form itself; the error window
        /// always hosts the form.
        /// </summary>
        protected System.Windows.Controls.Control mainEditControl;
        
		/// <summary>
		/// Null until ShowAsForm builds a window; newWindow_Closed sets it back to null.
		/// </summary>
		private System.Windows.Window thisForm;
        private string nadpisNadForm;

		private System.Windows.ResizeMode resizeMode = System.Windows.ResizeMode.CanResize;

        public System.Windows.ResizeMode ResizeMode
        {
            // Reading copies the window's current value into the field, so the last value stays
            // available after the window is gone; ShowInTaskbar, WindowStyle and the four size and
            // position properties work the same way.
            get
            {
                if ( thisForm != null ) resizeMode = thisForm.ResizeMode;
                return resizeMode;
            }
            set
            {
                resizeMode = value;
                if ( thisForm != null ) thisForm.ResizeMode = value;
            }
        }

        private bool showInTaskbar = true;

        public bool ShowInTaskbar
        {
            get
            {
                if ( thisForm != null )
                    showInTaskbar = thisForm.ShowInTaskbar;
                return showInTaskbar;
            }
            set
            {
                showInTaskbar = value;
                if ( thisForm != null )
                    thisForm.ShowInTaskbar = value;
            }
        }

        private System.Windows.WindowStyle windowStyle = System.Windows.WindowStyle.SingleBorderWindow;

        public System.Windows.WindowStyle WindowStyle
        {
            get
            {
                if ( thisForm != null ) windowStyle = thisForm.WindowStyle;
                return windowStyle;
            }
            set
            {
                windowStyle = value;
                if ( thisForm != null ) thisForm.WindowStyle = value;
            }
        }


	    /// <summary>
	    /// Backing delegate for Deactivated; it is raised by CYVETOBaseForm_Deactivated.
	    /// </summary>
	    private EventHandler deactivatedHandlers = null;

	    public event EventHandler Deactivated
	    {
	       add
	        {
                // Combines the new handler with the value last read and stores it only if the
                // field has not changed meanwhile; otherwise it retries with the newer value, so
                // concurrent additions are not lost.
                EventHandler eh = deactivatedHandlers;
                EventHandler eh2;
                do
                {
                    eh2 = eh;
                    EventHandler eh3 = (EventHandler)Delegate.Combine(eh2, value);
                    eh = System.Threading.Interlocked.CompareExchange(ref deactivatedHandlers, eh3, eh2);
                }
                while ( eh != eh2 );
	        }
	       remove
	        {
                // Same retry loop with Delegate.Remove; removing a handler that was never added
                // leaves the list unchanged.
                EventHandler eh = deactivatedHandlers;
                EventHandler eh2;
                do
                {
                    eh2 = eh;
                    EventHandler eh3 = (EventHandler)Delegate.Remove(eh2, value);
                    eh = System.Threading.Interlocked.CompareExchange(ref deactivatedHandlers, eh3, eh2);
                }
                while ( eh != eh2 );
	        }
	    }

        public void Hide()
        {
            // Without a window of its own, for example in MainPanel mode, this does nothing.
            if ( thisForm != null )
                thisForm.Hide();
        }

        /// <summary>
        /// Starts as NaN; the same holds for the height and position fields below.
        /// </summary>
        private double formWidth = double.NaN;

        public double FormWidth
        {
            get
            {
                if ( thisForm != null )
                    return formWidth = thisForm.Width;
                else
                    return formWidth;
            }
            set
            {
                formWidth = value;
                if ( thisForm != null )
                    thisForm.Width = value;
            }
        }

        private double formHeight = double.NaN;

        public double FormHeight
        {
            get
            {
                if ( thisForm != null )
                    return formHeight = thisForm.Height;
                else
                    return formHeight;
            }
            set
            {
                formHeight = value;
                if ( thisForm != null )
                    thisForm.Height = value;
            }
        }
        
        private double formLeft = double.NaN;

        public double FormLeft
        {
            get
            {
                if ( thisForm != null )
                    return formLeft = thisForm.Left;
                else
                    return formLeft;
            }
            set
            {
                formLeft = value;
                if ( thisForm != null )
                    thisForm.Left = value;
            }
        }

        private double formTop = double.NaN;

        public double FormTop
        {
            get
            {
                if ( thisForm != null )
                    return formTop = thisForm.Top;
                else
                    return formTop;
            }
            set
            {
                formTop = value;
                if ( thisForm != null )
                    thisForm.Top = value;
            }
        }

        private bool topMost = false;

        public bool TopMost
        {
            // Unlike the other window properties, the getter returns only the field and never
            // reads the window.
            get { return topMost; }
            set
            {
                topMost = value;
                if ( thisForm != null )
                    thisForm.Topmost = topMost;
            }
        }

        public System.Windows.Point GetWindowPositionFromMouseEventArgs(System.Windows.Input.MouseEventArgs e)
        {
            return e.GetPosition( thisForm );
        }

        private WindowLocationE winLocation = WindowLocationE.MainPanel;
        
        public WindowLocationE WinLocation
        {
            get { return winLocation; }
            set { winLocation = value; }
        }

		#endregion

		public CYVETOBaseForm()
		{
		}

        /// <summary>
        /// An error panel builds a new modal window on every call. A new window is built once and
        /// reused on later calls until it is closed, so the stored settings are applied only when it
        /// is built. While it exists, the properties write straight to the window.
        /// </summary>
        public virtual void ShowAsForm( CYVETOFramework.PraAgenda agenda = null, bool asDialog=true, UserControl filterForm= null )
        {
            // The status bar is refreshed before any of the three display modes.
            CYVETOAplication.Instance.GetMainAppFormObject().UpdateStatusBar();

            switch ( winLocation )
            {
                case WindowLocationE.ErrorPanel:
                    thisForm = new System.Windows.Window();
                    setErrorInWindow();
                    // ShowDialog blocks until the error window closes.
                    thisForm.ShowDialog();
                    break;
                case WindowLocationE.NewWindow:

                    if ( thisForm == null )
                    {
                        thisForm = new System.Windows.Window();

                        if ( filterForm != null )
                        {
                            //zrejme WPF bug - nefunguji sipky nahoru a dolu v datagridu bez tohoto volani
                            var windowInteropHelper = new System.Windows.Interop.WindowInteropHelper( thisForm );
                            windowInteropHelper.Owner = filterForm.Handle;
                            ElementHost.EnableModelessKeyboardInterop( thisForm );
                        }

                        if ( !(formTop == double.NaN) ) thisForm.Top = formTop;
                        if ( !(formLeft == double.NaN) ) thisForm.Left = formLeft;
                        if ( !(formHeight == double.NaN) ) thisForm.Height = formHeight;
                        if ( !(formWidth == double.NaN) ) thisForm.Width = formWidth;
                        // The values stored in the fields are applied only here, while the window
                        // is built; from then on the setters write to the window directly.
                        thisForm.ShowInTaskbar = showInTaskbar;
                        thisForm.WindowStyle = windowStyle;
                        thisForm.ResizeMode = resizeMode;
                        // Passes the window's deactivation on to this control's Deactivated
                        // subscribers.
                        thisForm.Deactivated += new EventHandler( CYVETOBaseForm_Deactivated );
                        // newWindow_Closed clears thisForm, so the next call builds a fresh
                        // window.
                        thisForm.Closed += new EventHandler( newWindow_Closed );
                        thisForm.Topmost = topMost;

                        hostitelskyPanel = new DockPanel();
                        // Hosts mainEditControl when it is set, otherwise the form itself.
                        hostitelskyPanel.Children.Add( this.mainEditControl != null ? this.mainEditControl : this);
                        // Resizing the host panel resizes the hosted control to the panel's actual
                        // size.
                        hostitelskyPanel.SizeChanged += new System.Windows.SizeChangedEventHandler( hostitelskyPanel_SizeChanged );
                        // Without a title set, the window keeps its default title.
                        if ( nadpisNadForm != null )
                            thisForm.Title = nadpisNadForm;
                        thisForm.Content = hostitelskyPanel;
                    }

                    // ShowDialog returns only after the window closes; Show returns at once.
                    if ( asDialog )
                        thisForm.ShowDialog();
                    else
                        thisForm.Show();
                    break;

                case WindowLocationE.MainPanel:
                    // The main frame hosts this control itself.
                    MainFrame.ShowUserCtrlAsForm( this );
                    break;
            }
        }

        void CYVETOBaseForm_Deactivated(object sender, EventArgs e)
        {
            // Raised with this control as sender, not the window.
            if (deactivatedHandlers != null)
                deactivatedHandlers(this, e);
        }

        public virtual void CloseForm()
        {
            // Does nothing when there is no window, for example in MainPanel mode.
            if ( thisForm != null )
                thisForm.Close();
        }

        void hostitelskyPanel_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            this.Width = hostitelskyPanel.ActualWidth;
            this.Height = hostitelskyPanel.ActualHeight;
        }

        public string NadpisNadForm
        {
            get { return nadpisNadForm; }
            set { nadpisNadForm = value; }
        }

        private void setErrorInWindow()
        {
            // The error window sizes itself to its content in both directions.
            hostitelskyPanel = new DockPanel();
            thisForm.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;

            hostitelskyPanel.Children.Add( this );
            thisForm.SizeChanged += new System.Windows.SizeChangedEventHandler( thisForm_SizeChanged );

            hostitelskyPanel.SizeChanged += new System.Windows.SizeChangedEventHandler( hostitelskyPanel_SizeChanged );
            thisForm.Content = hostitelskyPanel;
            thisForm.Title = nadpisNadForm;
            thisForm.Closed += new EventHandler( thisForm_Closed );
        }

        void thisForm_Closed( object sender, EventArgs e )
        {
            ( ( System.Windows.Controls.Panel )( ( System.Windows.Window )sender ).Content ).Children.Clear();
            // Emptying the panel detaches this control from it, since a WPF element can have only
            // one parent and the control may be shown again elsewhere; the status bar is then
            // refreshed.
            CYVETOAplication.Instance.GetMainAppFormObject().UpdateStatusBar();
        }

        private void newWindow_Closed( object sender, EventArgs e )
        {
            ( ( System.Windows.Controls.Panel )( ( System.Windows.Window )sender ).Content ).Children.Clear();
            // Cleared only when the closed window is still the current one, so a late Closed event
            // from an older window cannot wipe a newer reference.
            if ( ReferenceEquals( thisForm, sender ) )
                thisForm = null;
        }

        void thisForm_SizeChanged( object sender, System.Windows.SizeChangedEventArgs e )
        {
            // Resizing the window by hand switches SizeToContent to Manual in WPF; setting it back
            // keeps the error window fitted to its content.
            if ( thisForm.SizeToContent == System.Windows.SizeToContent.Manual )
            {
                thisForm.SizeToContent = System.Windows.SizeToContent.WidthAndHeight;
            }
        }
	}
}
