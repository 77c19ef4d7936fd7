/*
 * Adds two methods to IWhereAbleControl and ICloneable that return a where expression, one for SQL
 * and one for a filter.
 */
using System;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
    public interface IWhereAbleControlRozsireny : IWhereAbleControl, ICloneable
    {
        string VratVyrazWhereProSQL();
        string VratVyrazWhereProFilter();
    }
}
