/*
 * One connection entry for XmlSerializer: every public field becomes an XML element, and elements
 * missing from the file keep the initial values set here.
 */
using System.Xml.Serialization;

namespace CYVETO.DBCore.DbSvr
{
	/// <summary>
	/// Jedno pripojeni stareho konfiguracniho souboru databazi (CYVETODbConfig.xml).
	/// </summary>
	[XmlRoot("DBConfig")]
	public class Config
	{
		public string DBAlias;
		public string DBServer;
		public string DBName;
		public string UserName;
		public string CryptedPassword;
		public string AppName;
		public bool ConnReset = true;
		public bool StateServer;
		public int ConnTimeOut = 60;
		public int CommandTimeOut = 1200;
	}
}
