// Stand-in for the Windows Script Host's COM library IWshRuntimeLibrary, which does not run here.
// A shortcut file is plain text here: its one line is the shortcut's target.
using System.IO;

namespace IWshRuntimeLibrary
{
	public interface IWshShortcut
	{
		string TargetPath { get; set; }
		void Save();
	}

	public class WshShell
	{
		/// <summary>
		/// Loads the shortcut file where it exists; otherwise the shortcut starts with no target.
		/// </summary>
		public object CreateShortcut(string pathLink)
		{
			return new WshShortcut(pathLink);
		}
	}

	class WshShortcut : IWshShortcut
	{
		private string m_PathLink;

		public WshShortcut(string pathLink)
		{
			m_PathLink = pathLink;
			TargetPath = File.Exists(pathLink) ? File.ReadAllText(pathLink).Trim() : string.Empty;
		}

		public string TargetPath { get; set; }

		public void Save()
		{
			File.WriteAllText(m_PathLink, TargetPath + "\n");
		}
	}
}
