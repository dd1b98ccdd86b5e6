/*
 * Declares a debug hook that takes a string and an int and does nothing.
 */
namespace Quadato.Installer.Configurations
{
    internal static class DebugCa
    {
        public static void sDebug(string ca, int pid)
        {
        }
    }
}
