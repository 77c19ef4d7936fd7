// Stand-in for DevExpress.Utils.StyleOptions (DevExpress WinForms, old ViewStyle API), written from its callers.
using System;

namespace DevExpress.Utils
{
    [Flags]
    public enum StyleOptions
    {
        None = 0,
        StyleEnabled = 1,
        UseBackColor = 2,
        UseForeColor = 4,
        UseFont = 8,
        UseImage = 16,
        UseDrawFocusRect = 32,
        UseWordWrap = 64,
        UseHorzAlignment = 128,
        UseVertAlignment = 256,
        UseDrawEndEllipsis = 512
    }
}
