/*
 * Fills the session's UI-language and data-type properties from the installed product's registry
 * data, falling back to the package XML and the current UI culture. Each chosen value is written
 * twice, to an ESS_CMD* property and an Ess* property. The log lines are gathered in a list and
 * written in one call at the end.
 */
using System;
using System.Collections.Generic;

using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.RegistryData;
using Quadato.Installer.XmlData;
using Quadato.Installer.Configurations;
using Quadato.Installer.Logging;

namespace Quadato.Installer.ClientActions
{
    class ConditionProperties
    {
        Session m_Session;
        InstalledProductData m_RegistryData;
        PackageXmlData m_XmlData;
        Log m_Logout;

        public ConditionProperties(Session s, InstalledProductData pd, PackageXmlData xd)
        {
            m_Session = s;
            m_Logout = new Log(m_Session, "(c)");
            m_RegistryData = pd;
            m_XmlData = xd;
        }

        public bool Get()
        {
            m_Logout.WriteLog("Begin Quadato.Installer.ClientActions.ConditionProperties.Get");

            List<string> lines = new List<string>();
            string s;

            // An empty registry value is treated like a missing one, so the culture fallback below
            // replaces it.
            s = m_RegistryData.GetData("UILanguage");
            if (s == null || s.Length == 0)
            {
                s = System.Globalization.CultureInfo.CurrentUICulture.LCID.ToString();
                // The numeric LCID string is mapped to the installer's own language value; a null
                // result leaves both properties below unset.
                s = LanguageTables.sQuadatoLanguage(s);
                lines.Add("Setting property EssUiLanguages to standard value");
            }
            if (s != null)
            {
                m_Session["ESS_CMDUILANGUAGES"] = s;
                m_Session["EssUiLanguages"] = s;
                lines.Add("Setting property EssUiLanguages = " + s);
            }

            string s1 = m_RegistryData.GetData("DataTypes");
            string s2 = m_XmlData.GetData("DataFeatures");
            s = s1;
            if (s2 != null)
            {
                // The XML list wins when the registry value is missing, empty or shorter: registry
                // "A;B" (3 chars) against XML "A;B;C" (5 chars) picks the XML value, while equal
                // lengths keep the registry value.
                if (s == null || s.Length == 0 || s.Length < s2.Length) s = s2;
            }

            if (s != null)
            {
                // A lone "-" is stored as an empty string, the same value written when neither
                // source has data.
                if (s.CompareTo("-") == 0) s = "";
                m_Session["ESS_CMDDATATYPES"] = s;
                m_Session["EssDataTypes"] = s;
                lines.Add("Setting property EssDataTypes = " + s);
            }
            else
            {
                m_Session["ESS_CMDDATATYPES"] = "";
                m_Session["EssDataTypes"] = "";
                lines.Add("Setting property EssDataTypes = ");
            }

            m_Logout.WriteLog(lines);
            m_Logout.WriteLog("End Quadato.Installer.ClientActions.ConditionProperties.Get");
            return true;
        }
    }
}
