using System.Collections;
using System.Xml.Serialization;

namespace CYVETO.DBCore.DbSvr
{
	/// <summary>
	/// Seznam pripojeni stareho konfiguracniho souboru databazi (CYVETODbConfig.xml: DBConfigList/DBConfig).
	/// </summary>
	[XmlInclude(typeof(Config))]
	[XmlRoot("DBConfigList")]
	public class ConfigObjContainer
	{
		private ArrayList configList = new ArrayList();

		[XmlElement("DBConfig", typeof(Config))]
		public ArrayList ConfigList
		{
			get { return configList; }
		}
	}
}
