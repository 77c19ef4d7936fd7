/*
 * Attribute carrying a caption string that is fixed by the constructor and read-only afterwards;
 * it fits any target, at most once, and is inherited.
 */
using System;

namespace CYVETO.XAMLControls.Reports.Controls
{
    [AttributeUsage(AttributeTargets.All, Inherited = true, AllowMultiple = false)]
    public class CaptionPropertyListBoxAttribute : Attribute
    {

        public CaptionPropertyListBoxAttribute(String caption)
        {
            this.caption = caption;
        }
        public string Caption
        {
            get { return caption; }
        }
        string caption;
    }
}
