/*
 * Hosts one edit control above a bottom bar that holds a cancel button. SetMainEditControl moves
 * the control out of its current panel and sizes the form to fit it plus the bottom bar. It places
 * the control either straight into the top dock panel or inside the scroll viewer, and stores it
 * in mainEditC. On load, focus goes to the first focusable leaf child. Cancel closes the host form
 * of a CYVETOBaseEditForm. Both read mainEditC, so they only act on the hosted control after
 * SetMainEditControl has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Utils;
using System.Windows.Automation;
using CYVETO.XAMLControls.Basic;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;

/*
 * CYVETOFormButtons - OK/Zruš tlačítka
 */


namespace CYVETO.XAMLControls.BasicForms
{
    /// <summary>
    /// Logika interakce pro CYVETOFormButtons.xaml
    /// </summary>
    public partial class CYVETOFormButtons : CYVETOBaseForm
    {
        /// <summary>
        /// Null until SetMainEditControl runs. While null, load still focuses the first child and
        /// cancel does nothing.
        /// </summary>
        Control mainEditC = null;
        /// <summary>
        /// Kept in a field because SetMainEditControl reapplies it to dpHorni after replacing the
        /// panel's children.
        /// </summary>
        private bool fillLastControlInHorniPanel = false;

        public CYVETOFormButtons()
        {
            InitializeComponent();

            ThemeUtils.SetStyle(dockPanel, "CYVETOFormButtonsTemplate");
            ThemeUtils.SetStyle(contentControl, "LineTemplate");
            ThemeUtils.SetStyle(btnZrus, "CYVETOButtonTemplate");

            btnZrus.Click += new System.EventHandler(btnZrus_Click);
            this.Loaded += new RoutedEventHandler(cyvetoFormButtons_Loaded);
        }

        void cyvetoFormButtons_Loaded(object sender, RoutedEventArgs e)
        {
            focusFirstControl();
        }

        private void focusFirstControl()
        {
            bool setFocusToFirstControl = true;
            // Only a hosted CYVETOBaseEditForm can turn this off; any other control, or none,
            // keeps the default of true.
            if (mainEditC is CYVETOBaseEditForm) setFocusToFirstControl = ((CYVETOBaseEditForm)mainEditC).SetFocusToFirstControl;
            if (setFocusToFirstControl)
            {
                try
                {
                    IInputElement focusElementObject = Utils.TreeHelper.GetLeafFocusableChild(this);
                    if (focusElementObject != null)
                    {
                        DependencyObject focusScopeObj = null;
                        // A Windows Forms host supplies its own focus scope, so the WPF focus
                        // scope lookup is not used for it.
                        if (focusElementObject is AbsWindowsFormsHost)
                        {
                            focusScopeObj = ((AbsWindowsFormsHost)focusElementObject).CYVETOFocusScope;
                        }
                        else
                        {
                            focusScopeObj = System.Windows.Input.FocusManager.GetFocusScope((DependencyObject)focusElementObject);
                        }
                        if (focusScopeObj != null)
                        {
                            IInputElement focusedElementObject = System.Windows.Input.FocusManager.GetFocusedElement(focusScopeObj);
                            // Focus is set only when nothing in the scope is focused yet, so an
                            // element that already has focus keeps it.
                            if (focusedElementObject == null)
                            {
                                System.Windows.Input.FocusManager.SetFocusedElement(focusScopeObj, focusElementObject);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is reported, not rethrown, so a focus failure does not stop
                    // loading.
                    CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                }
            }
        }

        /// <summary>
        /// Defaultni nastaveni v delSeznamu je, ze panel s tlacitky <CYVETOFormButtons> zabira cely dolni zbytek formu (FillLastControlInHorniPanel = true).
        /// V EditFormech chci tlacitka prekryvat, takze je urcena pro stroj toto property false
        /// </summary>
        public bool FillLastControlInHorniPanel
        {
            get
            {
                return fillLastControlInHorniPanel;
            }
            set
            {
                fillLastControlInHorniPanel = value;
                // When dpHorni does not exist yet, only the field is stored; SetMainEditControl
                // applies it later.
                if (dpHorni != null) dpHorni.LastChildFill = value;
            }
        }

        /// <summary>
        /// Skryti dolniho panelu, kde jsou tlacitka Pridat/Uloz, Zrus
        /// </summary>
        public void SkryjDolniPanel()
        {
            dpDolni.Visibility = System.Windows.Visibility.Collapsed;
        }

        public void SetMainEditControl(Control ctrl)
        {
            // An element can have only one logical parent, so the control is removed from an
            // existing Panel first. A parent that is not a Panel is left as it is.
            if (ctrl.Parent != null && ctrl.Parent is System.Windows.Controls.Panel)
                ((System.Windows.Controls.Panel)ctrl.Parent).Children.Remove(ctrl);

            this.Width = ctrl.Width;
            // For example, a 400×300 control with a bottom panel 40 high gives a form of 400×340.
            this.Height = ctrl.Height + dpDolni.Height;

            // A CYVETOUserControl that turns DoCYVETOFormuVlozitDoScrollView off replaces the
            // whole top panel, scroll viewer included. Any other control goes into the scroll
            // viewer.
            if (ctrl is CYVETOUserControl && !((CYVETOUserControl)ctrl).DoCYVETOFormuVlozitDoScrollView)
            {
                dpHorni.Children.Clear();
                dpHorni.Children.Add(ctrl);
            }
            else scrollViewer.Content = ctrl;

            // Reapplied here because Children.Clear and Add may have left a different element as
            // the last child.
            dpHorni.LastChildFill = fillLastControlInHorniPanel;

            mainEditC = ctrl;
        }

        private void btnZrus_Click(object sender, EventArgs e)
        {
            // Cancel only closes something when the hosted control is a CYVETOBaseEditForm. Its
            // host form gets the button's dialog result before it closes.
            if (mainEditC is CYVETOBaseEditForm)
            {
                ((CYVETOBaseEditForm)mainEditC).Thisform.CYVETODialogResult = btnZrus.CYVETODialogResult;
                ((CYVETOBaseEditForm)mainEditC).Thisform.Close();
            }
        }
    }
}
