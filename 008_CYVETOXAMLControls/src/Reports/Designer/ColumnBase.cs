/*
 * Describes one data column in the report designer: SQL name, caption, filter use and order,
 * assembly and class names, and data type. Each setter changes its field only when the value
 * differs, then calls onPropertyChanged, which raises PropertyChanged and, while validation is on,
 * asks the PropertiesValidator to validate that property. Focus in the property editor is mirrored
 * into an IPropertyEditorFocusControler, which is told which column is focused. IsColumnUsed
 * counts a column as used when it is a filter or implements IVisibleColumn.
 */
using System;
using System.ComponentModel;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer
{
    public class ColumnBase : IColumnBaseForControl, IFilterColumn, IColumnBase, IPropertyEditorFocusable, IValidatedObject, INotifyPropertyChanged
    {
        public ColumnBase()
        {
            // The validator is created before any setter can run, because onPropertyChanged calls
            // it on every change.
            propertiesValidator = new PropertiesValidator(this);
            propertiesValidator.ObjectCaptionPropertyName = "SqlName";
        }

        /// <summary>
        /// Chains to this() so that the validator exists. The controller must be set before
        /// IsPropertyEditorFocused changes, because that setter calls it directly.
        /// </summary>
        public ColumnBase(IPropertyEditorFocusControler propertyEditorFocusControler)
            : this()
        {
            this.PropertyEditorFocusControler = propertyEditorFocusControler;
        }

        #region Předprogramované vlastnosti

        [XAMLControls.Reports.Controls.IgnorePropertyListBox()]
        public virtual IPropertyEditorFocusControler PropertyEditorFocusControler
        {
            get { return propertyEditorFocusControler; }
            set { propertyEditorFocusControler = value; }
        }

        private IPropertyEditorFocusControler propertyEditorFocusControler;

        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox()]
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Název datové položky")]
        public virtual string SqlName
        {
            get { return sqlName; }

            set 
            {
                // Caption is filled from the name only while it is blank. Example: Caption null,
                // SqlName set to "Castka" gives Caption "Castka"; a later SqlName "X" leaves
                // Caption as "Castka".
                if (sqlName != value)
                {
                    sqlName = value;
                    onPropertyChanged("SqlName");
                    if (String.IsNullOrWhiteSpace(Caption)) Caption = value;
                }
            }
        }

        private string sqlName;

        [XAMLControls.Reports.Controls.IgnorePropertyListBox()]
        public bool IsPropertyEditorFocused
        {
            get { return isPropertyEditorFocused; }
            set
            {
                if (isPropertyEditorFocused != value)
                {
                    isPropertyEditorFocused = value;
                    // Focusing registers this column with the controller; unfocusing clears the
                    // controller's focused object to null.
                    if (value) propertyEditorFocusControler.SetFocusedObject(this);
                    else propertyEditorFocusControler.SetFocusedObject(null);
                    onPropertyChanged("IsPropertyEditorFocused");
                }
            }
        }
        
        private bool isPropertyEditorFocused;

        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Použít pro filtr")]
        public bool IsFilter
        {
            get { return isFilter; }
            
            set
            {
                if (isFilter != value)
                {
                    isFilter = value;
                    // While focused, toggling focus off and on sends the controller null and then
                    // this column again, after the new IsFilter value is stored.
                    if (IsPropertyEditorFocused)
                    {
                        IsPropertyEditorFocused = false;
                        IsPropertyEditorFocused = true;
                    }
                    onPropertyChanged("IsFilter");
                }
            }
        }

        private bool isFilter;

        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox("IsFilter")]
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Povinnost vyplnit ve filtru")]
        public bool IsFilterUseRequired
        {
            get { return isFilterUseRequired; }

            set
            {
                if (isFilterUseRequired != value)
                {
                    isFilterUseRequired = value;
                    onPropertyChanged("IsFilterUseRequired");
                }
            }
        }

        private bool isFilterUseRequired;

        /// <summary>
        /// The validator requires a non-empty caption.
        /// </summary>
        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.notEmpty, "musí být vyplněna.")]
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Nadpis sloupce")]
        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox("IsColumnUsed")]
        public string Caption
        {
            get { return caption; }

            set
            {
                if (caption != value)
                {
                    caption = value;
                    onPropertyChanged("Caption");
                }
            }
        }
        
        private string caption;

        /// <summary>
        /// Validation rejects negative orders.
        /// </summary>
        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox("IsFilter")]
        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.notNegative)]
        [XAMLControls.Reports.Controls.CaptionPropertyListBox("Pořadí ve filtrech")]
        public int FilterOrder
        {
            get { return filterOrder; }

            set
            {
                if (filterOrder != value)
                {
                    filterOrder = value;
                    onPropertyChanged("FilterOrder");
                }
            }
        }
        
        private int filterOrder;

        [XAMLControls.Reports.Controls.AccessLevelPropertyListBox(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Advanced)]
        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox("IsFilter")]
        public string AssemblyName
        {
            get { return assemblyName; }

            set
            {
                if (assemblyName != value)
                {
                    assemblyName = value;
                    onPropertyChanged("AssemblyName");
                }
            }
        }

        private string assemblyName;

        [XAMLControls.Reports.Controls.AccessLevelPropertyListBox(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Advanced)]
        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox("IsFilter")]
        public string ClassName
        {
            get { return className; }

            set
            {
                if (className != value)
                {
                    className = value;
                    onPropertyChanged("ClassName");
                }
            }
        }

        private string className;

        [XAMLControls.Reports.Controls.ReadOnlyPropertyListBox()]
        public DataTypeEnum DataType
        {
            get { return dataType; }

            set
            {
                if (dataType != value)
                {
                    dataType = value;
                    onPropertyChanged("DataType");
                }
            }
        }

        private DataTypeEnum dataType;

        #endregion Předdefinované vlastnosti

        #region Validace

        protected PropertiesValidator propertiesValidator;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Listeners are notified before validation, and validation covers only the named property.
        /// Derived classes use this for their own properties as well.
        /// </summary>
        protected void onPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            if (validationEnabled) propertiesValidator.ValidateProperty(propertyName);
        }

        /// <summary>
        /// While off, setters still raise PropertyChanged but skip validation; turning it back on
        /// does not revalidate earlier changes.
        /// </summary>
        private bool validationEnabled = true;

        public void TurnValidationOn()
        {
            validationEnabled = true;
        }

        public void TurnValidationOff()
        {
            validationEnabled = false;
        }

        #endregion

        #region IColumnBaseForControl

        [XAMLControls.Reports.Controls.IgnorePropertyListBox()]
        public bool IsColumnUsed { 
            get 
            { 
                // Computed on every read and never announced through PropertyChanged, even when
                // IsFilter changes.
                return IsFilter || this is IVisibleColumn; 
            } 
        }

        #endregion
    }
}
