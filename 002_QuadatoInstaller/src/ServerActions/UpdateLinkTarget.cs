/*
 * Repoints existing product shortcuts using paths from CustomActionData, through the Windows
 * Script Host shell object. Update logs every input first, then opens the desktop link and the
 * start menu link that share the product name and gives both the same target.
 */
using Quadato.Installer.Configurations;
using System.IO;

using Microsoft.Deployment.WindowsInstaller;
using IWshRuntimeLibrary;

using Quadato.Installer.Logging;

namespace Quadato.Installer.ServerActions
{
	/// <summary>
	/// Points the product's desktop and start menu shortcuts at Quadato.exe in SHC_BIN, or at
	/// ApiHelpUrl when that is set; missing .lnk files are skipped.
	/// </summary>
	class UpdateLinkTarget
	{


		#region Security

		Session m_Session;

		#endregion

		#region Common

		Log m_Logout;

		#endregion

		#region Public functions

		public UpdateLinkTarget(Session s)
		{
			m_Session = s;
			m_Logout = new Log(m_Session, "(s)");
		}

		public bool Update()
		{
			m_Logout.WriteLog("Begin Quadato.Installer.ServerActions.UpdateLinkTarget.Update");
			WshShell shell = new WshShell();

			// All inputs are read by name from CustomActionData instead of from session
			// properties.
			Tools.ParseCustomActionData l_parser = new Tools.ParseCustomActionData(m_Session.CustomActionData.ToString());

			// Start menu shortcuts are looked for in the QUADATO subfolder of MenuFolder.
			string l_MenufolderPath = Path.Combine(l_parser.Value("MenuFolder"), "QUADATO");
			string l_DesktopFolderPath = l_parser.Value("DesktopFolder");
			string l_QuadatoDir = l_parser.Value("SHC_BIN");
			string l_Productname = l_parser.Value("EssProductIconName");
			string l_ApiHelpUrl = l_parser.Value("ApiHelpUrl");

			m_Logout.WriteLog(". MenuFolder = " + l_MenufolderPath);
			m_Logout.WriteLog(". DesktopFolder = " + l_DesktopFolderPath);
			m_Logout.WriteLog(". SHC_BIN = " + l_QuadatoDir);
			m_Logout.WriteLog(". EssProductIconName = " + l_Productname);
			m_Logout.WriteLog(". ApiHelpUrl = " + l_ApiHelpUrl);

			string l_TargetPath = Path.Combine(l_QuadatoDir, "Quadato.exe");
			// A non-empty ApiHelpUrl replaces the executable path, so both shortcuts then point at
			// that URL.
			if (l_ApiHelpUrl != null && l_ApiHelpUrl.Length > 0)
			{
				l_TargetPath = l_ApiHelpUrl;
			}

			//update desktop shortcut
			string l_Pathname = Path.Combine(l_DesktopFolderPath , l_Productname + ".lnk");

			if (File.Exists(l_Pathname))
			{
				// CreateShortcut opens the existing .lnk file. Only TargetPath is changed before
				// Save, and the shortcut's other settings stay as they were.
				IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(l_Pathname);
				shortcut.TargetPath = l_TargetPath;
				shortcut.Save();
			}

			//update start menu shortcut
			l_Pathname = Path.Combine(l_MenufolderPath, l_Productname + ".lnk");

			if (File.Exists(l_Pathname))
			{
				IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(l_Pathname);
				shortcut.TargetPath = l_TargetPath;
				shortcut.Save();
			}

			m_Logout.WriteLog("End Quadato.Installer.ServerActions.UpdateLinkTarget.Update");
			// Returns true on every path, whether or not a shortcut was found.
			return true;
		}
		#endregion

	}
}
