using System.Xml;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Definice agend XAML casti podle seznamu agend session (XML s moduly MODUL a agendami AGENDA,
    /// ktery drzi cache CYVETO.Client.Agendy).
    /// </summary>
    public static class CYVETOSeznamDefinovanychAgend
    {
        /// <summary>
        /// Element AGENDA s atributem Guid rovnym id z XML seznamu agend; null, kdyz tam agenda neni.
        /// </summary>
        public static XmlElement VratElementAgendyZXML(DBGuid sessionId, string id, XmlDocument agendyXml)
        {
            if (agendyXml == null || agendyXml.DocumentElement == null)
                return null;
            foreach (XmlNode node in agendyXml.DocumentElement)
            {
                if (node.NodeType != XmlNodeType.Element || node.Name != "MODUL")
                    continue;
                foreach (XmlNode nodeAgd in node)
                {
                    if (nodeAgd.NodeType == XmlNodeType.Element && nodeAgd.Name == "AGENDA"
                        && ((XmlElement)nodeAgd).GetAttribute("Guid") == id)
                        return (XmlElement)nodeAgd;
                }
            }
            return null;
        }

        /// <summary>
        /// Definice agendy s danym Guid ze seznamu agend session; null, kdyz ji uzivatel nema.
        /// </summary>
        public static IDefiniceAgendy VratDefiniciAgendy(DBGuid sessionId, string id)
        {
            XmlElement el = VratElementAgendyZXML(sessionId, id, CYVETO.Client.Agendy.GetAgendyXMLFileZCache(sessionId));
            if (el == null)
                return null;
            AvSeznamAgend.Item ag = new AvSeznamAgend.Item();
            ag.ID = el.GetAttribute("Guid");
            // "&" je znacka klavesove zkratky WinForms, do popisku nepatri.
            ag.Label = el.GetAttribute("Label").Replace("&", "");
            ag.Description = el.GetAttribute("Description");
            ag.Picture = el.GetAttribute("ICOFile");
            ag.AssemblyName = el.GetAttribute("AssemblyName");
            ag.ClassName = el.GetAttribute("ClassName");
            return ag;
        }
    }
}
