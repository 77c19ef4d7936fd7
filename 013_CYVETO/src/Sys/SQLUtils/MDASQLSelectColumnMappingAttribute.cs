using System;

namespace CYVETO.Sys.SQLUtils
{
    /// <summary>
    /// SQL vyraz (sloupec nebo vypocet nad aliasy dotazu, napr. "HL.[id]"), ze ktereho se vlastnost
    /// nacita a na ktery se prevadi v podmince where (CYVETOExpressionVisitorForLoadToList).
    /// Text se pouziva tak, jak je zapsan.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MDASQLSelectColumnMappingAttribute : System.Attribute
    {
        private string columnExpression;

        public MDASQLSelectColumnMappingAttribute(string columnExpression)
        {
            this.columnExpression = columnExpression;
        }

        public string ColumnExpression
        {
            get { return columnExpression; }
        }
    }
}
