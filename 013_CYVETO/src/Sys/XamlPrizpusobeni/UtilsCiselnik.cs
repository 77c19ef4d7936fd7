using System.Collections.Generic;
using System.Xml;
using CYVETO.Prizpusobeni;

namespace CYVETO.Sys.XamlPrizpusobeni
{
    /// <summary>
    /// Pomocne metody pro nahradni (WPF) ciselniky filtru.
    /// </summary>
    public class UtilsCiselnik
    {
        /// <summary>
        /// Nahradni ciselniky z klientskeho configu, prvky
        /// &lt;nahradniCiselniky&gt;&lt;ciselnik puvodni="..." assembly="..." type="..." /&gt;&lt;/nahradniCiselniky&gt;.
        /// Klicem je plne jmeno puvodniho typu (nebo typ sloupce filtru); bez configu je slovnik prazdny.
        /// </summary>
        public Dictionary<string, CiselnikInfo> GetNahradniCiselniky()
        {
            Dictionary<string, CiselnikInfo> ciselniky = new Dictionary<string, CiselnikInfo>();
            if (string.IsNullOrEmpty(CYVETOAplication.ClientConfigCache))
                return ciselniky;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(CYVETOAplication.ClientConfigCache);
            foreach (XmlNode node in doc.SelectNodes("/configuration/nahradniCiselniky/ciselnik"))
            {
                XmlAttribute puvodni = node.Attributes["puvodni"];
                XmlAttribute assembly = node.Attributes["assembly"];
                XmlAttribute type = node.Attributes["type"];
                if (puvodni != null && assembly != null && type != null)
                    ciselniky[puvodni.Value.Trim()] = new CiselnikInfo(assembly.Value.Trim(), type.Value.Trim());
            }
            return ciselniky;
        }
    }
}
