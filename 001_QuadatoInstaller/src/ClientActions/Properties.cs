/*
 * Sets the company code, online-help flag and measurement properties, taking each value from the
 * installed product's registry data or else from the package XML's ESS_CMD* value.
 */
using System.Collections.Generic;

using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.RegistryData;
using Quadato.Installer.XmlData;
using Quadato.Installer.Logging;
using Quadato.Installer.Tools;

namespace Quadato.Installer.ClientActions
{
    class Properties
    {
        Session m_Session;
        InstalledProductData m_RegistryData;
        PackageXmlData m_XmlData;
        Log m_Logout;
 
        public Properties(Session s, InstalledProductData pd, PackageXmlData xd)
        {
            m_Session = s;
            m_Logout = new Log(m_Session, "(c)");
            m_RegistryData = pd;
            m_XmlData = xd;
        }

        public bool Get()
        {
            m_Logout.WriteLog("Begin Quadato.Installer.ClientActions.Properties.Get");
            CheckValues cv = new CheckValues();
            List<string> lines = new List<string>();
            string s;

            s = m_RegistryData.GetData("CompanyCode");
            if (s == null) s = m_XmlData.GetData("ESS_CMDCOMPANYCODE");
            if (s != null)
            {
                // Normalized with the same CheckValues call that CustomerCode.Check uses.
                s = cv.CustomerCodeToDirectory(s);
                m_Session["ESSCOMPANYCODE"] = s;
                lines.Add("Setting property ESSCOMPANYCODE = " + s);
            }

            // Set unconditionally; ServerData.Set likewise writes "1" to ESS_CMDONLINEHELP.
            m_Session["EssOnlineHelp"] = "1";
            lines.Add("Setting property EssOnlineHelp = " + "1");

            s = m_RegistryData.GetData("Measurement");
            if (s == null) s = m_XmlData.GetData("ESS_CMDMEASUREMENT");
            // If neither source has a value, the measurement properties keep whatever the session
            // already holds.
            if (s != null)
            {
                // One value fills all four measurement properties; the SetMeasurement and
                // SetMeasurementF custom actions later copy between ESSMEASUREMENT and
                // ESSMEASUREMENTF, keeping MeasurementString in step.
                m_Session["MeasurementString"] = s;
                lines.Add("Setting property MeasurementString = " + s);
                m_Session["ESSMEASUREMENT"] = s;
                m_Session["ESSMEASUREMENTF"] = s;
                m_Session["ESSMEASUREMENTS"] = s;
            }

            m_Logout.WriteLog(lines);
            m_Logout.WriteLog("End Quadato.Installer.ClientActions.Properties.Get");
            return true;
        }
    }
}
