/*
 * Builds installed-product data from the registry and package data from setup.xml in the session's
 * SourceDir, logs both, and passes them with the session to ConditionProperties. The session
 * values are read before anything else because InstalledProductData reads the registry in its
 * constructor.
 */
using Microsoft.Deployment.WindowsInstaller;
using Quadato.Installer.Data;
using Quadato.Installer.Logging;
using Quadato.Installer.Configurations;
using Quadato.Installer.RegistryData;
using Quadato.Installer.XmlData;

namespace Quadato.Installer.ClientActions
{
	class ClientConditionProperties
		{
		private Session m_Session;
		private Log m_Logout;

		public ClientConditionProperties(Session s)
			{
			m_Session = s;
			m_Logout = new Log(m_Session, "(c)");
			}

		public bool Get()
			{
			m_Logout.WriteLog("Begin Quadato.Installer.ClientActions.ClientConditionProperties.Get");

			InstalledProductData IProdData = new InstalledProductData(
				m_Session["EssRegProductVersion"],
				m_Session["ProductCode"]);
			//empty for first installation
			m_Logout.WriteLog(IProdData.Logging);

			PackageXmlData PkgXmlData = new PackageXmlData(
				m_Session["SourceDir"], "setup.xml");


			// Initialize returns false when setup.xml is missing, but the result is not checked,
			// so the package data is then simply empty. Get returns true in every case.
			PkgXmlData.Initialize();
			m_Logout.WriteLog(PkgXmlData.Logging);

			ConditionProperties prop = new ConditionProperties(m_Session, IProdData, PkgXmlData);
			prop.Get();

			m_Logout.WriteLog("End Quadato.Installer.ClientActions.ClientConditionProperties.Get");
			return true;
			}
		}
}
