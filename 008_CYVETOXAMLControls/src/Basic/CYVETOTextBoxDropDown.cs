/*
 * A text box that opens popup windows from its added buttons and keeps a selected value next to
 * its text. Every button added through AddButton gets param_ButtonClick, which lazily creates one
 * popupWindow per AddButtonParameters, caches it, and makes it the current winPopup. It then
 * initialises and shows that popup and raises ButtonClick. ClosePopup, ShowPopup,
 * NoCloseOnDeactived, the popup size properties and GetPopupPositionFromMouseEventArgs all act on
 * the current popup. Text edits flow through vyplnPriTextChanged to Fill, which subclasses
 * override to turn text into a typed value.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using CYVETO.CYVETOFramework;
    using CYVETO.Sys.Interfaces;
    using CYVETO.XAMLControls.Filtr;
    using CYVETO.XAMLControls.Interfaces;

    public class CYVETOTextBoxDropDown : CYVETOTextBox, IDropDownControl
    {
        public event AddButtonParameters.ButtonClickHandler ButtonClick;
        public event StringClickDelegate PopupClosed;

        private object _selectedValue = null;
        private popupWindow winPopup = null;
        /// <summary>
        /// Keyed by the button's parameter object, so each button keeps its own popup across
        /// openings.
        /// </summary>
        private Dictionary<AddButtonParameters, popupWindow> winPopupy = new Dictionary<AddButtonParameters, popupWindow>();

        public CYVETOTextBoxDropDown()
        {
        }

        #region CYVETODisposize a pod

        /// <summary>
        /// Unhooks the popups, the text box handlers and all external subscribers before the base
        /// dispose, so the disposed control holds no references.
        /// </summary>
        public override void CYVETODispose()
        {
            // Each popup is detached from winPopup_Closed before disposal, so closing it later
            // cannot call back into this control.
            foreach (popupWindow popup in winPopupy.Values)
            {
                popup.Closed -= winPopup_Closed;
                CYVETO.CYVETOFramework.KontrolaPameti.DisposeNotNull(popup);
            }
            winPopupy.Clear();
            winPopup = null;
            if (txtZaklad != null)
            {
                txtZaklad.TextChanged -= txtZaklad_TextChanged;
                txtZaklad.PreviewMouseLeftButtonDown -= txtZaklad_PreviewMouseLeftButtonDown;
            }
            if (ButtonClick != null)
            {
                foreach (Delegate d in ButtonClick.GetInvocationList())
                {
                    ButtonClick -= (AddButtonParameters.ButtonClickHandler)d;
                }
            }
            if (PopupClosed != null)
            {
                foreach (Delegate d in PopupClosed.GetInvocationList())
                {
                    PopupClosed -= (StringClickDelegate)d;
                }
            }
            base.CYVETODispose();
        }

        #endregion

        protected override void CreateTxtZaklad()
        {
            base.CreateTxtZaklad();

            this.txtZaklad.TextChanged += new TextChangedEventHandler(txtZaklad_TextChanged);
            this.txtZaklad.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(txtZaklad_PreviewMouseLeftButtonDown);
        }

        void txtZaklad_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The first click into an unfocused box selects all text and is marked handled, so the
            // text box does not place a caret and drop the selection; later clicks act normally.
            if (!this.txtZaklad.IsKeyboardFocusWithin)
            {
                this.txtZaklad.SelectAll();
                e.Handled = true;
				txtZaklad.Focus();
            }
            else
            {
                //ignoruj klik v obradeném tetboxu
            }
        }

        void txtZaklad_TextChanged(object sender, TextChangedEventArgs e)
        {
            vyplnPriTextChanged();
        }

        protected virtual void vyplnPriTextChanged()
        {
            // The base stores the raw text as the value; CYVETOTextBoxDate overrides this to parse
            // a date.
            Fill(txtZaklad.Text, txtZaklad.Text, null);
        }

        protected object selectedValue
        {
            get
            {
                return _selectedValue;
            }
            set
            {
                _selectedValue = value;
            }
        }

        public virtual void Fill(string selectedText, object selectedValue, object flags)
        {
            // Text is set before the value, so if setting Text re-enters through the text-changed
            // path, the caller's value is the one kept.
            this.Text = selectedText;
            _selectedValue = selectedValue;
        }

        public virtual string TextValue
        {
            get
            {
                return Text;
            }
        }

        public virtual object ObjectValue
        {
            get
            {
                return _selectedValue;
            }
        }

        public virtual void ClosePopup()
        {
            if (winPopup !=  null)
            {
                winPopup.Close();
                // Focus returns to the control only when a popup exists.
                CYVETOFocus();
            }
        }

        public virtual void ShowPopup()
        {
            if (winPopup !=  null)
            {
                winPopup.Show();
            }
        }

        public bool NoCloseOnDeactived
        {
            // Requires a popup to have been opened, since winPopup is null until then.
            get { return this.winPopup.NoCloseOnDeactived; }
            set { this.winPopup.NoCloseOnDeactived = value; }
        }

        string popupFilter;
        protected void SetFilter(string filter="")
        {
            // Remembered so that popups created later get the same filter; existing popups are
            // updated now.
            popupFilter = filter;
            foreach (popupWindow popup in winPopupy.Values)
                popup.SetFilter(filter);
        }

        string statusBar;
        public void SetStatusBar(string text)
        {
            // Stored for popups created later and pushed to every existing one.
            statusBar = text;
            foreach (popupWindow popup in winPopupy.Values)
                popup.SetStatusBar(text);
        }

        internal override CYVETOButton AddButton(AddButtonParameters param)
        {
            // Subscribed before the base adds the button, so every button added through this class
            // opens its popup on click.
            param.ButtonClick += new AddButtonParameters.ButtonClickHandler(param_ButtonClick);

            return base.AddButton(param);
        }

        protected void param_ButtonClick(AddButtonParameters param)
        {
            // Buttons without a popup type open nothing but still raise ButtonClick.
            if (param.ControlToPopupType != null)
            {
                // Each button's popup is created lazily on its first use and then reused for that
                // button; Init runs on every open.
                if (!winPopupy.TryGetValue(param, out winPopup))
                {
                    this.winPopup = new popupWindow(param, false);
                    this.winPopup.SetFilter(this.popupFilter);
                    winPopup.SetStatusBar(this.statusBar);
                    this.winPopup.Closed += new AddButtonParameters.ButtonClickHandler(winPopup_Closed);
                    // The filter form is looked up from the nearest CYVETOCiselnikWhere ancestor
                    // once, when the popup is created.
                    this.winPopup.FilterForm = najdiFilterForm(this);
                    winPopupy.Add(param, winPopup);
                }

                this.winPopup.Init(this);
				this.winPopup.Show();
            }

            if (ButtonClick != null)
            {
                // ButtonClick is raised after the popup has been shown.
                ButtonClick(param);
            }
        }
        /// <summary>
        /// Walks up the logical tree to the nearest CYVETOCiselnikWhere; returns null when there
        /// is none.
        /// </summary>
        private IfrmFilterProGrid najdiFilterForm(DependencyObject child)
        {
            if (child != null)
            {
                if (child is CYVETOCiselnikWhere)
                {
                    return ((CYVETOCiselnikWhere)child).FilterForm;

                }
                else
                {
                    return najdiFilterForm(LogicalTreeHelper.GetParent(child));
                }
            }
            else
                return null;
        }

        void winPopup_Closed(AddButtonParameters param)
        {
            // Subscribers receive the UID of the button whose popup closed.
            if (this.PopupClosed != null)
                this.PopupClosed(param.UID);
        }

        public double PopupWidth
        {
            // Sizes apply to the most recently opened popup, and one must have been opened
            // already.
            get { return winPopup.Width; }
            set { winPopup.Width = value; }
        }
        public double PopupHeight
        {
            get { return winPopup.Height; }
            set { winPopup.Height = value; }
        }

        public Point GetPopupPositionFromMouseEventArgs(MouseEventArgs e)
        {
            return winPopup.GetWindowPositionFromMouseEventArgs(e);
        }
    }
}
