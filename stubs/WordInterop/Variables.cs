// Stand-in for Microsoft.Office.Interop.Word.Variables, Variable and WdProtectionType (Word automation): the document variables and the protection kinds.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public enum WdProtectionType
    {
        wdNoProtection = -1,
        wdAllowOnlyRevisions = 0,
        wdAllowOnlyComments = 1,
        wdAllowOnlyFormFields = 2,
        wdAllowOnlyReading = 3
    }

    public class Variables : IEnumerable
    {
        private List<Variable> items = new List<Variable>();


        /// <summary>Adds a variable; a name that is already there fails, as in Word.</summary>
        public Variable Add(string Name, ref object Value)
        {
            if (items.Exists(v => string.Equals(v.Name, Name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Proměnná dokumentu '" + Name + "' již existuje.", "Name");
            Variable variable = new Variable(this, Name, Value == null ? null : Value.ToString());
            items.Add(variable);
            return variable;
        }

        internal void Remove(Variable variable)
        {
            items.Remove(variable);
        }

        /// <summary>Enumerates a copy, so variables can be deleted while enumerating.</summary>
        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
    }

    public class Variable
    {
        private Variables owner;

        internal Variable(Variables owner, string name, string value)
        {
            this.owner = owner;
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; set; }

        public void Delete()
        {
            owner.Remove(this);
        }
    }
}
