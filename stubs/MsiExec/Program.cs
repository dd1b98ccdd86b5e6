// Stand-in for msiexec, the Windows Installer host that loads custom-action DLLs; it does not run
// here. It does msiexec's part and no more: one Session from PROPERTY=VALUE arguments, then each
// named [CustomAction] in order, printing its result, the log, the properties and target paths.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Deployment.WindowsInstaller;

namespace MsiExec
{
	class Program
	{
		static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: mono MsiExec.exe <custom action dll> <Action[,Action...]> [/dirs:DIR[,DIR...]] [PROPERTY=VALUE ...]");
				return 1639;
			}

			string[] l_Directories = new string[0];
			Dictionary<string, string> l_Properties = new Dictionary<string, string>();
			foreach (string l_Arg in args.Skip(2))
			{
				if (l_Arg.StartsWith("/dirs:"))
				{
					l_Directories = l_Arg.Substring(6).Split(',');
					continue;
				}
				string[] l_Pair = l_Arg.Split(new char[] { '=' }, 2);
				l_Properties[l_Pair[0]] = l_Pair.Length > 1 ? l_Pair[1] : string.Empty;
			}

			Session l_Session = new Session(l_Directories);
			foreach (KeyValuePair<string, string> l_Property in l_Properties)
			{
				l_Session[l_Property.Key] = l_Property.Value;
				// As at costing, a property named after a directory gives it its target path.
				if (l_Directories.Contains(l_Property.Key))
				{
					l_Session.SetTargetPath(l_Property.Key, l_Property.Value);
				}
			}
			foreach (string l_Feature in l_Session["ADDLOCAL"].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				l_Session.Features.Add(new FeatureInfo(l_Feature, InstallState.Local));
			}

			Assembly l_Assembly = Assembly.LoadFrom(args[0]);
			int l_ExitCode = 0;
			foreach (string l_Action in args[1].Split(','))
			{
				MethodInfo l_Method = l_Assembly.GetExportedTypes()
					.Select(t => t.GetMethod(l_Action, BindingFlags.Public | BindingFlags.Static))
					.FirstOrDefault(m => m != null && m.IsDefined(typeof(CustomActionAttribute), false));
				if (l_Method == null)
				{
					Console.WriteLine("Action " + l_Action + ": not found in " + args[0]);
					l_ExitCode = 1603;
					break;
				}

				// A deferred action gets its data from the property named after it.
				l_Session["CustomActionData"] = l_Session[l_Action];
				int l_FirstLine = l_Session.LogLines.Count;
				string l_Result;
				try
				{
					l_Result = l_Method.Invoke(null, new object[] { l_Session }).ToString();
				}
				catch (TargetInvocationException ex)
				{
					l_Result = ActionResult.Failure + ": " + ex.InnerException;
				}
				Console.WriteLine("Action " + l_Action + ": " + l_Result);
				foreach (string l_Line in l_Session.LogLines.Skip(l_FirstLine))
				{
					Console.WriteLine("  " + l_Line);
				}
				if (!l_Result.Equals(ActionResult.Success.ToString()))
				{
					l_ExitCode = 1603;
					break;
				}
			}

			Console.WriteLine("Properties:");
			foreach (KeyValuePair<string, string> l_Property in l_Session.Properties)
			{
				Console.WriteLine("  " + l_Property.Key + "=" + l_Property.Value);
			}
			Console.WriteLine("Target paths:");
			foreach (KeyValuePair<string, string> l_Path in l_Session.TargetPaths)
			{
				Console.WriteLine("  " + l_Path.Key + "=" + l_Path.Value);
			}
			return l_ExitCode;
		}
	}
}
