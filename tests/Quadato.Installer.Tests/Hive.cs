using System;
using System.IO;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Quadato.Installer.Tests
{
	/// <summary>
	/// Earlier installations in a temporary Mono registry hive, set before the first registry use.
	/// Each test takes a version of its own, so the variants that other tests write are passed over.
	/// </summary>
	static class Hive
	{
		static Hive()
		{
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "quadato-hive-" + Guid.NewGuid().ToString("N")));
		}

		public static string NewVersion()
		{
			return Guid.NewGuid().ToString("N");
		}

		/// <summary>
		/// Writes name, value pairs under QUADATO W3\variant\version\InstallInfo\subkey.
		/// </summary>
		public static void Write(string variant, string version, string subkey, params string[] namesAndValues)
		{
			RegistryKey l_Machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
			using (RegistryKey l_Key = l_Machine.CreateSubKey(@"Software\QUADATO\QUADATO W3\" + variant + @"\" + version + @"\InstallInfo\" + subkey))
			{
				for (int i = 0; i < namesAndValues.Length; i += 2)
				{
					l_Key.SetValue(namesAndValues[i], namesAndValues[i + 1]);
				}
			}
		}

		/// <summary>
		/// The variant subkeys in the order that the registry lists them.
		/// </summary>
		public static string[] Variants()
		{
			RegistryKey l_Machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
			using (RegistryKey l_Key = l_Machine.OpenSubKey(@"Software\QUADATO\QUADATO W3"))
			{
				return l_Key.GetSubKeyNames();
			}
		}
	}
}
