/*
 * Resolves the installation's directory properties for the selected variante. For each root it
 * prefers the installed product's registry value and falls back to the package XML's ESS_CMD*
 * value; when both are null the matching property is left untouched. Most roots get the variante's
 * external name appended, and the system root is handled differently for Help and Gui setups.
 * ServerData.Set later copies these results back into the ESS_CMD* properties.
 */
using System.Collections.Generic;
using System.IO;

using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.RegistryData;
using Quadato.Installer.XmlData;
using Quadato.Installer.Configurations;
using Quadato.Installer.Logging;

namespace Quadato.Installer.ClientActions
{
    class Directories
    {
        Session m_Session;
        InstalledProductData m_RegistryData;
        PackageXmlData m_XmlData;
        Log m_Logout;
        /// <summary>
        /// Chooses whether the data root is applied with SetTargetPath or only stored as a plain
        /// property.
        /// </summary>
        bool m_SetDirectoryTable;

        public Directories(Session s, InstalledProductData pd, PackageXmlData xd, bool setdir)
        {
            m_Session = s;
            m_Logout = new Log(m_Session, "(c)");
            m_RegistryData = pd;
            m_XmlData = xd;
            m_SetDirectoryTable = setdir;
        }

        public bool Get()
        {
            m_Logout.WriteLog("Begin Quadato.Installer.ClientActions.Directories.Get");

            List<string> lines = new List<string>();

            string variante = m_Session["EssVarianteExternalName"];
            // EssVarianteInternalId must hold an integer string, otherwise int.Parse throws before
            // any property is set.
            int ivariante = int.Parse(m_Session["EssVarianteInternalId"]);

            string s;

            s = m_RegistryData.GetData("UserConfigurationsRoot");
            if (s == null) s = m_XmlData.GetData("ESS_CMDUSERSETTINGS");
            if (s != null)
            {
                // Appends the variante name as a subfolder, e.g. root C:\Cfg with variante X gives
                // C:\Cfg\X.
                s = Path.Combine(s, variante);
                m_Session["ESSUSERSETTINGS"] = s;
                lines.Add("Setting directory property ESSUSERSETTINGS = " + s);
            }

            s = m_RegistryData.GetData("StationConfigurationsRoot");
            if (s == null) s = m_XmlData.GetData("ESS_CMDSTATIONSETTINGS");
            if (s != null)
            {
                s = Path.Combine(s, variante);
                m_Session["ESSSTATIONSETTINGS"] = s;
                lines.Add("Setting directory property ESSSTATIONSETTINGS = " + s);
            }

            s = m_RegistryData.GetData("CompanyConfigurationsRoot");
            if(s == null) s = m_XmlData.GetData("ESS_CMDCOMPANYSETTINGS");
            if (s != null)
            {
                s = Path.Combine(s, variante);
                m_Session["ESSCOMPANYSETTINGS"] = s;
                lines.Add("Setting directory property ESSCOMPANYSETTINGS = " + s);
            }

            s = m_RegistryData.GetData("SystemRoot");
            if(s == null) s = m_XmlData.GetData("ESS_CMDSYSTEMROOT");
            if (s != null)
            {
                // Help and Gui setups install into a platform subfolder of the root without the
                // variante; every other setup type also points SRM_INSTALLCOMMON at the
                // setup-manager subfolder and uses root plus variante.
                if (SetupType.sIs("Help", ivariante) || SetupType.sIs("Gui", ivariante))
                {
                    s = Path.Combine(s, Configurations.Constants.pathApp_Platform);
                }
                else
                {
                    string t = Path.Combine(s, Configurations.Constants.pathApp_SetupManager);
                    m_Session.SetTargetPath("SRM_INSTALLCOMMON", t);
                    lines.Add("Setting target path SRM_INSTALLCOMMON = " + t);
                    s = Path.Combine(s, variante);
                }

                // The system root is set as a directory target path rather than a property, which
                // is why ServerData reads it back with GetTargetPath.
                m_Session.SetTargetPath("ESSSYSTEMROOT", s);
                lines.Add("Setting target path ESSSYSTEMROOT = " + s);
            }

            // Always cleared, so ServerData copies an empty value into ESS_CMDDATACFGROOT.
            m_Session["ESSAUTOREGISTERADDONPATH"] = "";

            s = m_RegistryData.GetData("DataRoot");
            if (s == null) s = m_XmlData.GetData("ESS_CMDDATAROOT");
            if (s != null)
            {
                s = Path.Combine(s, variante);
                if (m_SetDirectoryTable) m_Session.SetTargetPath("ESSDATAROOTINST", s);
                else m_Session["ESSDATAROOTINST"] = s;
                lines.Add("Setting directory property ESSDATAROOTINST = " + s);
            }

            s = m_RegistryData.GetData("DataRootWork");
            if (s == null) s = m_XmlData.GetData("ESS_CMDDATAROOTWRK");
            if (s != null)
            {
                // Unlike the other roots, the work data root is stored as given, with no variante
                // appended.
                m_Session["ESSDATAROOTWRK"] = s;
                lines.Add("Setting directory property ESSDATAROOTWRK = " + s);
            }

            m_Logout.WriteLog(lines);
            m_Logout.WriteLog("End Quadato.Installer.ClientActions.Directories.Get");
            return true;
        }
    }
}
