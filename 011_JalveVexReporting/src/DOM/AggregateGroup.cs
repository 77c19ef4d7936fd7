using System.ComponentModel;
using JalveVex.Basics;

namespace JalveVex.Reporting.DOM
{
    // A grouping key of an aggregate: Expression is evaluated with the aggregate and its Value
    // kept with each instance, so Sum(..., groups) can sum one group only.
    public class AggregateGroup : Atom
    {
        private string expression = string.Empty;
        private object value;

        [Stored(StoredModes.Value), DefaultValue("")]
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        [Browsable(false)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override string ToString()
        {
            return expression;
        }
    }
}
