/*
 * Holds two distinct char constants, one named for separating columns and one for separating rows
 * in string-encoded data.
 */
namespace CYVETO.CYVETOFramework.CYVETODataProviders.Utils
{
    public class StringSerialization
    {
        public const char ColumnsCharSeparator = '\u0011';
        public const char RowsCharSeparator = '\u0010';
    }
}
