// Stand-in for DevExpress.Utils.CreateViewStyleEventArgs and its handler (DevExpress WinForms), as 005's ViewStyleHashtable calls them.
using System;

namespace DevExpress.Utils
{
    public delegate void CreateViewStyleEventHandler(object sender, CreateViewStyleEventArgs e);

    public class CreateViewStyleEventArgs : EventArgs
    {
        public CreateViewStyleEventArgs(string styleName, string creator)
        {
            StyleName = styleName;
            Creator = creator;
        }

        public string StyleName { get; private set; }
        public string Creator { get; private set; }
        public ViewStyle Style { get; set; }
    }
}
