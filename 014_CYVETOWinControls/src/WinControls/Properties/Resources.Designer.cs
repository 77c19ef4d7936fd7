namespace WinControls.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("WinControls.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap FreezeColumn
        {
            get
            {
                object obj2 = ResourceManager.GetObject("FreezeColumn", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap GridAZ
        {
            get
            {
                object obj2 = ResourceManager.GetObject("GridAZ", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap GridUSS
        {
            get
            {
                object obj2 = ResourceManager.GetObject("GridUSS", resourceCulture);
                return (Bitmap) obj2;
            }
        }

        internal static Bitmap GridZA
        {
            get
            {
                object obj2 = ResourceManager.GetObject("GridZA", resourceCulture);
                return (Bitmap) obj2;
            }
        }
    }
}
