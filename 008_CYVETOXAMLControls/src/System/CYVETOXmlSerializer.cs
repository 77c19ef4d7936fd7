using System.IO;
using System.Xml.Serialization;

namespace System
{
    /// <summary>
    /// Prevod objektu do XML textu a zpet (XmlSerializer), napr. ulozene filtry v uzivatelskych parametrech.
    /// </summary>
    public static class CYVETOXmlSerializer
    {
        public static string Serialize<T>(T objekt)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, objekt);
                return writer.ToString();
            }
        }

        public static T Deserialize<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
                return (T)serializer.Deserialize(reader);
        }
    }
}
