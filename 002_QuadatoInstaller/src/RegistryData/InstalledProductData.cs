/*
 * Collects data for one product version from the 64-bit HKEY_LOCAL_MACHINE registry view when
 * constructed, reading the property and directory values of each variant subkey into a DataList.
 * GetData then answers lookups, falling back from the given name to a mapped registry value name,
 * and from a legacy property name through a second mapping. Directory values containing '=' and
 * '?' are reduced to a path, and the root names in m_CutLastDirectory also lose their last
 * directory. Progress and failures are gathered as text in Logging, for callers to write out after
 * construction or after a GetData call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadato.Installer.Configurations;
using Quadato.Installer.Data;
using Microsoft.Win32;

namespace Quadato.Installer.RegistryData
{
    class InstalledProductData
    {
        public List<string> Logging { get { return m_Logging; } }

        private string m_Version;
        private string m_Uid;
        private List<string> m_Logging = new List<string>();

        /// <summary>
        /// Maps installer property names to the registry value names stored under each variant's
        /// keys. Several properties, such as ESSSYSTEMROOT and ESS_CMDSYSTEMROOT, share one
        /// registry name, so either one reads the same stored value. Language IDs map to
        /// themselves.
        /// </summary>
        private Dictionary<string, string> m_PropertyRegistrykeyMapping = new Dictionary<string, string>
        {
            //base language name IDs (non FEAT_COMPANY_EVSYSLANGS)
            { "1029", "1029" },
            { "1030", "1030" },
            { "1031", "1031" },
            { "1033", "1033" },
            { "1034", "1034" },
            { "1036", "1036" },
            { "1038", "1038" },
            { "1040", "1040" },
            { "1041", "1041" },
            { "1042", "1042" },
            { "1043", "1043" },
            { "1045", "1045" },
            { "1046", "1046" },
            { "1048", "1048" },
            { "1049", "1049" },
            { "1053", "1053" },
            { "1055", "1055" },
            { "2052", "2052" },
            { "2070", "2070" },

            //variante properties
            { "EssVarianteInternalId", "ApplicationId" },
            { "EssVarianteInternalName", "ApplicationModifier" },
            { "EssVarianteExternalName", "ApplicationName" },
            { "EssTargetSystem", "ApplicationTargetSystem" },
            { "ApplicationType", "ApplicationType" },
            { "EssAvailableDataTypeIds", "AvailableDataTypes" },
            { "EssAvailableUiLanguageIds", "AvailableUILanguage" },
            { "AvailableUILanguageIds", "AvailableUILanguage" },
            { "EssDataTypes", "DataTypes" },
            { "EssHelpLanguages", "HelpLanguage" },
            { "MeasurementString", "Measurement" },
            { "EssOnlineHelp", "OnlineHelp" },
            { "ProductCode", "ProductCode" },
            { "ProductCodesUsed", "ProductCodesUsed" },
            { "EssUiLanguages", "UILanguage" },

            //folder names
            { "BIN", "Binaries" },
            { "TCMP_CFG", "CompanyConfigurations" },
            { "CFG", "Configurations" },
            { "TSTA_CFG", "StationConfigurations" },
            { "TUSR_CFG", "UserConfigurations" },

            //directory property names
            { "ESSSYSTEMROOT", "SystemRoot" },
            { "ESS_CMDSYSTEMROOT", "SystemRoot" },
            { "ESSAUTOREGISTERADDONPATH", "AlternativeRegisterAddonRoot" },
            { "ESS_CMDDATACFGROOT", "AlternativeRegisterAddonRoot" },
            { "ESSDATAROOTINST", "DataRoot" },
            { "ESS_CMDDATAROOT", "DataRoot" },
            { "ESSDATAROOTWRK", "DataRootWork" },
            { "ESS_CMDDATAROOTWRK", "DataRootWork" },
            { "ESSUSERSETTINGS", "UserConfigurationsRoot" },
            { "ESS_CMDUSERSETTINGS", "UserConfigurationsRoot" },
            { "ESSSTATIONSETTINGS", "StationConfigurationsRoot" },
            { "ESS_CMDSTATIONSETTINGS", "StationConfigurationsRoot" },
            { "ESSCOMPANYSETTINGS", "CompanyConfigurationsRoot" },
            { "ESS_CMDCOMPANYSETTINGS", "CompanyConfigurationsRoot" },

            { "ESSCOMPANYCODE", "CompanyCode" },
            { "ESS_CMDCOMPANYCODE", "CompanyCode" },
            { "ESSCONFIGURATIONPATH", "ConfigurationPath" },
            { "ESS_CMDCONFIGURATIONPATH", "ConfigurationPath" },

            //client option properties
            { "ESS_CMDMEASUREMENT", "Measurement" },
            { "ESS_CMDONLINEHELP", "OnlineHelp" },

            //client options
            { "ESS_CMDUILANGUAGES", "UILanguage" },
            { "ESS_CMDHELPLANGUAGES", "HelpLanguage" },
            { "ESS_CMDDATATYPES", "DataTypes" }
        };

        /// <summary>
        /// Maps legacy property names to property names of the first mapping. GetData chains
        /// through both, so "EssSettingsUserRoot" becomes "ESSUSERSETTINGS" and then
        /// "UserConfigurationsRoot".
        /// </summary>
        private Dictionary<string, string> m_PropertyPropertyMapping = new Dictionary<string, string>
        {
            //bin/cfg for legacy access
            { "EssSettingsUserRoot", "ESSUSERSETTINGS" },
            { "EssSettingsUser", "TUSR_CFG" },
            { "ESSSYSTEMROOT", "ESSSYSTEMROOT" },
            { "EssSettingsStationRoot", "ESSSTATIONSETTINGS" },
            { "EssSettingsStation", "TSTA_CFG" },
            { "ESSDATAROOTWRK", "ESSDATAROOTWRK" },
            { "ESSDATAROOTINST", "ESSDATAROOTINST" },
            { "CFG", "CFG" },
            { "EssSettingsCompanyRoot", "ESSCOMPANYSETTINGS" },
            { "EssSettingsCompany", "TCMP_CFG" },
            { "BIN", "BIN" },
            { "ESSAUTOREGISTERADDONPATH", "ESSAUTOREGISTERADDONPATH" },
            { "ESSCONFIGURATIONPATH", "ESSCONFIGURATIONPATH" }
        };

        /// <summary>
        /// Registry directory value names whose path loses its final directory during Initialize.
        /// IsToAppendVariante tests membership against the same list.
        /// </summary>
        private string[] m_CutLastDirectory = new string[] { "SystemRoot", "DataRoot", "UserConfigurationsRoot", "StationConfigurationsRoot", "CompanyConfigurationsRoot" };
        private DataList m_DataDictionary = new DataList();

        /// <summary>
        /// All registry reading happens here, so Logging is complete once the constructor returns.
        /// </summary>
        public InstalledProductData(string version, string uid)
        {
            m_Version = version;
            m_Uid = uid;
            Initialize();
        }

        /// <summary>
        /// Returns true when the key itself, or its registry name from the first mapping, is in the
        /// cut list. For example, "ESS_CMDDATAROOT" maps to "DataRoot" and returns true, while
        /// "ESSDATAROOTWRK" maps to "DataRootWork" and returns false.
        /// </summary>
        public bool IsToAppendVariante(string key)
        {
            if (m_CutLastDirectory.Contains(key))
            {
                return true;
            }
            else
            {
                string propValue;
                if (m_PropertyRegistrykeyMapping.TryGetValue(key, out propValue))
                {
                    if (m_CutLastDirectory.Contains(propValue))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries three lookups in order and returns the first non-null value: the key as stored,
        /// then the key's registry name, then the key through the legacy mapping on to a registry
        /// name. When all three miss, it logs the key and returns null. Exceptions, such as the one
        /// a null key raises at the mapping lookup, are logged and also give null.
        /// </summary>
        public string GetData(string key)
        {
            try
            {

                string val = m_DataDictionary.Value(key);
                if (val != null)
                {
                    return val;
                }
                else
                {
                    string property=null;

                        if (m_PropertyRegistrykeyMapping.TryGetValue(key, out property))
                        {
                            val = m_DataDictionary.Value(property);
                            if (val != null)
                            {
                                return val;
                            }
                        }

                    // The second TryGetValue uses property as both input and output, replacing the
                    // legacy target with its registry name.
                    if (m_PropertyPropertyMapping.TryGetValue(key, out property)
                        && m_PropertyRegistrykeyMapping.TryGetValue(property, out property))
                    {
                        val = m_DataDictionary.Value(property);
                        if (val != null)
                        {
                            return val;
                        }
                    }
                }
                m_Logging.Add("Can't get data for key " + key);

            }
            catch (Exception ex)
            {
                m_Logging.Add("GetData(" + key + ") exception " + ex);
            }
            return null;
        }

        /// <summary>
        /// DataList.Add returns true only for a replaced entry, so a new key and a kept existing
        /// value are both logged as "Adding".
        /// </summary>
        private void AddDataToDictionary(string key, string val)
        {
            if (m_DataDictionary.Add(key, val))
            {
                m_Logging.Add("Changing value of key " + key + " to " + val);
            }
            else
            {
                m_Logging.Add("Adding key " + key + " value " + val);
            }
        }



        private void Initialize()
        {
            m_Logging.Add("Start collecting data");
            // Starts in overwrite mode, so values from later variants replace earlier ones until
            // the installing product's own variant is read.
            m_DataDictionary.Overwrite = true;

            string actualproductcode = "";
            // The 64-bit view is opened explicitly, so a 32-bit process on 64-bit Windows still
            // reads the 64-bit keys rather than the redirected ones.
            RegistryKey localMachineX64View = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            RegistryKey quadatoLevelRegKey = localMachineX64View.OpenSubKey(Constants.reg_QuadatoKey);
            if (quadatoLevelRegKey != null)
            {
                // For each variant, the property subkey and then the directory subkey under the
                // constructor's version are read if present. A missing subkey is skipped without
                // logging.
                foreach (string variantRegKey in quadatoLevelRegKey.GetSubKeyNames())
                {
                    RegistryKey subkey;
                    subkey = localMachineX64View.OpenSubKey(Constants.reg_QuadatoKey + "\\" + variantRegKey + "\\" + m_Version + "\\" + Constants.reg_InfoPropertiesSubkey);
                    if (subkey != null)
                    {

                        m_Logging.Add("Evaluating registry path " + Constants.reg_QuadatoKey + "\\" + variantRegKey + "\\" + m_Version + "\\" + Constants.reg_InfoPropertiesSubkey);
                        foreach (string valuename in subkey.GetValueNames())
                        {
                            string val = subkey.GetValue(valuename).ToString();
                            // The ProductCode value is remembered so the overwrite check below can
                            // compare it with the installing product's UID.
                            if (valuename.CompareTo("ProductCode") == 0)
                            {
                                actualproductcode = val;
                            }
                            AddDataToDictionary(valuename, val);
                        }
                        subkey.Close();
                    }

                    subkey = localMachineX64View.OpenSubKey(Constants.reg_QuadatoKey + "\\" + variantRegKey + "\\" + m_Version + "\\" + Constants.reg_InfoDirectoriesSubkey);
                    if (subkey != null)
                    {
                        m_Logging.Add("Evaluating registry path " + Constants.reg_QuadatoKey + "\\" + variantRegKey + "\\" + m_Version + "\\" + Constants.reg_InfoDirectoriesSubkey);
                        char[] cutchar = { '=', '?' };
                        foreach (string valuename in subkey.GetValueNames())
                        {
                            string val = subkey.GetValue(valuename).ToString();
                            // Only values containing both '=' and '?' are reshaped. For example,
                            // "a=C:\Root\Var\?b" splits into "a", "C:\Root\Var\" and "b"; the
                            // middle part is trimmed to "C:\Root\Var", and for a cut-list name
                            // such as SystemRoot it becomes "C:\Root". Other values are stored as
                            // read.
                            if (val.Contains('=') && val.Contains('?'))
                            {
                                string[] parts = val.Split(cutchar);
                                if (parts.Length > 1)
                                {
                                    val = parts[1];
                                }
                                val = val.TrimEnd(new Char[] { '\\' });
                                if (m_CutLastDirectory.Contains(valuename))
                                {
                                    Int32 lastbackslash = val.LastIndexOf('\\');
                                    if (lastbackslash >= 0)
                                    {
                                        val = val.Substring(0, lastbackslash);
                                    }
                                }
                            }
                            AddDataToDictionary(valuename, val);
                        }
                        subkey.Close();
                    }

                    // actualproductcode is not reset for each variant. Once the matching
                    // ProductCode is seen, Overwrite stays false for every later variant, so their
                    // non-empty values cannot replace the ones already stored.
                    if (actualproductcode.CompareTo(m_Uid) == 0)
                    {
                        m_DataDictionary.Overwrite = false;
                        m_Logging.Add("ProductCode " + m_Uid + " of actual package found. Setting overwrite flag to false");
                    }

                }
                quadatoLevelRegKey.Close();
            }
            localMachineX64View.Close();
            m_Logging.Add("End collecting data");
        }
    }
}
