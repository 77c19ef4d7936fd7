/*
 * Records a property change so undo sets the old value back and redo sets the new one; the
 * constructor only stores the values and sets nothing.
 */
using System.ComponentModel;
using JalveVex.Reporting.Designer.Commands;

namespace JalveVex.Reporting.Designer.CommandModel
{
    // A property of an object changed from oldValue to newValue (already applied).
    public class ChangePropertyCommand : DesignerCommand
    {
        private object component;
        private string propertyName;
        private object newValue;
        private object oldValue;

        public ChangePropertyCommand(object component, string propertyName, object newValue, object oldValue)
        {
            this.component = component;
            this.propertyName = propertyName;
            this.newValue = newValue;
            this.oldValue = oldValue;
        }

        private void Set(object value)
        {
            // The property is looked up by name on the component's runtime type through
            // reflection, so propertyName must be a public, settable property of that type.
            component.GetType().GetProperty(propertyName).SetValue(component, value, null);
        }

        public override void Undo()
        {
            Set(oldValue);
        }

        public override void Redo()
        {
            Set(newValue);
        }
    }
}
