/*
 * Hosts the data-source diagram editor as a WPF control. The constructor creates a DZDiagramEditor
 * with a DZDiagramObjectFactory, hands it the panels, the canvas and the column placeholder, and
 * makes it the DataContext. Events for selection, double-clicks on the control list, zoom, JPG
 * export and loading are forwarded to that editor. The UserExperienceLevel dependency property
 * shows or hides the data-source list row and passes the level on to the editor. The test button
 * keeps at most one test window open and reuses it until it is closed.
 */
using System;
using System.Windows.Controls;
using CYVETO.CYVETODiagramFramework;
using CYVETO.CYVETODiagramFramework.Interfaces;
using System.Windows;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETOFramework.RD
{
    public partial class DZDiagramEditorVisual : UserControl, IOnSelect
    {
        public DZDiagramEditorVisual()
        {
            InitializeComponent();
            dzDiagramEditor = new DZDiagramEditor(new DZDiagramObjectFactory());
            // Init needs the named elements, so it runs after InitializeComponent.
            dzDiagramEditor.Init(this, pnlProObjectVisualProperty, pnlProDatovyZdrojProperty, drawingCanvas, pnlProControls, this.scrollViewerDrawingCanvas, selectedColumnsPlaceHolder);
            this.DataContext = dzDiagramEditor;
            tabControlPropertyEditor.SelectedIndex = 0;
        }

        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel
        {
            get { return (AccessLevelPropertyListBoxAttribute.LevelEnum)this.GetValue(UserExperienceLevelProperty); }
            set
            {
                this.SetValue(UserExperienceLevelProperty, value);
            }
        }

        private void onUserExperienceChanged()
        {
            Visibility visibility;
            // At the Specialist level the data-source list and its splitter are shown and the row
            // takes star height; every other level collapses both and sets the row height to 0.
            if (this.UserExperienceLevel == AccessLevelPropertyListBoxAttribute.LevelEnum.Specialist)
            {
                visibility = Visibility.Visible;
                this.dataSourcesRow.Height = new System.Windows.GridLength(1.0, System.Windows.GridUnitType.Star);
            }
            else
            {
                visibility = Visibility.Collapsed;
                this.dataSourcesRow.Height = new System.Windows.GridLength(0);
            }
            this.dataSourcesList.Visibility = visibility;
            this.dataSourcesSplitter.Visibility = visibility;

            
            // Forwarded last, so the editor and its bound grids filter with the new level.
            this.dzDiagramEditor.UserExperienceLevel = this.UserExperienceLevel;
        }


        private DZDiagramEditor dzDiagramEditor;
        private DZTestWindow testWindow;


        /// <summary>
        /// The callback fires only when the value changes, so the row keeps its markup layout until
        /// a level different from the enum's default value is set.
        /// </summary>
        public static readonly DependencyProperty UserExperienceLevelProperty = DependencyProperty.Register("UserExperienceLevel",
        typeof(AccessLevelPropertyListBoxAttribute.LevelEnum), typeof(DZDiagramEditorVisual), new PropertyMetadata(
            delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
            {
                (d as DZDiagramEditorVisual).onUserExperienceChanged();
            }));

        #region IOnSelect Members

        /// <summary>
        /// Je vyvolána při modifikaci diagramu
        /// </summary>
        public void OnDiagramChanged()
        {

        }

        public void OnSelect(IDiagramBaseObject element)
        {
            dzDiagramEditor.OnSelect(element);
        }

        #endregion

        /// <summary>
        /// Dvojklik na ovládacích prvcích do plátna.
        /// </summary>
        private void pnlProControls_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.dzDiagramEditor.PnlProControls_MouseDoubleClick(sender, e);
        }

        public DZDiagramEditor EditorObject
        {
            get
            {
                return this.dzDiagramEditor;
            }
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.dzDiagramEditor.OnLoad();
        }

        private void ButtonExportDoJpg_Click(object sender, RoutedEventArgs e)
        {
            dzDiagramEditor.UlozJpg();
        }

        /// <summary>
        /// Při posuvu proužku zoomu.
        /// </summary>
        private void sliderZoom_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.dzDiagramEditor.SliderZoom_ValueChanged(sender, e);
        }

        private void ButtonTestovat_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reading RDDatovyZdroj rebuilds and validates the columns, so an invalid
                // definition throws before any window opens and is handled by the catch below.
                var title = "Test výstupu datového zdroje " + this.dzDiagramEditor.RDDatovyZdroj.Caption;
                // The window is created on first use and only activated afterwards; its title is
                // refreshed in both cases.
                if (this.testWindow == null)
                {
                    this.testWindow = new DZTestWindow();
                    this.testWindow.Window = new CYVETOWindow();
                    this.testWindow.DiagramEditor = dzDiagramEditor;
                    this.testWindow.Window.Content = this.testWindow;
                    this.testWindow.Window.Closed += new EventHandler(testWindow_Closed);
                    this.testWindow.Window.Show();
                }
                else
                {
                    this.testWindow.Window.Activate();
                }
                this.testWindow.Window.Title = title;
            }
            catch (Exception ex)
            {
                // Errors go to the framework's user-error reporter together with the current
                // session ID and login name.
                CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        private void testWindow_Closed(object sender, EventArgs e)
        {
            // Clearing the reference lets the next click open a new window.
            this.testWindow = null;
        }
    }
}
