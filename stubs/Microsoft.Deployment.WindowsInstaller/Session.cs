// Stand-in for WiX DTF's Microsoft.Deployment.WindowsInstaller, the binding to Windows Installer
// (msi.dll), which does not run here. It holds only the members that the custom actions call and
// acts as the engine does where they rely on it; the host (stubs/MsiExec or a test) creates the
// Session and reads back its properties, target paths and log.
using System;
using System.Collections.Generic;

namespace Microsoft.Deployment.WindowsInstaller
{
	public enum ActionResult
	{
		Success,
		Failure
	}

	public enum InstallState
	{
		Absent = 2,
		Local = 3
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CustomActionAttribute : Attribute
	{
	}

	/// <summary>
	/// A feature of the package with the request state that the install asked for.
	/// </summary>
	public class FeatureInfo
	{
		public FeatureInfo(string name, InstallState requestState)
		{
			Name = name;
			RequestState = requestState;
		}

		public string Name { get; private set; }
		public InstallState RequestState { get; private set; }
	}

	/// <summary>
	/// The data string that a deferred action receives in the property CustomActionData.
	/// </summary>
	public class CustomActionData
	{
		private string m_Data;

		public CustomActionData(string data)
		{
			m_Data = data;
		}

		public override string ToString()
		{
			return m_Data;
		}
	}

	public class Session
	{
		private SortedDictionary<string, string> m_Properties = new SortedDictionary<string, string>(StringComparer.Ordinal);
		private SortedDictionary<string, string> m_TargetPaths = new SortedDictionary<string, string>(StringComparer.Ordinal);
		private List<FeatureInfo> m_Features = new List<FeatureInfo>();
		private List<string> m_LogLines = new List<string>();

		/// <summary>
		/// directories are the names in the package's Directory table; only these take a target
		/// path.
		/// </summary>
		public Session(params string[] directories)
		{
			foreach (string l_Directory in directories)
			{
				m_TargetPaths[l_Directory] = string.Empty;
			}
		}

		/// <summary>
		/// An unset property reads as an empty string.
		/// </summary>
		public string this[string property]
		{
			get
			{
				string l_Value;
				return m_Properties.TryGetValue(property, out l_Value) ? l_Value : string.Empty;
			}
			set
			{
				m_Properties[property] = value ?? string.Empty;
			}
		}

		public IDictionary<string, string> Properties { get { return m_Properties; } }
		public IDictionary<string, string> TargetPaths { get { return m_TargetPaths; } }
		public ICollection<FeatureInfo> Features { get { return m_Features; } }
		public IList<string> LogLines { get { return m_LogLines; } }

		public CustomActionData CustomActionData
		{
			get { return new CustomActionData(this["CustomActionData"]); }
		}

		/// <summary>
		/// Writes one line to the installer log.
		/// </summary>
		public void Log(string msg)
		{
			m_LogLines.Add(msg);
		}

		public void SetTargetPath(string directory, string path)
		{
			CheckDirectory(directory);
			m_TargetPaths[directory] = path;
		}

		public string GetTargetPath(string directory)
		{
			CheckDirectory(directory);
			return m_TargetPaths[directory];
		}

		private void CheckDirectory(string directory)
		{
			if (!m_TargetPaths.ContainsKey(directory))
			{
				throw new ArgumentException("Directory " + directory + " is not in the Directory table");
			}
		}
	}
}
