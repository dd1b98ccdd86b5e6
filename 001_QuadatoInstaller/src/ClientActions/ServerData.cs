/*
 * Copies the resolved ESS* properties back into the ESS_CMD* properties, the same names
 * Directories and Properties use as fallbacks, so the chosen values are carried along as
 * command-line settings. The UI-language and data-type values are rebuilt from the features
 * requested for local install, falling back to the Ess* properties when no such feature maps to an
 * id. An optional variante internal id overrides the data-type choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.RegistryData;
using Quadato.Installer.XmlData;
using Quadato.Installer.Configurations;
using Quadato.Installer.Logging;

namespace Quadato.Installer.ClientActions
{
    class ServerData
    {
        /// <summary>
        /// When null, data types come from the selected features; when set, they come from the id
        /// rule in Set.
        /// </summary>
        private string m_VarianteInternalId;
        Session m_Session;
        Log m_Logout;

        public ServerData(Session s, string internalId = null)
        {
            m_Session = s;
            m_VarianteInternalId = internalId;
            m_Logout = new Log(m_Session, "(c)");
        }

        public bool Set()
        {
            m_Logout.WriteLog("Start Quadato.Installer.ClientActions.ServerData.Set");

            List<string> lines = new List<string>();

            string s;

            s = m_Session["ESSUSERSETTINGS"];
            m_Session["ESS_CMDUSERSETTINGS"] = s;
            lines.Add("Setting cmd-line property ESS_CMDUSERSETTINGS = " + s);
            
            s = m_Session["ESSSTATIONSETTINGS"];
            m_Session["ESS_CMDSTATIONSETTINGS"] = s;
            lines.Add("Setting cmd-line property ESS_CMDSTATIONSETTINGS = " + s);
            
            s = m_Session["ESSCOMPANYSETTINGS"];
            m_Session["ESS_CMDCOMPANYSETTINGS"] = s;
            lines.Add("Setting cmd-line property ESS_CMDCOMPANYSETTINGS = " + s);
            
            // ESSSYSTEMROOT was set as a directory target path, so it is read back through
            // GetTargetPath rather than as a property.
            s = m_Session.GetTargetPath("ESSSYSTEMROOT");
            m_Session["ESS_CMDSYSTEMROOT"] = s;
            lines.Add("Setting cmd-line property ESS_CMDSYSTEMROOT = " + s);
            
            s = m_Session["ESSAUTOREGISTERADDONPATH"];
            // Copies the add-on path, which Directories always clears, into ESS_CMDDATACFGROOT.
            m_Session["ESS_CMDDATACFGROOT"] = s;
            lines.Add("Setting cmd-line property ESS_CMDDATACFGROOT = " + s);
            
            s = m_Session["ESSDATAROOTINST"];
            m_Session["ESS_CMDDATAROOT"] = s;
            lines.Add("Setting cmd-line property ESS_CMDDATAROOT = " + s);

            s = m_Session["ESSDATAROOTWRK"];
            m_Session["ESS_CMDDATAROOTWRK"] = s;
            lines.Add("Setting cmd-line property ESS_CMDDATAROOTWRK = " + s);
            
            s = m_Session["ESSCOMPANYCODE"];
            m_Session["ESS_CMDCOMPANYCODE"] = s;
            lines.Add("Setting cmd-line property ESS_CMDCOMPANYCODE = " + s);
            
            s = "1";
            m_Session["ESS_CMDONLINEHELP"] = s;
            lines.Add("Setting cmd-line property ESS_CMDONLINEHELP = " + s);
            
            s = m_Session["ESSMEASUREMENT"];
            m_Session["ESS_CMDMEASUREMENT"] = s;
            lines.Add("Setting cmd-line property ESS_CMDMEASUREMENT = " + s);
            
            s = SelectedLanguageFeatureIds();
            // An empty id list means no language feature requested locally maps to an id, so the
            // earlier EssUiLanguages value is kept.
            if (s == null || s.Length == 0) s = m_Session["EssUiLanguages"];
            m_Session["ESS_CMDUILANGUAGES"] = s;
            lines.Add("Setting cmd-line property ESS_CMDUILANGUAGES = " + s);
            
            if (m_VarianteInternalId == null)
            {
                s = SelectedDataFeatureIds();
                if (s == null || s.Length == 0) s = m_Session["EssDataTypes"];
            }
            else
            {
                // Only id "119" assigns "TALL". Any other non-null id passes the data types set
                // earlier.
                if (m_VarianteInternalId.CompareTo("119") == 0) s = "TALL";
                else s = m_Session["EssDataTypes"];
            }
            m_Session["ESS_CMDDATATYPES"] = s;
            lines.Add("Setting cmd-line property ESS_CMDDATATYPES = " + s);
            
            m_Logout.WriteLog(lines);
            m_Logout.WriteLog("End Quadato.Installer.ClientActions.ServerData.Set");
            return true;
        }

        /// <summary>
        /// Builds a semicolon-separated list of data-type ids for features whose request state is
        /// Local; features without a mapped id are skipped. Two such features with ids "a" and "b"
        /// give "a;b"; none gives an empty string, never null.
        /// </summary>
        private string SelectedDataFeatureIds()
        {
            string idList = string.Empty;

            IEnumerator fe = m_Session.Features.GetEnumerator();
            while (fe.MoveNext())
            {
                FeatureInfo f = (FeatureInfo)fe.Current;
                // Compares the InstallState enum name, so only a request for local install counts;
                // absent, advertised or source states are ignored.
                if (f.RequestState.ToString().CompareTo("Local") == 0)
                {
                    string id = FeatureTables.sDataFeature_IdfromName(f.Name);
                    if (id != null)
                    {
                        // The separator goes in only before the second and later ids, so the list
                        // has no leading or trailing semicolon.
                        if (idList.Length > 0) idList += ";";
                        idList += id;
                    }
                }
            }

            return idList;
        }
        
        /// <summary>
        /// Same enumeration as SelectedDataFeatureIds, but maps feature names through the language
        /// table.
        /// </summary>
        private string SelectedLanguageFeatureIds()
        {
            string idList = string.Empty;

            IEnumerator fe = m_Session.Features.GetEnumerator();
            while (fe.MoveNext())
            {
                FeatureInfo f = (FeatureInfo)fe.Current;
                if (f.RequestState.ToString().CompareTo("Local") == 0)
                {
                    string id = FeatureTables.sLanguageFeature_IdfromName(f.Name);
                    if (id != null)
                    {
                        if (idList.Length > 0) idList += ";";
                        idList += id;
                    }
                }
            }

            return idList;
        }
    }
}
