/*
 * A typed list of ScriptInfo entries; Add returns its argument, and the indexer casts with as.
 */
using System.Collections;

namespace JalveVex.Reporting.Rendering
{
    public class ScriptInfoCollection : CollectionBase
    {
        public ScriptInfo Add(ScriptInfo value)
        {
            List.Add(value);
            return value;
        }

        public ScriptInfo this[int index]
        {
            get { return List[index] as ScriptInfo; }
        }
    }
}
