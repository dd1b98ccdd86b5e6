/*
 * Runs the server setup's custom actions against a Session and checks the properties, target
 * paths, files and log lines they leave behind. GetClientData and GetClientConditionProperties
 * read ESS_CMD properties: a given value wins, while "-" or an omitted one falls back to values
 * stored with Hive.Write under the version in EssRegProductVersion. UpdateInstallXml and
 * UpdateLinkTarget take all their input from CustomActionData, which Data builds. Their tests
 * first lay out files in a new folder from NewFolder, and the action runs only after that.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;
using Server = Quadato.Installer.ProductServer.CustomActions;

namespace Quadato.Installer.Tests
{
	/// <summary>
	/// The server setup's actions, called as the host calls them; the deferred ones get their data
	/// as CustomActionData.
	/// </summary>
	public class ServerActionsTests
	{
		static string NewFolder()
		{
			// The "N" format writes the GUID as 32 hex digits with no dashes, so each call gets a
			// folder name of its own under the temp path.
			string l_Folder = Path.Combine(Path.GetTempPath(), "quadato-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(l_Folder);
			return l_Folder;
		}

		/// <summary>
		/// Deferred action data in the form key="value" key="value".
		/// </summary>
		static string Data(params string[] namesAndValues)
		{
			// Pairs are taken two at a time: Data("A", "1", "B", "2") gives A="1" B="2". Since
			// Length / 2 rounds down, a trailing name with no value is dropped.
			return string.Join(" ", Enumerable.Range(0, namesAndValues.Length / 2)
				.Select(i => namesAndValues[2 * i] + "=\"" + namesAndValues[2 * i + 1] + "\""));
		}

		[Fact]
		public void GetClientData_CommandLineWinsAndDashFallsBackToTheRegistry()
		{
			string l_Version = Hive.NewVersion();
			// Hive.Write takes the product key, the version, a section, and then name/value pairs.
			// The stored measurement "imperial" is there to show that the command line beats it.
			Hive.Write("electric", l_Version, "Properties", "CompanyCode", "ACME", "Measurement", "imperial");
			Hive.Write("electric", l_Version, "Directories", "UserConfigurationsRoot", @"ESSUSERSETTINGS=C:\Settings\Electric\?");
			// The names passed here are the directories the package has. The test further down
			// shows that a directory missing from this list is logged and skipped.
			Session l_Session = new Session("ESSSYSTEMROOT", "TESTCONFIGPATH", "SHC_PLATFORM", "SRM_INSTALLCOMMON", "SRM_DOWNLOADCOMMON");
			l_Session["EssRegProductVersion"] = l_Version;
			l_Session["EssVarianteExternalName"] = "Electric";
			l_Session["ESS_CMDUSERSETTINGS"] = "-";
			// The double trailing backslash comes out as a single one (see the station assert),
			// while the company folder, given with none, gains one.
			l_Session["ESS_CMDSTATIONSETTINGS"] = @"D:\Station\\";
			l_Session["ESS_CMDCOMPANYSETTINGS"] = @"D:\Company";
			// The parent of the system root, D:\QUADATO\, becomes TESTCONFIGPATH, and Platform,
			// Setup Manager and Download Manager are placed under that parent.
			l_Session["ESS_CMDSYSTEMROOT"] = @"D:\QUADATO\Electric\";
			l_Session["ESS_CMDDATACFGROOT"] = @"D:\Addons";
			l_Session["ESS_CMDCONFIGURATIONPATH"] = @"D:\Config";
			l_Session["ESS_CMDDATAROOT"] = @"D:\O_Data";
			l_Session["ESS_CMDDATAROOTWRK"] = @"D:\Data";
			l_Session["ESS_CMDCOMPANYCODE"] = "-";
			l_Session["ESS_CMDMEASUREMENT"] = "metric";

			Assert.Equal(ActionResult.Success, Server.GetClientData(l_Session));

			// "-" takes the registry's folder, cut and given the variant again.
			string l_User = Path.Combine(@"C:\Settings", "Electric") + @"\";
			Assert.Equal(l_User, l_Session["ESSUSERSETTINGS"]);
			Assert.Equal(l_User, l_Session["EssSettingsUserRoot"]);
			// The settings folder is the root, then the version, then x64\Cfg, then a trailing
			// backslash. For a version V, the user root gives C:\Settings\Electric\V\x64\Cfg\.
			Assert.Equal(Path.Combine(l_User, l_Version, @"x64\Cfg") + @"\", l_Session["EssSettingsUser"]);
			Assert.Equal(@"D:\Station\", l_Session["ESSSTATIONSETTINGS"]);
			Assert.Equal(@"D:\Company\", l_Session["EssSettingsCompanyRoot"]);
			Assert.Equal(Path.Combine(@"D:\Company\", l_Version, @"x64\Cfg") + @"\", l_Session["EssSettingsCompany"]);
			Assert.Equal(@"D:\QUADATO\Electric\", l_Session.GetTargetPath("ESSSYSTEMROOT"));
			Assert.Equal(@"D:\QUADATO\", l_Session.GetTargetPath("TESTCONFIGPATH"));
			Assert.Equal(Path.Combine(@"D:\QUADATO\", "Platform"), l_Session.GetTargetPath("SHC_PLATFORM"));
			Assert.Equal(Path.Combine(@"D:\QUADATO\", "Setup Manager"), l_Session.GetTargetPath("SRM_INSTALLCOMMON"));
			Assert.Equal(Path.Combine(@"D:\QUADATO\", "Download Manager"), l_Session.GetTargetPath("SRM_DOWNLOADCOMMON"));
			Assert.Equal(@"D:\Addons\", l_Session["ESSAUTOREGISTERADDONPATH"]);
			Assert.Equal(@"D:\Config\", l_Session["ESSCONFIGURATIONPATH"]);
			Assert.Equal(@"D:\O_Data\", l_Session["ESSDATAROOTINST"]);
			Assert.Equal(@"D:\Data\", l_Session["ESSDATAROOTWRK"]);
			Assert.Equal("ACME", l_Session["ESSCOMPANYCODE"]);
			// Nothing in this test sets EssOnlineHelp, yet the action leaves it at "1".
			Assert.Equal("1", l_Session["EssOnlineHelp"]);
			// The single command-line measurement is copied into all four properties, and the
			// stored "imperial" is ignored.
			foreach (string l_Name in new[] { "MeasurementString", "ESSMEASUREMENT", "ESSMEASUREMENTF", "ESSMEASUREMENTS" })
			{
				Assert.Equal("metric", l_Session[l_Name]);
			}
		}

		[Fact]
		public void GetClientData_OmittedPropertiesFallBackToTheRegistry()
		{
			string l_Version = Hive.NewVersion();
			Hive.Write("electric", l_Version, "Properties", "CompanyCode", "ACME", "Measurement", "imperial");
			Hive.Write("electric", l_Version, "Directories", "UserConfigurationsRoot", @"ESSUSERSETTINGS=C:\Settings\Electric\?",
				"SystemRoot", @"ESSSYSTEMROOT=C:\QUADATO\Electric\?", "DataRoot", @"ESSDATAROOTINST=C:\O_Data\Electric\?");
			// No ESS_CMD property is set, so each one reads as empty and every value comes from
			// the stored Directories and Properties.
			Session l_Session = new Session("ESSSYSTEMROOT");
			l_Session["EssRegProductVersion"] = l_Version;
			l_Session["EssVarianteExternalName"] = "Electric";

			// The result is not checked here; only the properties it sets are.
			Server.GetClientData(l_Session);

			Assert.Equal(Path.Combine(@"C:\Settings", "Electric") + @"\", l_Session["ESSUSERSETTINGS"]);
			// A target path taken from the registry has no trailing backslash, while the property
			// values below do get one.
			Assert.Equal(Path.Combine(@"C:\QUADATO", "Electric"), l_Session.GetTargetPath("ESSSYSTEMROOT"));
			Assert.Equal(Path.Combine(@"C:\O_Data", "Electric") + @"\", l_Session["ESSDATAROOTINST"]);
			Assert.Equal("ACME", l_Session["ESSCOMPANYCODE"]);
			Assert.Equal("imperial", l_Session["ESSMEASUREMENT"]);
		}

		[Fact]
		public void GetClientData_LogsADirectoryThePackageLacksAndGoesOn()
		{
			// TESTCONFIGPATH and SRM_DOWNLOADCOMMON are left out of the package. The system root
			// is given without a trailing backslash, yet its parent still comes out as
			// D:\QUADATO\.
			Session l_Session = new Session("ESSSYSTEMROOT", "SRM_INSTALLCOMMON");
			l_Session["EssRegProductVersion"] = Hive.NewVersion();
			l_Session["ESS_CMDSYSTEMROOT"] = @"D:\QUADATO\Electric";

			Assert.Equal(ActionResult.Success, Server.GetClientData(l_Session));

			// The log text is matched exactly, so any change to the message wording fails these
			// asserts.
			Assert.Contains("Quadato (s) TESTCONFIGPATH is not a part of this package. Path not set", l_Session.LogLines);
			Assert.Contains("Quadato (s) SRM_DOWNLOADCOMMON is not a part of this package. Path not set", l_Session.LogLines);
			Assert.Equal(Path.Combine(@"D:\QUADATO\", "Setup Manager"), l_Session.GetTargetPath("SRM_INSTALLCOMMON"));
		}

		[Fact]
		public void GetClientConditionProperties_CommandLineWinsAndDashFallsBackToTheRegistry()
		{
			string l_Version = Hive.NewVersion();
			// UILanguage and DataTypes are stored under this version only, so both fallbacks in
			// this test read from here.
			Hive.Write("electric", l_Version, "Properties", "UILanguage", "1031", "DataTypes", "DOC;SYM");
			Session l_Session = new Session();
			l_Session["EssRegProductVersion"] = l_Version;
			// "1036" beats the stored 1031, while the "-" for data types takes the stored
			// "DOC;SYM".
			l_Session["ESS_CMDUILANGUAGES"] = "1036";
			l_Session["ESS_CMDDATATYPES"] = "-";

			Assert.Equal(ActionResult.Success, Server.GetClientConditionProperties(l_Session));

			Assert.Equal("1036", l_Session["EssUiLanguages"]);
			Assert.Equal("DOC;SYM", l_Session["EssDataTypes"]);

			// An omitted property reads as empty and falls back as well.
			l_Session = new Session();
			l_Session["EssRegProductVersion"] = l_Version;
			// This new Session has no ESS_CMDUILANGUAGES at all, which counts the same as "-".
			Server.GetClientConditionProperties(l_Session);
			Assert.Equal("1031", l_Session["EssUiLanguages"]);
		}

		[Fact]
		public void GetClientConditionProperties_DashWithNothingStoredLeavesThePropertyAsItIs()
		{
			Session l_Session = new Session();
			l_Session["EssRegProductVersion"] = Hive.NewVersion();
			l_Session["ESS_CMDUILANGUAGES"] = "-";
			// The new version has nothing stored, so the fallback finds no value and the preset
			// 1033 stays.
			l_Session["EssUiLanguages"] = "1033";

			Server.GetClientConditionProperties(l_Session);

			Assert.Equal("1033", l_Session["EssUiLanguages"]);
		}

		/// <summary>
		/// Writes install.xml with the given settings into a new folder, with the Samba share file
		/// beside it, and runs UpdateInstallXml on it.
		/// </summary>
		static XmlDocument UpdateInstallXml(string folder, string settings, string shares = "")
		{
			string l_InstallXml = Path.Combine(folder, "install.xml");
			// The given settings are wrapped in a Settings root, so each test passes only the CAT
			// elements.
			File.WriteAllText(l_InstallXml, "<Settings>" + settings + "</Settings>");
			File.WriteAllText(Path.Combine(folder, "smb.conf"), shares);
			// SMB_CONF is process-wide and stays set after the call. It points the action at this
			// folder's share file, which is empty unless a test passes share text.
			Environment.SetEnvironmentVariable("SMB_CONF", Path.Combine(folder, "smb.conf"));
			Session l_Session = new Session();
			// EssUiLanguages "1031;1033" turns LANGUAGE into de_DE below. EssProductVersionXml
			// "V27" selects the LEV2 of that name, and ESSDATAROOTWRK is the folder that UNC
			// lookup and QuadatoDataPath use.
			l_Session["CustomActionData"] = Data(
				"InstallxmlPath", l_InstallXml, "EssProductVersionXml", "V27", "EssUiLanguages", "1031;1033",
				"ESSDATAROOTWRK", "/srv/quadato/Data/", "ESSDATAROOTINST", "/srv/quadato/O_Data/",
				"ESSCOMPANYCODE", "ACME", "EssVarianteInternalVersion", "2.7.3", "CFG", "/opt/quadato/Cfg",
				"SRM_DOWNLOAD", "/srv/quadato/Download");

			Assert.Equal(ActionResult.Success, Server.UpdateInstallXml(l_Session));

			XmlDocument l_Document = new XmlDocument();
			l_Document.Load(l_InstallXml);
			return l_Document;
		}

		static string Text(XmlDocument document, string xpath)
		{
			// InnerXml includes child markup, so asserts compare whole "<Val>...</Val>" strings.
			// If no node matches, SelectSingleNode gives null and the dereference throws.
			return document.SelectSingleNode(xpath).InnerXml;
		}

		[Fact]
		public void UpdateInstallXml_PatchesInstallXmlAndTheSystemConfigurationBesideIt()
		{
			string l_Folder = NewFolder();
			string l_SystemConfiguration = Path.Combine(l_Folder, "SystemConfiguration.xml");
			// SystemConfiguration.xml lies beside install.xml, and its QuadatoDataPath Val is
			// rewritten to the ESSDATAROOTWRK value.
			File.WriteAllText(l_SystemConfiguration, "<Settings><CAT name='INSTALL'><MOD name='SYSTEM'><LEV1 name='Configuration'>"
				+ "<LEV2 name='SystemConfiguration'><LEV3 name='Standard'><LEV4 name='Data'>"
				+ "<Setting name='QuadatoDataPath'><Val>C:\\Data</Val></Setting></LEV4></LEV3></LEV2></LEV1></MOD></CAT></Settings>");

			XmlDocument l_Document = UpdateInstallXml(l_Folder, "<CAT name='INSTALL'><MOD name='SYSTEM'>"
				+ "<LEV1 name='LICENSE'><Setting name='COMPANY'><Val>CustomerCode</Val></Setting></LEV1>"
				+ "<LEV1 name='GUI'><Setting name='LANGUAGE'><Val>en_US</Val></Setting>"
				+ "<Setting name='SETUP_LANGUAGES'><Val>en_US</Val></Setting></LEV1></MOD></CAT>");

			// The CustomerCode value is replaced by the ESSCOMPANYCODE passed in.
			Assert.Equal("<Val>ACME</Val>", Text(l_Document, "//LEV1[@name='LICENSE']/Setting[@name='COMPANY']"));
			Assert.Equal("<Val>de_DE</Val>", Text(l_Document, "//LEV1[@name='GUI']/Setting[@name='LANGUAGE']"));
			// SETUP_LANGUAGES becomes this fixed full list, not the two languages passed, with
			// pt_PT at the end.
			Assert.Equal("<Val>cs_CZ;da_DK;de_DE;en_US;es_ES;fr_FR;hu_HU;it_IT;ja_JP;ko_KR;nl_NL;pl_PL;pt_BR;ro_RO;ru_RU;sv_SE;tr_TR;zh_CN;pt_PT</Val>",
				Text(l_Document, "//LEV1[@name='GUI']/Setting[@name='SETUP_LANGUAGES']"));
			XmlDocument l_Configuration = new XmlDocument();
			l_Configuration.Load(l_SystemConfiguration);
			Assert.Equal("<Val>/srv/quadato/Data/</Val>", Text(l_Configuration, "//Setting[@name='QuadatoDataPath']"));
		}

		[Fact]
		public void UpdateInstallXml_TranslatesFoldersAndReplacesTheDataRoot()
		{
			XmlDocument l_Document = UpdateInstallXml(NewFolder(), "<CAT name='INSTALL'><MOD name='UserRights'><LEV1 name='Database'>"
				+ "<Setting name='Path'><Val>C:\\Data\\Administration\\CustomerCode</Val></Setting></LEV1></MOD></CAT>");

			// The C:\Data prefix becomes $(QUADATO_DATA), Administration becomes Verwaltung and
			// CustomerCode becomes the company code. The rest is joined with Path.Combine, so its
			// separator follows the platform.
			Assert.Equal("<Val>$(QUADATO_DATA)\\" + Path.Combine("Verwaltung", "ACME") + "</Val>",
				Text(l_Document, "//LEV1[@name='Database']/Setting[@name='Path']"));
		}

		[Fact]
		public void UpdateInstallXml_CreatesValOnlyUnderChangeOrCreateNodes()
		{
			XmlDocument l_Document = UpdateInstallXml(NewFolder(), "<CAT name='INSTALL'><MOD name='SYSTEM'>"
				+ "<LEV1 name='PATH'><LEV2 name='DOWNLOAD'><Setting name='Path' /></LEV2></LEV1>"
				+ "<LEV1 name='LICENSE'><Setting name='PRODUCTVERSION' /></LEV1></MOD>"
				+ "<MOD name='UserRights'><LEV1 name='Database'><LEV2 name='V27'><Setting name='Path' /></LEV2></LEV1></MOD></CAT>");

			// A Setting with no Val under DOWNLOAD gets one holding SRM_DOWNLOAD. PRODUCTVERSION
			// gets no Val at all, and the Path under the V27 level gets $(CFG).
			Assert.Equal("<Val>/srv/quadato/Download</Val>", Text(l_Document, "//LEV2[@name='DOWNLOAD']/Setting[@name='Path']"));
			Assert.Equal("", Text(l_Document, "//LEV1[@name='LICENSE']/Setting[@name='PRODUCTVERSION']"));
			Assert.Equal("<Val>$(CFG)</Val>", Text(l_Document, "//LEV2[@name='V27']/Setting[@name='Path']"));
		}

		[Fact]
		public void UpdateInstallXml_UncPathPassesOverHiddenShares()
		{
			XmlDocument l_Document = UpdateInstallXml(NewFolder(), "<CAT name='INSTALL'><MOD name='SYSTEM'><LEV1 name='PATH'>"
				+ "<LEV2 name='DATA'><Setting name='QUADATO_DATA_UNC' /></LEV2>"
				+ "<LEV2 name='DOWNLOAD'><Setting name='Path_UNC' /></LEV2></LEV1></MOD></CAT>",
				"[global]\n   workgroup = WORKGROUP\n[quadato$]\n   path = /srv/quadato\n[QuadatoData]\n   path = /srv/quadato/Data/\n");

			// QuadatoData's path equals ESSDATAROOTWRK, so the UNC path is the machine name plus
			// that share name. Unlike PRODUCTVERSION, the download UNC setting gets an empty Val
			// rather than none.
			Assert.Equal("<Val>\\\\" + Environment.MachineName + "\\QuadatoData</Val>",
				Text(l_Document, "//LEV2[@name='DATA']/Setting[@name='QUADATO_DATA_UNC']"));
			// Only the hidden share holds the download folder, so it has no UNC path.
			Assert.Equal("<Val></Val>", Text(l_Document, "//LEV2[@name='DOWNLOAD']/Setting[@name='Path_UNC']"));
		}

		static Session LinkSession(string folder, string apiHelpUrl)
		{
			Session l_Session = new Session();
			// DesktopFolder and MenuFolder are where the shortcuts are looked up. SHC_BIN gives
			// the new target, EssProductIconName gives the shortcut file name, and a non-empty
			// ApiHelpUrl replaces the target.
			l_Session["CustomActionData"] = Data("DesktopFolder", Path.Combine(folder, "Desktop"),
				"MenuFolder", Path.Combine(folder, "Menu"), "SHC_BIN", "/opt/quadato/Bin",
				"EssProductIconName", "QUADATO 2.7", "ApiHelpUrl", apiHelpUrl);
			Directory.CreateDirectory(Path.Combine(folder, "Desktop"));
			Directory.CreateDirectory(Path.Combine(folder, "Menu", "QUADATO"));
			// The shortcut file here is plain text holding its target, and the tests read it back
			// with Trim. Only the menu shortcut is made, so each test decides whether a desktop
			// one exists.
			File.WriteAllText(Path.Combine(folder, "Menu", "QUADATO", "QUADATO 2.7.lnk"), "/opt/old/Quadato.exe");
			return l_Session;
		}

		[Fact]
		public void UpdateLinkTarget_PointsBothShortcutsAtQuadatoExe()
		{
			string l_Folder = NewFolder();
			Session l_Session = LinkSession(l_Folder, "");
			// The desktop shortcut is added here, so both places have one to rewrite.
			File.WriteAllText(Path.Combine(l_Folder, "Desktop", "QUADATO 2.7.lnk"), "/opt/old/Quadato.exe");

			Assert.Equal(ActionResult.Success, Server.UpdateLinkTarget(l_Session));

			// With ApiHelpUrl empty, the target is SHC_BIN joined with Quadato.exe.
			Assert.Equal(Path.Combine("/opt/quadato/Bin", "Quadato.exe"), File.ReadAllText(Path.Combine(l_Folder, "Desktop", "QUADATO 2.7.lnk")).Trim());
			Assert.Equal(Path.Combine("/opt/quadato/Bin", "Quadato.exe"), File.ReadAllText(Path.Combine(l_Folder, "Menu", "QUADATO", "QUADATO 2.7.lnk")).Trim());
		}

		[Fact]
		public void UpdateLinkTarget_TakesApiHelpUrlAndSkipsAMissingShortcut()
		{
			string l_Folder = NewFolder();
			Session l_Session = LinkSession(l_Folder, "https://help.example/api");

			Assert.Equal(ActionResult.Success, Server.UpdateLinkTarget(l_Session));

			// The desktop shortcut never existed, and the action does not create it while updating
			// the menu one.
			Assert.False(File.Exists(Path.Combine(l_Folder, "Desktop", "QUADATO 2.7.lnk")));
			Assert.Equal("https://help.example/api", File.ReadAllText(Path.Combine(l_Folder, "Menu", "QUADATO", "QUADATO 2.7.lnk")).Trim());
		}
	}
}
