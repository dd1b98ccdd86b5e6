using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using Quadato.Installer.Logging;

namespace Quadato.Installer.ServerActions
{
    /// <summary>
    /// Servermethod for setting the client condition properties
    /// </summary>
    class ClientConditionProperties
    {
        /// <summary>
        /// Result of UpdateProperty, stored and logged as an int.
        /// </summary>
        public enum PropertyState
        {
            Initial,
            NotSetByClient,
            SetByClient,
            NotSetByRegistry,
            SetByRegistry
        }


        private Session m_Session = null;
        private Log m_Logout = null;
        private List<string> m_messages = null;
        private bool m_InstallHelp = false;

        public ClientConditionProperties(Session s, bool ishelppack=false)
        {
            m_Session = s;
            m_Logout = new Log(m_Session, "(s)");
            m_messages = new List<string>();
            m_InstallHelp = ishelppack;
        }

        /// <summary>
        /// Sets properties depending on the client command line properties and values in the registry
        /// </summary>
        /// <returns>true if successful evaluated</returns>
        public bool Get()
        {
            m_Logout.WriteLog("Begin Quadato.Installer.ServerActions.ClientConditionProperties.Get");

            Dictionary<string, int> propertyState = new Dictionary<string, int>();
            Quadato.Installer.RegistryData.InstalledProductData installedproductdata = new Quadato.Installer.RegistryData.InstalledProductData(m_Session["EssRegProductVersion"], m_Session["ProductCode"]);
            m_Logout.WriteLog(installedproductdata.Logging);

            //UI languages
            string cmd = m_Session["ESS_CMDUILANGUAGES"];
            int state = UpdateProperty(cmd, "EssUiLanguages", true);
            if (state != (int)PropertyState.SetByClient)
            {
                cmd = installedproductdata.GetData("ESS_CMDUILANGUAGES");
                state = UpdateProperty(cmd, "EssUiLanguages", false);
            }
            propertyState.Add("ESS_CMDUILANGUAGES", state);

            //Data Types
            cmd = m_Session["ESS_CMDDATATYPES"];
            state = UpdateProperty(cmd, "EssDataTypes", true);
            if (state != (int)PropertyState.SetByClient)
            {
                cmd = installedproductdata.GetData("ESS_CMDDATATYPES");
                state = UpdateProperty(cmd, "EssDataTypes", false);
            }
            propertyState.Add("ESS_CMDDATATYPES", state);

            m_Logout.WriteLog(m_messages);

            foreach (KeyValuePair<string,int> kvp in propertyState)
            {
                m_Logout.WriteLog("PropertyState state of " + kvp.Key + " = " + kvp.Value.ToString());
            }
            m_Logout.WriteLog("End Quadato.Installer.ServerActions.ClientConditionProperties.Get");

            return true;
        }

        /// <param name="cmd">command value</param>
        /// <param name="prop">propertyname of installer</param>
        /// <param name="fromCmdLine">true if value is from command line on client side</param>
        private int UpdateProperty(string cmd, string prop, bool fromCmdLine)
        {
            // A null or empty value leaves the property untouched and yields Initial; "-" also
            // leaves it untouched but marks it as deliberately not set.
            string val = cmd;
            if (!string.IsNullOrEmpty(val))
            {
                if (val.CompareTo("-") != 0)
                {
                    m_Session[prop] = val;
                    m_messages.Add("Setting property " + prop + " = " + val);
                    return fromCmdLine ? (int)PropertyState.SetByClient : (int)PropertyState.SetByRegistry;
                }
                else
                {
                    return fromCmdLine ? (int)PropertyState.NotSetByClient : (int)PropertyState.NotSetByRegistry;
                }
            }
            return (int)PropertyState.Initial;
        }
    }
}
