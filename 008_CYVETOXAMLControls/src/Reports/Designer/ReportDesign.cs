/*
 * Holds an editable report definition (data source, name, title, orientation, columns and groups)
 * and builds the WPF editor around it. CreateEditorControl wires the property list box, column
 * resizer, groups list and DataSourceControler to this object. It must run before the Columns or
 * Groups setters, which use those parts. Assigning Columns or Groups copies the items into fresh
 * collections and refreshes the unused-column list. Column property changes are watched so that a
 * sort direction edit renumbers SortOrder across columns. Copy validates the data source and title
 * before copying properties to another IReportDesign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.XAMLControls.Basic;
using System.Windows.Data;
using System.Windows.Input;

namespace CYVETO.XAMLControls.Reports.Designer
{
	public class ReportDesign : IPropertyEditorFocusable, IReportDesignControler
	{
        ColumnsResizer columnResizer;
        GroupsListBox groupsListBox = new GroupsListBox();
        PropertyListBox propertyListBox;
        DataSourceControler dataSourceControler;
        /// <summary>
        /// Re-entrancy guard. The sort handler itself changes SortOrder and SortDirection, which
        /// raises ItemChanged again, and the flag makes those nested events do nothing.
        /// </summary>
        bool columns_ItemChangedEnabled = true;

        IRDDatovyZdroj rDDatovyZdroj = null;
        
        CYVETOFramework.NotifiableCollection<IGroup> groups = new CYVETOFramework.NotifiableCollection<IGroup>();
        CYVETOFramework.NotifiableCollection<IColumn> columns = new CYVETOFramework.NotifiableCollection<IColumn>();
        bool portrait = false;

        string jmeno = "nepojmenované";
        string nadpis = "Nová sestava";


        public ReportDesign()
        {
        }

        #region CreateEditorControl

        public CYVETOUserControl CreateEditorControl(DataSourceSelectorBase dataSourceSelector)
        {
            // One property list box is shared: the column factory, the resizer, the groups list
            // and the data source controller all hand it focused objects.
            propertyListBox = new PropertyListBox();
            columnResizer = new ColumnsResizer(new ColumnFactroy(propertyListBox));

            // Subscribes to the current columns collection. The Columns setter moves this
            // subscription to each replacement collection.
            columns.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
            columnResizer.ItemsSource = Columns as IList<IColumn>;
            columnResizer.PropertyEditorFocusControler = propertyListBox;
            
            groupsListBox.ItemsSource = groups;
            groupsListBox.PropertyEditorFocusControler = propertyListBox;

            dataSourceControler = new DataSourceControler(this);
            dataSourceControler.PropertyEditorFocusControler = propertyListBox;

            // The selector's DataSource is bound two-way to RDDatovyZdroj, so picking a source in
            // the selector sets the property here, and setting the property here updates the
            // selector.
            dataSourceSelector.DataContext = this;

            // data binding
            Binding dataContextBinding = new Binding("RDDatovyZdroj");
            dataContextBinding.Mode = BindingMode.TwoWay;
            dataSourceSelector.SetBinding(DataSourceSelectorBase.DataSourceProperty, dataContextBinding);

            // Uses an as cast, so a selector that doesn't implement IDataSourceSelector leaves the
            // controller's DataSourceSelector null.
            dataSourceControler.DataSourceSelector = dataSourceSelector as IDataSourceSelector;

			ReportDesigner editorControl = new ReportDesigner();
            editorControl.PropertyEditorFocusControler = propertyListBox;
            // A separate property list box edits the report's own properties (this object), apart
            // from the one shared by columns and groups.
            editorControl.PropertyEditorSestava = new PropertyListBox();
            editorControl.PropertyEditorSestava.SetFocusedObject(this);
			editorControl.DataContext = this;
            editorControl.Dependecies = new DIContainer() 
                    { 
                        ColumnsResizer = columnResizer,
                        DataSourceControler = dataSourceControler,
                        GroupsListBox = groupsListBox
                    };
			return editorControl;
		}
        

        public void BeginColumnsUpdate()
        {
            // While detached, the resizer is not bound to any collection. EndColumnsUpdate rebinds
            // it to whatever Columns holds at that time.
            columnResizer.ItemsSource = null;
        }

        public void EndColumnsUpdate()
        {
            columnResizer.ItemsSource = Columns as IList<IColumn>;
        }

        #endregion

        #region Rendering

       [IgnorePropertyListBox]
        public bool IsPropertyEditorFocused { get; set; }
        
        void columns_ItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (columns_ItemChangedEnabled)
            {
                try
                {
                    columns_ItemChangedEnabled = false;
                    // Only SortDirection changes cause renumbering; other column edits are ignored
                    // here.
                    if (e.PropertyName == "SortDirection")
                        onSortDirectionChanged(sender as IVisibleColumn);
                }
                finally
                {
                    // Runs in finally so the guard is re-enabled even if the sort handling throws.
                    columns_ItemChangedEnabled = true;
                }
            }
        }

        /// <summary>
        /// With Shift held, the changed column joins a multi-column sort as the last key. Otherwise
        /// it becomes the only sorted column. Every SortOrder or SortDirection assignment here
        /// raises ItemChanged, which the guard suppresses.
        /// </summary>
        private void onSortDirectionChanged(IVisibleColumn sender)
        {
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                foreach (IColumn column in columns)
                {
                    IVisibleColumn columnBase = column;
                    // Disabled columns lose their order so they don't raise the maximum below.
                    if (columnBase.SortDirection == SortDirectionEnum.Disabled)
                        columnBase.SortOrder = 0;
                }
                // The query is lazy, so each later use re-evaluates it and sees the SortOrder
                // values set in between.
                var columnsWithSortDirection = columns.Where(column => column.SortDirection != SortDirectionEnum.Disabled);
                // Max defaults to 0 if no column has a direction.
                int newSortOrdinal = columnsWithSortDirection.Select(column => column.SortOrder).DefaultIfEmpty(0).Max() + 1;
                // Example: the sender has order 1 and another column has order 2, so the sender
                // gets 3. Renumbering by order then gives the other column 1 and the sender 2,
                // putting the sender last.
                sender.SortOrder = newSortOrdinal;
                var sortedList = columnsWithSortDirection.OrderBy(column => column.SortOrder);
                int orderNumber = 1;

                foreach (IColumn column in sortedList)
                {
                    IVisibleColumn columnBase = column;
                    columnBase.SortOrder = orderNumber++;
                }
            }
            else
            {
                // Without Shift, the changed column gets order 1 and every other column is reset
                // to order 0 with direction Disabled.
                foreach (IColumn column in columns)
                {
                    IVisibleColumn columnBase = column;

                    if (columnBase == sender)
                        columnBase.SortOrder = 1;
                    else
                    {
                        columnBase.SortOrder = 0;
                        columnBase.SortDirection = SortDirectionEnum.Disabled;
                    }
                }
            }
        }

        #endregion

        #region Implementation of IReportDesign

        public void Copy(IReportDesign reportDefinition)
		{
            try
            {
                // Validation throws ArgumentException before anything is copied, so an invalid
                // design leaves the target unchanged; the catch only rethrows.
                validateAll();
                PropertiesCopier.Copy<IReportDesign>(this, reportDefinition);
            }
            catch { 
                throw; 
            }
		}

        private void validateAll()
        {
            validateRDDatovyZdroj();
            validateNadpis();
        }

        [IgnorePropertyListBox]
		public IRDDatovyZdroj RDDatovyZdroj
		{
			get { return rDDatovyZdroj; }
			set { 
				// The value is stored and announced before validation, so assigning null keeps
				// null, raises PropertyChanged and then throws.
				rDDatovyZdroj = value;
				OnPropertyChanged("RDDatovyZdroj");
                validateRDDatovyZdroj();
			}
		}

		private void validateRDDatovyZdroj()
		{
			if (rDDatovyZdroj == null) throw new ArgumentException("Datový zdroj sestavy nebyl zvolen.");
		}

        [CaptionPropertyListBox("Jméno")]
        public string Jmeno
        {
            get { return jmeno; }
            set { jmeno = value; }
        }
        [IgnorePropertyListBox]
        public string ID { get; set; }
        public string Nadpis
        {
            get
            {
                // The getter also validates, so reading Nadpis while it is blank throws
                // ArgumentException.
                validateNadpis();
                return nadpis;
            }
            set
            {
                // Uses the same store, notify, then validate order as RDDatovyZdroj.
                nadpis = value;
                OnPropertyChanged("Nadpis");
                validateNadpis();
            }
        }

        private void validateNadpis()
        {
            if (string.IsNullOrWhiteSpace(nadpis)) throw new ArgumentException("Nadpis sestavy není vyplněný.");
        }

        [IgnorePropertyListBox]
        public ICollection<IGroup> Groups
        {
            get { return groups; }
            set
            {
                // The incoming items are copied into a new collection with SetItemsCopy<Group>
                // instead of keeping the passed collection. This needs CreateEditorControl to have
                // run, because propertyListBox and dataSourceControler are used.
                groups = new CYVETOFramework.NotifiableCollection<IGroup>();
                groups.SetItemsCopy<Group>(value, propertyListBox);
                dataSourceControler.UpdateUnusedColumnsList(groups.Concat<IColumnBase>(columns));
                // Rebinds the groups list to the new collection, since the old binding still
                // points at the replaced one.
                groupsListBox.ItemsSource = Groups as CYVETOFramework.NotifiableCollection<IGroup>;
            }
        }
        
        [IgnorePropertyListBox]
        public ICollection<IColumn> Columns
        {
            get { return columns; }
            set
            {
                // The handler moves from the old collection to the new one before the copy. Edits
                // to the new items then reach columns_ItemChanged, and the old collection no
                // longer calls it.
                columns.ItemChanged -= new PropertyChangedEventHandler(columns_ItemChanged);
                columns = new CYVETOFramework.NotifiableCollection<IColumn>();
                columns.ItemChanged += new PropertyChangedEventHandler(columns_ItemChanged);
                columns.SetItemsCopy<Column>(value, propertyListBox);
                // Columns and groups together count as used, the same rule as InsertToColumns.
                dataSourceControler.UpdateUnusedColumnsList(columns.Concat<IColumnBase>(groups));
                columnResizer.ItemsSource = Columns as CYVETOFramework.NotifiableCollection<IColumn>;
            }
        }

        [CaptionPropertyListBox("Orientace na výšku")]
        public bool Portrait
        {
            get { return portrait; }
            set { 
                // Only a real change raises PropertyChanged; assigning the same value does
                // nothing.
                if(portrait != value){
                    portrait = value;
                    OnPropertyChanged("Portrait");
                }
            }
        }

        #endregion

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

    }
}
