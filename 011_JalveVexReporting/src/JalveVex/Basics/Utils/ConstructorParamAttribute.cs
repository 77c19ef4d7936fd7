using System;

namespace JalveVex.Basics.Utils
{
    // Names the property that supplies a constructor parameter of an [AutoConstructor].
    [AttributeUsage(AttributeTargets.Parameter)]
    public class ConstructorParamAttribute : Attribute
    {
        private string propertyName;

        public ConstructorParamAttribute(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public string PropertyName
        {
            get { return propertyName; }
        }
    }
}
