/*
 * Loads the connection list by deserializing the file named by ConfigFileName into a new
 * ConfigObjContainer, which replaces the one given to the constructor. ConfigFileName must be set
 * first, and the result must be read through ConfigCollection after Read.
 */
using System.IO;
using System.Xml.Serialization;

namespace CYVETO.DBCore.DbSvr
{
	/// <summary>
	/// Cteni stareho konfiguracniho souboru databazi (CYVETODbConfig.xml) do ConfigObjContainer.
	/// </summary>
	public class DBConfig
	{
		private ConfigObjContainer configCollection;
		private string configFileName;

		public DBConfig(ConfigObjContainer configCollection)
		{
			this.configCollection = configCollection;
		}

		public string ConfigFileName
		{
			get { return configFileName; }
			set { configFileName = value; }
		}

		public ConfigObjContainer ConfigCollection
		{
			get { return configCollection; }
		}

		/// <summary>
		/// Nacte pripojeni ze souboru ConfigFileName.
		/// </summary>
		public void Read()
		{
			// FileShare.ReadWrite lets the file be read while another process has it open for
			// writing; a missing file makes the FileStream constructor throw.
			using (FileStream stream = new FileStream(configFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(ConfigObjContainer));
				configCollection = (ConfigObjContainer)serializer.Deserialize(stream);
			}
		}
	}
}
