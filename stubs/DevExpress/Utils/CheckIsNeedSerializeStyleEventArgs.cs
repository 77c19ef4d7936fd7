// Stand-in for DevExpress.Utils.CheckIsNeedSerializeStyleEventArgs and its handler (DevExpress WinForms), as 005's ViewStyleHashtable calls them.
using System;

namespace DevExpress.Utils
{
    public delegate void CheckIsNeedSerializeStyleEventHandler(object sender, CheckIsNeedSerializeStyleEventArgs e);

    public class CheckIsNeedSerializeStyleEventArgs : EventArgs
    {
        public CheckIsNeedSerializeStyleEventArgs(ViewStyle style)
        {
            Style = style;
            NeedSerialize = true;
        }

        public ViewStyle Style { get; private set; }
        public bool NeedSerialize { get; set; }
    }
}
