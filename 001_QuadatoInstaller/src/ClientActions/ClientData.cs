/*
 * Builds the same registry and setup.xml data objects as the condition-properties action, then
 * runs Properties and Directories over them in that order. The flag given to SetDirectoryTable is
 * stored and passed to Directories.
 */
using Microsoft.Deployment.WindowsInstaller;
using Quadato.Installer.Data;
using Quadato.Installer.Logging;
using Quadato.Installer.Configurations;
using Quadato.Installer.RegistryData;
using Quadato.Installer.XmlData;


namespace Quadato.Installer.ClientActions
{
	class ClientData
	{
		private Session m_Session;
		private Log m_Logout;
		private bool m_SetDirectoryTable;

		public ClientData(Session s)
			{
			m_Session = s;
			m_Logout = new Log(m_Session, "(c)");
			}

		public void SetDirectoryTable(bool s) { m_SetDirectoryTable = s; }

		public bool Get()
			{
			m_Logout.WriteLog("Begin Quadato.Installer.ClientActions.ClientData.Get");

			InstalledProductData IProdData = new InstalledProductData(
				m_Session["EssRegProductVersion"],
				m_Session["ProductCode"]);
				//empty for first installation
			m_Logout.WriteLog(IProdData.Logging);

			PackageXmlData PkgXmlData = new PackageXmlData(
				m_Session["SourceDir"], "setup.xml");


			PkgXmlData.Initialize();
			m_Logout.WriteLog(PkgXmlData.Logging);

			Properties props = new Properties(m_Session, IProdData, PkgXmlData);
			props.Get();

			// The flag is read only here, so SetDirectoryTable must be called before Get to have
			// any effect. It is false by default.
			Directories paths = new Directories(m_Session, IProdData, PkgXmlData, m_SetDirectoryTable);
			paths.Get();

			m_Logout.WriteLog("End Quadato.Installer.ClientActions.ClientData.Get");
			return true;
			}
		}
}
