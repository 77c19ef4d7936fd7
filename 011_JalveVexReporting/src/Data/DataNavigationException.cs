using System;

namespace JalveVex.Reporting.Data
{
    public class DataNavigationException : Exception
    {
        private string name;

        public DataNavigationException(string name, string message, Exception innerException)
            : base(message, innerException)
        {
            this.name = name;
        }

        // The data source or field the navigation failed on.
        public string Name
        {
            get { return name; }
        }
    }
}
