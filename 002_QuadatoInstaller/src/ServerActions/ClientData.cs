/*
 * Fills installer session properties for the settings folders, the system and data folders, the
 * company code, online help and measurement. Each value comes from one of two sources in turn. Get
 * first tries the session's ESS_CMD* property and falls back to the value stored for the installed
 * product through RegistryData.InstalledProductData when that attempt does not return SetByClient.
 * The Update helpers return PropertyState codes as int and add their log lines to m_messages,
 * which Get writes out only at the end. SetDirectoryTable must be called before Get for it to
 * affect the data-root entries.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Quadato;
using Microsoft.Deployment.WindowsInstaller;
using Quadato.Installer.Configurations;
using Quadato.Installer.Logging;

namespace Quadato.Installer.ServerActions
{
	class ClientData
	{
		#region Security

		Session m_Session;

		#endregion

		#region Common

		Log m_Logout;
		/// <summary>
		/// States are returned as int: Initial means the value was null or empty, NotSet means it
		/// was "-", and Set means it was applied; the ByClient or ByRegistry part tells which source
		/// was tried.
		/// </summary>
		public enum PropertyState { Initial, NotSetByClient, SetByClient, NotSetByRegistry, SetByRegistry };
		/// <summary>
		/// Log lines buffered by the Update helpers and written in one batch near the end of Get,
		/// before the per-key states.
		/// </summary>
		List<string> m_messages;
		/// <summary>
		/// Chooses whether ESSDATAROOTINST and ESSDATAROOTWRK are set as directory target paths
		/// (true) or as plain properties with a trailing backslash (false); it stays false unless
		/// SetDirectoryTable is called.
		/// </summary>
		bool m_SetDirectoryTable;
		/// <summary>
		/// When true, the variant folder appended to registry values is Platform.sVariante instead
		/// of the EssVarianteExternalName session property.
		/// </summary>
		bool m_InstallHelp;

		#endregion

		#region Public functions

		public ClientData(Session s, bool ishelppack = false)
		{
			m_Session = s;
			m_Logout = new Log(m_Session, "(s)");
			m_messages = new List<string>();
            m_InstallHelp = ishelppack;
		}
		public void SetDirectoryTable(bool s)
		{
			m_SetDirectoryTable = s;
		}
		public bool Get()
		{

			m_Logout.WriteLog("Begin Quadato.Installer.ServerActions.ClientData.Get");

			// Holds one state per ESS_CMD* key for the closing log; Dictionary.Add throws on a
			// duplicate key, so each key may be added only once.
			Dictionary<string, int> l_DictPropertyState = new Dictionary<string, int>();

            string productVersion = m_Session["EssRegProductVersion"];
            string productCode = m_Session["ProductCode"];
			// Fallback source: GetData and IsToAppendVariante are queried with the same ESS_CMD*
			// names that are read from the session.
			RegistryData.InstalledProductData l_Product = new RegistryData.InstalledProductData(productVersion, productCode);
			m_Logout.WriteLog(l_Product.Logging);

			string l_PropValue = m_Session["ESS_CMDUSERSETTINGS"];
			// The command-line pass never appends the variant. An empty value gives Initial and
			// "-" gives NotSetByClient, and both let the registry pass below run. For example,
			// ESS_CMDUSERSETTINGS="-" leads to the registry value being used.
			int l_PropState = UpdateSettingDir(l_PropValue, "ESSUSERSETTINGS", "EssSettingsUserRoot", "EssSettingsUser", true, false);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDUSERSETTINGS");
				l_PropState = UpdateSettingDir(l_PropValue, "ESSUSERSETTINGS", "EssSettingsUserRoot", "EssSettingsUser", false, l_Product.IsToAppendVariante("ESS_CMDUSERSETTINGS"));
			}
			l_DictPropertyState.Add("ESS_CMDUSERSETTINGS", l_PropState);

			l_PropValue = m_Session["ESS_CMDSTATIONSETTINGS"];
			l_PropState = UpdateSettingDir(l_PropValue, "ESSSTATIONSETTINGS", "EssSettingsStationRoot", "EssSettingsStation", true, false);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDSTATIONSETTINGS");
				l_PropState = UpdateSettingDir(l_PropValue, "ESSSTATIONSETTINGS", "EssSettingsStationRoot", "EssSettingsStation", false, l_Product.IsToAppendVariante("ESS_CMDSTATIONSETTINGS"));
			}
			l_DictPropertyState.Add("ESS_CMDSTATIONSETTINGS", l_PropState);

			l_PropValue = m_Session["ESS_CMDCOMPANYSETTINGS"];
			l_PropState = UpdateSettingDir(l_PropValue, "ESSCOMPANYSETTINGS", "EssSettingsCompanyRoot", "EssSettingsCompany", true, false);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDCOMPANYSETTINGS");
				l_PropState = UpdateSettingDir(l_PropValue, "ESSCOMPANYSETTINGS", "EssSettingsCompanyRoot", "EssSettingsCompany", false, l_Product.IsToAppendVariante("ESS_CMDCOMPANYSETTINGS"));
			}
			l_DictPropertyState.Add("ESS_CMDCOMPANYSETTINGS", l_PropState);

			l_PropValue = m_Session["ESS_CMDSYSTEMROOT"];
			// ESSSYSTEMROOT is always applied as a directory target path, which also makes
			// UpdateDir derive the parent-folder target paths from it.
			l_PropState = UpdateDir(l_PropValue, "ESSSYSTEMROOT", true, false, true);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDSYSTEMROOT");
				l_PropState = UpdateDir(l_PropValue, "ESSSYSTEMROOT", false, l_Product.IsToAppendVariante("ESS_CMDSYSTEMROOT"), true);
			}
			l_DictPropertyState.Add("ESS_CMDSYSTEMROOT", l_PropState);

			l_PropValue = m_Session["ESS_CMDDATACFGROOT"];
			// The data config root goes into ESSAUTOREGISTERADDONPATH as a plain property ending
			// in a backslash, not as a target path.
			l_PropState = UpdateDir(l_PropValue, "ESSAUTOREGISTERADDONPATH", true, false, false);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDDATACFGROOT");
				l_PropState = UpdateDir(l_PropValue, "ESSAUTOREGISTERADDONPATH", false, l_Product.IsToAppendVariante("ESS_CMDDATACFGROOT"), false);
			}
			l_DictPropertyState.Add("ESS_CMDDATACFGROOT", l_PropState);


			l_PropValue = m_Session["ESS_CMDCONFIGURATIONPATH"];
			// The configuration path has no registry fallback, so only the session value can set
			// it.
			l_PropState = UpdateDir(l_PropValue, "ESSCONFIGURATIONPATH", true, false, false);
			l_DictPropertyState.Add("ESS_CMDCONFIGURATIONPATH", l_PropState);


			l_PropValue = m_Session["ESS_CMDDATAROOT"];
            // Whether the data roots become target paths or plain properties depends on
            // m_SetDirectoryTable as it stands when Get runs.
            l_PropState = UpdateDir(l_PropValue, "ESSDATAROOTINST", true, false, m_SetDirectoryTable);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDDATAROOT");
				l_PropState = UpdateDir(l_PropValue, "ESSDATAROOTINST", false, l_Product.IsToAppendVariante("ESS_CMDDATAROOT"), m_SetDirectoryTable);
			}
			l_DictPropertyState.Add("ESS_CMDDATAROOT", l_PropState);

			l_PropValue = m_Session["ESS_CMDDATAROOTWRK"];
            l_PropState = UpdateDir(l_PropValue, "ESSDATAROOTWRK", true, false, m_SetDirectoryTable);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDDATAROOTWRK");
				l_PropState = UpdateDir(l_PropValue, "ESSDATAROOTWRK", false, l_Product.IsToAppendVariante("ESS_CMDDATAROOTWRK"), m_SetDirectoryTable);
			}
			l_DictPropertyState.Add("ESS_CMDDATAROOTWRK", l_PropState);

			l_PropValue = m_Session["ESS_CMDCOMPANYCODE"];
			// The company code is copied as given, without any path handling.
			l_PropState = UpdateProperty(l_PropValue, "ESSCOMPANYCODE", true);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDCOMPANYCODE");
				l_PropState = UpdateProperty(l_PropValue, "ESSCOMPANYCODE", false);
			}
			l_DictPropertyState.Add("ESS_CMDCOMPANYCODE", l_PropState);

			// The literal "1" is neither empty nor "-", so the first call sets EssOnlineHelp and
			// returns SetByClient.
			l_PropValue = "1";
			l_PropState = UpdateProperty(l_PropValue, "EssOnlineHelp", true);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = "1";
				l_PropState = UpdateProperty(l_PropValue, "EssOnlineHelp", false);
			}
			l_DictPropertyState.Add("ESS_CMDONLINEHELP", l_PropState);

			l_PropValue = m_Session["ESS_CMDMEASUREMENT"];
			// A single measurement value is copied into four properties by
			// UpdateMeasurementProperty.
			l_PropState = UpdateMeasurementProperty(l_PropValue, true);
			if (l_PropState != (int)PropertyState.SetByClient)
			{
				l_PropValue = l_Product.GetData("ESS_CMDMEASUREMENT");
				l_PropState = UpdateMeasurementProperty(l_PropValue, false);
			}
			l_DictPropertyState.Add("ESS_CMDMEASUREMENT", l_PropState);

			m_Logout.WriteLog(m_messages);

			foreach (KeyValuePair<string,int> l_KeyValue in l_DictPropertyState)
			{
				m_Logout.WriteLog("PropertyState state of " + l_KeyValue.Key + " = " + l_KeyValue.Value.ToString());
			}

			m_Logout.WriteLog("End Quadato.Installer.ServerActions.ClientData.Get");
			// Get returns true on every path; the outcome of each key can only be seen through the
			// logged states.
			return true;

		}
        #endregion


		#region Local Functions

		/// <summary>
		/// Sets prop1 and prop2 to the folder with a single trailing backslash, and prop3 to that
		/// folder plus the product version and x64\Cfg. A null or empty value leaves everything
		/// unchanged, and "-" means the value was explicitly left unset.
		/// </summary>
		private int UpdateSettingDir(string cmd, string prop1, string prop2, string prop3, bool fromCmdLine, bool append)
		{
			string l_CmdLinePath = cmd;

			if (string.IsNullOrEmpty(l_CmdLinePath))
				return (int)PropertyState.Initial;


			// "-" marks a value that was deliberately left unset; only other non-empty values are
			// applied.
			if (0 != l_CmdLinePath.CompareTo("-"))
			{

				string l_Variante = m_Session["EssVarianteExternalName"];
                if (m_InstallHelp)
                    l_Variante = Platform.sVariante;
                    
				// The variant folder is appended only to registry values whose entry asks for it.
				// For example, "D:\Settings" with the variant "X" becomes "D:\Settings\X".
				if (!fromCmdLine)
				{
					if (append)
					{
						l_CmdLinePath = Path.Combine(l_CmdLinePath, l_Variante);
					}
				}

				// Ensures exactly one trailing backslash, so "D:\S\\" and "D:\S" both become
				// "D:\S\".
				l_CmdLinePath = l_CmdLinePath.TrimEnd('\\') + "\\";

				m_Session[prop1] = l_CmdLinePath;
				m_Session[prop2] = l_CmdLinePath;

				m_messages.Add("Setting directory property " + prop1 + " = " + l_CmdLinePath);


				// For example, "D:\S\" with EssRegProductVersion V gives "D:\S\V\x64\Cfg\" in
				// prop3.
				l_CmdLinePath = Path.Combine(l_CmdLinePath, m_Session["EssRegProductVersion"], "x64\\Cfg");
				l_CmdLinePath = l_CmdLinePath.TrimEnd('\\') + "\\";
				m_Session[prop3] = l_CmdLinePath;

				if (fromCmdLine)
					return (int)PropertyState.SetByClient;

				return (int)PropertyState.SetByRegistry;

			}

			if (fromCmdLine)
				return (int)PropertyState.NotSetByClient;
			
			return (int)PropertyState.NotSetByRegistry;

		}

		/// <summary>
		/// Applies a folder to prop, either as a directory target path (setpath) or as a property
		/// ending in a backslash. It returns the same state codes as UpdateSettingDir. For
		/// ESSSYSTEMROOT it also sets the parent folder and three application folders below it.
		/// </summary>
		private int UpdateDir(string cmd, string prop, bool fromCmdLine, bool append, bool setpath)
		{
			string l_CmdLinePath = cmd;

			if (string.IsNullOrEmpty(l_CmdLinePath))
				return (int)PropertyState.Initial;

			if (0 != l_CmdLinePath.CompareTo("-"))
			{

				string l_Variante = m_Session["EssVarianteExternalName"];
                if (m_InstallHelp)
                    l_Variante = Platform.sVariante;

				if (!fromCmdLine)
				{
					if (append)
					{
						l_CmdLinePath = Path.Combine(l_CmdLinePath, l_Variante);
					}
				}

				if (setpath)
				{
					try
					{
						// SetTargetPath throws when prop is not a directory of this package. That
						// case is only logged, and the method still returns a Set state.
						m_Session.SetTargetPath(prop, l_CmdLinePath);
						m_messages.Add("Setting target path " + prop + " = " + l_CmdLinePath);
					}
					catch (Exception)
					{
						m_messages.Add(prop + " is not a part of this package. Path not set");
					}

					// The parent folder is found by cutting at the last backslash. For example,
					// "E:\Q\System\" is trimmed to "E:\Q\System", the last '\' is at index 4, and
					// the result is "E:\Q\". A path with no backslash, such as "C:", becomes
					// "C:\".
					if (prop.CompareTo("ESSSYSTEMROOT") == 0)
					{

						string l_ConfigRoot = l_CmdLinePath;
						l_ConfigRoot = l_ConfigRoot.TrimEnd('\\');
						int l_index = l_ConfigRoot.LastIndexOf('\\');
						if (0 <= l_index)
						{
							l_ConfigRoot = l_ConfigRoot.Substring(0, l_index) + "\\";
						}
						else
						{
							m_messages.Add("Last index of \\ < 0: " + prop + " = " + l_CmdLinePath);
							l_ConfigRoot = l_ConfigRoot + "\\";
						}
						
						// Each target path has its own try block, so a directory missing from the
						// package does not stop the ones after it.
						try
						{
							m_Session.SetTargetPath("TESTCONFIGPATH", l_ConfigRoot);
						}
						catch
						{
							m_messages.Add("TESTCONFIGPATH is not a part of this package. Path not set");
						}

						string l_AppPath = string.Empty;
						try
						{
							// The application folders are placed under the parent folder using the
							// relative paths in Constants.
							l_AppPath = Path.Combine(l_ConfigRoot, Constants.pathApp_Platform);
							m_Session.SetTargetPath("SHC_PLATFORM", l_AppPath);
							m_messages.Add("Setting target path SHC_PLATFORM = " + l_AppPath);
						}
						catch
						{
							m_messages.Add("SHC_PLATFORM is not a part of this package. Path not set");
						}
						try
						{
							l_AppPath = Path.Combine(l_ConfigRoot, Constants.pathApp_SetupManager);
							m_Session.SetTargetPath("SRM_INSTALLCOMMON", l_AppPath);
							m_messages.Add("Setting target path SRM_INSTALLCOMMON = " + l_AppPath);
						}
						catch
						{
							m_messages.Add("SRM_INSTALLCOMMON is not a part of this package. Path not set");
						}
						try
						{
							l_AppPath = Path.Combine(l_ConfigRoot, Constants.pathApp_DownloadManager);
							m_Session.SetTargetPath("SRM_DOWNLOADCOMMON", l_AppPath);
							m_messages.Add("Setting target path SRM_DOWNLOADCOMMON = " + l_AppPath);
						}
						catch
						{
							m_messages.Add("SRM_DOWNLOADCOMMON is not a part of this package. Path not set");
						}
					}
				}
				else
				{
					// A plain property always gets exactly one trailing backslash, the same form
					// UpdateSettingDir produces.
					l_CmdLinePath = l_CmdLinePath.TrimEnd('\\') + "\\";
					try
					{
						m_Session[prop] = l_CmdLinePath;
						m_messages.Add("Setting target path property " + prop + " = " + l_CmdLinePath);
					}
					catch (Exception)
					{
						m_messages.Add(prop + " is not a part of this package. Property not set");
					}
				}

				if (fromCmdLine)
					return (int)PropertyState.SetByClient;

				return (int)PropertyState.SetByRegistry;

			}

			if (fromCmdLine)
				return (int)PropertyState.NotSetByClient;

			return (int)PropertyState.NotSetByRegistry;


		}

		/// <summary>
		/// Copies the value into prop unchanged, with no path handling; null or empty gives Initial
		/// and "-" gives NotSet.
		/// </summary>
		private int UpdateProperty(string cmd, string prop, bool fromCmdLine)
		{
			string l_CmdLineValue = cmd;

			if (string.IsNullOrEmpty(l_CmdLineValue))
				return (int)PropertyState.Initial;

			if (0 != l_CmdLineValue.CompareTo("-"))
			{
				m_Session[prop] = l_CmdLineValue;
				m_messages.Add("Setting property " + prop + " = " + l_CmdLineValue);

				if (fromCmdLine)
					return (int)PropertyState.SetByClient;

				return (int)PropertyState.SetByRegistry;
			}
			
			if (fromCmdLine)
				return (int)PropertyState.NotSetByClient;
			
			return (int)PropertyState.NotSetByRegistry;
		}

		/// <summary>
		/// Follows the same state rules as UpdateProperty, but the one value is written to
		/// MeasurementString and to ESSMEASUREMENT, ESSMEASUREMENTF and ESSMEASUREMENTS.
		/// </summary>
		private int UpdateMeasurementProperty(string cmd, bool fromCmdLine)
		{
			string l_CmdLineValue = cmd;

			if (string.IsNullOrEmpty(l_CmdLineValue))
				return (int)PropertyState.Initial;

			if (0 != l_CmdLineValue.CompareTo("-"))
			{
				m_Session["MeasurementString"] = l_CmdLineValue;
				m_messages.Add("Setting property MeasurementString = " + l_CmdLineValue);

				m_Session["ESSMEASUREMENT"] = l_CmdLineValue;
				m_Session["ESSMEASUREMENTF"] = l_CmdLineValue;
				m_Session["ESSMEASUREMENTS"] = l_CmdLineValue;

				if (fromCmdLine)
					return (int)PropertyState.SetByClient;

				return (int)PropertyState.SetByRegistry;
			}

			if (fromCmdLine)
				return (int)PropertyState.NotSetByClient;

			return (int)PropertyState.NotSetByRegistry;
		}

		#endregion
	}




}
