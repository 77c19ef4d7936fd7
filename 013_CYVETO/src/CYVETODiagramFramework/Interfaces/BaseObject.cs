/*
 * Gives every diagram object a Guid identity, a name, an order, three description texts and
 * designer-only state: design parent, editor focus and experience level. Each setter stores a
 * value and raises PropertyChanged only when the value really changes, passing the matching name
 * constant. Members marked XmlIgnore or NonSerialized are left out of saved output, so a loaded
 * object has them at their defaults until code sets them. The IgnorePropertyListBox and
 * CaptionPropertyListBox attributes decide which properties the property editor lists and under
 * which caption. Only Description and FullDescription are listed.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.CYVETODiagramFramework.Interfaces
{
    /// <summary>
    /// Zaklad objektu designeru diagramu: identita, nazev, poradi, popisy, fokus v editoru vlastnosti
    /// a oznamovani zmen vlastnosti.
    /// </summary>
    [Serializable]
    public abstract class BaseObject : IDiagramBaseObject, IDiagramOrder, IPropertyEditorFocusable, INotifyPropertyChanged
    {
        /// <summary>
        /// Each constant equals the name of the property it reports, so renaming a property means
        /// changing its constant too.
        /// </summary>
        public const string UIDPropertyName = "UID";
        public const string NamePropertyName = "Name";
        public const string OrderPropertyName = "Order";
        public const string DescriptionPropertyName = "Description";
        public const string FullDescriptionPropertyName = "FullDescription";
        public const string InternalDescriptionPropertyName = "InternalDescription";
        public const string IsPropertyEditorFocusedPropertyName = "IsPropertyEditorFocused";
        public const string UserExperienceLevelPropertyName = "UserExperienceLevel";

        /// <summary>
        /// Protected, so a subclass can set the name directly without going through the Name setter
        /// and its change notice.
        /// </summary>
        protected string name;
        private Guid uid;
        private int order;
        private string description;
        private string fullDescription;
        private string internalDescription;
        /// <summary>
        /// Kept out of binary serialization, and DesignParent is XmlIgnore, so the link to the
        /// parent is never written.
        /// </summary>
        [NonSerialized]
        private IDiagramBaseObject designParent;
        private bool isPropertyEditorFocused;
        private AccessLevelPropertyListBoxAttribute.LevelEnum userExperienceLevel = AccessLevelPropertyListBoxAttribute.LevelEnum.User;

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so subscribed listeners are
        /// not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local before the null check, so a listener removed between
        /// the check and the call cannot cause a call on null.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        [IgnorePropertyListBox]
        public virtual Guid UID
        {
            get { return uid; }
            set
            {
                // Setting the same value raises nothing. For the string properties below, !=
                // compares content, so an equal string from another instance is not a change.
                if (uid != value)
                {
                    uid = value;
                    onPropertyChanged(UIDPropertyName);
                }
            }
        }

        [IgnorePropertyListBox]
        public virtual string Name
        {
            get { return name; }
            set
            {
                if (name != value)
                {
                    name = value;
                    onPropertyChanged(NamePropertyName);
                }
            }
        }

        /// <summary>
        /// Text, kterym se objekt ukazuje v designeru; bez prekryti je to nazev.
        /// </summary>
        [IgnorePropertyListBox]
        [XmlIgnore]
        public virtual string DesignerCaption
        {
            // Subclasses can override this; DiagramMenuItem returns its Caption instead.
            get { return Name; }
        }

        [IgnorePropertyListBox]
        [XmlIgnore]
        public IDiagramBaseObject DesignParent
        {
            get { return designParent; }
            set { designParent = value; }
        }

        [IgnorePropertyListBox]
        public virtual int Order
        {
            get { return order; }
            set
            {
                if (order != value)
                {
                    order = value;
                    onPropertyChanged(OrderPropertyName);
                }
            }
        }

        [CaptionPropertyListBox("Popis")]
        public virtual string Description
        {
            get { return description; }
            set
            {
                if (description != value)
                {
                    description = value;
                    onPropertyChanged(DescriptionPropertyName);
                }
            }
        }

        [CaptionPropertyListBox("Úplný popis")]
        public virtual string FullDescription
        {
            get { return fullDescription; }
            set
            {
                if (fullDescription != value)
                {
                    fullDescription = value;
                    onPropertyChanged(FullDescriptionPropertyName);
                }
            }
        }

        [IgnorePropertyListBox]
        public virtual string InternalDescription
        {
            get { return internalDescription; }
            set
            {
                if (internalDescription != value)
                {
                    internalDescription = value;
                    onPropertyChanged(InternalDescriptionPropertyName);
                }
            }
        }

        [IgnorePropertyListBox]
        [XmlIgnore]
        public bool IsPropertyEditorFocused
        {
            get { return isPropertyEditorFocused; }
            set
            {
                if (isPropertyEditorFocused != value)
                {
                    isPropertyEditorFocused = value;
                    onPropertyChanged(IsPropertyEditorFocusedPropertyName);
                }
            }
        }

        /// <summary>
        /// Uroven zkusenosti uzivatele, podle ktere objekt ukazuje sve popisky a vlastnosti.
        /// </summary>
        [IgnorePropertyListBox]
        [XmlIgnore]
        public AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel
        {
            // Not saved to XML, so after loading it is back at User until code sets it again.
            get { return userExperienceLevel; }
            set
            {
                if (userExperienceLevel != value)
                {
                    userExperienceLevel = value;
                    onPropertyChanged(UserExperienceLevelPropertyName);
                }
            }
        }
    }
}
