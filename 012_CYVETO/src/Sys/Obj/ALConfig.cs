using System.IO;
using System.Xml.Serialization;

namespace CYVETO.Sys.Obj
{
	/// <summary>
	/// Cteni stareho souboru profilu automatickeho prihlaseni (SSWALConfig.xml: UserConfigList/UserConfig) do ConfigALContainer.
	/// </summary>
	public class ALConfig
	{
		private ConfigALContainer configCollection;
		private string configFileName;

		public ALConfig(ConfigALContainer configCollection)
		{
			this.configCollection = configCollection;
		}

		public string ConfigFileName
		{
			get { return configFileName; }
			set { configFileName = value; }
		}

		public ConfigALContainer ConfigCollection
		{
			get { return configCollection; }
		}

		/// <summary>
		/// Nacte profily ze souboru ConfigFileName.
		/// </summary>
		public void Read()
		{
			using (FileStream stream = new FileStream(configFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ConfigALContainer));
				configCollection = (ConfigALContainer)serializer.Deserialize(stream);
			}
		}
	}
}
