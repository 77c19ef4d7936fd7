/*
 * Drop-down popup built on a CYVETOFormButtons window. The constructor configures the window once:
 * no taskbar entry, topmost, at least 200 by 200, borderless unless classicWindow is set, and
 * either an OK/Cancel footer or none. On its first call, Init links the hosted control to its
 * owner, applies the default size and sizability, and places the control in the window. Every Init
 * call re-reads the font zoom, moves the window below the owner and refills the control from the
 * owner's values. Close raises Closed and hides the window; Dispose tears it down.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using Point = System.Windows.Point;
using Screen = System.Windows.Forms.Screen;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using UserControl = System.Windows.Forms.UserControl;
using Panel = System.Windows.Controls.Panel;
using CYVETO.XAMLControls.BasicForms;
using System.Windows.Input;
using CYVETO.Sys.Interfaces;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Wraps one CYVETOFormButtons window that hosts param.ControlToPopup under a drop-down owner;
    /// it is shown and hidden repeatedly and only torn down by Dispose.
    /// </summary>
    internal class popupWindow : IDisposable
    {
        /// <summary>
        /// Raised by Close with the construction parameters, before the window is hidden.
        /// </summary>
        public event IsValidBaseControl.AddButtonParameters.ButtonClickHandler Closed;

        private IfrmFilterProGrid filterForm = null;
        internal IfrmFilterProGrid FilterForm
        {
            get
            {
                return filterForm;
            }
            set
            {
                filterForm = value;
            }
        }

        /// <summary>
        /// param supplies the hosted control and its default size. winPopup is the single window
        /// reused across every show, and it is null after Dispose.
        /// </summary>
        IsValidBaseControl.AddButtonParameters param = null;
        CYVETOFormButtons winPopup = null;
        bool classicWindow = false;
        
        /// <summary>
        /// True until the first Init, which does the one-time setup.
        /// </summary>
        bool init_panna = true;

        /// <summary>
        /// When true, losing activation leaves the popup open; by default it closes.
        /// </summary>
        private bool noCloseOnDeactived = false;
        public bool NoCloseOnDeactived
        {
            get { return noCloseOnDeactived; }
            set { noCloseOnDeactived = value; }
        }


        public popupWindow(IsValidBaseControl.AddButtonParameters param, bool classicWindow = false)
        {
            this.param = param;
            this.classicWindow = classicWindow;
            winPopup = new CYVETOFormButtons();
                winPopup.Deactivated += popupWindow_Deactivated;
                winPopup.Name = "BasepopupWindow";
                winPopup.WinLocation = CYVETO.XAMLControls.BasicForms.CYVETOBaseForm.WindowLocationE.NewWindow;
                winPopup.ShowInTaskbar = false;
                winPopup.MinHeight = 200;
                winPopup.MinWidth = 200;
                winPopup.TopMost = true;
                if (!this.classicWindow) winPopup.WindowStyle = System.Windows.WindowStyle.None;
                winPopup.FillLastControlInHorniPanel = true;

            // With OK/Cancel buttons, the save items are hidden and only OK is shown. OK calls
            // back into the hosted control, and Cancel asks its drop-down to close the popup.
            // Without these buttons, the lower panel is hidden.
            if (param.UseButtonsOKZrus)
            {
                    winPopup.btOK.ItemUloz.Visible = false;
                    winPopup.btOK.ItemUlozAPridej.Visible = false;
                    winPopup.btOK.ItemOK.Visible = true;
                    winPopup.btOK.ItemOK.Click += itemOK_Click;
                    winPopup.btnZrus.Click += btnZrus_Click;
                    winPopup.btOK.RefreshMenu();
            } else
                    winPopup.SkryjDolniPanel();
            }

        /// <summary>
        /// Only a ciselnikPopUpControl receives the filter; for any other control the call does
        /// nothing.
        /// </summary>
        internal void SetFilter(string filter)
        {
            if (param.ControlToPopup is Custom.ciselnikPopUpControl)
                (param.ControlToPopup as Custom.ciselnikPopUpControl).Filter = filter;
        }


        /// <summary>
        /// Like SetFilter, this reaches only a ciselnikPopUpControl.
        /// </summary>
        public void SetStatusBar(string text)
        {
            if (param.ControlToPopup is Custom.ciselnikPopUpControl)
                (param.ControlToPopup as Custom.ciselnikPopUpControl).SetStatusBar(text);
        }


		#region IDisposable Members

        /// <summary>
        /// Removes the handlers first so they stop running once teardown begins, then closes the
        /// form and disposes its Windows Forms hosts. A second call does nothing because winPopup
        /// is already null.
        /// </summary>
        public void Dispose()
        {
            if (winPopup != null)
            {
                winPopup.Deactivated -= popupWindow_Deactivated;
                winPopup.btOK.ItemOK.Click -= itemOK_Click;
                winPopup.btnZrus.Click -= btnZrus_Click;

                winPopup.CloseForm();
                winPopup.DisposeWindowsFormHosts();
                winPopup = null;
            }
        }

		#endregion

        void popupWindow_Deactivated(object sender, EventArgs e)
        {
            if (!NoCloseOnDeactived)
                Close();
        }

        /// <summary>
        /// Casts ControlToPopup to IPopupControl without a check, so the OK path needs a control
        /// that implements that interface.
        /// </summary>
        void itemOK_Click(object sender, EventArgs e)
        {
            ((IPopupControl)param.ControlToPopup).AfterPopoUpBtnOK_Click();
        }

        /// <summary>
        /// DropDownControl is assigned in Init, so Cancel reaches the owner only after Init has
        /// linked it.
        /// </summary>
        void btnZrus_Click(object sender, EventArgs e)
        {
            ((IPopupControl)param.ControlToPopup).DropDownControl.ClosePopup();
        }

        public void Init(IDropDownControl owner)
        {
            if(init_panna)
            {
                if (param.ControlToPopup is IPopupControl)
                   (param.ControlToPopup as IPopupControl).DropDownControl = owner;
                this.Width = param.DefaultPopupWidth;
                //horni lista ma nejakej offset
                this.Height = param.DefaultPopupHeight + 15;
                this.IsPopupSizable = param.IsPopupSizable;
                AddControl(param.ControlToPopup);
                init_panna = false;
            }

            CYVETO.CYVETOFramework.UserFunction.ZvetseniFontuEnum zoom = CYVETO.CYVETOFramework.UserFunction.GetZvetseniFontu();

            // Screen coordinates are divided by the zoom factor: 1 normally, 1.25 for Velky and
            // 1.5 for VelkyXL.
            float zoomValue = 1f;
            if (zoom == CYVETO.CYVETOFramework.UserFunction.ZvetseniFontuEnum.Velky) zoomValue = 1.25f;
            if (zoom == CYVETO.CYVETOFramework.UserFunction.ZvetseniFontuEnum.VelkyXL) zoomValue = 1.5f;
            System.Windows.Point p = owner.PointToScreen(new System.Windows.Point());

            // The window opens just below the owner. For example, an owner at screen point (300,
            // 600) with zoom 1.25 and height 24 gives Top 504 and Left 240.
            this.Top = Math.Max(0, p.Y / zoomValue + owner.Height);
            this.Left = Math.Max(0, p.X / zoomValue);

            // The window is then pulled back so its bottom and right edges stay inside the primary
            // screen's working area. Because this runs after the Max step, a popup taller or wider
            // than that area can end up with a negative Top or Left.
            this.Top = Math.Min(this.Top, (Screen.PrimaryScreen.WorkingArea.Height) / zoomValue - this.Height);
            this.Left = Math.Min(this.Left, (Screen.PrimaryScreen.WorkingArea.Width) / zoomValue - this.Width);
            

            // The control is refilled from the owner's current text and object value on every
            // Init, not only the first.
            if (param.ControlToPopup is IPopupControl)
                ((IPopupControl)param.ControlToPopup).Fill(owner.TextValue, owner.ObjectValue);
        }

        
        public String NadpisNadForm
        {
            get { return this.winPopup.NadpisNadForm; }
            set { this.winPopup.NadpisNadForm = value; }
        }

        
        public void AddControl(Control control)
        {
            this.winPopup.SetMainEditControl(control);
        }


        /// <summary>
        /// FilterForm is cast to a Windows Forms UserControl, so it must be null or derive from
        /// one.
        /// </summary>
        public void Show()
        {
            this.winPopup.ShowAsForm(null, false, (UserControl)FilterForm);
        }

        /// <summary>
        /// Hide runs in finally, so the window is hidden even if a Closed handler throws. It is
        /// only hidden, so the same window can be shown again.
        /// </summary>
        public void Close()
        {
            try
            {
                if (Closed != null)
                    Closed(param);
            }
            finally
            {
                this.winPopup.Hide();
            }
        }
        
        public Double Width
        {
            get { return this.winPopup.FormWidth; }
            set { this.winPopup.FormWidth = value; }
        }

        public Double Height
        {
            get { return this.winPopup.FormHeight; }
            set { this.winPopup.FormHeight = value; }
        }

        public Double Left
        {
            get { return this.winPopup.FormLeft; }
            set { this.winPopup.FormLeft = value; }
        }

        public Double Top
        {
            get { return this.winPopup.FormTop; }
            set { this.winPopup.FormTop = value; }
        }

        public Point GetWindowPositionFromMouseEventArgs(MouseEventArgs e)
        {
            return this.winPopup.GetWindowPositionFromMouseEventArgs(e);
        }

        /// <summary>
        /// Maps onto ResizeMode: false means NoResize and true means CanResize. The DefaultValue
        /// attribute is only metadata.
        /// </summary>
        [DefaultValue(true)]
        public bool IsPopupSizable
        {
            get { return this.winPopup.ResizeMode != ResizeMode.NoResize; }
            set { this.winPopup.ResizeMode = value ? ResizeMode.CanResize : ResizeMode.NoResize; }
        }
    }
}
