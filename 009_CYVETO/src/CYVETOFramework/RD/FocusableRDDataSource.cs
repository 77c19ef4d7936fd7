/*
 * Holds an in-memory data source while the designer edits it. Name, Caption, IsBase and
 * IsPropertyEditorFocused each raise PropertyChanged only when their value really changes. The
 * attributes mark which properties the property editor shows and under what captions. Columns is a
 * fixed list that callers fill and change in place. JeToNovyObjekt tells DZTestWindow whether data
 * can already be loaded for the source.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD.Data;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Upravovany datovy zdroj v designeru: jeho vlastnosti ukazuje editor vlastnosti (zalozka
    /// "Vlastnosti datového zdroje"), sloupce skladá designer z diagramu.
    /// </summary>
    public class FocusableRDDataSource : IRDDatovyZdroj, IPropertyEditorFocusable
    {
        private string name;
        private string caption;
        private bool isBase;
        private bool isPropertyEditorFocused;
        /// <summary>
        /// The list instance never changes, since it is readonly and has no setter. Adding or
        /// removing columns raises no notification.
        /// </summary>
        private readonly List<IRDDataSourceColumn> columns = new List<IRDDataSourceColumn>();

        public event PropertyChangedEventHandler PropertyChanged;

        private void onPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps an unsubscribe between the null check and the call
            // from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        [IgnorePropertyListBox]
        public string ID { get; set; }

        [CaptionPropertyListBox("Interní název")]
        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.notEmpty)]
        public string Name
        {
            get { return name; }
            set
            {
                // Strings compare by value here, so assigning the same text raises nothing; this
                // also stops two-way bindings from looping.
                if (name != value)
                {
                    name = value;
                    onPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// SQL nazev zdroje je jeho interni nazev.
        /// </summary>
        [IgnorePropertyListBox]
        public string SqlName
        {
            get { return Name; }
            // Writing SqlName goes through Name, so listeners see a "Name" change, never
            // "SqlName".
            set { Name = value; }
        }

        [CaptionPropertyListBox("Název")]
        [ValidateProperty(ValidatePropertyAttribute.ValidateCondition.notEmpty)]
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

        [CaptionPropertyListBox("Základní")]
        [AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Specialist)]
        public bool IsBase
        {
            get { return isBase; }
            set
            {
                if (isBase != value)
                {
                    isBase = value;
                    onPropertyChanged("IsBase");
                }
            }
        }

        [IgnorePropertyListBox]
        public IList<IRDDataSourceColumn> Columns
        {
            get { return columns; }
        }

        [IgnorePropertyListBox]
        public bool JeToNovyObjekt { get; set; }

        /// <summary>
        /// Procedura diagramu, ze ktereho zdroj vznika.
        /// </summary>
        [IgnorePropertyListBox]
        public ProcObject ProcObject { get; set; }

        [IgnorePropertyListBox]
        public bool IsPropertyEditorFocused
        {
            get { return isPropertyEditorFocused; }
            set
            {
                // Same change-only rule as the other properties, so the editor can bind to focus
                // state without redundant updates.
                if (isPropertyEditorFocused != value)
                {
                    isPropertyEditorFocused = value;
                    onPropertyChanged("IsPropertyEditorFocused");
                }
            }
        }

        public string GetNazev()
        {
            // Caption "" or null with Name "ZDROJ1" gives "ZDROJ1"; a Caption of only spaces is
            // returned as it is.
            return string.IsNullOrEmpty(Caption) ? Name : Caption;
        }
    }
}
