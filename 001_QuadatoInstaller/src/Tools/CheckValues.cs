using System;
using System.IO;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace Quadato.Installer.Tools
{
	class CheckValues
	{
		public CheckValues()
			{
			}

		/// <summary>
		/// Strips characters that are invalid in file names. "QUADATO" in any case is replaced by
		/// the default code; an empty result is returned as it is.
		/// </summary>
		public string CustomerCodeToDirectory(string c)
			{
			Regex r = new Regex(string.Format("[{0}]",
				Regex.Escape(new string(Path.GetInvalidFileNameChars()))));
			string res = r.Replace(c, "");
			if (res.ToUpper().CompareTo("QUADATO") == 0)
				{
				res = Configurations.Constants.default_CustomerCode;
				}
			return res;
			}

		//returns error message key, 0 if no error
		public Int32 CustomerCodeErrorKey(string c)
			{
			if (c.Length == 0) { return -1; }
			Regex r = new Regex(@"[\\:/*?""<>|]");

			if (r.IsMatch(c)) { return -2; }
			if (c.ToUpper().CompareTo("QUADATO") == 0) { return -3; }

			return 0;
			}
	}
}
