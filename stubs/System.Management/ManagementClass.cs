// Stand-in for WMI's System.Management, a Windows host service (Mono's System.Management throws
// NotImplementedException). Only the class Win32_Share is served: it lists this machine's shares
// from Samba's configuration, /etc/samba/smb.conf or the file that SMB_CONF names, where each
// [section] other than [global] with a "path =" line is a share of that name and path.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ObjectGetOptions
	{
	}

	public class ManagementObject
	{
		private Dictionary<string, object> m_Properties = new Dictionary<string, object>();

		public object this[string propertyName]
		{
			get { return m_Properties[propertyName]; }
			set { m_Properties[propertyName] = value; }
		}
	}

	public class ManagementClass : IDisposable
	{
		public ManagementClass(string scope, string path, ObjectGetOptions options)
		{
		}

		public List<ManagementObject> GetInstances()
		{
			List<ManagementObject> l_Shares = new List<ManagementObject>();
			string l_ConfPath = Environment.GetEnvironmentVariable("SMB_CONF") ?? "/etc/samba/smb.conf";
			if (!File.Exists(l_ConfPath))
			{
				return l_Shares;
			}

			string l_Section = null;
			foreach (string l_RawLine in File.ReadAllLines(l_ConfPath))
			{
				string l_Line = l_RawLine.Trim();
				if (l_Line.StartsWith("[") && l_Line.EndsWith("]"))
				{
					l_Section = l_Line.Substring(1, l_Line.Length - 2).Trim();
					continue;
				}
				string[] l_Pair = l_Line.Split(new char[] { '=' }, 2);
				if (l_Section == null || l_Section.Equals("global", StringComparison.OrdinalIgnoreCase)
					|| l_Pair.Length < 2 || !l_Pair[0].Trim().Equals("path", StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				ManagementObject l_Share = new ManagementObject();
				l_Share["Name"] = l_Section;
				l_Share["Path"] = l_Pair[1].Trim();
				l_Shares.Add(l_Share);
			}
			return l_Shares;
		}

		public void Dispose()
		{
		}
	}
}
