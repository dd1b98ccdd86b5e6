/*
 * Holds fixed settings for the x64 platform product as static fields: target system, variant name,
 * product name, version, build number and product GUID.
 */
namespace Quadato.Installer.Configurations
{
    internal struct Platform
    {
        public static string sTargetSystem = "x64";
        public static string sVariante = "Platform";
        public static string sProduct = "QUADATO Platform 2.7 (x64)";
        public static string sVersion = "2.7.3";
        public static string sBuild = "11418";
        public static string sUid = "{E3525665-3B56-4B12-8DAC-498C49D9D7F6}";
    }
}
