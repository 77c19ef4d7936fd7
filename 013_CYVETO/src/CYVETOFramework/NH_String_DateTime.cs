using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Dvojice text a datum (napr. popis ucetniho obdobi a cas serveru).
    /// </summary>
    [Serializable]
    public class NH_String_DateTime
    {
        public NH_String_DateTime(string dataString, DateTime dataDateTime)
        {
            DataString = dataString;
            DataDateTime = dataDateTime;
        }

        public string DataString { get; private set; }

        public DateTime DataDateTime { get; private set; }
    }
}
