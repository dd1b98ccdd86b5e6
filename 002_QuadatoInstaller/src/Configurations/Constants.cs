/*
 * Holds shared string settings: registry key paths, registry value names, a default customer code
 * and folder names. The fields are static but not readonly, so any code can reassign them at run
 * time.
 */
namespace Quadato.Installer.Configurations
{
    internal static class Constants
    {
        public static string reg_UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        public static string reg_QuadatoKey = @"Software\QUADATO\QUADATO W3";
        /// <summary>
        /// Both InstallInfo entries are relative paths with nested backslashes, so they are opened
        /// beneath a parent key, not from a hive root.
        /// </summary>
        public static string reg_InfoPropertiesSubkey = @"InstallInfo\Properties";
        public static string reg_InfoDirectoriesSubkey = @"InstallInfo\Directories";

        public static string reg_MSHelpKey = @"Software\Microsoft\Help\v1.0";
        public static string reg_MSHelpAppRootValuename = @"AppRoot";
        public static string reg_MSHelpLocalStoreValuename = @"LocalStore";

        public static string reg_MSVisualStudioKey = @"Software\Microsoft\VisualStudio";
        public static string reg_MSVisualStudioGeneralValuename = @"General";

        public static string default_CustomerCode = "CustomerCode";

        public static string pathApp_SetupManager = "Setup Manager";
        public static string pathApp_DownloadManager = "Download Manager";
        public static string pathApp_Platform = "Platform";

    }
}
