using System;
using System.Collections;
using System.ComponentModel;
using JalveVex.Basics;
using JalveVex.Reporting.Rendering;

namespace JalveVex.Reporting.DOM
{
    // A named aggregate of a band: Expression is evaluated for every rendered line (the
    // CalculateAggregates script sets Value), AddInstance records the value with the page number
    // and the group values, and Sum/Avg/Count/Min/Max fold the recorded values of one page
    // (page -1: all pages) and of the given leading group values (null: all groups).
    public class Aggregate : Atom
    {
        private string name = string.Empty;
        private string expression = string.Empty;
        private AggregateGroupCollection groups = new AggregateGroupCollection();
        private object value;
        private ArrayList instances = new ArrayList();

        private class Instance
        {
            public int Page;
            public object Value;
            public object[] Groups;
        }

        [Stored(StoredModes.Value), DefaultValue("")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [Stored(StoredModes.Value), DefaultValue("")]
        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        [Stored(StoredModes.Entity)]
        public AggregateGroupCollection Groups
        {
            get { return groups; }
        }

        [Browsable(false)]
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public void AddInstance(RenderEngine engine)
        {
            Instance i = new Instance();
            i.Page = engine.PageNumber;
            i.Value = value;
            i.Groups = new object[groups.Count];
            for (int k = 0; k < groups.Count; k++)
                i.Groups[k] = groups[k].Value;
            instances.Add(i);
        }

        private ArrayList Select(int page, object[] groupValues)
        {
            ArrayList res = new ArrayList();
            foreach (Instance i in instances)
            {
                if (page != -1 && i.Page != page)
                    continue;
                bool match = true;
                if (groupValues != null)
                    for (int k = 0; k < groupValues.Length && k < i.Groups.Length; k++)
                        if (!object.Equals(i.Groups[k], groupValues[k]))
                            match = false;
                // Empty values (null, DBNull) take no part in the aggregate.
                if (match && i.Value != null && i.Value != DBNull.Value)
                    res.Add(i.Value);
            }
            return res;
        }

        public object Sum(int page, object[] groupValues)
        {
            decimal sum = 0;
            foreach (object v in Select(page, groupValues))
                sum += Convert.ToDecimal(v);
            return sum;
        }

        public object Count(int page, object[] groupValues)
        {
            return Select(page, groupValues).Count;
        }

        public object Avg(int page, object[] groupValues)
        {
            ArrayList values = Select(page, groupValues);
            if (values.Count == 0)
                return null;
            return (decimal)Sum(page, groupValues) / values.Count;
        }

        public object Min(int page, object[] groupValues)
        {
            return Extreme(Select(page, groupValues), -1);
        }

        public object Max(int page, object[] groupValues)
        {
            return Extreme(Select(page, groupValues), 1);
        }

        private static object Extreme(ArrayList values, int sign)
        {
            object best = null;
            foreach (object v in values)
                if (best == null || Comparer.Default.Compare(v, best) * sign > 0)
                    best = v;
            return best;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
