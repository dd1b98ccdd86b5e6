/*
 * Holds a fixed, process-wide table of patch rules for the installer's settings XML files, keyed
 * by the strings "1" to "91". The static constructor runs before either accessor can be used, so
 * callers always see the finished table. sGetTable hands out the shared dictionary itself, while
 * sGetElement looks up one key and returns its rule list, or null when the key is absent. Each
 * rule list has four strings in a fixed order: a mode, a replace rule (an empty string when
 * unused), an XPath to one Setting element, and a value rule whose parts are separated by
 * semicolons.
 */
using System;
using System.Collections.Generic;

namespace Quadato.Installer.Configurations {
	/// <summary>
	/// Tabelle der Patch-Einträge, mit denen die Einstellungs-XML-Dateien bei der Installation angepasst werden
	/// </summary>
	internal static class PatchTable {

		/// <summary>
		/// Shared by every caller for the life of the process. It is written once, at the end of
		/// the static constructor, and nothing else in this class writes to it. Keys are decimal
		/// numbers stored as strings, and each value is a four-part rule list.
		/// </summary>
		private static Dictionary<string,List<string>> m_PatchTable;



		/// <summary>
		/// Funktion zum Abruf der PatchTable
		/// </summary>
		/// <returns></returns>
		public static Dictionary<string,List<string>> sGetTable(){
			// Returns the dictionary instance itself, not a copy. A caller that adds, removes or
			// edits entries therefore changes what every later call to sGetTable or sGetElement
			// sees.
			return m_PatchTable;
		}


		/// <summary>
		/// Mit dieser Funktion wird ein Element der PatchTable gezielt abgerufen
		/// </summary>
		/// <param name="key">Zugehöriger Key dann zu Element.List&lt;string&gt;</param>
		/// <returns></returns>
		public static List<string> sGetElement(string key){
			// Starts as null. TryGetValue also sets it to null when the key is absent, so a key
			// such as "92" comes back as null rather than as an exception, and callers must check
			// for null before reading the four parts.
			List<string> l_Value = null;
			// The try covers only the lookup, so the only error it can catch comes from
			// TryGetValue itself.
			try {
				// The bool result of TryGetValue is ignored, and only the out value is used. A
				// null key makes Dictionary throw ArgumentNullException, which the catch below
				// turns into a plain Exception.
				m_PatchTable.TryGetValue(key, out l_Value);
			} catch(Exception ex){
				// The original error is kept as the inner exception, so its type and stack trace
				// survive. For a null key, the message ends in "invalid key " with nothing after
				// it, because concatenating null adds an empty string.
				throw new Exception("class PatchTable.sGetElement invalid key " + key, ex);
			}
			// This is the list stored in the table, not a copy, so changing it changes that entry
			// for all later lookups through either accessor.
			return l_Value;
		}


		/// <summary>Initialization <see cref="PatchTable"/>.</summary>
		static PatchTable() {
			// The table is built in a local and assigned to m_PatchTable only after the last Add.
			// Add throws ArgumentException on a duplicate key, so repeating a number here would
			// make the type fail to initialise, and every later use of PatchTable would then throw
			// TypeInitializationException.
			Dictionary<string, List<string>> l_Table = new Dictionary<string, List<string>>();
			// Entries 1 to 3 share one shape: mode ChangeExisting, an empty replace rule, and an
			// XPath down CAT, MOD, LEV1 and LEV2 to one Setting selected by its name attribute.
			// Each value rule reads a single named property; COMPANY, USER and STATION each have
			// their own property.
			l_Table.Add("1", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'XML\']/Setting[@name=\'COMPANY\']","Value:Property=EssSettingsCompany"});
			l_Table.Add("2", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'XML\']/Setting[@name=\'USER\']","Value:Property=EssSettingsUser"});
			l_Table.Add("3", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'XML\']/Setting[@name=\'STATION\']","Value:Property=EssSettingsStation"});
			// Entries 4 and 5 write the same property, ESSDATAROOTWRK, into two different
			// settings, QUADATO_DATA_1 and QUADATO_DATA_2.
			l_Table.Add("4", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'DATA\']/Setting[@name=\'QUADATO_DATA_1\']","Value:Property=ESSDATAROOTWRK"});
			l_Table.Add("5", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'DATA\']/Setting[@name=\'QUADATO_DATA_2\']","Value:Property=ESSDATAROOTWRK"});
			// This is the first entry with mode ChangeOrCreate instead of ChangeExisting. Its
			// value rule starts with Function:UncPath and then names the property that function
			// takes, ESSDATAROOTWRK, the same source as entries 4 and 5.
			l_Table.Add("6", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'DATA\']/Setting[@name=\'QUADATO_DATA_UNC\']","Function:UncPath;Property=ESSDATAROOTWRK"});
			l_Table.Add("7", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'DOWNLOAD\']/Setting[@name=\'Path\']","Value:Property=SRM_DOWNLOAD"});
			// Entries 7 and 8 pair up like 5 and 6: one setting takes SRM_DOWNLOAD as it is, and
			// the other takes it through Function:UncPath.
			l_Table.Add("8", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'PATH\']/LEV2[@name=\'DOWNLOAD\']/Setting[@name=\'Path_UNC\']","Function:UncPath;Property=SRM_DOWNLOAD"});
			// This and entries 17 and 18 take FirstOfQuadatoLanguages from EssUiLanguages. Entry
			// 19 applies DefaultQuadatoLanguage to the same property.
			l_Table.Add("9", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'GUI\']/Setting[@name=\'LANGUAGE\']","Function:FirstOfQuadatoLanguages;Property=EssUiLanguages"});
			// Unlike the other Function rules, AllQuadatoLanguages names no property, so this
			// value rule has only one part.
			l_Table.Add("10", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'GUI\']/Setting[@name=\'SETUP_LANGUAGES\']","Function:AllQuadatoLanguages"});
			// Entries 11 to 14 go back to plain Value:Property rules. The company code
			// ESSCOMPANYCODE written here is also used as a folder part in most PathCombine rules
			// below.
			l_Table.Add("11", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'LICENSE\']/Setting[@name=\'COMPANY\']","Value:Property=ESSCOMPANYCODE"});
			l_Table.Add("12", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'LICENSE\']/Setting[@name=\'PRODUCTVERSION\']","Value:Property=EssVarianteExternalVersion"});
			// Entries 13 and 14 sit directly under MOD with no LEV step. Across the table, an
			// XPath has anywhere from zero to four LEV steps before its Setting.
			l_Table.Add("13", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'AF\']/Setting[@name=\'ApplicationModifier\']","Value:Property=EssVarianteInternalName"});
			l_Table.Add("14", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'AF\']/Setting[@name=\'ProductName\']","Value:Property=EssVarianteExternalName"});
			// This is the first entry with a replace rule. It pairs the property ESSDATAROOTWRK
			// with the text $(QUADATO_DATA)\. The C# escape "\\" is a single backslash, so the
			// text ends in one backslash. The value rule lists its path parts in order: a
			// property, a Translate part, then a property. Every entry below that combines
			// ESSDATAROOTWRK with Translate carries this same replace rule.
			l_Table.Add("15", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'INSTALL\']/MOD[@name=\'UserRights\']/LEV1[@name=\'Database\']/Setting[@name=\'Path\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Administration;Property=ESSCOMPANYCODE"});
			// The LEV2 name is the placeholder %EssProductVersionXml%, set off by percent signs,
			// rather than a fixed name. The value rule has only a Text part, so the literal $(CFG)
			// is written instead of any property's value.
			l_Table.Add("16", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'INSTALL\']/MOD[@name=\'UserRights\']/LEV1[@name=\'Database\']/LEV2[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Path\']","Value:Text=$(CFG)"});
			// Entries 17 to 19 switch the category from INSTALL to USER while keeping the SYSTEM
			// module and the GUI level used by entries 9 and 10.
			l_Table.Add("17", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'GUI\']/Setting[@name=\'HELP_LANGUAGE\']","Function:FirstOfQuadatoLanguages;Property=EssUiLanguages"});
			l_Table.Add("18", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'GUI\']/Setting[@name=\'LANGUAGE\']","Function:FirstOfQuadatoLanguages;Property=EssUiLanguages"});
			l_Table.Add("19", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'GUI\']/Setting[@name=\'ALTERNATIVE_LANGUAGE\']","Function:DefaultQuadatoLanguage;Property=EssUiLanguages"});
			// EssOnlineHelp is written as it is, through a plain Value rule with no replace rule.
			l_Table.Add("20", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'GUI\']/Setting[@name=\'HELP_MODE\']","Value:Property=EssOnlineHelp"});
			// Entries 21 to 24 repeat the pattern of entry 15 for the USER Pathnames settings.
			// They use the same replace rule and the same three-part path, with only the Translate
			// word in the middle changing.
			l_Table.Add("21", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/Setting[@name=\'Scripts\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Scripts;Property=ESSCOMPANYCODE"});
			l_Table.Add("22", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/Setting[@name=\'ExternalDocuments\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Documents;Property=ESSCOMPANYCODE"});
			l_Table.Add("23", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/Setting[@name=\'Scheme\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Schemes;Property=ESSCOMPANYCODE"});
			l_Table.Add("24", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/Setting[@name=\'XML\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Xml;Property=ESSCOMPANYCODE"});
			// The Text part holds a backslash, here "Scripts\QUADATO" after escaping, so one part
			// can stand for two folder levels. The Property parts come first, in the order listed.
			l_Table.Add("25", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/LEV2[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Scripts\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Scripts\\QUADATO"});
			// Entries 25 to 28 mirror 21 to 24 setting by setting. Each uses the same Setting name
			// one level deeper, under the %EssProductVersionXml% placeholder, with ChangeOrCreate
			// instead of ChangeExisting, no replace rule, ESSDATAROOTINST in place of
			// ESSDATAROOTWRK, and a literal Text part in place of Translate.
			l_Table.Add("26", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/LEV2[@name=\'%EssProductVersionXml%\']/Setting[@name=\'ExternalDocuments\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Documents\\QUADATO"});
			l_Table.Add("27", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/LEV2[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Scheme\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Schemes\\QUADATO"});
			l_Table.Add("28", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Pathnames\']/LEV2[@name=\'%EssProductVersionXml%\']/Setting[@name=\'XML\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=XML\\QUADATO"});
			// Entries 29 to 43 apply the entry 15 pattern to the TrDMProject Masterdata Pathnames
			// settings. The Translate word need not match the Setting name: Articles uses Parts
			// and Contour uses Outlines. A Translate value may also contain a space, as Function
			// definition does.
			l_Table.Add("29", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Articles\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Parts;Property=ESSCOMPANYCODE"});
			l_Table.Add("30", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'FctDefs\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Function definition;Property=ESSCOMPANYCODE"});
			l_Table.Add("31", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Forms\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Forms;Property=ESSCOMPANYCODE"});
			l_Table.Add("32", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Frames\']","PathCombine:Property=ESSDATAROOTWRK;Translate=PlotFrames;Property=ESSCOMPANYCODE"});
			l_Table.Add("33", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Images\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Images;Property=ESSCOMPANYCODE"});
			l_Table.Add("34", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Macros\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Macros;Property=ESSCOMPANYCODE"});
			l_Table.Add("35", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Projects\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Projects;Property=ESSCOMPANYCODE"});
			l_Table.Add("36", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Symbols\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Symbols;Property=ESSCOMPANYCODE"});
			l_Table.Add("37", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Translations\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Translation;Property=ESSCOMPANYCODE"});
			l_Table.Add("38", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'SymbolMacros\']","PathCombine:Property=ESSDATAROOTWRK;Translate=SymbolMacros;Property=ESSCOMPANYCODE"});
			l_Table.Add("39", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Templates\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Templates;Property=ESSCOMPANYCODE"});
			l_Table.Add("40", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Revisions\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Revisions;Property=ESSCOMPANYCODE"});
			l_Table.Add("41", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'DXFDWG\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Dxf;Property=ESSCOMPANYCODE"});
			l_Table.Add("42", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'MechanicalModels\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Mechanical models;Property=ESSCOMPANYCODE"});
			l_Table.Add("43", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/Setting[@name=\'Contour\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Outlines;Property=ESSCOMPANYCODE"});
			// Entries 44 to 58 mirror 29 to 43 in the same order. The placeholder sits at LEV3
			// here because the fixed path already uses LEV1 and LEV2. Each literal folder ends in
			// \QUADATO after escaping.
			l_Table.Add("44", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Articles\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Parts\\QUADATO"});
			l_Table.Add("45", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'FctDefs\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Function definition\\QUADATO"});
			l_Table.Add("46", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Forms\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Forms\\QUADATO"});
			l_Table.Add("47", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Frames\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=PlotFrames\\QUADATO"});
			l_Table.Add("48", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Images\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Images\\QUADATO"});
			l_Table.Add("49", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Macros\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Macros\\QUADATO"});
			l_Table.Add("50", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Projects\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Projects\\QUADATO"});
			l_Table.Add("51", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Symbols\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Symbols\\QUADATO"});
			l_Table.Add("52", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Translations\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Translation\\QUADATO"});
			l_Table.Add("53", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'SymbolMacros\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=SymbolMacros\\QUADATO"});
			l_Table.Add("54", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Templates\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Templates\\QUADATO"});
			l_Table.Add("55", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Revisions\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Revisions\\QUADATO"});
			// The literal folder here is DXF_DWG, while its partner, entry 41, translates Dxf, so
			// the two sides of a pair do not always use the same word.
			l_Table.Add("56", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'DXFDWG\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=DXF_DWG\\QUADATO"});
			l_Table.Add("57", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'MechanicalModels\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Mechanical models\\QUADATO"});
			l_Table.Add("58", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'TrDMProject\']/LEV1[@name=\'Masterdata\']/LEV2[@name=\'Pathnames\']/LEV3[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Contour\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Outlines\\QUADATO"});
			// Entries 59 to 63 apply the entry 15 pattern to the PPEDb module, whose settings sit
			// directly under MOD with no LEV step.
			l_Table.Add("59", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/Setting[@name=\'FolderMD\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Ppe;Property=ESSCOMPANYCODE"});
			// A value rule can have more than three parts. Here a second Translate part, Ppe,
			// follows the company code and adds one more folder level after it.
			l_Table.Add("60", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/Setting[@name=\'FolderLists\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Schemes;Property=ESSCOMPANYCODE;Translate=Ppe"});
			l_Table.Add("61", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/Setting[@name=\'FolderForms\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Forms;Property=ESSCOMPANYCODE;Translate=Ppe"});
			l_Table.Add("62", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/Setting[@name=\'FolderDWG\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Dxf;Property=ESSCOMPANYCODE"});
			// Part kinds can be mixed freely: after the company code comes the literal Text part
			// Hookups, which is used as written rather than translated.
			l_Table.Add("63", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/Setting[@name=\'FolderMacros\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Macros;Property=ESSCOMPANYCODE;Text=Hookups"});
			// Entries 64 to 68 mirror 59 to 63. The placeholder sits at LEV1 because PPEDb has no
			// fixed LEV steps of its own.
			l_Table.Add("64", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'FolderMD\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=PPE\\QUADATO"});
			// After escaping, this Text part holds two backslashes and covers three folder levels
			// in one part. It follows the same order as entry 60's Schemes, company code and Ppe,
			// with the literal QUADATO in the company code's place.
			l_Table.Add("65", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'FolderLists\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Schemes\\QUADATO\\PPE"});
			l_Table.Add("66", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'FolderForms\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Forms\\QUADATO\\PPE"});
			l_Table.Add("67", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'FolderDWG\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=DXF_DWG\\QUADATO"});
			l_Table.Add("68", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'USER\']/MOD[@name=\'PPEDb\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'FolderMacros\']","PathCombine:Property=ESSDATAROOTINST;Property=EssVarianteInternalVersion;Text=Macros\\QUADATO\\Hookups"});
			// Entries 69 and 70 address the COMPANY and STATION categories, each with a Setting
			// directly under MOD and a plain Value rule.
			l_Table.Add("69", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'COMPANY\']/MOD[@name=\'XSettingsServices\']/Setting[@name=\'AutoRegisterAddonPath\']","Value:Property=ESSAUTOREGISTERADDONPATH"});
			// The MasterdataLanguage setting takes the property MeasurementString as it is.
			l_Table.Add("70", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'STATION\']/MOD[@name=\'SYSTEM\']/Setting[@name=\'MasterdataLanguage\']","Value:Property=MeasurementString"});
			// This PathCombine has a Property part followed by a Text part: CFG gives the folder
			// and install.xml the last element. This entry and entry 73 name the same XPath, the
			// XMLPath setting under the placeholder level; entry 73 writes CFG alone.
			l_Table.Add("71", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'XMLPath\']","PathCombine:Property=CFG;Text=install.xml"});
			l_Table.Add("72", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'Version\']","Value:Property=EssVarianteInternalVersion"});
			l_Table.Add("73", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'%EssProductVersionXml%\']/Setting[@name=\'XMLPath\']","Value:Property=CFG"});
			// Entries 74 to 80 are all ChangeOrCreate under STATION. They fill folder settings
			// from TAPITEST, BIN, TUNITTEST and TUITEST through plain Value rules.
			l_Table.Add("74", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'PS\']/LEV1[@name=\'EplApiTest\']/Setting[@name=\'ApitestDataFolder\']","Value:Property=TAPITEST"});
			l_Table.Add("75", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'PS\']/LEV1[@name=\'EplApiTest\']/Setting[@name=\'ApitestModuleFolder\']","Value:Property=BIN"});
			// Entries 76, 77 and 79 all take the same property, TUNITTEST, and entries 75 and 78
			// both take BIN.
			l_Table.Add("76", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'TestMain\']/LEV1[@name=\'ETestManager\']/Setting[@name=\'ManualUnittestDataFolder\']","Value:Property=TUNITTEST"});
			l_Table.Add("77", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'TestMain\']/LEV1[@name=\'ETestManager\']/Setting[@name=\'UnittestDataFolder\']","Value:Property=TUNITTEST"});
			l_Table.Add("78", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'TestMain\']/LEV1[@name=\'ETestManager\']/Setting[@name=\'UnittestModuleFolder\']","Value:Property=BIN"});
			l_Table.Add("79", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'TestMain\']/LEV1[@name=\'ETestManager\']/Setting[@name=\'UnittestData2Folder\']","Value:Property=TUNITTEST"});
			l_Table.Add("80", new List<string>{"Mode:ChangeOrCreate","","//CAT[@name=\'STATION\']/MOD[@name=\'TestMain\']/LEV1[@name=\'ETestManager\']/Setting[@name=\'UitestDataFolder\']","Value:Property=TUITEST"});
			// Entries 81 to 91 return to the INSTALL category. From entry 82 on, the XPaths are
			// the deepest in the table, with LEV1 to LEV4 before the Setting.
			l_Table.Add("81", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'SystemConfiguration\']/Setting[@name=\'Path\']","Value:Property=ESSCONFIGURATIONPATH"});
			// Entries 82 to 86 fill the Data settings of the Standard scheme. Entries 87 to 91
			// repeat them one for one under InternalRefDefScheme, and the two groups differ only
			// in the LEV3 name.
			l_Table.Add("82", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'Standard\']/LEV4[@name=\'Data\']/Setting[@name=\'UserSettingsPath\']","Value:Property=EssSettingsUser"});
			l_Table.Add("83", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'Standard\']/LEV4[@name=\'Data\']/Setting[@name=\'StationSettingsPath\']","Value:Property=EssSettingsStation"});
			// EssSettingsUser, EssSettingsStation and EssSettingsCompany here are the same
			// properties that entries 1 to 3 write, so one property value lands in several
			// settings.
			l_Table.Add("84", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'Standard\']/LEV4[@name=\'Data\']/Setting[@name=\'CompanySettingsPath\']","Value:Property=EssSettingsCompany"});
			l_Table.Add("85", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'Standard\']/LEV4[@name=\'Data\']/Setting[@name=\'QuadatoDataPath\']","Value:Property=ESSDATAROOTWRK"});
			// This repeats entry 15's replace and value rules exactly, so RightsDbPath gets the
			// same Administration folder under the company code as the UserRights Database path.
			l_Table.Add("86", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'Standard\']/LEV4[@name=\'Data\']/Setting[@name=\'RightsDbPath\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Administration;Property=ESSCOMPANYCODE"});
			l_Table.Add("87", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'InternalRefDefScheme\']/LEV4[@name=\'Data\']/Setting[@name=\'UserSettingsPath\']","Value:Property=EssSettingsUser"});
			l_Table.Add("88", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'InternalRefDefScheme\']/LEV4[@name=\'Data\']/Setting[@name=\'StationSettingsPath\']","Value:Property=EssSettingsStation"});
			l_Table.Add("89", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'InternalRefDefScheme\']/LEV4[@name=\'Data\']/Setting[@name=\'CompanySettingsPath\']","Value:Property=EssSettingsCompany"});
			l_Table.Add("90", new List<string>{"Mode:ChangeExisting","","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'InternalRefDefScheme\']/LEV4[@name=\'Data\']/Setting[@name=\'QuadatoDataPath\']","Value:Property=ESSDATAROOTWRK"});
			l_Table.Add("91", new List<string>{"Mode:ChangeExisting","Replace:Property=ESSDATAROOTWRK;Text=$(QUADATO_DATA)\\","//CAT[@name=\'INSTALL\']/MOD[@name=\'SYSTEM\']/LEV1[@name=\'Configuration\']/LEV2[@name=\'SystemConfiguration\']/LEV3[@name=\'InternalRefDefScheme\']/LEV4[@name=\'Data\']/Setting[@name=\'RightsDbPath\']","PathCombine:Property=ESSDATAROOTWRK;Translate=Administration;Property=ESSCOMPANYCODE"});
			// The finished table is published in one assignment, and nothing in this class
			// replaces it afterwards.
			m_PatchTable = l_Table;
		}
	}

}
