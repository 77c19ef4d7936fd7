/*
 * Groups a columns resizer and a groups list box in one control; its ColumnsResizer and
 * GroupsListBox properties read and write straight through to the child visuals named in the
 * markup, keeping no copy of their own.
 */
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Reports.Designer;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;


namespace CYVETO.XAMLControls.Reports.Controls
{
    public partial class ColumnsEditorContainer : CYVETOUserControl
    {
        public ColumnsEditorContainer()
        {
            InitializeComponent();
        }


        public Grid DesignerMainFrame
        {
            get { return designerMainFrame; }
            set { designerMainFrame = value; }
        }
        /// <summary>
        /// Set from outside; nothing in this class reads it apart from the property.
        /// </summary>
        private Grid designerMainFrame;


        public IColumnsResizer ColumnsResizer
        {
            get { return this.columnsResizerVisual.ColumnResizer; }
            set { this.columnsResizerVisual.ColumnResizer = value; }
        }

        public IGroupsListBox GroupsListBox
        {
            get { return this.groupsListBoxVisual.GroupListBox; }
            set { groupsListBoxVisual.GroupListBox = value; }
        }



    }
}
