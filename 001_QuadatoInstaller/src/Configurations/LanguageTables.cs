/*
 * Resolves numeric locale IDs, held as decimal strings such as "3079", to one of the languages
 * that has captions, then serves those captions and culture-style names. Three tables are built
 * once by the static constructor and shared by every member. A caller first passes a raw locale ID
 * through sQuadatoLanguage, which maps it via m_LanguageMapping or falls back to
 * m_DefaultLanguage. The result is the key that sTranslate, sExternalDescriptions and
 * sLanguageNames expect, so skipping that step turns regional IDs into failed lookups. The two
 * list properties enumerate the caption languages and derive their names from the framework's
 * culture data, using m_LanguageName only as a fallback.
 */
using System;
using System.Collections.Generic;

namespace Quadato.Installer.Configurations
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. Being static, it has
    /// no instances; all state lives in the three tables and the default ID. Each public member
    /// reads those tables, so the first call to any of them triggers the static constructor below.
    /// If that constructor throws, for example on a key duplicated inside one of the initializers,
    /// every later access fails with TypeInitializationException instead of returning data.
    /// </summary>
    static class LanguageTables
    {
        /// <summary>
        /// Fallback language for sQuadatoLanguage when a locale is not in the mapping. It must stay
        /// a key of m_ExternalDescriptions and of m_LanguageName. Otherwise sTranslate and
        /// sLanguageNames fail for every unmapped locale instead of falling back.
        /// </summary>
        private static string m_DefaultLanguage = "1033";
        /// <summary>
        /// Caption tables keyed first by language ID and then by caption key; for instance the
        /// "1031" entry maps "Projects" to "Projekte". The outer keys decide which languages count
        /// as available in sAvailableLangIds, and they are the only valid targets for values of
        /// m_LanguageMapping. Both levels use the default string comparer, so matching is exact and
        /// case-sensitive: "projects" or "1031 " finds nothing. The language tables share keys such
        /// as "ELK_Open", "ELK_Prog" and "Outlines". A key added to one language must be added to
        /// the others too, or sTranslate returns null for that language.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> m_ExternalDescriptions;
        /// <summary>
        /// Maps each supported locale ID, whether primary or regional, to the ID of the caption
        /// language used for it. For example "2064" maps to "1040", and "1040" maps to itself. Only
        /// sQuadatoLanguage reads it, so editing it changes which captions and which name
        /// sLanguageNames produce. It does not change what sLanguageName returns for a raw ID,
        /// because that method reads m_LanguageName directly.
        /// </summary>
        private static Dictionary<string, string> m_LanguageMapping;
        /// <summary>
        /// Maps locale IDs to culture-style names, using the same keys as m_LanguageMapping, e.g.
        /// "2055" to "de_CH". It is the direct source for sLanguageName and, through it, for
        /// sLanguageNames. sAvailableQuadatoLangNames reads it only when the framework rejects an
        /// ID, so each key of m_ExternalDescriptions must also be listed here for that fallback to
        /// succeed.
        /// </summary>
        private static Dictionary<string, string> m_LanguageName;

        /// <summary>
        /// Lists the outer keys of m_ExternalDescriptions, that is the languages that have
        /// captions, in the dictionary's enumeration order. A new array is built on every read, so
        /// callers may sort or change it without touching the table. The cost is a full enumeration
        /// each time the property is read.
        /// </summary>
        public static string[] sAvailableLangIds
        {
            // No caching: each read reflects the table's current keys. This matters only if
            // something adds languages to m_ExternalDescriptions after construction, which nothing
            // shown does.
            get
            {
                // Collecting into a list and converting it once fixes the order for this call.
                // sAvailableQuadatoLangNames relies on that fixed order to keep its names at the
                // same indexes as these IDs.
                List<string> lIds = new List<string>();
                // Only the key of each pair is used and the caption dictionaries themselves are
                // not inspected. A language therefore appears here even if its caption table were
                // empty or lacked some keys.
                foreach (KeyValuePair<string, Dictionary<string, string>> getId in m_ExternalDescriptions)
                {
                    // Keys are added exactly as stored, so the strings stay in decimal form such
                    // as "2070". They are not converted to numbers.
                    lIds.Add(getId.Key);
                }
                // The length equals the number of outer keys in m_ExternalDescriptions, which is
                // 19 with the tables as built. Adding a language block in the constructor raises
                // it by one; adding only a mapping entry does not.
                return lIds.ToArray();
            }
        }

        /// <summary>
        /// Culture names for the languages in sAvailableLangIds, at the same index, with '_'
        /// instead of '-'. Example: "1033" -&gt; culture "en-US" -&gt; "en_US". These are computed
        /// by the framework and read m_LanguageName only for an ID that the framework does not
        /// know, so the two can differ for the same ID.
        /// </summary>
        public static string[] sAvailableQuadatoLangNames
        {
            // Rebuilt on every read. Each ID goes through the framework's culture lookup, so the
            // result can vary with the culture data of the runtime the installer runs on. The
            // fallback path gives the same answer on every runtime, because it only reads
            // m_LanguageName.
            get
            {
                // Taking the array once and iterating over that copy keeps index i of the result
                // tied to index i of sAvailableLangIds for this call. Reading the property a
                // second time inside the loop would cost another enumeration per ID.
                string[] lLangIds = sAvailableLangIds;
                // Exactly one name is added per ID, because both branches below assign name before
                // the Add. The result therefore never has fewer or more entries than there are
                // caption languages.
                List<string> lQuadatoLangNames = new List<string>();
                // The loop visits the IDs in the order sAvailableLangIds returned. No entry is
                // skipped, so a failure on any single ID stops the whole property, as the catch
                // below shows.
                foreach (string langId in lLangIds)
                {
                    // Every key must be a decimal integer. Convert.ToInt32 throws FormatException
                    // otherwise. An ID the system does not know, such as 1034 (Spanish, traditional
                    // sort) under Mono, takes its name from m_LanguageName.
                    String name;
                    // Only CultureNotFoundException is caught. A FormatException from
                    // Convert.ToInt32 or a KeyNotFoundException from the fallback lookup leaves
                    // the property and reaches the caller, so one bad key makes the whole read
                    // fail rather than dropping that entry.
                    try
                    {
                        // Convert.ToInt32 turns the decimal string into the numeric locale ID that
                        // GetCultureInfo takes, e.g. "1046" becomes 1046. GetCultureInfo returns a
                        // read-only culture and throws CultureNotFoundException when the runtime
                        // does not know the ID, which sends that ID to the catch branch.
                        System.Globalization.CultureInfo langInfo = System.Globalization.CultureInfo.GetCultureInfo(Convert.ToInt32(langId));
                        // Passing the name through CreateSpecificCulture guarantees a
                        // region-qualified name. A specific name such as "pt-BR" comes back
                        // unchanged, while a neutral name would be expanded to a default specific
                        // culture. If this call throws CultureNotFoundException, the same catch
                        // handles it and the table name is used instead.
                        name = System.Globalization.CultureInfo.CreateSpecificCulture(langInfo.Name).Name;
                    }
                    catch (System.Globalization.CultureNotFoundException)
                    {
                        // Unlike TryGetValue, the indexer throws KeyNotFoundException for a
                        // missing ID, so this fallback works only for IDs listed in
                        // m_LanguageName. Each caption language of the shown tables is listed
                        // there; for example "1034" yields "es_ES".
                        name = m_LanguageName[langId];
                    }
                    // Normalises both branches to the underscore form that m_LanguageName mostly
                    // uses. "pt-BR" from the framework becomes "pt_BR", and a table name that
                    // already uses underscores passes through unchanged.
                    name = name.Replace('-', '_');
                    // Appending in loop order keeps this name at the same index as langId in
                    // lLangIds. Callers can pair the two arrays by position.
                    lQuadatoLangNames.Add(name);
                }
                // A fresh array per read, so callers cannot change later results through it. Its
                // length matches the sAvailableLangIds array read at the start of this getter.
                return lQuadatoLangNames.ToArray();
            }
        }
        /// <summary>
        /// Locale ID used when sQuadatoLanguage finds no mapping; see m_DefaultLanguage.
        /// </summary>
        public static string sDefaultLanguageId
        {
            // Returns the field itself. sQuadatoLanguage reads the same field, so this value
            // always equals the result of a lookup that found no mapping.
            get { return m_DefaultLanguage; }
        }
        /// <summary>
        /// Returns the caption dictionary stored for a language ID, or null when the ID is not an
        /// outer key. The returned object is the one held in m_ExternalDescriptions, not a copy, so
        /// adding or changing entries through it changes what every later sTranslate call sees.
        /// Only caption-language IDs work here: a regional ID such as "3079" returns null, so map
        /// it with sQuadatoLanguage first. A null key makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public static Dictionary<string, string> sExternalDescriptions(string key)
        {
            Dictionary<string, string> actualDescriptions = new Dictionary<string, string>();
            // TryGetValue assigns its out argument on both outcomes: the stored dictionary on a
            // hit, null on a miss. Its bool result is ignored, so the null is the only way a
            // caller learns the language is unknown.
            m_ExternalDescriptions.TryGetValue(key, out actualDescriptions);
            return actualDescriptions;
        }

        /// <summary>
        /// Looks up one caption for one language ID. The ID must be a key of
        /// m_ExternalDescriptions, not a raw regional locale, so pass it through sQuadatoLanguage
        /// first. An unknown or null language ends up in the catch block and is rethrown with both
        /// values in the message. A key missing from a known language returns null, not
        /// string.Empty, because TryGetValue resets the out value.
        /// </summary>
        public static string sTranslate(string lng, string key)
        {
            string wert = string.Empty;
            // The try wraps both lookups, so each failure surfaces as one exception type that
            // carries both inputs. A null caption key, rejected by TryGetValue on a known
            // language, also lands in the catch.
            try
            {
                // Worked example: sTranslate("1036", "PlotFrames") gets the "1036" table here and
                // returns "Cartouches". sTranslate("2060", "PlotFrames") gets null, because "2060"
                // is only a mapping key, and fails on the next line.
                Dictionary<string, string> dic = sExternalDescriptions(lng);
                // Case and spacing matter for the caption key. "Outlines" is found, but "outlines"
                // is not and yields null without any exception. Keys containing spaces, such as
                // "Function definition" and "Mechanical models", must be passed exactly as they
                // are written in the tables.
                dic.TryGetValue(key, out wert);

            }
            catch (Exception ex)
            {
                // The caught exception is kept as InnerException, so the actual cause stays
                // visible: a NullReferenceException for an unknown language or an
                // ArgumentNullException for a null key. A null argument shows up as nothing inside
                // the message, because string concatenation treats null as empty.
                throw new Exception("class LanguageTables.sTranslate invalid key " + key + " for language " + lng, ex);
            }
            // On success this is the stored caption string, or null for a key missing from a known
            // language. Callers that display or write it should be ready for null.
            return wert;
        }

        /// <summary>
        /// Turns any locale ID into the key of a caption table. A mapped ID yields its mapping
        /// value; any other non-null ID yields m_DefaultLanguage. Traced through the table: "3079"
        /// gives "1031", "2072" gives "1048", "1041" gives "1041", and "9999" gives "1033". With
        /// the shown tables every result is an outer key of m_ExternalDescriptions, so it can go
        /// straight into sTranslate. A null key is not sent to the default, because TryGetValue
        /// throws ArgumentNullException.
        /// </summary>
        public static string sQuadatoLanguage(string key)
        {
            // The initial null is overwritten in both branches below, so it never reaches the
            // caller.
            string value = null;
            // TryGetValue sets value to null on a miss, so the assignment below is what supplies
            // the fallback. The match is exact and case-sensitive on the whole string, so "3079 "
            // with a trailing space also falls back to "1033".
            if (m_LanguageMapping.TryGetValue(key, out value) == false)
            {
                // Falling back instead of throwing lets the installer run on locales the table
                // lacks. All of them then get the same captions and, through sLanguageNames, the
                // same name as the default ID.
                value = m_DefaultLanguage;
            }
            // The returned ID is one of the mapping values or the default. It is never the raw
            // input unless that input maps to itself, as "1029" does.
            return value;
        }

        /// <summary>
        /// Returns the stored name for a raw locale ID without mapping it first, so regional IDs
        /// keep their own name. For example "3084" gives "fr_CA" here, while sLanguageNames gives
        /// "fr_FR" for it. With minus set to true, underscores become hyphens, e.g. "2057" gives
        /// "en_GB" and then "en-GB", the form CultureInfo uses. An ID missing from m_LanguageName
        /// yields null when minus is false. With minus true the ID must be present, because Replace
        /// is called on the looked-up name.
        /// </summary>
        public static string sLanguageName(string key, bool minus = false)
        {
            // Starts as null so that a miss below leaves a defined result.
            string name = null;
            // The bool result is not checked. A missing ID reaches the caller only as a null name,
            // and the table itself is never changed here.
            m_LanguageName.TryGetValue(key, out name);
            // The flag is optional and defaults to false, so existing callers get the stored
            // underscore form unless they ask otherwise.
            if (minus)
            {
                // Replace swaps every underscore, not just the first. The stored names hold at
                // most one, so "zh_CN" simply becomes "zh-CN".
                name = name.Replace('_', '-');
            }
            // The string returned is the stored one or its replaced copy. Strings are immutable,
            // so callers cannot alter the table through it.
            return name;
        }
        /// <summary>
        /// delivers names separated by ;
        /// </summary>
        public static string sLanguageNames(string keys)
        {
            // Builds a semicolon-separated list of names from a semicolon-separated list of locale
            // IDs, one name per input part and in input order. Each ID goes through
            // sQuadatoLanguage first, so the names are those of caption languages rather than of
            // the regions asked for: "3079;2058;1041" gives "de_DE;es_ES;ja_JP". Duplicates are
            // kept, so "1031;2055" gives "de_DE;de_DE".
            string allNames = string.Empty;
            // Split does not trim, so spaces become part of an ID and make it miss the mapping:
            // "1031; 1036" gives "de_DE;en_US". An empty part, as produced by a trailing ';', also
            // falls back, so "1040;" gives "it_IT;en_US". A null keys argument throws
            // NullReferenceException here.
            string[] ids = keys.Split(';');
            // One output part is produced per element of ids, including empty or unknown ones, so
            // the output always has as many parts as the input.
            foreach (string id in ids)
            {
                // Mapping first keeps the next lookup from missing. Every value sQuadatoLanguage
                // can return is a key of m_LanguageName, so sLanguageName finds a name for each
                // part and is never called with minus set.
                string key = sQuadatoLanguage(id);
                // The separator goes before each part except the first. A single ID produces no
                // ';' at all, and n IDs produce n - 1 separators.
                if (allNames.Length > 0)
                    allNames += ";";

                // The default minus value keeps the underscore form, so the output matches the
                // stored names such as "sv_SE" rather than "sv-SE".
                allNames += sLanguageName(key);
            }
            // Built by repeated concatenation, which is fine for the handful of IDs an installer
            // passes. The result is a new string each call.
            return allNames;
        }

        /// <summary>
        /// Static constructor: the runtime runs it at most once, before the first use of any member
        /// and after m_DefaultLanguage's field initializer. It fills the caption tables first, then
        /// the mapping, then the names. None of the three initializers reads another, so the order
        /// matters only to anyone adding cross-checks here. Each collection initializer calls Add
        /// per entry, so a duplicated key throws ArgumentException and leaves the class unusable
        /// for the rest of the process.
        /// </summary>
        static LanguageTables()
        {
            //http://msdn.microsoft.com/de-de/goglobal/bb895996.aspx
            m_ExternalDescriptions = new Dictionary<string, Dictionary<string, string>>
            {
                { 
                    "1029",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Otevřít jako CSV"},
                        {"ELK_Open", "Otevřít pomocí QUADATO"},
                        {"ELL_Open", "Otevřít pomocí QUADATO"},
                        {"ELP_Open", "Otevřít pomocí QUADATO"},
                        {"ELR_Open", "Otevřít pomocí QUADATO"},
                        {"ELS_Open", "Otevřít pomocí QUADATO"},
                        {"ELT_Open", "Otevřít pomocí QUADATO"},
                        {"ELX_Open", "Otevřít pomocí QUADATO"},
                        {"ELKX_Open", "Otevřít pomocí QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Otevřít pomocí QUADATO"},
                        {"ZW2_Open", "Otevřít pomocí QUADATO"},
                        {"ZW3_Open", "Otevřít pomocí QUADATO"},
                        {"ZW4_Open", "Otevřít pomocí QUADATO"},
                        {"ZW5_Open", "Otevřít pomocí QUADATO"},
                        {"ZW6_Open", "Otevřít pomocí QUADATO"},
                        {"ZW7_Open", "Otevřít pomocí QUADATO"},
                        {"ZW8_Open", "Otevřít pomocí QUADATO"},
                        {"ZW9_Open", "Otevřít pomocí QUADATO"},
                        {"ZWA_Open", "Otevřít pomocí QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Projekt QUADATO"},
                        {"ELL_Prog", "Projekt QUADATO se správou revizí"},
                        {"ELP_Prog", "Zabalený projekt QUADATO"},
                        {"ELR_Prog", "Dokončený projekt QUADATO"},
                        {"ELS_Prog", "Odevzdaný projekt QUADATO"},
                        {"ELT_Prog", "Dočasný referenční projekt QUADATO"},
                        {"ELX_Prog", "Odevzdaný, zabalený projekt QUADATO"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Zálohování dat QUADATO: Projekt"},
                        {"ZW2_Prog", "Zálohování dat QUADATO: Knihovny symbolů"},
                        {"ZW3_Prog", "Zálohování dat QUADATO: Normy"},
                        {"ZW4_Prog", "Zálohování dat QUADATO: Formuláře"},
                        {"ZW5_Prog", "Zálohování dat QUADATO: Makra"},
                        {"ZW6_Prog", "Zálohování dat QUADATO: Data artiklů"},
                        {"ZW7_Prog", "Zálohování dat QUADATO: Slovníky"},
                        {"ZW8_Prog", "Zálohování dat QUADATO: Data konfigurace"},
                        {"ZW9_Prog", "Zálohování dat QUADATO: Základní projekt"},
                        {"ZWA_Prog", "Zálohování dat QUADATO: Obrysy"},

                        {"Projects", "Projekty"},
                        {"Forms", "Formuláře"},
                        {"Templates", "Šablony"},
                        {"Symbols", "Symboly"},
                        {"Administration", "Správa"},
                        {"Macros", "Makra"},
                        {"Revisions", "Revize"},
                        {"PlotFrames", "Rámečky"},
                        {"Function definition", "Definice funkce"},
                        {"Translation", "Překlad"},
                        {"Images", "Obrázky"},
                        {"Parts", "Artikl"},
                        {"Documents", "Dokumenty"},
                        {"Scripts", "Skripty"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schémata"},
                        {"SymbolMacros", "Makra symbolů"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mechanické modely"},
                        {"Outlines", "Obrysy"},
                    }
                },
                { 
                    "1030",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Åbn som CSV"},
                        {"ELK_Open", "Åbn med QUADATO"},
                        {"ELL_Open", "Åbn med QUADATO"},
                        {"ELP_Open", "Åbn med QUADATO"},
                        {"ELR_Open", "Åbn med QUADATO"},
                        {"ELS_Open", "Åbn med QUADATO"},
                        {"ELT_Open", "Åbn med QUADATO"},
                        {"ELX_Open", "Åbn med QUADATO"},
                        {"ELKX_Open", "Åbn med QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Åbn med QUADATO"},
                        {"ZW2_Open", "Åbn med QUADATO"},
                        {"ZW3_Open", "Åbn med QUADATO"},
                        {"ZW4_Open", "Åbn med QUADATO"},
                        {"ZW5_Open", "Åbn med QUADATO"},
                        {"ZW6_Open", "Åbn med QUADATO"},
                        {"ZW7_Open", "Åbn med QUADATO"},
                        {"ZW8_Open", "Åbn med QUADATO"},
                        {"ZW9_Open", "Åbn med QUADATO"},
                        {"ZWA_Open", "Åbn med QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO-projekt"},
                        {"ELL_Prog", "QUADATO-projekt med revisionsstyring"},
                        {"ELP_Prog", "Pakket QUADATO-projekt"},
                        {"ELR_Prog", "Afsluttet QUADATO-projekt"},
                        {"ELS_Prog", "Gemt og skrivebeskyttet QUADATO-projekt"},
                        {"ELT_Prog", "Midlertidigt QUADATO-referenceprojekt"},
                        {"ELX_Prog", "Gemt, skrivebeskyttet og pakket QUADATO-projekt"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO Datasikkerhedskopiering: Projekt"},
                        {"ZW2_Prog", "QUADATO Datasikkerhedskopiering: Symbolbiblioteker"},
                        {"ZW3_Prog", "QUADATO Datasikkerhedskopiering: Plotrammer"},
                        {"ZW4_Prog", "QUADATO Datasikkerhedskopiering: Formularer"},
                        {"ZW5_Prog", "QUADATO Datasikkerhedskopiering: Makroer"},
                        {"ZW6_Prog", "QUADATO Datasikkerhedskopiering: Artikeldata"},
                        {"ZW7_Prog", "QUADATO Datasikkerhedskopiering: Ordbøger"},
                        {"ZW8_Prog", "QUADATO Datasikkerhedskopiering: Konfigurationsdata"},
                        {"ZW9_Prog", "QUADATO sikkerhedskopiering: Basisprojekt"},
                        {"ZWA_Prog", "QUADATO sikkerhedskopiering: Konturer"},

                        {"Projects", "Projekter"},
                        {"Forms", "Formularer"},
                        {"Templates", "Skabeloner"},
                        {"Symbols", "Symboler"},
                        {"Administration", "Administration"},
                        {"Macros", "Makroer"},
                        {"Revisions", "Revisioner"},
                        {"PlotFrames", "Plotrammer"},
                        {"Function definition", "Funktionsdefinition"},
                        {"Translation", "Oversættelse"},
                        {"Images", "Billeder"},
                        {"Parts", "Artikler"},
                        {"Documents", "Dokumenter"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Skemaer"},
                        {"SymbolMacros", "Symbolmakroer"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mekanikmodeller"},
                        {"Outlines", "Konturer"},
                    }
                },
                { 
                    "1031",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Öffnen als CSV"},
                        {"ELK_Open", "Öffnen mit QUADATO"},
                        {"ELL_Open", "Öffnen mit QUADATO"},
                        {"ELP_Open", "Öffnen mit QUADATO"},
                        {"ELR_Open", "Öffnen mit QUADATO"},
                        {"ELS_Open", "Öffnen mit QUADATO"},
                        {"ELT_Open", "Öffnen mit QUADATO"},
                        {"ELX_Open", "Öffnen mit QUADATO"},
                        {"ELKX_Open", "Öffnen mit QUADATO"},
                        {"ELKX_Edit", "Editieren mit QUADATO"},
                        {"ZW1_Open", "Öffnen mit QUADATO"},
                        {"ZW2_Open", "Öffnen mit QUADATO"},
                        {"ZW3_Open", "Öffnen mit QUADATO"},
                        {"ZW4_Open", "Öffnen mit QUADATO"},
                        {"ZW5_Open", "Öffnen mit QUADATO"},
                        {"ZW6_Open", "Öffnen mit QUADATO"},
                        {"ZW7_Open", "Öffnen mit QUADATO"},
                        {"ZW8_Open", "Öffnen mit QUADATO"},
                        {"ZW9_Open", "Öffnen mit QUADATO"},
                        {"ZWA_Open", "Öffnen mit QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO-Projekt"},
                        {"ELL_Prog", "QUADATO-Projekt mit Revisionsverfolgung"},
                        {"ELP_Prog", "Gepacktes QUADATO-Projekt"},
                        {"ELR_Prog", "Abgeschlossenes QUADATO-Projekt"},
                        {"ELS_Prog", "Ausgelagertes QUADATO-Projekt"},
                        {"ELT_Prog", "Temporäres QUADATO-Referenzprojekt"},
                        {"ELX_Prog", "Ausgelagertes, gepacktes QUADATO-Projekt"},
                        {"ELKX_Prog", "QUADATO Vault Projekt"},
                        {"ZW1_Prog", "QUADATO Datensicherung: Projekt"},
                        {"ZW2_Prog", "QUADATO Datensicherung: Symbolbibliotheken"},
                        {"ZW3_Prog", "QUADATO Datensicherung: Normblätter"},
                        {"ZW4_Prog", "QUADATO Datensicherung: Formulare"},
                        {"ZW5_Prog", "QUADATO Datensicherung: Makros"},
                        {"ZW6_Prog", "QUADATO Datensicherung: Artikeldaten"},
                        {"ZW7_Prog", "QUADATO Datensicherung: Wörterbücher"},
                        {"ZW8_Prog", "QUADATO Datensicherung: Konfigurationsdaten"},
                        {"ZW9_Prog", "QUADATO Datensicherung: Basisprojekt"},
                        {"ZWA_Prog", "QUADATO Datensicherung: Konturen"},

                        {"Projects", "Projekte"},
                        {"Forms", "Formulare"},
                        {"Templates", "Vorlagen"},
                        {"Symbols", "Symbole"},
                        {"Administration", "Verwaltung"},
                        {"Macros", "Makros"},
                        {"Revisions", "Revisionen"},
                        {"PlotFrames", "Normblätter"},
                        {"Function definition", "Funktionsdefinition"},
                        {"Translation", "Übersetzung"},
                        {"Images", "Bilder"},
                        {"Parts", "Artikel"},
                        {"Documents", "Dokumente"},
                        {"Scripts", "Skripte"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schemata"},
                        {"SymbolMacros", "Symbolmakros"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mechanikmodelle"},
                        {"Outlines", "Konturen"},
                    }
                },
                { 
                    "1033",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Open as CSV"},
                        {"ELK_Open", "Open with QUADATO"},
                        {"ELL_Open", "Open with QUADATO"},
                        {"ELP_Open", "Open with QUADATO"},
                        {"ELR_Open", "Open with QUADATO"},
                        {"ELS_Open", "Open with QUADATO"},
                        {"ELT_Open", "Open with QUADATO"},
                        {"ELX_Open", "Open with QUADATO"},
                        {"ELKX_Open", "Open with QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Open with QUADATO"},
                        {"ZW2_Open", "Open with QUADATO"},
                        {"ZW3_Open", "Open with QUADATO"},
                        {"ZW4_Open", "Open with QUADATO"},
                        {"ZW5_Open", "Open with QUADATO"},
                        {"ZW6_Open", "Open with QUADATO"},
                        {"ZW7_Open", "Open with QUADATO"},
                        {"ZW8_Open", "Open with QUADATO"},
                        {"ZW9_Open", "Open with QUADATO"},
                        {"ZWA_Open", "Open with QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO project"},
                        {"ELL_Prog", "QUADATO project with revision tracking"},
                        {"ELP_Prog", "Zipped QUADATO project"},
                        {"ELR_Prog", "Completed QUADATO project"},
                        {"ELS_Prog", "Filed-off QUADATO project"},
                        {"ELT_Prog", "Temporary QUADATO reference project"},
                        {"ELX_Prog", "Filed-off, zipped QUADATO project"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO backup: Project"},
                        {"ZW2_Prog", "QUADATO backup: Symbols"},
                        {"ZW3_Prog", "QUADATO backup: Standard sheets"},
                        {"ZW4_Prog", "QUADATO backup: Forms"},
                        {"ZW5_Prog", "QUADATO backup: Macros"},
                        {"ZW6_Prog", "QUADATO backup: Parts"},
                        {"ZW7_Prog", "QUADATO backup: Dictionaries"},
                        {"ZW8_Prog", "QUADATO backup: Configuration data"},
                        {"ZW9_Prog", "QUADATO data backup: Basic project"},
                        {"ZWA_Prog", "QUADATO data backup: Outlines"},

                        {"Projects", "Projects"},
                        {"Forms", "Forms"},
                        {"Templates", "Templates"},
                        {"Symbols", "Symbols"},
                        {"Administration", "Administration"},
                        {"Macros", "Macros"},
                        {"Revisions", "Revisions"},
                        {"PlotFrames", "PlotFrames"},
                        {"Function definition", "Function definition"},
                        {"Translation", "Translation"},
                        {"Images", "Images"},
                        {"Parts", "Parts"},
                        {"Documents", "Documents"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schemes"},
                        {"SymbolMacros", "SymbolMacros"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mechanical models"},
                        {"Outlines", "Outlines"},
                    }
                },
                { 
                    "1034",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Abrir como CSV"},
                        {"ELK_Open", "Abrir con QUADATO"},
                        {"ELL_Open", "Abrir con QUADATO"},
                        {"ELP_Open", "Abrir con QUADATO"},
                        {"ELR_Open", "Abrir con QUADATO"},
                        {"ELS_Open", "Abrir con QUADATO"},
                        {"ELT_Open", "Abrir con QUADATO"},
                        {"ELX_Open", "Abrir con QUADATO"},
                        {"ELKX_Open", "Abrir con QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Abrir con QUADATO"},
                        {"ZW2_Open", "Abrir con QUADATO"},
                        {"ZW3_Open", "Abrir con QUADATO"},
                        {"ZW4_Open", "Abrir con QUADATO"},
                        {"ZW5_Open", "Abrir con QUADATO"},
                        {"ZW6_Open", "Abrir con QUADATO"},
                        {"ZW7_Open", "Abrir con QUADATO"},
                        {"ZW8_Open", "Abrir con QUADATO"},
                        {"ZW9_Open", "Abrir con QUADATO"},
                        {"ZWA_Open", "Abrir con QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Proyecto QUADATO"},
                        {"ELL_Prog", "Proyecto QUADATO con gestión de revisión"},
                        {"ELP_Prog", "Proyecto QUADATO empaquetado"},
                        {"ELR_Prog", "Proyecto QUADATO cerrado"},
                        {"ELS_Prog", "Proyecto QUADATO extraído"},
                        {"ELT_Prog", "Proyecto de referencia QUADATO temporal"},
                        {"ELX_Prog", "Proyecto QUADATO extraído, empaquetado"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Copia de datos de seguridad de QUADATO: Proyecto"},
                        {"ZW2_Prog", "Copia de datos de seguridad de QUADATO: Bibliotecas de símbolos"},
                        {"ZW3_Prog", "Copia de datos de seguridad de QUADATO: Cajetines"},
                        {"ZW4_Prog", "Copia de datos de seguridad de QUADATO: Formularios"},
                        {"ZW5_Prog", "Copia de datos de seguridad de QUADATO: Macros"},
                        {"ZW6_Prog", "Copia de datos de seguridad de QUADATO: Datos de artículos"},
                        {"ZW7_Prog", "Copia de datos de seguridad de QUADATO: Diccionarios"},
                        {"ZW8_Prog", "Copia de datos de seguridad de QUADATO: Datos de configuración"},
                        {"ZW9_Prog", "Copia de seguridad de datos de QUADATO: proyecto básico"},
                        {"ZWA_Prog", "Copia de seguridad de datos de QUADATO: Contornos"},

                        {"Projects", "Proyectos"},
                        {"Forms", "Formularios"},
                        {"Templates", "Plantillas"},
                        {"Symbols", "Símbolos"},
                        {"Administration", "Gestión"},
                        {"Macros", "Macros"},
                        {"Revisions", "Revisiones"},
                        {"PlotFrames", "Cajetines"},
                        {"Function definition", "Definición de función"},
                        {"Translation", "Traducción"},
                        {"Images", "Imágenes"},
                        {"Parts", "Artículos"},
                        {"Documents", "Documentos"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Esquemas"},
                        {"SymbolMacros", "Macros de símbolos"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Modelos de mecánica"},
                        {"Outlines", "Contornos"},
                    }
                },
                { 
                    "1036",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Ouvrir au format CSV"},
                        {"ELK_Open", "Ouvrir avec QUADATO"},
                        {"ELL_Open", "Ouvrir avec QUADATO"},
                        {"ELP_Open", "Ouvrir avec QUADATO"},
                        {"ELR_Open", "Ouvrir avec QUADATO"},
                        {"ELS_Open", "Ouvrir avec QUADATO"},
                        {"ELT_Open", "Ouvrir avec QUADATO"},
                        {"ELX_Open", "Ouvrir avec QUADATO"},
                        {"ELKX_Open", "Ouvrir avec QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Ouvrir avec QUADATO"},
                        {"ZW2_Open", "Ouvrir avec QUADATO"},
                        {"ZW3_Open", "Ouvrir avec QUADATO"},
                        {"ZW4_Open", "Ouvrir avec QUADATO"},
                        {"ZW5_Open", "Ouvrir avec QUADATO"},
                        {"ZW6_Open", "Ouvrir avec QUADATO"},
                        {"ZW7_Open", "Ouvrir avec QUADATO"},
                        {"ZW8_Open", "Ouvrir avec QUADATO"},
                        {"ZW9_Open", "Ouvrir avec QUADATO"},
                        {"ZWA_Open", "Ouvrir avec QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Projet QUADATO"},
                        {"ELL_Prog", "Projet QUADATO avec gestion des révisions"},
                        {"ELP_Prog", "Projet QUADATO compressé"},
                        {"ELR_Prog", "Projet QUADATO finalisé"},
                        {"ELS_Prog", "Projet QUADATO transféré"},
                        {"ELT_Prog", "Projet de référence temporaire QUADATO"},
                        {"ELX_Prog", "Projet QUADATO compressé transféré"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Sauvegarde des données QUADATO : Projet"},
                        {"ZW2_Prog", "Sauvegarde des données QUADATO : Bibliothèques de symboles"},
                        {"ZW3_Prog", "Sauvegarde des données QUADATO : Cartouches"},
                        {"ZW4_Prog", "Sauvegarde des données QUADATO : Formulaires"},
                        {"ZW5_Prog", "Sauvegarde des données QUADATO : Macros"},
                        {"ZW6_Prog", "Sauvegarde des données QUADATO : Données d'article"},
                        {"ZW7_Prog", "Sauvegarde des données QUADATO : Dictionnaires"},
                        {"ZW8_Prog", "Sauvegarde des données QUADATO : Données de configuration"},
                        {"ZW9_Prog", "Sauvegarde des données QUADATO : Projet de base"},
                        {"ZWA_Prog", "Sauvegarde des données QUADATO : Contours"},

                        {"Projects", "Projets"},
                        {"Forms", "Formulaires"},
                        {"Templates", "Modèles"},
                        {"Symbols", "Symboles"},
                        {"Administration", "Gestion"},
                        {"Macros", "Macros"},
                        {"Revisions", "Révisions"},
                        {"PlotFrames", "Cartouches"},
                        {"Function definition", "Définition de fonction"},
                        {"Translation", "Traduction"},
                        {"Images", "Images"},
                        {"Parts", "Articles"},
                        {"Documents", "Documents"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schémas"},
                        {"SymbolMacros", "Macros de symbole"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Modèles mécaniques"},
                        {"Outlines", "Contours"},
                    }
                },
                { 
                    "1038",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Megnyitás mint CSV"},
                        {"ELK_Open", "Megnyitás QUADATO-nal"},
                        {"ELL_Open", "Megnyitás QUADATO-nal"},
                        {"ELP_Open", "Megnyitás QUADATO-nal"},
                        {"ELR_Open", "Megnyitás QUADATO-nal"},
                        {"ELS_Open", "Megnyitás QUADATO-nal"},
                        {"ELT_Open", "Megnyitás QUADATO-nal"},
                        {"ELX_Open", "Megnyitás QUADATO-nal"},
                        {"ELKX_Open", "Megnyitás QUADATO-nal"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Megnyitás QUADATO-nal"},
                        {"ZW2_Open", "Megnyitás QUADATO-nal"},
                        {"ZW3_Open", "Megnyitás QUADATO-nal"},
                        {"ZW4_Open", "Megnyitás QUADATO-nal"},
                        {"ZW5_Open", "Megnyitás QUADATO-nal"},
                        {"ZW6_Open", "Megnyitás QUADATO-nal"},
                        {"ZW7_Open", "Megnyitás QUADATO-nal"},
                        {"ZW8_Open", "Megnyitás QUADATO-nal"},
                        {"ZW9_Open", "Megnyitás QUADATO-nal"},
                        {"ZWA_Open", "Megnyitás QUADATO-nal"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO-projekt"},
                        {"ELL_Prog", "QUADATO projekt revíziókövetéssel"},
                        {"ELP_Prog", "Becsomagolt QUADATO projekt"},
                        {"ELR_Prog", "Lezárt QUADATO-projekt"},
                        {"ELS_Prog", "Kitárolt QUADATO projekt"},
                        {"ELT_Prog", "Ideiglenes QUADATO referencia projekt"},
                        {"ELX_Prog", "Kitárolt, becsomagolt QUADATO projekt"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO adatmentés: Projekt"},
                        {"ZW2_Prog", "QUADATO adatmentés: Szimbólumkönyvtárak"},
                        {"ZW3_Prog", "QUADATO adatmentés: Rajzlapok"},
                        {"ZW4_Prog", "QUADATO adatmentés: Űrlapok"},
                        {"ZW5_Prog", "QUADATO adatmentés: Makrók"},
                        {"ZW6_Prog", "QUADATO adatmentés: Cikkadatok"},
                        {"ZW7_Prog", "QUADATO adatmentés: Szótárak"},
                        {"ZW8_Prog", "QUADATO adatmentés: Konfigurációs adatok"},
                        {"ZW9_Prog", "QUADATO adatmentés: Alapprojekt"},
                        {"ZWA_Prog", "QUADATO adatmentés: kontúrok"},

                        {"Projects", "Projektek"},
                        {"Forms", "Űrlapok"},
                        {"Templates", "Sablonok"},
                        {"Symbols", "Szimbólumok"},
                        {"Administration", "Kezelés"},
                        {"Macros", "Makrók"},
                        {"Revisions", "Revíziók"},
                        {"PlotFrames", "Rajzlapok"},
                        {"Function definition", "Funkciódefiníció"},
                        {"Translation", "Fordítás"},
                        {"Images", "Képek"},
                        {"Parts", "Cikk"},
                        {"Documents", "Dokumentumok"},
                        {"Scripts", "Szkriptek"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Séma"},
                        {"SymbolMacros", "Szimbólummakrók"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mechanikamodellek"},
                        {"Outlines", "Kontúrok"},
                    }
                },
                { 
                    "1040",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Apri come CSV"},
                        {"ELK_Open", "Apri con QUADATO"},
                        {"ELL_Open", "Apri con QUADATO"},
                        {"ELP_Open", "Apri con QUADATO"},
                        {"ELR_Open", "Apri con QUADATO"},
                        {"ELS_Open", "Apri con QUADATO"},
                        {"ELT_Open", "Apri con QUADATO"},
                        {"ELX_Open", "Apri con QUADATO"},
                        {"ELKX_Open", "Apri con QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Apri con QUADATO"},
                        {"ZW2_Open", "Apri con QUADATO"},
                        {"ZW3_Open", "Apri con QUADATO"},
                        {"ZW4_Open", "Apri con QUADATO"},
                        {"ZW5_Open", "Apri con QUADATO"},
                        {"ZW6_Open", "Apri con QUADATO"},
                        {"ZW7_Open", "Apri con QUADATO"},
                        {"ZW8_Open", "Apri con QUADATO"},
                        {"ZW9_Open", "Apri con QUADATO"},
                        {"ZWA_Open", "Apri con QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Progetto QUADATO"},
                        {"ELL_Prog", "Progetto QUADATO con gestione revisioni"},
                        {"ELP_Prog", "Progetto QUADATO compresso"},
                        {"ELR_Prog", "Progetto QUADATO completato"},
                        {"ELS_Prog", "Progetto QUADATO salvato all'esterno"},
                        {"ELT_Prog", "Progetto di riferimento QUADATO temporaneo"},
                        {"ELX_Prog", "Progetto QUADATO compresso salvato all'esterno"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Backup dati QUADATO: Progetto"},
                        {"ZW2_Prog", "Backup dati QUADATO: Biblioteche simboli"},
                        {"ZW3_Prog", "Backup dati QUADATO: Fogli normali"},
                        {"ZW4_Prog", "Backup dati QUADATO: Moduli"},
                        {"ZW5_Prog", "Backup dati QUADATO: Macro"},
                        {"ZW6_Prog", "Backup dati QUADATO: Dati articoli"},
                        {"ZW7_Prog", "Backup dati QUADATO: Dizionari"},
                        {"ZW8_Prog", "Backup dati QUADATO: Dati di configurazione"},
                        {"ZW9_Prog", "Backup dati QUADATO: Progetto di base"},
                        {"ZWA_Prog", "Backup dati QUADATO: Profili"},

                        {"Projects", "Progetti"},
                        {"Forms", "Moduli"},
                        {"Templates", "Modelli"},
                        {"Symbols", "Simboli"},
                        {"Administration", "Gestione"},
                        {"Macros", "Macro"},
                        {"Revisions", "Revisioni"},
                        {"PlotFrames", "Fogli normali"},
                        {"Function definition", "Definizione di funzione"},
                        {"Translation", "Traduzione"},
                        {"Images", "Immagini"},
                        {"Parts", "Articoli"},
                        {"Documents", "Documenti"},
                        {"Scripts", "Script"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schemi"},
                        {"SymbolMacros", "Macro simbolo"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Modelli meccanica"},
                        {"Outlines", "Profili"},
                    }
                },
                { 
                    "1041",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "CSVとして開く"},
                        {"ELK_Open", "QUADATO で開く"},
                        {"ELL_Open", "QUADATO で開く"},
                        {"ELP_Open", "QUADATO で開く"},
                        {"ELR_Open", "QUADATO で開く"},
                        {"ELS_Open", "QUADATO で開く"},
                        {"ELT_Open", "QUADATO で開く"},
                        {"ELX_Open", "QUADATO で開く"},
                        {"ELKX_Open", "QUADATO で開く"},
                        {"ELKX_Edit", "QUADATO で編集"},
                        {"ZW1_Open", "QUADATO で開く"},
                        {"ZW2_Open", "QUADATO で開く"},
                        {"ZW3_Open", "QUADATO で開く"},
                        {"ZW4_Open", "QUADATO で開く"},
                        {"ZW5_Open", "QUADATO で開く"},
                        {"ZW6_Open", "QUADATO で開く"},
                        {"ZW7_Open", "QUADATO で開く"},
                        {"ZW8_Open", "QUADATO で開く"},
                        {"ZW9_Open", "QUADATO で開く"},
                        {"ZWA_Open", "QUADATO で開く"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO プロジェクト"},
                        {"ELL_Prog", "リビジョン追跡付き QUADATO プロジェクト"},
                        {"ELP_Prog", "圧縮された QUADATO プロジェクト"},
                        {"ELR_Prog", "完了した QUADATO プロジェクト"},
                        {"ELS_Prog", "外部編集のために書き込み保護されている QUADATO プロジェクト"},
                        {"ELT_Prog", "QUADATO 一時参照プロジェクト"},
                        {"ELX_Prog", "外部編集のために書き込み保護されている、圧縮された QUADATO プロジェクト"},
                        {"ELKX_Prog", "QUADATO ボールト プロジェクト"},
                        {"ZW1_Prog", "QUADATO バックアップ: プロジェクト"},
                        {"ZW2_Prog", "QUADATO バックアップ: シンボル"},
                        {"ZW3_Prog", "QUADATO バックアップ: 標準シート"},
                        {"ZW4_Prog", "QUADATO バックアップ: フォーム"},
                        {"ZW5_Prog", "QUADATO バックアップ: マクロ"},
                        {"ZW6_Prog", "QUADATO バックアップ: 部品"},
                        {"ZW7_Prog", "QUADATO バックアップ: 辞書"},
                        {"ZW8_Prog", "QUADATO バックアップ: 構成データ"},
                        {"ZW9_Prog", "QUADATO データ バックアップ: 基本プロジェクト"},
                        {"ZWA_Prog", "QUADATO データ バックアップ: 外形"},

                        {"Projects", "プロジェクト"},
                        {"Forms", "フォーム"},
                        {"Templates", "テンプレート"},
                        {"Symbols", "シンボル"},
                        {"Administration", "管理"},
                        {"Macros", "マクロ"},
                        {"Revisions", "リビジョン"},
                        {"PlotFrames", "図枠"},
                        {"Function definition", "機能定義"},
                        {"Translation", "翻訳"},
                        {"Images", "イメージ"},
                        {"Parts", "部品"},
                        {"Documents", "ドキュメント"},
                        {"Scripts", "スクリプト"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "スキーム"},
                        {"SymbolMacros", "シンボル マクロ"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "メカニカル モデル"},
                        {"Outlines", "外形"},
                    }
                },
                { 
                    "1042",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "CSV로 열기"},
                        {"ELK_Open", "EPLAN으로 열기"},
                        {"ELL_Open", "EPLAN으로 열기"},
                        {"ELP_Open", "EPLAN으로 열기"},
                        {"ELR_Open", "EPLAN으로 열기"},
                        {"ELS_Open", "EPLAN으로 열기"},
                        {"ELT_Open", "EPLAN으로 열기"},
                        {"ELX_Open", "EPLAN으로 열기"},
                        {"ELKX_Open", "EPLAN으로 열기"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "EPLAN으로 열기"},
                        {"ZW2_Open", "EPLAN으로 열기"},
                        {"ZW3_Open", "EPLAN으로 열기"},
                        {"ZW4_Open", "EPLAN으로 열기"},
                        {"ZW5_Open", "EPLAN으로 열기"},
                        {"ZW6_Open", "EPLAN으로 열기"},
                        {"ZW7_Open", "EPLAN으로 열기"},
                        {"ZW8_Open", "EPLAN으로 열기"},
                        {"ZW9_Open", "EPLAN으로 열기"},
                        {"ZWA_Open", "EPLAN으로 열기"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO 프로젝트"},
                        {"ELL_Prog", "개정 추적이 포함된 QUADATO 프로젝트"},
                        {"ELP_Prog", "패키지된 QUADATO 프로젝트"},
                        {"ELR_Prog", "완료된 QUADATO 프로젝트"},
                        {"ELS_Prog", "파일 오프된 QUADATO 프로젝트"},
                        {"ELT_Prog", "임시 QUADATO 참조 프로젝트"},
                        {"ELX_Prog", "파일 오프되고 패키지된 QUADATO 프로젝트"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO 데이터 백업: 프로젝트"},
                        {"ZW2_Prog", "QUADATO 데이터 백업: 심볼 라이브러리"},
                        {"ZW3_Prog", "QUADATO 데이터 백업: 출력 양식"},
                        {"ZW4_Prog", "QUADATO 데이터 백업: 양식"},
                        {"ZW5_Prog", "QUADATO 데이터 백업: 매크로"},
                        {"ZW6_Prog", "QUADATO 데이터 백업: 부품 데이터"},
                        {"ZW7_Prog", "QUADATO 데이터 백업: 사전"},
                        {"ZW8_Prog", "QUADATO 데이터 백업: 구성 데이터"},
                        {"ZW9_Prog", "QUADATO 데이터 백업: 기본 프로젝트"},
                        {"ZWA_Prog", "QUADATO 데이터 백업: 외곽"},

                        {"Projects", "프로젝트"},
                        {"Forms", "양식"},
                        {"Templates", "템플릿"},
                        {"Symbols", "심볼"},
                        {"Administration", "관리"},
                        {"Macros", "매크로"},
                        {"Revisions", "개정"},
                        {"PlotFrames", "출력 양식"},
                        {"Function definition", "기능 정의"},
                        {"Translation", "번역"},
                        {"Images", "이미지"},
                        {"Parts", "부품"},
                        {"Documents", "문서"},
                        {"Scripts", "스크립트"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "구성"},
                        {"SymbolMacros", "심볼 매크로"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "기계 모델"},
                        {"Outlines", "외곽"},
                    }
                },
                { 
                    "1043",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Openen als CSV"},
                        {"ELK_Open", "Openen met QUADATO"},
                        {"ELL_Open", "Openen met QUADATO"},
                        {"ELP_Open", "Openen met QUADATO"},
                        {"ELR_Open", "Openen met QUADATO"},
                        {"ELS_Open", "Openen met QUADATO"},
                        {"ELT_Open", "Openen met QUADATO"},
                        {"ELX_Open", "Openen met QUADATO"},
                        {"ELKX_Open", "Openen met QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Openen met QUADATO"},
                        {"ZW2_Open", "Openen met QUADATO"},
                        {"ZW3_Open", "Openen met QUADATO"},
                        {"ZW4_Open", "Openen met QUADATO"},
                        {"ZW5_Open", "Openen met QUADATO"},
                        {"ZW6_Open", "Openen met QUADATO"},
                        {"ZW7_Open", "Openen met QUADATO"},
                        {"ZW8_Open", "Openen met QUADATO"},
                        {"ZW9_Open", "Openen met QUADATO"},
                        {"ZWA_Open", "Openen met QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO-project"},
                        {"ELL_Prog", "QUADATO project with revision tracking"},
                        {"ELP_Prog", "Ingepakt QUADATO-project"},
                        {"ELR_Prog", "Afgesloten QUADATO-project"},
                        {"ELS_Prog", "Veilig opgeslagen QUADATO-project"},
                        {"ELT_Prog", "Tijdelijk QUADATO-referentieproject"},
                        {"ELX_Prog", "Veilig opgeslagen, ingepakt QUADATO-project"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO backup: Project"},
                        {"ZW2_Prog", "QUADATO backup: Symboolbibliotheken"},
                        {"ZW3_Prog", "QUADATO backup: Plotkaders"},
                        {"ZW4_Prog", "QUADATO backup: Formulieren"},
                        {"ZW5_Prog", "QUADATO backup: Macro's"},
                        {"ZW6_Prog", "QUADATO backup: Artikelgegevens"},
                        {"ZW7_Prog", "QUADATO backup: Woordenboeken"},
                        {"ZW8_Prog", "QUADATO backup: Configuratiegegevens"},
                        {"ZW9_Prog", "QUADATO backup: Basisproject"},
                        {"ZWA_Prog", "QUADATO backup: Contouren"},

                        {"Projects", "Projecten"},
                        {"Forms", "Formulieren"},
                        {"Templates", "Sjablonen"},
                        {"Symbols", "Symbolen"},
                        {"Administration", "Beheer"},
                        {"Macros", "Macro's"},
                        {"Revisions", "Revisies"},
                        {"PlotFrames", "Plotkaders"},
                        {"Function definition", "Functiedefinitie"},
                        {"Translation", "Vertaling"},
                        {"Images", "Afbeeldingen"},
                        {"Parts", "Artikelen"},
                        {"Documents", "Documenten"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schema's"},
                        {"SymbolMacros", "Symboolmacro's"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mechanische modellen"},
                        {"Outlines", "Contouren"},
                    }
                },
                { 
                    "1045",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Otwórz jako CSV"},
                        {"ELK_Open", "Otwórz za pomocą QUADATO"},
                        {"ELL_Open", "Otwórz za pomocą QUADATO"},
                        {"ELP_Open", "Otwórz za pomocą QUADATO"},
                        {"ELR_Open", "Otwórz za pomocą QUADATO"},
                        {"ELS_Open", "Otwórz za pomocą QUADATO"},
                        {"ELT_Open", "Otwórz za pomocą QUADATO"},
                        {"ELX_Open", "Otwórz za pomocą QUADATO"},
                        {"ELKX_Open", "Otwórz za pomocą QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW2_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW3_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW4_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW5_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW6_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW7_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW8_Open", "Otwórz za pomocą QUADATO"},
                        {"ZW9_Open", "Otwórz za pomocą QUADATO"},
                        {"ZWA_Open", "Otwórz za pomocą QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Projekt QUADATO"},
                        {"ELL_Prog", "Projekt QUADATO z zarządzaniem poprawkami"},
                        {"ELP_Prog", "Spakowany projekt QUADATO"},
                        {"ELR_Prog", "Zakończony projekt QUADATO"},
                        {"ELS_Prog", "Zarchiwizowany projekt QUADATO"},
                        {"ELT_Prog", "Tymczasowy projekt porównawczy QUADATO"},
                        {"ELX_Prog", "Zarchiwizowany, spakowany projekt QUADATO"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Zabezpieczenie danych QUADATO: Projekt"},
                        {"ZW2_Prog", "Zabezpieczenie danych QUADATO: Biblioteki symboli"},
                        {"ZW3_Prog", "Zabezpieczenie danych QUADATO: Arkusze normowe"},
                        {"ZW4_Prog", "Zabezpieczenie danych QUADATO: Formularze"},
                        {"ZW5_Prog", "Zabezpieczenie danych QUADATO: Makra"},
                        {"ZW6_Prog", "Zabezpieczenie danych QUADATO: Dane artykułu"},
                        {"ZW7_Prog", "Zabezpieczenie danych QUADATO: Słowniki"},
                        {"ZW8_Prog", "Zabezpieczenie danych QUADATO: Dane konfiguracyjne"},
                        {"ZW9_Prog", "Zabezpieczenie danych QUADATO: Projekt bazowy"},
                        {"ZWA_Prog", "Zabezpieczenie danych QUADATO: Kontury"},

                        {"Projects", "Projekty"},
                        {"Forms", "Formularze"},
                        {"Templates", "Szablony"},
                        {"Symbols", "Symbole"},
                        {"Administration", "Zarządzanie"},
                        {"Macros", "Makra"},
                        {"Revisions", "Rewizje"},
                        {"PlotFrames", "Arkusze normowe"},
                        {"Function definition", "Definicja funkcji"},
                        {"Translation", "Tłumaczenie"},
                        {"Images", "Rysunki"},
                        {"Parts", "Artykuł"},
                        {"Documents", "Dokumenty"},
                        {"Scripts", "Skrypty"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schematy"},
                        {"SymbolMacros", "Makra symboli"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Modele mechaniczne"},
                        {"Outlines", "Kontury"},
                    }
                },
                { 
                    "1046",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Abrir como CSV"},
                        {"ELK_Open", "Abrir com QUADATO"},
                        {"ELL_Open", "Abrir com QUADATO"},
                        {"ELP_Open", "Abrir com QUADATO"},
                        {"ELR_Open", "Abrir com QUADATO"},
                        {"ELS_Open", "Abrir com QUADATO"},
                        {"ELT_Open", "Abrir com QUADATO"},
                        {"ELX_Open", "Abrir com QUADATO"},
                        {"ELKX_Open", "Abrir com QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Abrir com QUADATO"},
                        {"ZW2_Open", "Abrir com QUADATO"},
                        {"ZW3_Open", "Abrir com QUADATO"},
                        {"ZW4_Open", "Abrir com QUADATO"},
                        {"ZW5_Open", "Abrir com QUADATO"},
                        {"ZW6_Open", "Abrir com QUADATO"},
                        {"ZW7_Open", "Abrir com QUADATO"},
                        {"ZW8_Open", "Abrir com QUADATO"},
                        {"ZW9_Open", "Abrir com QUADATO"},
                        {"ZWA_Open", "Abrir com QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Projeto QUADATO"},
                        {"ELL_Prog", "Projeto QUADATO com controle de revisão"},
                        {"ELP_Prog", "Projeto QUADATO compactado"},
                        {"ELR_Prog", "Projeto QUADATO finalizado"},
                        {"ELS_Prog", "Projeto QUADATO desarquivado"},
                        {"ELT_Prog", "Projeto de referência QUADATO temporário"},
                        {"ELX_Prog", "Projeto QUADATO desarquivado, compactado"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Backup de dados QUADATO: Projeto"},
                        {"ZW2_Prog", "Backup de dados QUADATO: Bibliotecas de símbolos"},
                        {"ZW3_Prog", "Backup de dados QUADATO: Molduras"},
                        {"ZW4_Prog", "Backup de dados QUADATO: Formulários"},
                        {"ZW5_Prog", "Backup de dados QUADATO: Macros"},
                        {"ZW6_Prog", "Backup de dados QUADATO: Dados de peças"},
                        {"ZW7_Prog", "Backup de dados QUADATO: Dicionários"},
                        {"ZW8_Prog", "Backup de dados QUADATO: Dados de configuração"},
                        {"ZW9_Prog", "Backup de dados QUADATO: Projeto de base"},
                        {"ZWA_Prog", "Backup de dados QUADATO: Esboços"},

                        {"Projects", "Projetos"},
                        {"Forms", "Formulários"},
                        {"Templates", "Modelos"},
                        {"Symbols", "Símbolos"},
                        {"Administration", "Gerenciamento"},
                        {"Macros", "Macros"},
                        {"Revisions", "Revisões"},
                        {"PlotFrames", "Molduras"},
                        {"Function definition", "Definição de função"},
                        {"Translation", "Tradução"},
                        {"Images", "Imagens"},
                        {"Parts", "Peças"},
                        {"Documents", "Documentos"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Esquemas"},
                        {"SymbolMacros", "Macros de símbolos"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Modelos mecânicos"},
                        {"Outlines", "Esboços"},
                    }
                },
                { 
                    "1048",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Open as CSV"},
                        {"ELK_Open", "Open with QUADATO"},
                        {"ELL_Open", "Open with QUADATO"},
                        {"ELP_Open", "Open with QUADATO"},
                        {"ELR_Open", "Open with QUADATO"},
                        {"ELS_Open", "Open with QUADATO"},
                        {"ELT_Open", "Open with QUADATO"},
                        {"ELX_Open", "Open with QUADATO"},
                        {"ELKX_Open", "Open with QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Open with QUADATO"},
                        {"ZW2_Open", "Open with QUADATO"},
                        {"ZW3_Open", "Open with QUADATO"},
                        {"ZW4_Open", "Open with QUADATO"},
                        {"ZW5_Open", "Open with QUADATO"},
                        {"ZW6_Open", "Open with QUADATO"},
                        {"ZW7_Open", "Open with QUADATO"},
                        {"ZW8_Open", "Open with QUADATO"},
                        {"ZW9_Open", "Open with QUADATO"},
                        {"ZWA_Open", "Open with QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO project"},
                        {"ELL_Prog", "QUADATO project with revision tracking"},
                        {"ELP_Prog", "Zipped QUADATO project"},
                        {"ELR_Prog", "Completed QUADATO project"},
                        {"ELS_Prog", "Filed-off QUADATO project"},
                        {"ELT_Prog", "Temporary QUADATO reference project"},
                        {"ELX_Prog", "Filed-off, zipped QUADATO project"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO backup: Project"},
                        {"ZW2_Prog", "QUADATO backup: Symbols"},
                        {"ZW3_Prog", "QUADATO backup: Standard sheets"},
                        {"ZW4_Prog", "QUADATO backup: Forms"},
                        {"ZW5_Prog", "QUADATO backup: Macros"},
                        {"ZW6_Prog", "QUADATO backup: Parts"},
                        {"ZW7_Prog", "QUADATO backup: Dictionaries"},
                        {"ZW8_Prog", "QUADATO backup: Configuration data"},
                        {"ZW9_Prog", "QUADATO data backup: Basic project"},
                        {"ZWA_Prog", "QUADATO data backup: Outlines"},

                        {"Projects", "Projects"},
                        {"Forms", "Forms"},
                        {"Templates", "Templates"},
                        {"Symbols", "Symbols"},
                        {"Administration", "Administration"},
                        {"Macros", "Macros"},
                        {"Revisions", "Revisions"},
                        {"PlotFrames", "PlotFrames"},
                        {"Function definition", "Function definition"},
                        {"Translation", "Translation"},
                        {"Images", "Images"},
                        {"Parts", "Parts"},
                        {"Documents", "Documents"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Schemes"},
                        {"SymbolMacros", "SymbolMacros"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mechanical models"},
                        {"Outlines", "Outlines"},
                    }
                },
                { 
                    "1049",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Открыть как CSV"},
                        {"ELK_Open", "Откройте при помощи QUADATO"},
                        {"ELL_Open", "Откройте при помощи QUADATO"},
                        {"ELP_Open", "Откройте при помощи QUADATO"},
                        {"ELR_Open", "Откройте при помощи QUADATO"},
                        {"ELS_Open", "Откройте при помощи QUADATO"},
                        {"ELT_Open", "Откройте при помощи QUADATO"},
                        {"ELX_Open", "Откройте при помощи QUADATO"},
                        {"ELKX_Open", "Откройте при помощи QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Откройте при помощи QUADATO"},
                        {"ZW2_Open", "Откройте при помощи QUADATO"},
                        {"ZW3_Open", "Откройте при помощи QUADATO"},
                        {"ZW4_Open", "Откройте при помощи QUADATO"},
                        {"ZW5_Open", "Откройте при помощи QUADATO"},
                        {"ZW6_Open", "Откройте при помощи QUADATO"},
                        {"ZW7_Open", "Откройте при помощи QUADATO"},
                        {"ZW8_Open", "Откройте при помощи QUADATO"},
                        {"ZW9_Open", "Откройте при помощи QUADATO"},
                        {"ZWA_Open", "Откройте при помощи QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Проект QUADATO"},
                        {"ELL_Prog", "Проект QUADATO с управлением резервирования"},
                        {"ELP_Prog", "Упакованный проект QUADATO"},
                        {"ELR_Prog", "Закрытый проект QUADATO"},
                        {"ELS_Prog", "Выгруженный проект QUADATO"},
                        {"ELT_Prog", "Временный исходный проект QUADATO"},
                        {"ELX_Prog", "Выгруженный запакованный проект QUADATO"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Резервирование данных при помощи QUADATO: Проект"},
                        {"ZW2_Prog", "Резервирование данных при помощи QUADATO: Библиотеки символов"},
                        {"ZW3_Prog", "Резервирование данных при помощи QUADATO: Рамки"},
                        {"ZW4_Prog", "Резервирование данных при помощи QUADATO: Формы"},
                        {"ZW5_Prog", "Резервирование данных при помощи QUADATO: Макросы"},
                        {"ZW6_Prog", "Резервирование данных при помощи QUADATO: Данные элемента"},
                        {"ZW7_Prog", "Резервирование данных при помощи QUADATO: Словарь"},
                        {"ZW8_Prog", "Резервирование данных при помощи QUADATO: Данные конфигурации"},
                        {"ZW9_Prog", "Резервирование данных QUADATO: Базовый проект"},
                        {"ZWA_Prog", "Резервирование данных QUADATO: Контуры"},

                        {"Projects", "Проекты"},
                        {"Forms", "Формы"},
                        {"Templates", "Шаблоны"},
                        {"Symbols", "Символы"},
                        {"Administration", "Управление"},
                        {"Macros", "Макросы"},
                        {"Revisions", "Версии"},
                        {"PlotFrames", "Рамки"},
                        {"Function definition", "Определение функции"},
                        {"Translation", "Перевод"},
                        {"Images", "Рисунки"},
                        {"Parts", "Элементы"},
                        {"Documents", "Документы"},
                        {"Scripts", "Сценарии"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Схемы"},
                        {"SymbolMacros", "Макросы символов"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Механическая модель"},
                        {"Outlines", "Контуры"},
                    }
                },
                { 
                    "1053",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Öppna som CSV"},
                        {"ELK_Open", "Öppna med QUADATO"},
                        {"ELL_Open", "Öppna med QUADATO"},
                        {"ELP_Open", "Öppna med QUADATO"},
                        {"ELR_Open", "Öppna med QUADATO"},
                        {"ELS_Open", "Öppna med QUADATO"},
                        {"ELT_Open", "Öppna med QUADATO"},
                        {"ELX_Open", "Öppna med QUADATO"},
                        {"ELKX_Open", "Öppna med QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Öppna med QUADATO"},
                        {"ZW2_Open", "Öppna med QUADATO"},
                        {"ZW3_Open", "Öppna med QUADATO"},
                        {"ZW4_Open", "Öppna med QUADATO"},
                        {"ZW5_Open", "Öppna med QUADATO"},
                        {"ZW6_Open", "Öppna med QUADATO"},
                        {"ZW7_Open", "Öppna med QUADATO"},
                        {"ZW8_Open", "Öppna med QUADATO"},
                        {"ZW9_Open", "Öppna med QUADATO"},
                        {"ZWA_Open", "Öppna med QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO-projekt"},
                        {"ELL_Prog", "QUADATO-projekt med revisionshantering"},
                        {"ELP_Prog", "Packat QUADATO-projekt"},
                        {"ELR_Prog", "Avslutat QUADATO-projekt"},
                        {"ELS_Prog", "Utsparat QUADATO-projekt"},
                        {"ELT_Prog", "Temporärt QUADATO-referensprojekt"},
                        {"ELX_Prog", "Utsparat, packat QUADATO-projekt"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO säkerhetskopiering: Projekt"},
                        {"ZW2_Prog", "QUADATO säkerhetskopiering: Symbolbibliotek"},
                        {"ZW3_Prog", "QUADATO säkerhetskopiering: Ritningsblanketter"},
                        {"ZW4_Prog", "QUADATO säkerhetskopiering: Formulär"},
                        {"ZW5_Prog", "QUADATO säkerhetskopiering: Makron"},
                        {"ZW6_Prog", "QUADATO säkerhetskopiering: Artikeldata"},
                        {"ZW7_Prog", "QUADATO säkerhetskopiering: Ordlistor"},
                        {"ZW8_Prog", "QUADATO säkerhetskopiering: Konfigurationsdata"},
                        {"ZW9_Prog", "QUADATO säkerhetskopiering: Basprojekt"},
                        {"ZWA_Prog", "QUADATO säkerhetskopiering: Konturer"},

                        {"Projects", "Projekt"},
                        {"Forms", "Formulär"},
                        {"Templates", "Mallar"},
                        {"Symbols", "Symboler"},
                        {"Administration", "Administration"},
                        {"Macros", "Makron"},
                        {"Revisions", "Revisioner"},
                        {"PlotFrames", "Ritningsblanketter"},
                        {"Function definition", "Funktionsdefinition"},
                        {"Translation", "Översättning"},
                        {"Images", "Bilder"},
                        {"Parts", "Artikel"},
                        {"Documents", "Dokument"},
                        {"Scripts", "Skript"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Scheman"},
                        {"SymbolMacros", "Symbolmakron"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mekaniska modeller"},
                        {"Outlines", "Konturer"},
                    }
                },
                { 
                    "1055",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "CSV olarak aç"},
                        {"ELK_Open", "QUADATO ile aç"},
                        {"ELL_Open", "QUADATO ile aç"},
                        {"ELP_Open", "QUADATO ile aç"},
                        {"ELR_Open", "QUADATO ile aç"},
                        {"ELS_Open", "QUADATO ile aç"},
                        {"ELT_Open", "QUADATO ile aç"},
                        {"ELX_Open", "QUADATO ile aç"},
                        {"ELKX_Open", "QUADATO ile aç"},
                        {"ELKX_Edit", "QUADATO ile düzenle"},
                        {"ZW1_Open", "QUADATO ile aç"},
                        {"ZW2_Open", "QUADATO ile aç"},
                        {"ZW3_Open", "QUADATO ile aç"},
                        {"ZW4_Open", "QUADATO ile aç"},
                        {"ZW5_Open", "QUADATO ile aç"},
                        {"ZW6_Open", "QUADATO ile aç"},
                        {"ZW7_Open", "QUADATO ile aç"},
                        {"ZW8_Open", "QUADATO ile aç"},
                        {"ZW9_Open", "QUADATO ile aç"},
                        {"ZWA_Open", "QUADATO ile aç"},

                        {"ELDB_Prog", "QUADATO oturum açma veritabanı"},
                        {"ELK_Prog", "QUADATO projesi"},
                        {"ELL_Prog", "Revizyon takipli QUADATO projesi"},
                        {"ELP_Prog", "Paketlenen QUADATO projesi"},
                        {"ELR_Prog", "Tamamlanan QUADATO projesi"},
                        {"ELS_Prog", "Taşınan QUADATO projesi"},
                        {"ELT_Prog", "Geçici QUADATO referans projesi"},
                        {"ELX_Prog", "Taşınan, paketlenen QUADATO projesi"},
                        {"ELKX_Prog", "QUADATO Vault projesi"},
                        {"ZW1_Prog", "QUADATO veri yedekleme: Proje"},
                        {"ZW2_Prog", "QUADATO veri yedekleme: Sembol kütüphaneleri"},
                        {"ZW3_Prog", "QUADATO veri yedekleme: Çizim alanları"},
                        {"ZW4_Prog", "QUADATO veri yedekleme: Formlar"},
                        {"ZW5_Prog", "QUADATO veri yedekleme: Makrolar"},
                        {"ZW6_Prog", "QUADATO veri yedekleme: Ürün verileri"},
                        {"ZW7_Prog", "QUADATO veri yedekleme: Sözlükler"},
                        {"ZW8_Prog", "QUADATO veri yedekleme: Yapılandırma verileri"},
                        {"ZW9_Prog", "QUADATO veri yedekleme: Temel proje"},
                        {"ZWA_Prog", "QUADATO veri yedekleme: Konturlar"},

                        {"Projects", "Projeler"},
                        {"Forms", "Formlar"},
                        {"Templates", "Şablonlar"},
                        {"Symbols", "Semboller"},
                        {"Administration", "Yönetim"},
                        {"Macros", "Makrolar"},
                        {"Revisions", "Revizyonlar"},
                        {"PlotFrames", "Çizim alanları"},
                        {"Function definition", "Fonksiyon tanımı"},
                        {"Translation", "Tercüme"},
                        {"Images", "Resimler"},
                        {"Parts", "Ürünler"},
                        {"Documents", "Dokümanlar"},
                        {"Scripts", "Script'ler"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Şemalar"},
                        {"SymbolMacros", "Sembol makroları"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Mekanik modeller"},
                        {"Outlines", "Konturlar"},
                    }
                },
                { 
                    "2052",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "打开为CSV文件"},
                        {"ELK_Open", "用 QUADATO 打开"},
                        {"ELL_Open", "用 QUADATO 打开"},
                        {"ELP_Open", "用 QUADATO 打开"},
                        {"ELR_Open", "用 QUADATO 打开"},
                        {"ELS_Open", "用 QUADATO 打开"},
                        {"ELT_Open", "用 QUADATO 打开"},
                        {"ELX_Open", "用 QUADATO 打开"},
                        {"ELKX_Open", "用 QUADATO 打开"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "用 QUADATO 打开"},
                        {"ZW2_Open", "用 QUADATO 打开"},
                        {"ZW3_Open", "用 QUADATO 打开"},
                        {"ZW4_Open", "用 QUADATO 打开"},
                        {"ZW5_Open", "用 QUADATO 打开"},
                        {"ZW6_Open", "用 QUADATO 打开"},
                        {"ZW7_Open", "用 QUADATO 打开"},
                        {"ZW8_Open", "用 QUADATO 打开"},
                        {"ZW9_Open", "用 QUADATO 打开"},
                        {"ZWA_Open", "用 QUADATO 打开"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "QUADATO 项目"},
                        {"ELL_Prog", "具有修订管理的 QUADATO 项目"},
                        {"ELP_Prog", "压缩成包的 QUADATO 项目"},
                        {"ELR_Prog", "已完成的 QUADATO 项目"},
                        {"ELS_Prog", "调出的 QUADATO 项目"},
                        {"ELT_Prog", "临时 QUADATO 参考项目"},
                        {"ELX_Prog", "锁定导出并压缩成包的 QUADATO 项目"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "QUADATO 数据备份：项目"},
                        {"ZW2_Prog", "QUADATO 数据备份：符号库"},
                        {"ZW3_Prog", "QUADATO 数据备份：图框"},
                        {"ZW4_Prog", "QUADATO 数据备份：表格"},
                        {"ZW5_Prog", "QUADATO 数据备份：宏"},
                        {"ZW6_Prog", "QUADATO 数据备份：部件数据"},
                        {"ZW7_Prog", "QUADATO 数据备份：语言数据库"},
                        {"ZW8_Prog", "QUADATO 数据备份： 配置数据"},
                        {"ZW9_Prog", "QUADATO 数据备份: 基本项目"},
                        {"ZWA_Prog", "QUADATO 数据备份：轮廓线"},

                        {"Projects", "项目"},
                        {"Forms", "表格"},
                        {"Templates", "模板"},
                        {"Symbols", "符号"},
                        {"Administration", "管理"},
                        {"Macros", "宏"},
                        {"Revisions", "修订"},
                        {"PlotFrames", "图框"},
                        {"Function definition", "功能定义"},
                        {"Translation", "翻译"},
                        {"Images", "图片"},
                        {"Parts", "部件"},
                        {"Documents", "文档"},
                        {"Scripts", "脚本"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "配置"},
                        {"SymbolMacros", "符号宏"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "机械模型"},
                        {"Outlines", "轮廓线"},
                    }
                },
                { 
                    "2070",
                    new Dictionary<string, string>
                    {
                        {"ELDB_Open", "Abrir como CSV"},
                        {"ELK_Open", "Abrir com QUADATO"},
                        {"ELL_Open", "Abrir com QUADATO"},
                        {"ELP_Open", "Abrir com QUADATO"},
                        {"ELR_Open", "Abrir com QUADATO"},
                        {"ELS_Open", "Abrir com QUADATO"},
                        {"ELT_Open", "Abrir com QUADATO"},
                        {"ELX_Open", "Abrir com QUADATO"},
                        {"ELKX_Open", "Abrir com QUADATO"},
                        {"ELKX_Edit", "Edit with QUADATO"},
                        {"ZW1_Open", "Abrir com QUADATO"},
                        {"ZW2_Open", "Abrir com QUADATO"},
                        {"ZW3_Open", "Abrir com QUADATO"},
                        {"ZW4_Open", "Abrir com QUADATO"},
                        {"ZW5_Open", "Abrir com QUADATO"},
                        {"ZW6_Open", "Abrir com QUADATO"},
                        {"ZW7_Open", "Abrir com QUADATO"},
                        {"ZW8_Open", "Abrir com QUADATO"},
                        {"ZW9_Open", "Abrir com QUADATO"},
                        {"ZWA_Open", "Abrir com QUADATO"},

                        {"ELDB_Prog", "QUADATO-Logging-Datenbank"},
                        {"ELK_Prog", "Projecto QUADATO"},
                        {"ELL_Prog", "Projecto QUADATO com controle de revisão"},
                        {"ELP_Prog", "Projecto QUADATO compactado"},
                        {"ELR_Prog", "Projecto QUADATO concluído"},
                        {"ELS_Prog", "Projecto QUADATO removido"},
                        {"ELT_Prog", "Projecto de referência QUADATO temporário"},
                        {"ELX_Prog", "Projecto QUADATO removido, compactado"},
                        {"ELKX_Prog", "QUADATO Vault project"},
                        {"ZW1_Prog", "Backup de dados QUADATO: Projecto"},
                        {"ZW2_Prog", "Backup de dados QUADATO: Bibliotecas de símbolos"},
                        {"ZW3_Prog", "Backup de dados QUADATO: Folhas padrão"},
                        {"ZW4_Prog", "Backup de dados QUADATO: Formulários"},
                        {"ZW5_Prog", "Backup de dados QUADATO: Macros"},
                        {"ZW6_Prog", "Backup de dados QUADATO: Dados de peças"},
                        {"ZW7_Prog", "Backup de dados QUADATO: Dicionários"},
                        {"ZW8_Prog", "Backup de dados QUADATO: Dados de configuração"},
                        {"ZW9_Prog", "Cópia de segurança de dados QUADATO: Projecto de base"},
                        {"ZWA_Prog", "Cópia de segurança de dados QUADATO: Contornos"},

                        {"Projects", "Projectos"},
                        {"Forms", "Formulários"},
                        {"Templates", "Modelos"},
                        {"Symbols", "Símbolos"},
                        {"Administration", "Gestão"},
                        {"Macros", "Macros"},
                        {"Revisions", "Revisões"},
                        {"PlotFrames", "Folhas padrão"},
                        {"Function definition", "Definição de função"},
                        {"Translation", "Tradução"},
                        {"Images", "Imagens"},
                        {"Parts", "Peças"},
                        {"Documents", "Documentos"},
                        {"Scripts", "Scripts"},
                        {"Dxf", "DXF_DWG"},
                        {"Schemes", "Esquemas"},
                        {"SymbolMacros", "Macros de símbolos"},
                        {"Xml", "XML"},
                        {"Ppe", "PPE"},
                        {"Mechanical models", "Modelos mecânicos"},
                        {"Outlines", "Contornos"},
                    }
                },
            };

            // Every regional locale listed here points to a language that has captions, e.g.
            // "2055", "3079", "4103" and "5127" all point to "1031". A locale missing from this
            // table is not an error; sQuadatoLanguage sends it to m_DefaultLanguage. Every value
            // must also be a key of m_LanguageName, or sLanguageNames emits an empty part for it.
            m_LanguageMapping = new Dictionary<string, string>
            {
                { "1029", "1029" },
                { "1030", "1030" },
                { "1031", "1031" },
                { "2055", "1031" },
                { "3079", "1031" },
                { "4103", "1031" },
                { "5127", "1031" },
                { "1033", "1033" },
                { "2057", "1033" },
                { "3081", "1033" },
                { "4105", "1033" },
                { "5129", "1033" },
                { "6153", "1033" },
                { "7177", "1033" },
                { "8201", "1033" },
                { "9225", "1033" },
                { "10249", "1033" },
                { "11273", "1033" },
                { "12297", "1033" },
                { "13321", "1033" },
                { "16393", "1033" },
                { "1034", "1034" },
                { "3082", "1034" },
                { "11274", "1034" },
                { "16394", "1034" },
                { "13322", "1034" },
                { "9226", "1034" },
                { "5130", "1034" },
                { "7178", "1034" },
                { "12298", "1034" },
                { "17418", "1034" },
                { "4106", "1034" },
                { "18442", "1034" },
                { "2058", "1034" },
                { "19466", "1034" },
                { "6154", "1034" },
                { "15370", "1034" },
                { "10250", "1034" },
                { "20490", "1034" },
                { "14346", "1034" },
                { "8202", "1034" },
                { "22538", "1034" },
                { "1036", "1036" },
                { "2060", "1036" },
                { "3084", "1036" },
                { "4108", "1036" },
                { "1038", "1038" },
                { "1040", "1040" },
                { "2064", "1040" },
                { "1041", "1041" },
                { "1042", "1042" },
                { "1043", "1043" },
                { "1045", "1045" },
                { "1046", "1046" },
                { "2070", "2070" },
                { "1048", "1048" },
                { "2072", "1048" },
                { "1049", "1049" },
                { "1053", "1053" },
                { "1055", "1055" },
                { "2052", "2052" },
            };

            // Holds names for the same keys as m_LanguageMapping, in the same order, mostly in the
            // underscore form that sLanguageName returns as stored. Regional IDs carry their own
            // region here, e.g. "5127" gives "de_LI". Those regional entries are reached only
            // through direct sLanguageName calls, because sLanguageNames reads only entries whose
            // key is also a mapping value. A new locale must be added here as well as in
            // m_LanguageMapping, or sLanguageName returns null for it.
            m_LanguageName = new Dictionary<string, string>
            {
                { "1029", "cs_CZ" },
                { "1030", "da_DK" },
                { "1031", "de_DE" },
                { "2055", "de_CH" },
                { "3079", "de_AT" },
                { "4103", "de_LU" },
                { "5127", "de_LI" },
                { "1033", "en_US" },
                { "2057", "en_GB" },
                { "3081", "en_AU" },
                { "4105", "en_CA" },
                { "5129", "en_NZ" },
                { "6153", "en_IE" },
                { "7177", "en_ZA" },
                { "8201", "en_JM" },
                { "9225", "en_CB" },
                { "10249", "en_BZ" },
                { "11273", "en_TT" },
                { "12297", "en_ZW" },
                { "13321", "en_PH" },
                { "16393", "en_IN" },
                { "1034", "es_ES" },
                { "3082", "es-ES" },
                { "11274", "es_AR" },
                { "16394", "es_BO" },
                { "13322", "es_CL" },
                { "9226", "es_CO" },
                { "5130", "es_CR" },
                { "7178", "es_DO" },
                { "12298", "es_EC" },
                { "17418", "es_SV" },
                { "4106", "es_GT" },
                { "18442", "es_HN" },
                { "2058", "es_MX" },
                { "19466", "es_NI" },
                { "6154", "es_PA" },
                { "15370", "es_PY" },
                { "10250", "es_PE" },
                { "20490", "es_PR" },
                { "14346", "es_UY" },
                { "8202", "es_VE" },
                { "22538", "es-419" },
                { "1036", "fr_FR" },
                { "2060", "fr_BE" },
                { "3084", "fr_CA" },
                { "4108", "fr_CH" },
                { "1038", "hu_HU" },
                { "1040", "it_IT" },
                { "2064", "it_CH" },
                { "1041", "ja_JP" },
                { "1042", "ko_KR" },
                { "1043", "nl_NL" },
                { "1045", "pl_PL" },
                { "1046", "pt_BR" },
                { "2070", "pt_PT" },
                { "1048", "ro_RO" },
                { "2072", "ro_MO" },
                { "1049", "ru_RU" },
                { "1053", "sv_SE" },
                { "1055", "tr_TR" },
                { "2052", "zh_CN" },
            };
        }
    }
}
