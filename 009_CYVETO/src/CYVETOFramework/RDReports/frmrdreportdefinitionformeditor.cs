/*
 * A WPF form for editing a report definition, built from a nested definition editor, a report
 * panel holding the placed controls, a list box of data-source columns and a preview tab. Events
 * from the nested editor drive the rest: a page change resizes the panel, and choosing a data
 * source refills the column list. Columns are dragged from the list onto the panel. Loading passes
 * the same uid and row to the editor and the panel. Saving and previewing both read the editor's
 * object and the panel's field lists.
 */
using System;
using System.Collections.Generic;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using System.Windows;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.XAMLControls.Basic;
using CYVETO.CYVETOFramework.RD;
using CYVETO.XAMLControls.Reports;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Interaction logic for frmRDReportDefinitionFormEditor.xaml
    /// </summary>
    public partial class frmRDReportDefinitionFormEditor : CYVETO.XAMLControls.BasicForms.CYVETOFormUlozAPridej<cRDReportDefinition>
    {
        public frmRDReportDefinitionFormEditor(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
        }

        public frmRDReportDefinitionFormEditor()
        {
            // Nesmi se pouzit, je to kvuli kompilaci pycode.
            InitializeComponent();
        }

        protected override void AddEventsToControls()
        {
            base.AddEventsToControls();
            // The two editor subscriptions are removed again in CYVETODispose with new delegates
            // of the same target and method, which delegate equality treats as the same handler.
            this._frmRDReportDefinitionEditor.SetZmenaStranky += new frmRDReportDefinitionEditor.ZmenaStranky(_frmRDReportDefinitionEditor_SetZmenaStranky);
            this._frmRDReportDefinitionEditor.SetVyberDatovehoZdroje += new frmRDReportDefinitionEditor.VyberDatovehoZdroje(_frmRDReportDefinitionEditor_SetVyberDatovehoZdroje);

            this._listBox_sloupce.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(_listBox_sloupce_PreviewMouseLeftButtonDown);

            this.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(frmRDReportDefinitionFormEditor_PreviewKeyDown);
        }

        void frmRDReportDefinitionFormEditor_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                // Only Ctrl+Delete deletes panel controls; a plain Delete keeps routing to
                // whatever control has focus.
                if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) ||
                    System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.RightCtrl))
                {
                    // While the data source id box has focus, Ctrl+Delete is left to that text
                    // box. Otherwise Handled takes SmazKontrolky's result, so a false return lets
                    // the key continue routing.
                    if (!this._frmRDReportDefinitionEditor.txtCRDDatovyZdroj_id.IsFocused)
                    {
                        e.Handled = this._reportPanel.SmazKontrolky();
                    }
                }
            }
        }

        /// <summary>
        /// Left empty and without a base call, so the base class's button visibility logic does not
        /// run for this form.
        /// </summary>
        protected override void setVisibleButtons()
        {
        }

        public override void Nacti(string uid, DataRow dr)
        {
            // The base loads first, then the nested editor and the report panel load the same
            // record by uid.
            base.Nacti(uid, dr);

            this._frmRDReportDefinitionEditor.Nacti(uid, dr);
            this._reportPanel.NactiDataDoEditoru(uid);
        }

        protected override CYVETOFramework.NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(CYVETO.XAMLControls.BasicForms.DataDoFormuPoAkciEnum poAkci)
        {
            // Stays null, so the method reports success with no message whenever UlozFormReport
            // returns. Any exception from the save call propagates out of this method.
            String hlaska = null;
            cRDReportDefinition rdRep = this._frmRDReportDefinitionEditor.VratBusObjekt();
            List<cRDFieldDefinition> slpcs = new List<cRDFieldDefinition>();
            List<cRDFieldDefinition> lbls = new List<cRDFieldDefinition>();
            // The panel fills both empty lists, column fields in the first and label fields in the
            // second.
            this._reportPanel.UlozDataZEditoru(slpcs, lbls);
            cRDReportDefinitionSingl_Proxy.UlozFormReport(rdRep, slpcs, lbls);
            return new CYVETOFramework.NH_ulozObjektBezRefreshATryCatch(true, hlaska);
        }

        void _listBox_sloupce_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ListBox parent = (ListBox)sender;

            ListBox s = (ListBox)sender;
            // The list holds ListBoxItems added directly to Items, so the item found is the
            // container itself. Its Tag carries the column object that becomes the drag payload.
            Object data = GetDataFromListBox(s, e.GetPosition(s));
            if (data != null)
            {
                if (data is ListBoxItem)
                {
                    System.Windows.DragDrop.DoDragDrop(parent, (cRDDatovyZdrojSloupec)((ListBoxItem)data).Tag, System.Windows.DragDropEffects.Move);
                }
            }
        }


        /// <summary>
        /// GetDataFromListBox
        /// </summary>
        /// <param name="source"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        private static object GetDataFromListBox(ListBox source, System.Windows.Point point)
        {
            // Hit-tests at the mouse point, then walks up the visual tree until ItemFromContainer
            // recognises a container. It returns null if nothing was hit or the walk reaches the
            // ListBox itself, for example on a click in empty space below the items.
            System.Windows.UIElement element = source.InputHitTest(point) as System.Windows.UIElement;
            if (element != null)
            {
                object data = DependencyProperty.UnsetValue;
                while (data == DependencyProperty.UnsetValue)
                {
                    // Find the actual ListBox object that was clicked.
                    data = source.ItemContainerGenerator.ItemFromContainer(element);
                    // If the click was not on an actual ListBoxItem, move up the visual tree to see what was clicked.
                    if (data == DependencyProperty.UnsetValue
                       )
                    {
                        element = System.Windows.Media.VisualTreeHelper.GetParent(element) as System.Windows.UIElement;
                    }
                    // Reached the ListBox uielement and did not find any ListBox item or other desired UI element that was clicked.
                    if (element == source)
                    {
                        return null;
                    }
                }
                if (data != DependencyProperty.UnsetValue)
                {
                    return data;
                }
            }
            return null;
        }

        void _frmRDReportDefinitionEditor_SetZmenaStranky(bool pageSizeA4, bool pageOrientationPortrait)
        {
            // Forwards the page size and orientation chosen in the nested editor to the panel.
            this._reportPanel.SetReportSize(pageSizeA4, pageOrientationPortrait);
        }

        void _frmRDReportDefinitionEditor_SetVyberDatovehoZdroje(string _cRDDatovyZdroj_id)
        {
            // Cleared first so switching data sources replaces the column list instead of
            // appending to it.
            this._listBox_sloupce.Items.Clear();
            // Matches on the string form of the data source id, since the event delivers the id as
            // a string.
            List<cRDDatovyZdrojSloupec> sloupce = cRDDatovyZdrojSloupec.LoadToList(Session.Current.ID, HL => HL.CRDDatovyZdroj_id.ToString() == _cRDDatovyZdroj_id, null);
            foreach (cRDDatovyZdrojSloupec dzSl in sloupce)
            {
                ListBoxItem item = new ListBoxItem();
                item.Content = dzSl.Nadpis;
                // The Tag is read back by the drag handler, which casts it to
                // cRDDatovyZdrojSloupec.
                item.Tag = dzSl;
                item.Margin = new System.Windows.Thickness(1);
                item.BorderBrush = System.Windows.Media.Brushes.Black;
                this._listBox_sloupce.Items.Add(item);
            }
        }

        #region Overrides of CYVETODisposable

        /// <summary>
        /// Znici objekt. Uvolni z pameti odberatele udalosti a zrusi eventy formu.
        /// </summary>
        public override void CYVETODispose()
        {
            base.CYVETODispose();
            this._frmRDReportDefinitionEditor.SetZmenaStranky -= new frmRDReportDefinitionEditor.ZmenaStranky(_frmRDReportDefinitionEditor_SetZmenaStranky);
            this._frmRDReportDefinitionEditor.SetVyberDatovehoZdroje -= new frmRDReportDefinitionEditor.VyberDatovehoZdroje(_frmRDReportDefinitionEditor_SetVyberDatovehoZdroje);
        }

        #endregion

        public override void ShowAsForm(CYVETOFramework.PraAgenda agenda)
        {
            // Set before calling the base so the value is in place while the base shows the form.
            this.DoCYVETOFormuVlozitDoScrollView = false;
            base.ShowAsForm(agenda);
            // Thisform exists only after base.ShowAsForm. Switching SizeToContent to Manual stops
            // the window from sizing to its content, so the maximized state holds.
            this.Thisform.SizeToContent = System.Windows.SizeToContent.Manual;
            this.Thisform.WindowState = System.Windows.WindowState.Maximized;
        }

        private void TabControl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Builds the preview from the editors' current state rather than the stored
            // definition, so unsaved edits appear in it.
            if (this._tabPagePreview.IsSelected)
            {
                //vytahnu si report
                cRDReportDefinition rep = this._frmRDReportDefinitionEditor.VratBusObjekt();
                List<cRDFieldDefinition> slpcs = new List<cRDFieldDefinition>();
                List<cRDFieldDefinition> lbls = new List<cRDFieldDefinition>();
                this._reportPanel.UlozDataZEditoru(slpcs, lbls);
                this._usrReportRdlc.LoadReportDefinitionFromDesigner(rep, null, null, slpcs);
            }
        }
    }
}
