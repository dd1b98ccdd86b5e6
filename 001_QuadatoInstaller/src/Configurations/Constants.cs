/*
 * Holds fixed registry key paths, registry value names, folder names and lookup tables that relate
 * feature ids, language codes, feature names and release flags. Callers read the public static
 * strings directly, while the private dictionaries are reached only through the lookup methods.
 * Those methods turn a feature name back into its id, or a language code into its release flag.
 * The two language tables use the same set of codes as keys, so a code found by name lookup can be
 * passed straight to the release-flag lookup.
 */
using System.Collections.Generic;

namespace Quadato.Installer.Configurations
{
    /// <summary>
    /// contains all constant values witch used over the hole application
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// Key paths carry no hive; the verbatim literals and the doubled-backslash literals both
        /// yield single backslashes, so every path here uses the same separator.
        /// </summary>
        public static string reg_UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        public static string reg_QuadatoKey = @"Software\QUADATO\QUADATO W3";
        /// <summary>
        /// These subkeys have no leading backslash, so they read as relative paths beneath
        /// whichever key they are opened from.
        /// </summary>
        public static string reg_InfoPropertiesSubkey = @"InstallInfo\Properties";
        public static string reg_InfoDirectoriesSubkey = @"InstallInfo\Directories";
        public static string reg_MSHelpKey = "Software\\Microsoft\\Help\\v1.0";
        public static string reg_MSHelpAppRootValuename = "AppRoot";
        public static string reg_MSHelpLocalStoreValuename = "LocalStore";
        public static string reg_MSVisualStudioKey = "Software\\Microsoft\\VisualStudio";
        public static string reg_MSVisualStudioGeneralValuename = "General";
        public static string default_CustomerCode = "CustomerCode";

        /// <summary>
        /// Plain folder names without separators, to be combined with a base directory elsewhere.
        /// </summary>
        public static string pathApp_SetupManager = "Setup Manager";
        public static string pathApp_DownloadManager = "Download Manager";
        public static string pathApp_Platform = "Platform";
    }

    /// <summary>
    /// Each table maps an id or language code to one string, and the id sets of paired tables
    /// match, so a key found in one table can be looked up in its partner.
    /// </summary>
    static class FeatureTables
    {
        /// <summary>
        /// feature release dependencies with their dat feature
        /// </summary>
        private static Dictionary<string, string> m_DataFeatureReleaseFlags = new Dictionary<string, string>
        {
          {"ADM","DADM"},
          {"DOC","DDOC"},
          {"DXF","DDXF"},
          {"FCT","DFCT"},
          {"FRM","DFRM"},
          {"MAC","DMAC"},
          {"MMS","DMMS"},
          {"NPG","DNPG"},
          {"PIC","DPIC"},
          {"PPE","DPPE"},
          {"PRJ","DPRJ"},
          {"PRT","DPRT"},
          {"REV","DREV"},
          {"SCH","DSCH"},
          {"SCR","DSCR"},
          {"SMA","DSMA"},
          {"SYM","DSYM"},
          {"TPL","DTPL"},
          {"TRN","DTRN"},
          {"XML","DXML"},
        };

        /// <summary>
        /// feature id and their names
        /// </summary>
        private static Dictionary<string, string> m_DataFeatures = new Dictionary<string, string>
        {
          {"ADM","Data_ADM"},
          {"DOC","Data_DOC"},
          {"DXF","Data_DXF"},
          {"FCT","Data_FCT"},
          {"FRM","Data_FRM"},
          {"MAC","Data_MAC"},
          {"MMS","Data_MMS"},
          {"NPG","Data_NPG"},
          {"PIC","Data_PIC"},
          {"PPE","Data_PPE"},
          {"PRJ","Data_PRJ"},
          {"PRT","Data_PRT"},
          {"REV","Data_REV"},
          {"SCH","Data_SCH"},
          {"SCR","Data_SCR"},
          {"SMA","Data_SMA"},
          {"SYM","Data_SYM"},
          {"TPL","Data_TPL"},
          {"TRN","Data_TRN"},
          {"XML","Data_XML"},
        };

        /// <summary>
        /// feature release requisites with their lang code
        /// </summary>
        private static Dictionary<string, string> m_LanguageFeatureReleaseFlags = new Dictionary<string, string>
        {
          {"1029","AVCS"},
          {"1030","AVDA"},
          {"1031","AVDE"},
          {"1033","AVEN"},
          {"1034","AVES"},
          {"1036","AVFR"},
          {"1038","AVHU"},
          {"1040","AVIT"},
          {"1041","AVJA"},
          {"1042","AVKO"},
          {"1043","AVNL"},
          {"1045","AVPL"},
          {"1046","AVPTBR"},
          {"1048","AVRO"},
          {"1049","AVRU"},
          {"1053","AVSV"},
          {"1055","AVTR"},
          {"2052","AVZH"},
          {"2070","AVPT"},
        };

        /// <summary>
        /// lang code and feature ids
        /// </summary>
        private static Dictionary<string, string> m_LanguageFeatures = new Dictionary<string, string>
        {
          {"1029","AVLng_cs_CZ"},
          {"1030","AVLng_da_DK"},
          {"1031","AVLng_de_DE"},
          {"1033","AVLng_en_US"},
          {"1034","AVLng_es_ES"},
          {"1036","AVLng_fr_FR"},
          {"1038","AVLng_hu_HU"},
          {"1040","AVLng_it_IT"},
          {"1041","AVLng_ja_JP"},
          {"1042","AVLng_ko_KR"},
          {"1043","AVLng_nl_NL"},
          {"1045","AVLng_pl_PL"},
          {"1046","AVLng_pt_BR"},
          {"1048","AVLng_ro_RO"},
          {"1049","AVLng_ru_RU"},
          {"1053","AVLng_sv_SE"},
          {"1055","AVLng_tr_TR"},
          {"2052","AVLng_zh_CN"},
          {"2070","AVLng_pt_PT"},
        };

        /// <summary>
        /// Reverse lookup by linear scan over the data feature table, returning the first key whose
        /// name matches, for example "Data_PRJ" gives "PRJ", or null when no name matches.
        /// </summary>
        public static string sDataFeature_IdfromName(string name)
        {
            string sid = null;
            foreach (KeyValuePair<string, string> p in m_DataFeatures)
            {
                // String.CompareTo is culture-sensitive rather than ordinal, and any string
                // compares greater than null, so a null name never matches and the method returns
                // null.
                if (p.Value.CompareTo(name) == 0)
                {
                    sid = p.Key;
                    break;
                }
            }
            return sid;
        }

        /// <summary>
        /// Same reverse scan over the language feature table: "AVLng_de_DE" gives "1031", and an
        /// unknown or null name gives null.
        /// </summary>
        public static string sLanguageFeature_IdfromName(string name)
        {
            string sid = null;
            foreach (KeyValuePair<string, string> p in m_LanguageFeatures)
            {
                if (p.Value.CompareTo(name) == 0)
                {
                    sid = p.Key;
                    break;
                }
            }
            return sid;
        }

        /// <summary>
        /// Forward lookup by code, for example "1031" gives "AVDE".
        /// </summary>
        public static string sLanguageFeatureReleaseFlag(string key)
        {
            string sflag = null;
            // On a miss TryGetValue sets sflag to null, which is returned; a null key throws
            // ArgumentNullException instead of returning.
            m_LanguageFeatureReleaseFlags.TryGetValue(key, out sflag);
            return sflag;
        }
    }

    static class DebugCa
    {
        public static void sDebug(string ca, int pid)
        {
        }


    }

}
