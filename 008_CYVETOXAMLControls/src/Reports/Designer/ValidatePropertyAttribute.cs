/*
 * Describes one validation rule for a property, read by PropertiesValidator. The rule is either a
 * fixed condition, with an optional message that falls back to a default text per condition, or
 * the name of a parameterless bool method on the object, with a message the caller supplies.
 * AllowMultiple lets several rules sit on one property.
 */
using System;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Podminka platnosti vlastnosti: pevna podminka (ValidateCondition) nebo metoda objektu vracejici
    /// bool; Message je text chyby za nazvem vlastnosti.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
    public class ValidatePropertyAttribute : Attribute
    {
        public enum ValidateCondition
        {
            notEmpty,
            notNegative
        }

        public ValidatePropertyAttribute(ValidateCondition condition, string message = null)
        {
            Condition = condition;
            Message = message ?? (condition == ValidateCondition.notEmpty ? "musí být vyplněno." : "nesmí být záporné.");
        }

        public ValidatePropertyAttribute(string validationMethodName, string message)
        {
            ValidationMethodName = validationMethodName;
            Message = message;
        }

        public ValidateCondition? Condition { get; private set; }

        public string ValidationMethodName { get; private set; }

        public string Message { get; private set; }
    }
}
