using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.DataDefinition;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using CYVETO.Plus.Systems.Definitions;
using CYVETO.Sys.SQLUtils;
using CYVETO.Sys.StadardLogika;
using CYVETO.EDS.Base;
using CYVETO.Plus.Systems.Definitions.Modeless;

namespace CYVETO.EDS.Cisleniky
{
    /// <summary>
    /// Reprezentace záznamu v databázovém objektu
    /// </summary>
    public class cHodnoticiKriteriumTitul
    {
    }
}
