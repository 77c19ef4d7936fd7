using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Cisleniky
{
    /// <summary>
    /// Reprezentace záznamu v databázovém objektu
    /// </summary>
    public class cHodnoticiKriteriumTitul
    {
    }
}
