/*
 * Each test calls one client setup action directly on a Session built the way the host builds one,
 * then checks the properties and target paths the action leaves. The constructor fixes the
 * environment folders and the UI culture. ClientSession and ChosenSession give the two starting
 * states: before any choice is made, and after the dialogs. Hive writes earlier installations into
 * a registry hive under a version that is new for each test, so entries left by other tests never
 * match. Because the culture is set on the shared current thread, the tests rely on Hive's
 * assembly attribute that turns off parallel runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;
using Client = Quadato.Installer.ProductClient.CustomActions;

namespace Quadato.Installer.Tests
{
	/// <summary>
	/// The client setup's actions, called as the host calls them, on the shipped setup.xml.
	/// </summary>
	public class ClientActionsTests
	{
		/// <summary>
		/// Expected paths are built from these roots with Path.Combine, so they use the separator
		/// of the machine running the tests.
		/// </summary>
		const string ProgramFiles = "/opt/programs";
		const string Public = "/srv/public";
		const string AppData = "/home/user/appdata";

		/// <summary>
		/// xUnit creates a new instance for each test, so these settings are reset before every
		/// test; a test that needs another culture sets it after this runs.
		/// </summary>
		public ClientActionsTests()
		{
			// The folders that setup.xml names by environment variable, and a UI culture that is
			// not 1033, whose measurement is the first of setup.xml's list.
			Environment.SetEnvironmentVariable("ProgramW6432", ProgramFiles);
			Environment.SetEnvironmentVariable("ProgramFiles", ProgramFiles);
			Environment.SetEnvironmentVariable("PUBLIC", Public);
			Environment.SetEnvironmentVariable("APPDATA", AppData);
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
		}

		static Session ClientSession(string version, string internalId = "1")
		{
			// Only these two names take target paths; GetTargetPath on any other name throws
			// ArgumentException.
			Session l_Session = new Session("ESSSYSTEMROOT", "SRM_INSTALLCOMMON");
			// SourceDir points at the test output folder, so the setup.xml shipped beside the
			// tests is the package data that is read.
			l_Session["SourceDir"] = AppDomain.CurrentDomain.BaseDirectory;
			l_Session["EssRegProductVersion"] = version;
			l_Session["ProductCode"] = "{PACKAGE}";
			// The default id "1" is the ordinary variant; the help variant test passes "30001"
			// instead.
			l_Session["EssVarianteInternalId"] = internalId;
			l_Session["EssVarianteExternalName"] = "Electric";
			return l_Session;
		}

		[Fact]
		public void GetClientData_FirstInstallTakesSetupXml()
		{
			// A fresh version means no earlier installation in the hive matches, so every value
			// below comes from setup.xml and the environment.
			Session l_Session = ClientSession(Hive.NewVersion());

			Assert.Equal(ActionResult.Success, Client.GetClientData(l_Session));

			Assert.Equal("CustomerCode", l_Session["ESSCOMPANYCODE"]);
			Assert.Equal("1", l_Session["EssOnlineHelp"]);
			foreach (string l_Name in new[] { "MeasurementString", "ESSMEASUREMENT", "ESSMEASUREMENTF", "ESSMEASUREMENTS" })
			{
				Assert.Equal("metric", l_Session[l_Name]);
			}
			Assert.Equal(Path.Combine(AppData, "QUADATO", "Settings", "Electric"), l_Session["ESSUSERSETTINGS"]);
			Assert.Equal(Path.Combine(Public, "QUADATO", "Settings", "Electric"), l_Session["ESSSTATIONSETTINGS"]);
			Assert.Equal(Path.Combine(Public, "QUADATO", "Settings", "Electric"), l_Session["ESSCOMPANYSETTINGS"]);
			Assert.Equal(Path.Combine(ProgramFiles, "QUADATO", "Electric"), l_Session.GetTargetPath("ESSSYSTEMROOT"));
			Assert.Equal(Path.Combine(ProgramFiles, "QUADATO", "Setup Manager"), l_Session.GetTargetPath("SRM_INSTALLCOMMON"));
			// setup.xml gives no add-on path, so the property is set but empty.
			Assert.Equal("", l_Session["ESSAUTOREGISTERADDONPATH"]);
			Assert.Equal(Path.Combine(Public, "QUADATO", "O_Data", "Electric"), l_Session["ESSDATAROOTINST"]);
			Assert.Equal(Path.Combine(Public, "QUADATO", "Data"), l_Session["ESSDATAROOTWRK"]);
		}

		[Fact]
		public void GetClientData_UpgradeTakesTheRegistryOverSetupXml()
		{
			string l_Version = Hive.NewVersion();
			Hive.Write("electric", l_Version, "Properties", "CompanyCode", "ACME", "Measurement", "imperial");
			// Two values are in PROPERTY=path form and one is a plain folder. The assertions below
			// show that both forms are accepted.
			Hive.Write("electric", l_Version, "Directories",
				"SystemRoot", @"ESSSYSTEMROOT=C:\Program Files\QUADATO\Electric\?",
				"DataRootWork", @"ESSDATAROOTWRK=C:\Users\Public\QUADATO\Data\?",
				"UserConfigurationsRoot", @"C:\Users\Public\QUADATO\Settings");
			Session l_Session = ClientSession(l_Version);

			Client.GetClientData(l_Session);

			Assert.Equal("ACME", l_Session["ESSCOMPANYCODE"]);
			Assert.Equal("imperial", l_Session["MeasurementString"]);
			// A value in msiexec form is cut to its folder, and a cut name loses its last folder,
			// the variant, which is added again.
			Assert.Equal(Path.Combine(@"C:\Program Files\QUADATO", "Electric"), l_Session.GetTargetPath("ESSSYSTEMROOT"));
			// SRM_INSTALLCOMMON is expected beside the stored system root's parent, under "Setup
			// Manager", even though it is not stored itself.
			Assert.Equal(Path.Combine(@"C:\Program Files\QUADATO", "Setup Manager"), l_Session.GetTargetPath("SRM_INSTALLCOMMON"));
			Assert.Equal(@"C:\Users\Public\QUADATO\Data", l_Session["ESSDATAROOTWRK"]);
			Assert.Equal(Path.Combine(@"C:\Users\Public\QUADATO\Settings", "Electric"), l_Session["ESSUSERSETTINGS"]);
			// What the registry lacks still comes from setup.xml.
			Assert.Equal(Path.Combine(Public, "QUADATO", "O_Data", "Electric"), l_Session["ESSDATAROOTINST"]);
		}

		[Fact]
		public void GetClientData_LaterVariantOverridesUntilThePackagesProductCode()
		{
			string l_Version = Hive.NewVersion();
			foreach (string l_Variant in new[] { "walk1", "walk2", "walk3" })
			{
				// The empty Properties keys come first, so Variants can list all three before any
				// values are set.
				Hive.Write(l_Variant, l_Version, "Properties");
			}
			// The walk takes the variants in the order that the registry lists them.
			string[] l_Order = Hive.Variants().Where(v => v.StartsWith("walk")).ToArray();
			Hive.Write(l_Order[0], l_Version, "Properties", "CompanyCode", "First", "Measurement", "metric");
			// Second carries the session's ProductCode, so the walk stops here. Third's "Third"
			// and "imperial" are never applied. The measurement stays "metric" from First, because
			// Second sets none.
			Hive.Write(l_Order[1], l_Version, "Properties", "CompanyCode", "Second", "ProductCode", "{PACKAGE}");
			Hive.Write(l_Order[2], l_Version, "Properties", "CompanyCode", "Third", "Measurement", "imperial");
			Session l_Session = ClientSession(l_Version);

			Client.GetClientData(l_Session);

			Assert.Equal("Second", l_Session["ESSCOMPANYCODE"]);
			Assert.Equal("metric", l_Session["MeasurementString"]);
		}

		[Fact]
		public void GetClientData_HelpVariantTakesThePlatformFolder()
		{
			// With id "30001" the system root is expected under Platform, and SRM_INSTALLCOMMON is
			// left empty.
			Session l_Session = ClientSession(Hive.NewVersion(), "30001");

			Client.GetClientData(l_Session);

			Assert.Equal(Path.Combine(ProgramFiles, "QUADATO", "Platform"), l_Session.GetTargetPath("ESSSYSTEMROOT"));
			Assert.Equal("", l_Session.GetTargetPath("SRM_INSTALLCOMMON"));
		}

		[Fact]
		public void GetClientConditionProperties_TakesStoredLanguagesAndPackageDataTypes()
		{
			string l_Version = Hive.NewVersion();
			// No DataTypes value is stored, so the expected "DOC;SYM" comes from the package's
			// setup.xml.
			Hive.Write("electric", l_Version, "Properties", "UILanguage", "1031;1036");
			Session l_Session = ClientSession(l_Version);

			Assert.Equal(ActionResult.Success, Client.GetClientConditionProperties(l_Session));

			Assert.Equal("1031;1036", l_Session["EssUiLanguages"]);
			Assert.Equal("1031;1036", l_Session["ESS_CMDUILANGUAGES"]);
			Assert.Equal("DOC;SYM", l_Session["EssDataTypes"]);
			Assert.Equal("DOC;SYM", l_Session["ESS_CMDDATATYPES"]);
		}

		[Fact]
		public void GetClientConditionProperties_WithoutStoredLanguageMapsTheUiCulture()
		{
			// de-AT is expected to give 1031, the German language id, rather than the culture's
			// own id.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
			Session l_Session = ClientSession(Hive.NewVersion());

			Client.GetClientConditionProperties(l_Session);

			Assert.Equal("1031", l_Session["EssUiLanguages"]);
			Assert.Equal("1031", l_Session["ESS_CMDUILANGUAGES"]);
		}

		[Fact]
		public void GetClientConditionProperties_StoredDashMeansNoDataTypes()
		{
			string l_Version = Hive.NewVersion();
			Hive.Write("electric", l_Version, "Properties", "UILanguage", "1036", "DataTypes", "-");
			Session l_Session = ClientSession(l_Version);
			// A new folder that does not exist leaves no package data to supply data types. The
			// preset "DOC" must therefore be cleared by the stored "-" alone.
			l_Session["SourceDir"] = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			l_Session["EssDataTypes"] = "DOC";

			Client.GetClientConditionProperties(l_Session);

			Assert.Equal("", l_Session["EssDataTypes"]);
			Assert.Equal("", l_Session["ESS_CMDDATATYPES"]);
		}

		/// <summary>
		/// The state after the dialogs: each choice sits in the property that SetServerData is
		/// expected to copy into an ESS_CMD property.
		/// </summary>
		static Session ChosenSession()
		{
			Session l_Session = new Session("ESSSYSTEMROOT");
			l_Session.SetTargetPath("ESSSYSTEMROOT", @"D:\QUADATO\Electric");
			l_Session["ESSUSERSETTINGS"] = @"D:\Settings\User";
			l_Session["ESSSTATIONSETTINGS"] = @"D:\Settings\Station";
			l_Session["ESSCOMPANYSETTINGS"] = @"D:\Settings\Company";
			l_Session["ESSDATAROOTINST"] = @"D:\O_Data\Electric";
			l_Session["ESSDATAROOTWRK"] = @"D:\Data";
			l_Session["ESSCOMPANYCODE"] = "ACME";
			l_Session["ESSMEASUREMENT"] = "imperial";
			l_Session["EssUiLanguages"] = "1033";
			l_Session["EssDataTypes"] = "DOC;SYM";
			return l_Session;
		}

		[Fact]
		public void SetServerData_PassesTheChoicesAndTheLocalFeatures()
		{
			Session l_Session = ChosenSession();
			// AVLng_de_DE and AVLng_fr_FR are local and give 1031;1036. AVLng_it_IT is absent and
			// dropped. These replace the chosen "1033".
			l_Session.Features.Add(new FeatureInfo("AVLng_de_DE", InstallState.Local));
			l_Session.Features.Add(new FeatureInfo("AVLng_fr_FR", InstallState.Local));
			l_Session.Features.Add(new FeatureInfo("AVLng_it_IT", InstallState.Absent));
			// Data_SYM is local and gives "SYM". Data_DOC is absent and is left out. Core matches
			// neither prefix.
			l_Session.Features.Add(new FeatureInfo("Data_SYM", InstallState.Local));
			l_Session.Features.Add(new FeatureInfo("Data_DOC", InstallState.Absent));
			l_Session.Features.Add(new FeatureInfo("Core", InstallState.Local));

			Assert.Equal(ActionResult.Success, Client.SetServerData(l_Session));

			Assert.Equal(@"D:\Settings\User", l_Session["ESS_CMDUSERSETTINGS"]);
			Assert.Equal(@"D:\Settings\Station", l_Session["ESS_CMDSTATIONSETTINGS"]);
			Assert.Equal(@"D:\Settings\Company", l_Session["ESS_CMDCOMPANYSETTINGS"]);
			Assert.Equal(@"D:\QUADATO\Electric", l_Session["ESS_CMDSYSTEMROOT"]);
			// ChosenSession sets nothing for this value, and it is expected empty.
			Assert.Equal("", l_Session["ESS_CMDDATACFGROOT"]);
			Assert.Equal(@"D:\O_Data\Electric", l_Session["ESS_CMDDATAROOT"]);
			Assert.Equal(@"D:\Data", l_Session["ESS_CMDDATAROOTWRK"]);
			Assert.Equal("ACME", l_Session["ESS_CMDCOMPANYCODE"]);
			Assert.Equal("1", l_Session["ESS_CMDONLINEHELP"]);
			Assert.Equal("imperial", l_Session["ESS_CMDMEASUREMENT"]);
			Assert.Equal("1031;1036", l_Session["ESS_CMDUILANGUAGES"]);
			Assert.Equal("SYM", l_Session["ESS_CMDDATATYPES"]);
		}

		[Fact]
		public void SetServerData_WithoutLanguageOrDataFeaturesPassesTheChosenLists()
		{
			Session l_Session = ChosenSession();
			// With no AVLng_ or Data_ feature, the expected lists are the chosen EssUiLanguages
			// and EssDataTypes unchanged.
			l_Session.Features.Add(new FeatureInfo("Core", InstallState.Local));

			Client.SetServerData(l_Session);

			Assert.Equal("1033", l_Session["ESS_CMDUILANGUAGES"]);
			Assert.Equal("DOC;SYM", l_Session["ESS_CMDDATATYPES"]);
		}

		[Fact]
		public void CheckCustomerCode_DropsFileNameCharactersAndReplacesQuadato()
		{
			// These actions use no directory, so the session is built with none.
			Session l_Session = new Session();
			// Dropping '/' leaves "Quadato". That name is replaced by "CustomerCode", and the
			// change is flagged "YES".
			l_Session["ESSCOMPANYCODE"] = "Qua/dato";

			Assert.Equal(ActionResult.Success, Client.CheckCustomerCode(l_Session));

			Assert.Equal("CustomerCode", l_Session["ESSCOMPANYCODE"]);
			Assert.Equal("YES", l_Session["EssCompanyCodeChanged"]);
		}

		[Fact]
		public void CheckCustomerCode_KeepsAValidCode()
		{
			Session l_Session = new Session();
			l_Session["ESSCOMPANYCODE"] = "ACME";

			Client.CheckCustomerCode(l_Session);

			Assert.Equal("ACME", l_Session["ESSCOMPANYCODE"]);
			Assert.Equal("NO", l_Session["EssCompanyCodeChanged"]);
		}

		[Fact]
		public void SetMeasurementFAndSetMeasurement_CopyEachWay()
		{
			Session l_Session = new Session();
			// SetMeasurementF copies ESSMEASUREMENT over ESSMEASUREMENTF, and SetMeasurement
			// copies the other way. Each also sets MeasurementString to the copied value.
			l_Session["ESSMEASUREMENT"] = "metric";
			l_Session["ESSMEASUREMENTF"] = "imperial";

			Assert.Equal(ActionResult.Success, Client.SetMeasurementF(l_Session));
			Assert.Equal("metric", l_Session["ESSMEASUREMENTF"]);
			Assert.Equal("metric", l_Session["MeasurementString"]);

			l_Session["ESSMEASUREMENTF"] = "imperial";
			Assert.Equal(ActionResult.Success, Client.SetMeasurement(l_Session));
			Assert.Equal("imperial", l_Session["ESSMEASUREMENT"]);
			Assert.Equal("imperial", l_Session["MeasurementString"]);
		}
	}
}
