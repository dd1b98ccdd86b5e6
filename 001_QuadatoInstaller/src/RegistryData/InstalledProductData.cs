/*
 * Collects settings written by earlier installations from the 64-bit HKLM registry view and
 * answers lookups for them by installer property name. The constructor runs Initialize at once.
 * Initialize walks every variant subkey under the Quadato key, reads the properties and
 * directories subkeys for the given version into a DataList, and records progress in Logging.
 * GetData resolves a name directly, through the registry-name table, or through the property alias
 * table and then the registry-name table.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;


namespace Quadato.Installer.RegistryData
{
	class InstalledProductData
	{
		/// <summary> logging output</summary>
		public List<string> Logging
			{
			get { return m_Logging; }
			}

		private string m_Version;
		private string m_Uid;
		private List<string> m_Logging = new List<string>();
		/// <summary>
		/// Maps installer property names to the value names found in the registry. Several
		/// properties share one registry name, so GetData returns the same stored value for each of
		/// them.
		/// </summary>
		private Dictionary<string, string> m_PropertyRegistrykeyMapping = new Dictionary<string, string>()
			{
				{	"1029",						"1029"						},
				{	"1030",						"1030"						},
				{	"1031",						"1031"						},
				{	"1033",						"1033"						},
				{	"1034",						"1034"						},
				{	"1036",						"1036"						},
				{	"1038",						"1038"						},
				{	"1040",						"1040"						},
				{	"1041",						"1041"						},
				{	"1042",						"1042"						},
				{	"1043",						"1043"						},
				{	"1045",						"1045"						},
				{	"1046",						"1046"						},
				{	"1048",						"1048"						},
				{	"1049",						"1049"						},
				{	"1053",						"1053"						},
				{	"1055",						"1055"						},
				{	"2052",						"2052"						},
				{	"2070",						"2070"						},
				{	"EssVarianteInternalId",	"ApplicationId"				},
				{	"EssVarianteInternalName",	"ApplicationModifier"		},
				{	"EssVarianteExternalName",	"ApplicationName"			},
				{	"EssTargetSystem",			"ApplicationTargetSystem"	},
				{	"ApplicationType",			"ApplicationType"			},
				{	"EssAvailableDataTypeIds",	"AvailableDataTypes"		},
				{	"EssAvailableUiLanguageIds","AvailableUILanguage"		},
				{	"AvailableUILanguageIds",	"AvailableUILanguage"		},
				{	"EssDataTypes",				"DataTypes"					},
				{	"EssHelpLanguages",			"HelpLanguage"				},
				{	"MeasurementString",		"Measurement"				},
				{	"EssOnlineHelp",			"OnlineHelp"				},
				{	"ProductCode",				"ProductCode"				},
				{	"ProductCodesUsed",			"ProductCodesUsed"			},
				{	"EssUiLanguages",			"UILanguage"				},

				{	"BIN",						"Binaries"					},
				{	"TCMP_CFG",					"CompanyConfigurations"		},
				{	"CFG",						"Configurations"			},
				{	"TSTA_CFG",					"StationConfigurations"		},
				{	"TUSR_CFG",					"UserConfigurations"		},

				{	"ESSSYSTEMROOT",			"SystemRoot"				},
				{	"ESS_CMDSYSTEMROOT",		"SystemRoot"				},
				{	"ESSAUTOREGISTERADDONPATH",	"AlternativeRegisterAddonRoot" },
				{	"ESS_CMDDATACFGROOT",		"AlternativeRegisterAddonRoot" },
				{	"ESSDATAROOTINST",			"DataRoot"					},
				{	"ESS_CMDDATAROOT",			"DataRoot"					},
				{	"ESSDATAROOTWRK",			"DataRootWork"				},
				{	"ESS_CMDDATAROOTWRK",		"DataRootWork"				},
				{	"ESSUSERSETTINGS",			"UserConfigurationsRoot"	},
				{	"ESS_CMDUSERSETTINGS",		"UserConfigurationsRoot"	},
				{	"ESSSTATIONSETTINGS",		"StationConfigurationsRoot"	},
				{	"ESS_CMDSTATIONSETTINGS",	"StationConfigurationsRoot"	},
				{	"ESSCOMPANYSETTINGS",		"CompanyConfigurationsRoot"	},
				{	"ESS_CMDCOMPANYSETTINGS",	"CompanyConfigurationsRoot"	},
				{	"ESSCOMPANYCODE",			"CompanyCode"				},
				{	"ESS_CMDCOMPANYCODE",		"CompanyCode"				},
				{	"ESSCONFIGURATIONPATH",		"ConfigurationPath"			},
				{	"ESS_CMDCONFIGURATIONPATH",	"ConfigurationPath"			},
				{	"ESS_CMDMEASUREMENT",		"Measurement"				},
				{	"ESS_CMDONLINEHELP",		"OnlineHelp"				},
				{	"ESS_CMDUILANGUAGES",		"UILanguage"				},
				{	"ESS_CMDHELPLANGUAGES",		"HelpLanguage"				},
				{	"ESS_CMDDATATYPES",			"DataTypes"					}
			};

		/// <summary>
		/// Maps a property to another property name, whose registry name is then looked up in the
		/// table above. GetData uses this as its last fallback.
		/// </summary>
		private Dictionary<string, string> m_PropertyPropertyMapping = new Dictionary<string, string>()
			{
				{	"EssSettingsUserRoot",	"ESSUSERSETTINGS"	},
				{	"EssSettingsUser",		"TUSR_CFG"			},
				{	"ESSSYSTEMROOT",		"ESSSYSTEMROOT"		},
				{	"EssSettingsStationRoot",	"ESSSTATIONSETTINGS"	},
				{	"EssSettingsStation",	"TSTA_CFG"			},
				{	"ESSDATAROOTWRK",		"ESSDATAROOTWRK"	},
				{	"ESSDATAROOTINST",		"ESSDATAROOTINST"	},
				{	"CFG",					"CFG"				},
				{	"EssSettingsCompanyRoot",	"ESSCOMPANYSETTINGS"	},
				{	"EssSettingsCompany",	"TCMP_CFG"			},
				{	"BIN",					"BIN"				},
				{	"ESSAUTOREGISTERADDONPATH",		"ESSAUTOREGISTERADDONPATH"	},
				{	"ESSCONFIGURATIONPATH",		"ESSCONFIGURATIONPATH"	}
			};

		/// <summary>these entities keep last directory empty </summary>
		private string[] m_CutLastDirectory =
				{
				"SystemRoot", "DataRoot", "UserConfigurationsRoot",
				"StationConfigurationsRoot", "CompanyConfigurationsRoot"
				};

		/// <summary>contains all data from registry</summary>
		private Quadato.Installer.Data.DataList m_DataDictionary = new Quadato.Installer.Data.DataList();

		/// <summary>constructor</summary>
		public InstalledProductData(String version, String uid)
		{
			// The version selects the subkey read under each variant. The uid is compared with
			// each variant's ProductCode to decide when later variants stop overwriting earlier
			// ones.
			m_Version = version;
			m_Uid = uid;
			Initialize();
		}

		/// <summary>check if property needs to append variante directory</summary>
		public bool IsToAppendVariante(String key)
		{
			// For example, "ESS_CMDDATAROOT" is not in the cut list itself but maps to "DataRoot",
			// which is, so the result is true.
			if (m_CutLastDirectory.Contains(key))
			{
				return true;
			}
			String val;
			if (m_PropertyRegistrykeyMapping.TryGetValue(key, out val)
				&& m_CutLastDirectory.Contains(val))
			{
				return true;
			}
			return false;
		}

		/// <summary>get prefered value of upgrade registry property</summary>
		public String GetData(String key)
		{
			try
			{
				// The lookup order is the key as stored, then its registry name, then its alias's
				// registry name. For example, "EssSettingsUser" matches neither of the first two,
				// so it resolves through "TUSR_CFG" to "UserConfigurations".
				String val = m_DataDictionary.Value(key);
				if (val != null)
				{
					return val;
				}
				String newKey;
				if ((m_PropertyRegistrykeyMapping.TryGetValue(key, out newKey))
					&& ((val = m_DataDictionary.Value(newKey)) != null))
				{
					return val;
				}
				String propKey;
				if ((m_PropertyPropertyMapping.TryGetValue(key, out propKey))
					&& (m_PropertyRegistrykeyMapping.TryGetValue(propKey, out newKey))
					&& ((val = m_DataDictionary.Value(newKey)) != null))
				{
					return val;
				}
				// Reached when all three lookups give null, including when no registry data was
				// found at all. The caller then receives null.
				m_Logging.Add("Can't get data for key " + key);
			}
			catch (Exception ex)
			{
				m_Logging.Add("GetData(" + key + ") exception " + ex);
			}
			return null;
		}

		/// <summary>Adds key, value pair to dictionary.</summary>
		private void AddDataToDictionary(String key, String val)
		{
			// DataList.Add returns true only when it replaced a value, so the log tells a change
			// apart from a first addition. A value refused because Overwrite is off is also logged
			// as "Adding".
			if (m_DataDictionary.Add(key, val))
			{
				m_Logging.Add("Changing value of key " + key + " to " + val);
			}
			else
			{
				m_Logging.Add("Adding key " + key + " value " + val);
			}
		}


		/// <summary>read and collect registry data</summary>
		private void Initialize()
		{
			m_Logging.Add("Start collecting data");

			// first read all data, later overwrite with same key
			m_DataDictionary.Overwrite = true;


			// read all registry data from version section, overwrite previous installations
			// and values

			string pcode = "";

			// The 64-bit view is used explicitly, so the same keys are read whether the process is
			// 32-bit or 64-bit.
			RegistryKey localMachineX64View =
				  RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,
				  RegistryView.Registry64);

			RegistryKey quadatoLevelRegKey =
				localMachineX64View.OpenSubKey(Configurations.Constants.reg_QuadatoKey);
			// If the Quadato key is absent, nothing is collected and every GetData call returns
			// null.
			if (quadatoLevelRegKey != null)
			{
				foreach (String variantRegKey in quadatoLevelRegKey.GetSubKeyNames())
				{
					RegistryKey regkey =
						localMachineX64View.OpenSubKey(
						Configurations.Constants.reg_QuadatoKey + "\\" +
						variantRegKey + "\\" + m_Version + "\\" +
						Configurations.Constants.reg_InfoPropertiesSubkey);

					if (regkey != null)
					{
						m_Logging.Add("Evaluating registry path " +
						Configurations.Constants.reg_QuadatoKey + "\\" +
						variantRegKey + "\\" + m_Version + "\\" +
						Configurations.Constants.reg_InfoPropertiesSubkey);
						foreach (String name in regkey.GetValueNames())
						{
							// The ProductCode value is kept in pcode, which is not reset per
							// variant. It therefore holds an earlier variant's code when the
							// current variant has none.
							var val = regkey.GetValue(name).ToString();
							{
								// write to private dictionary: override and add install values
								if (name.CompareTo("ProductCode") == 0)
								{ pcode = val; }
								AddDataToDictionary(name, val);
							}
						}
						regkey.Close();
					}
					{
						// install directories with variant directories
						regkey =
							localMachineX64View.OpenSubKey(
							Configurations.Constants.reg_QuadatoKey + "\\" +
							variantRegKey + "\\" + m_Version + "\\" +
							Configurations.Constants.reg_InfoDirectoriesSubkey);

						if (regkey != null)
						{
							m_Logging.Add("Evaluating registry path " +
							Configurations.Constants.reg_QuadatoKey + "\\" +
							variantRegKey + "\\" + m_Version + "\\" +
							Configurations.Constants.reg_InfoDirectoriesSubkey);

							char[] delgroup = {'=', '?'};
							char[] delDirectory = { '\\' };

							foreach (String name in regkey.GetValueNames())
							{
								// isolate Directory-string from msiexec command
								// delimiters "?" and "="
								String dir = regkey.GetValue(name).ToString();
								// Only values containing both '=' and '?' are parsed; all others
								// are stored unchanged, with no trimming or cutting. Splitting on
								// both characters and taking the second token isolates the path.
								// For example, "X=C:\Root\Var\?Y" splits into "X", "C:\Root\Var\"
								// and "Y".
								if (dir.Contains('=') && dir.Contains('?'))
									{
									String[] tok = dir.Split(delgroup);
									if (tok.Length > 1)
										{
										dir = tok[1];
										}
									// Trailing backslashes are removed first so that the cut drops
									// a real directory. For a cut-list name such as "DataRoot",
									// "C:\Root\Var" becomes "C:\Root".
									dir = dir.TrimEnd(delDirectory);
									if ( m_CutLastDirectory.Contains(name) )
										{
										int lastbackslash = dir.LastIndexOf('\\');
										if (lastbackslash >= 0)
											{
											dir = dir.Substring(0, lastbackslash);
											}
										}
									}

								{
									// write to private dictionary: override and add install values
									AddDataToDictionary(name, dir);
								}
							}
							regkey.Close();
						}
						// This check runs after both subkeys of the variant are read, so the
						// matching variant's own values still overwrite earlier ones. From then on
						// Overwrite stays false, so later variants can only fill keys that are
						// missing or empty.
						if (pcode.CompareTo(m_Uid) == 0)
							{
							m_DataDictionary.Overwrite = false;
							m_Logging.Add("ProductCode " + m_Uid  + " of actual package found. Setting overwrite flag to false");
							}
					}
				}
				quadatoLevelRegKey.Close();
			}
			localMachineX64View.Close();
			m_Logging.Add("End collecting data");
		}
	}
}
