/*
 * Patches an install XML file, plus SystemConfiguration.xml and SystemConfiguration.bak when they
 * exist in the same folder, using values from CustomActionData. Each file is loaded and walked
 * through every PatchTable entry. An entry builds a value from translated text, literal text,
 * CustomActionData properties, combined paths or named functions, and can optionally rewrite it
 * with a Replace. The value is then written into the first child of the node the entry's XPath
 * selects, and the file is saved back indented. The GUI language used for translations is chosen
 * once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Management;

using Quadato;
using Quadato.Installer.Configurations;
using Quadato.Installer.Logging;

using Microsoft.Deployment.WindowsInstaller;

namespace Quadato.Installer.ServerActions
{
    class UpdateInstallXml
    {
		#region Security

		Session m_Session;

		#endregion

		#region Common

		Log m_Logout;
		List<string> m_messages;
		string m_InstallxmlPath;
		string m_EssProductVersionXml;
		string m_EssUiLanguages;
		/// <summary>
		/// Language used for Translate lookups in SubstituteElement.
		/// </summary>
		string m_GuiLanguageId;
		Tools.ParseCustomActionData m_CustomActionData;

		#endregion

		#region Public functions

		public UpdateInstallXml(Session s)
		{
			m_Session = s;
			m_Logout = new Log(m_Session, "(s)");
			m_messages = new List<string>();

			m_CustomActionData = new Tools.ParseCustomActionData(m_Session.CustomActionData.ToString());

			m_InstallxmlPath = m_CustomActionData.Value("InstallxmlPath");
			m_EssProductVersionXml = m_CustomActionData.Value("EssProductVersionXml");
			m_EssUiLanguages = m_CustomActionData.Value("EssUiLanguages");
			// The first ';'-separated entry decides the language. "de;en" gives "de", while "" or
			// ";en" yield an empty first entry and so fall back to
			// LanguageTables.sDefaultLanguageId.
			string[] tmpLang = m_EssUiLanguages.Split(new char[] { ';' });
			if (0 < tmpLang[0].Length)
			{
				m_GuiLanguageId = tmpLang[0];
			}
			else
			{
				m_GuiLanguageId = LanguageTables.sDefaultLanguageId;
			}

		}

		public bool Update()
		{

            Update(m_InstallxmlPath);

            #region modify SystemConfiguration.xml if it exists
            // The sibling files are looked for in the folder of the install XML, which is patched
            // first.
            string l_ConfigPath = Path.GetDirectoryName(m_InstallxmlPath);
            m_CustomActionData.Value("ESSCONFIGURATIONPATH");
			string l_Pathname = Path.Combine(l_ConfigPath, "SystemConfiguration.xml");

			if (File.Exists(l_Pathname))
			{
				Update(l_Pathname);
			}
			l_Pathname = Path.Combine(l_ConfigPath, "SystemConfiguration.bak");

			if (File.Exists(l_Pathname))
			{
				Update(l_Pathname);
			}
			#endregion


			return true;
		}
		#endregion

		#region Local Functions

		private bool Update(string xmlfilePathname)
		{
			m_Logout.WriteLog("Begin Quadato.Installer.ServerActions.UpdateInstallXml.Update");
			XmlDocument xDoc = new XmlDocument();
			// With no resolver, Load does not fetch external resources such as a DTD.
			xDoc.XmlResolver = null;
			xDoc.Load(xmlfilePathname);
			XmlNode rootNode = xDoc.DocumentElement;

			foreach (KeyValuePair<string, List<string>> l_PatchEntry in PatchTable.sGetTable())
			{
				string val = null;
				// Every PatchTable entry has at least four items: a mode, a post-function, an
				// XPath, and a value spec as "Kind:args". The args are separated by ";".
				string[] tmpMode = l_PatchEntry.Value[0].Split(new char[] { ':' }, 2);
				string[] tmpFun = l_PatchEntry.Value[1].Split(new char[] { ':' }, 2);
				// The XPath may contain %EssProductVersionXml%, which is replaced by the version
				// string taken from CustomActionData.
				string tmpPath = l_PatchEntry.Value[2].Replace("%EssProductVersionXml%", m_EssProductVersionXml);
				string[] tmpVal = l_PatchEntry.Value[3].Split(new char[] { ':' }, 2);

				// The value spec is "Kind:args". For example, "Value:Text=a;Property=P"
				// concatenates "a" with the value of P. Value and PathCombine results lose their
				// trailing backslashes; Function results are returned as the function produced
				// them.
				switch (tmpVal[0])
				{
					case "Value":
						val = GetValue(tmpVal[1].Split(new char[] { ';' }));
						val = val.TrimEnd('\\');
						break;
					case "PathCombine":
						val = GetPath(tmpVal[1].Split(new char[] { ';' }));
						val = val.TrimEnd('\\');
						break;
					case "Function":
						val = GetCallFunction(tmpVal[1].Split(new char[] { ';' }));
						break;
					default:
						m_Logout.WriteLog("");
						break;
				}
				switch (tmpFun[0])
				{
					// The post-function "Replace:old;new" substitutes both parts first, then
					// replaces every occurrence of the first in val with the second.
					case "Replace":
						string[] tmp = tmpFun[1].Split(new char[] { ';' });
						string[] torep = Substitute(tmp).ToArray();
						val = val.Replace(torep[0], torep[1]);
						break;
					default:
						break;
				}

				// Only the first node matching the XPath is changed; an entry whose XPath matches
				// nothing is skipped.
				XmlNode node = rootNode.SelectSingleNode(tmpPath);

				if (node != null)
				{
					// The node's first child, whether text or an element, takes the value. An
					// empty node gets a new Val element only when the mode's part after ':' is
					// ChangeOrCreate.
					XmlNode nodeVal = node.FirstChild;
					if (nodeVal != null)
					{
						nodeVal.InnerText = val;
					}
					else if (0 == tmpMode[1].CompareTo("ChangeOrCreate"))
					{
						// Create ValTag
						XmlElement elValtag = xDoc.CreateElement("Val");
						elValtag.InnerText = val;
						node.AppendChild(elValtag);
					}
				}
			}


			m_Logout.WriteLog(m_messages);

			XmlWriterSettings xsettings = new XmlWriterSettings();
			xsettings.Indent = true;
			// The patched document overwrites the file it was loaded from.
			XmlWriter xwriter = XmlWriter.Create(xmlfilePathname, xsettings);
			xDoc.Save(xwriter);
			xwriter.Close();

			m_Logout.WriteLog("End Quadato.Installer.ServerActions.UpdateInstallXml.Update");
			return true;
		}

		/// <summary>
		/// f[0] names the function and f[1] holds its argument, which is substituted before use. An
		/// unknown function name gives an empty string.
		/// </summary>
		private string GetCallFunction(string[] f)
		{
			string retVal = string.Empty;

			switch (f[0])
			{
				case "UncPath":
					retVal = SubstituteElement(f[1]);
					retVal = GetUncPath(retVal);
					retVal = retVal.TrimEnd('\\');
					break;
				case "FirstOfQuadatoLanguages":
					retVal = LanguageTables.sLanguageNames(SubstituteElement(f[1]));
					if (0 < retVal.Length)
					{
						string[] tmpLangs = retVal.Split(new char[] { ';' });
						retVal = tmpLangs[0];
					}
					break;
                case "AllQuadatoLanguages":
					retVal = string.Join(";", LanguageTables.sAvailableQuadatoLangNames);
					break;
				case "DefaultQuadatoLanguage":
					// Only the first ';'-separated id of the substituted argument is mapped to a
					// language.
					string langId = SubstituteElement(f[1]).Split(new char[] {';'}).First();
					var l_QuadatoLangId = LanguageTables.sQuadatoLanguage(langId);
					retVal = LanguageTables.sLanguageName(l_QuadatoLangId, false);
					break;
			}
			return retVal;
		}
        private string GetUncPath(string p)
        {
            string resPath = p;
            // check for server shares only if p is not UNC
            if (p.StartsWith(@"\\", StringComparison.CurrentCulture))
                return resPath;

            // Works only for Path shortened beginning with a localpath which is shared
            string l_LocalName = Environment.MachineName;
            using (ManagementClass l_mc = new ManagementClass(@"\\" + l_LocalName + @"\root\cimv2", "Win32_Share", new ObjectGetOptions()))
            {
                foreach (ManagementObject l_mo in l_mc.GetInstances())
                {
                    string l_ShareName = l_mo["Name"].ToString();     // (sharename)
                    string l_SharedPath = l_mo["Path"].ToString();    // e.g. P:\Data

                    // remove trailing "\" like "C:\" -> "C:"
                    if (l_SharedPath.EndsWith("\\"))
                        l_SharedPath = l_SharedPath.TrimEnd('\\');

                    // Shares whose names end in "$" are skipped, and the first share whose path is
                    // p itself or a parent folder of p is used.
                    if (!l_ShareName.EndsWith("$") && (p + Path.DirectorySeparatorChar).StartsWith(l_SharedPath + Path.DirectorySeparatorChar))
                    {
                        // The result is p, or p rewritten through the first matching share, or an
                        // empty string when no share covers it. For example, P:\Data\X with a
                        // share "Data" at P:\Data becomes \\MACHINE\Data\X. Adding the separator
                        // on both sides of the test keeps P:\Data2 from matching a share at
                        // P:\Data.
                        resPath = p.Replace(l_SharedPath, @"\\" + l_LocalName + @"\" + l_ShareName);
                        break;
                    }
                }
            }
            if (resPath.StartsWith(@"\\"))
                return resPath;

            return string.Empty;
        }
		private string GetValue(string[] v)
		{
			// The substituted parts are joined with no separator between them.
			return string.Join("", Substitute(v).ToArray());
		}
		private string GetPath(string[] v)
		{
			// Path.Combine discards the earlier parts when a later part is rooted.
			return Path.Combine(Substitute(v).ToArray());
		}
		private List<string> Substitute(string[] v)
		{
			List<string> retv = new List<string>();

			foreach (string s in v)
			{
				retv.Add(SubstituteElement(s));
			}
			return retv;
		}
		private string SubstituteElement(string p)
		{
			string retv = string.Empty;
			// Each element has the form Kind=arg; only the text between the first and second '='
			// is used as arg.
			string[] varval = p.Split(new char[] { '=' });

			switch (varval[0])
			{
				case "Translate":
					try
					{
						retv = LanguageTables.sTranslate(m_GuiLanguageId, varval[1]);
					}
					catch
					{
						m_messages.Add("Key " + varval[1] + " not found in class LanguageTables for language id " + m_GuiLanguageId);
					}
					break;
				case "Text":
					retv = varval[1];
					break;
				case "Property":
					try
					{
						retv = m_CustomActionData.Value(varval[1]);
					}
					catch
					{
						// A failed lookup writes the ">>name<<" marker into the XML and logs it,
						// whereas a failed Translate leaves an empty string.
						retv = ">>" + varval[1] + "<<";
						m_messages.Add("Property " + varval[1] + " not found in CustomActionData dictionary");
					}
					break;

				default:
					retv = ">>" + varval[1] + "<<";
					m_messages.Add("Evaluation of key " + varval[0] + " not implemented");
					break;
			}
			return retv;
		}
		#endregion
	}
}
