/*
 * Reads a package's setup.xml into a DataList and answers lookups by key and attribute. Initialize
 * must be called after construction. It processes four sections in order: data features, UI
 * languages, product info, then exported properties. Each section runs in its own try, so a
 * failure is logged and the remaining sections still run. Exported properties are transformed by
 * their Type using environment variables, the registry or the current UI culture, and some depend
 * on values stored by earlier sections. An optional regular expression records the feature names
 * that match it.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Globalization;

namespace Quadato.Installer.XmlData
{
	class PackageXmlData
	{
		/// <summary> logging output</summary>
		public List<string> Logging
			{
			get { return m_Logging; }
			}

		/// <summary>
		/// These values are matched against the numeric Type attribute of each exported property.
		/// </summary>
		public enum PropertyType
			{
			Unknown = 0,
			SystemRoot = 100,
			DataRoot = 200,
			DataRootWrk = 300,
			CompanySettings = 301,
			StationSettings = 302,
			UserSettings = 303,
			CompanyCode = 500,
			Measurement = 600,
			OnlineHelp = 700,
			}

		private string m_FilePath;
		private string m_FileName;

		private Regex m_RegExp;
		private List<string> m_RegExpMatches = new List<string>();

		/// <summary> logging output</summary>
		private List<string> m_Logging = new List<string>();

		/// <summary>contains all data from setup.xml file</summary>
		private Quadato.Installer.Data.DataList m_DataDictionary =
			new Quadato.Installer.Data.DataList();

		/// <summary>constructor  </summary>
		public PackageXmlData(String pathname, String filename, String filter = null)
			{
			m_FileName = filename;
			m_FilePath = pathname;
			// An invalid pattern makes the Regex constructor throw here.
			if (filter != null)
				{
				m_RegExp = new Regex(filter);
				}
			}

		/// <summary> call it to read all data from setup.xml</summary>
		///<returns>Returns true if filename exists</returns>
		public bool Initialize()
			{
			bool b = false;
			m_Logging.Add("Start collecting data");
			m_DataDictionary.Overwrite = true;

			String filePath = Path.Combine(m_FilePath, m_FileName);
			// A missing file returns false and leaves the dictionary empty. An existing file
			// returns true even if some sections failed. An error thrown by Load is not caught in
			// this method.
			if (File.Exists(filePath))
				{
				m_Logging.Add("Get data from file " + filePath);
				XmlDocument xmldoc = new XmlDocument();
				// Setting a null resolver stops Load from fetching external DTDs or entities.
				xmldoc.XmlResolver = null;
				xmldoc.Load(filePath);

				// Data
				try
					{
					XmlNodeList itemlist = xmldoc.SelectNodes(
						"//Settings/DataInfo/Info");

					String val = "";
					foreach (XmlNode item in itemlist)
						{
						// The separator goes before every name after the first, giving for example
						// "F1;F2;F3" in DataFeatures.
						if (val.Length > 0)
							{
							val += ";";
							}
						if (m_RegExp != null)
							{
							MatchCollection regmatch =
								m_RegExp.Matches(item.Attributes["Feature"].Value);
							if (regmatch.Count > 0)
								{
								m_RegExpMatches.Add(item.Attributes["Feature"].Value);
								}
							}

						// An Info element without a Feature attribute throws here and ends the
						// section, so neither the later features nor DataFeatures are stored.
						val += item.Attributes["Feature"].Value;
						String maxPath =
							GetMaxPath(xmldoc, item.Attributes["Feature"].Value);

						// write to private dictionary
						AddDataToDictionary(item.Attributes["Feature"].Value,
							item.InnerText, null, maxPath);
						}
					if (val.Length > 0)
						{
						AddDataToDictionary("DataFeatures", val);
						}
					}
				catch (Exception ex)
					{
					m_Logging.Add("Getting data features exception: " + ex);
					}

				// Languages
				try
					{
					XmlNodeList itemlist = xmldoc.SelectNodes(
						"//Settings/UiLanguageInfo/Info");

					String val = "";
					foreach (XmlNode item in itemlist)
						{
						if (val.Length > 0)
							{
							val += ";";
							}
						val += GetAttributeValue(item, "Id");
						}
					if (val.Length > 0)
						{
						AddDataToDictionary("LanguageUids", val);
						}
					}
				catch (Exception ex)
					{
					m_Logging.Add("Getting language ids exception: " + ex);
					}

				// Info
				try
					{
					XmlNodeList itemlist = xmldoc.SelectNodes(
						"//Settings/ProductInfo/Info");

					foreach (XmlNode item in itemlist)
						{
						string name = GetAttributeValue(item, "Name");
						string val = item.InnerText;
						AddDataToDictionary(name, val);
						}
					}
				catch (Exception ex)
					{
					m_Logging.Add("Getting product information exception: " + ex);
					}

				// Exported Properties
				try
					{
					XmlNodeList itemlist = xmldoc.SelectNodes(
						"//Settings/ExportedProperties/Property");

					// Each property is stored with Exported set to "true", so GetExportedKeys
					// lists it. Its Visibility is stored too, as an empty string when the
					// attribute is absent.
					foreach (XmlNode item in itemlist)
						{
						string n = GetAttributeValue(item, "Name");
						// An empty or non-numeric Type throws FormatException, which ends the
						// whole exported-properties section.
						int t = Convert.ToInt32(GetAttributeValue(item, "Type"));
						string v = item.InnerText;
						string visibility = GetAttributeValue(item, "Visibility");

						switch (t)
							{
							case (int)PropertyType.Unknown:
								break;
							// The path types need Company to be stored already, for example from
							// ProductInfo. If it is missing, Path.Combine throws on null and the
							// section stops. For example, DataRoot with %X% = "D:\Share" and
							// Company "C1" gives "D:\Share\C1\O_Data".
							case (int)PropertyType.SystemRoot:
								v = GetDataFromEnvlist(v);
								v = Path.Combine(v, GetData("Company"));
								break;
							case (int)PropertyType.DataRoot:
								v = GetDataFromEnv(v);
								v = Path.Combine(v, GetData("Company"), "O_Data");
								break;
							case (int)PropertyType.DataRootWrk:
								v = GetDataFromEnv(v);
								v = Path.Combine(v, GetData("Company"), "Data");
								break;
							case (int)PropertyType.CompanySettings:
							case (int)PropertyType.StationSettings:
							case (int)PropertyType.UserSettings:
								v = GetDataFromEnv(v);
								v = Path.Combine(v, GetData("Company"), "Settings");
								break;
							case (int)PropertyType.CompanyCode:
								// For CompanyCode, the inner text is the registry key path,
								// DefaultKey names the value, and DefaultValue is the fallback.
								v = GetCompany(v,
								GetAttributeValue(item, "DefaultKey"),
								GetAttributeValue(item, "DefaultValue"));
								break;

							case (int)PropertyType.Measurement:
								v = GetMeasurement(v);
								break;
							case (int)PropertyType.OnlineHelp:
								v = GetOnlineHelp(v);
								break;
							// An unknown type is logged, but the property is still stored with its
							// raw text.
							default:
								m_Logging.Add("Property type " +
								GetAttributeValue(item, "Type") +
								" not defined");
								break;
							}
						// write to private dictionary
						AddDataToDictionary(n, v, visibility, null, "true");
						}
					}
				catch (Exception ex)
					{
					m_Logging.Add("Getting exported properties exception: " + ex);
					}

				// success
				b = true;
				}
			else
				{
				m_Logging.Add("File " + filePath + " not found");
				b = false;
				}
			m_Logging.Add("End collecting data");
			return b;
			}


		/// <summary> use with exported key only</summary>
		public string GetData(string key)
			{
			return m_DataDictionary.Value(key);
			}

		public string GetData(string key, string atr)
			{
			// An unrecognized attribute name gives an empty string, whereas a missing key gives
			// null.
			if (atr.Equals("Value"))
				{
				return m_DataDictionary.Value(key);
				}
			else if (atr.Equals("Visibility"))
				{
				return m_DataDictionary.Visibility(key);
				}
			else if (atr.Equals("MaxPath"))
				{
				return m_DataDictionary.MaxPath(key);
				}
			else if (atr.Equals("Exported"))
				{
				return m_DataDictionary.Exported(key);
				}
			return string.Empty;
			}

		/// <summary>returns all feature keywords matching the regular expression
		/// given to the constructor</summary>
		public List<string> GetRegExpMatches()
			{
			return m_RegExpMatches;
			}

		/// <summary>get list of exported properties from dictionary</summary>
		public List<string> GetExportedKeys()
			{
			return m_DataDictionary.GetExportedKeys();
			}

		/// <summary>Adds key, value pair to dictionary.</summary>
		private void AddDataToDictionary(string key, string val,
			string visibility = null, string maxpath = null,
			string exported = null)
			{
			// No Availability is ever passed, so package entries never carry one.
			if (m_DataDictionary.Add(key, val, null, visibility, maxpath, exported))
				{
				m_Logging.Add("Changing value of key " + key + " to " + val);
				}
			else
				{
				m_Logging.Add("Adding key " + key + " value " + val);
				}
			}



		/// <summary> read the attribute of node item</summary>
		private string GetAttributeValue(XmlNode item, string attr)
			{
			string s = string.Empty;
			XmlAttributeCollection iaCol = item.Attributes;
			foreach (XmlAttribute ia in iaCol)
				{
				// The name comparison is exact and case-sensitive. A missing attribute yields an
				// empty string, not null.
				if (ia.Name.CompareTo(attr) == 0)
					{
					s = ia.Value;
					break;
					}
				}
			return s;
			}

		private string GetDataFromEnvlist(string env)
			{
			String[] envList = null;
			String envVal = null;
			// With "A;B", a 64-bit process reads A and a 32-bit process reads B. Without ';', the
			// whole string names one variable. An unset or empty result falls back to "c:".
			if (env.Contains(';'))
				{
				envList = env.Split(';');
				try
					{
					if (Environment.Is64BitProcess)
						{
						envVal = Environment.GetEnvironmentVariable(envList[0]);
						}
					else
						{
						envVal = Environment.GetEnvironmentVariable(envList[1]);
						}
					}
				catch { }
				}
			else
				{
				envVal = Environment.GetEnvironmentVariable(env);
				}
			if ((envVal == null) || (envVal.Length == 0))
				{
				envVal = "c:";
				}
			return envVal;
			}

		private string GetDataFromEnv(string env)
			{
			string path = "c:";
			try
				{
				path = Environment.GetEnvironmentVariable(env);
				}
			catch { }
			// An unset variable returns null, and both null and empty fall back to "c:".
			if (string.IsNullOrEmpty(path))
				{
				path = "c:";
				}

			return path;
			}

		/// <summary> fetches the default value from HKLM and returns a valid company
		/// name </summary>
		private string GetCompany(string regpath, string regkey, string defval)
			{
			String s = null;
			try
				{
				// Registry.GetValue returns null when the key path does not exist, so ToString
				// throws and the catch leaves s null. The default value is then used, and "Company
				// name" if that is empty as well.
				s = Registry.GetValue(regpath, regkey, defval).ToString();
				}
			catch { }

			if (s == null)
				{
				s = defval;
				}
			if (s == null)
				{
				s = "Company name";
				}
			if (s.Length == 0)
				{
				s = "Company name";
				}
			return s;
			}

		private string GetMeasurement(string values)
			{
			string m = null;

			// Devide list of values by ';'
			string[] sA = values.Trim(';').Split(';');

			// Split always yields at least one element, so the first entry is the default, and an
			// empty input gives "". Under UI culture LCID 1033 (en-US) the second entry is used
			// when present: "a;b" gives "b" there and "a" elsewhere.
			if (sA.Count() > 0)
				{
				m = sA[0];
				}
			string culture = CultureInfo.CurrentUICulture.LCID.ToString();
			if ((culture.CompareTo("1033") == 0) && (sA.Count() > 1))
				{
				m = sA[1];
				}

			return m;
			}

		private string GetOnlineHelp(string value)
			{
			// The input is ignored, so every OnlineHelp property is stored as "1".
			return "1";
			}

		private string GetMaxPath(XmlDocument xdoc, string feature)
			{
			string sVal = string.Empty;
			try
				{
				XmlNodeList itemlist = xdoc.SelectNodes(
					"//Settings/MaxPath/Path");

				// The whole MaxPath list is scanned for each feature, and the last Path with a
				// matching Id wins. No match gives an empty string.
				foreach (XmlNode item in itemlist)
					{
					string id = GetAttributeValue(item, "Id");
					if (id.Equals(feature))
						{
						sVal = item.InnerText;
						}
					}
				}
			catch (Exception ex)
				{
				m_Logging.Add("Getting max path exception: " + ex);
				}

			return sVal;
			}
		}
}
