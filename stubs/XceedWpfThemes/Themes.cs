// Stand-in for the theme dictionaries of Xceed WPF Themes that part 008 offers (Glass, LiveExplorer, Media, Office2007, Windows7).
namespace Xceed.Wpf.Themes.Glass
{
    public class GlassResourceDictionary : ThemeResourceDictionary
    {
    }
}

namespace Xceed.Wpf.Themes.LiveExplorer
{
    public class LiveExplorerResourceDictionary : ThemeResourceDictionary
    {
    }
}

namespace Xceed.Wpf.Themes.Media
{
    public class MediaResourceDictionary : ThemeResourceDictionary
    {
    }
}

namespace Xceed.Wpf.Themes.Office2007
{
    public class Office2007BlackResourceDictionary : ThemeResourceDictionary
    {
    }

    public class Office2007BlueResourceDictionary : ThemeResourceDictionary
    {
    }

    public class Office2007SilverResourceDictionary : ThemeResourceDictionary
    {
    }
}

namespace Xceed.Wpf.Themes.Windows7
{
    public class Windows7ResourceDictionary : ThemeResourceDictionary
    {
    }
}
