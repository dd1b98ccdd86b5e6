/*
 * Stores string values under keys, each key holding a small attribute map with "Value" and
 * optional "Availability", "Visibility", "MaxPath" and "Exported" entries. Add uses the Overwrite
 * flag to decide whether a repeated key replaces the stored entry. The getters read one attribute
 * back and return null when the key or the attribute is absent. Exceptions are swallowed, so a
 * null key gives false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadato.Installer.Data
{
	public class DataList
	{
		private Dictionary<String, Dictionary<String, String>> m_DataList;
		private Boolean m_Overwrite = true;
		
		public DataList()
		{
			m_DataList = new Dictionary<String, Dictionary<String, String>>();
		}

		/// <summary>overwrite on previous installation? Default should be TRUE.</summary>
		public bool Overwrite
			{
			get { return m_Overwrite; }
			set { m_Overwrite = value; }
			}

		/// <summary>get list of exported properties from dictionary</summary>
		public List<string> GetExportedKeys()
			{
			List<string> l = new List<string>();
			Dictionary<string, string> dic = null;

			foreach (KeyValuePair<string, Dictionary<string, string>> kv in m_DataList)
				{
				dic = kv.Value;
				string val;
				// Only entries whose Exported attribute is exactly "true" (case-sensitive) are
				// listed, in dictionary enumeration order.
				if ( dic.TryGetValue("Exported", out val) && val.Equals("true"))
					{
					l.Add(kv.Key);
					}
				}
			return l;
			}

		/// <summary>Adds key, value pair to dictionary.</summary>
		public bool Add(String key, String value,
			String availability = null, String visibility = null,
			String maxpath = null ,	String exported = null)
		{
			Boolean b = false;
			Dictionary<String, String> dic = null;

			try
			{
				// A repeated key is replaced when Overwrite is set or the stored value is null or
				// empty. Otherwise the old entry stays and the new arguments are dropped. The
				// result is true only on replacement. For example, with Overwrite false,
				// Add("A","1") followed by Add("A","2") keeps "1", and both calls return false.
				if (m_DataList.TryGetValue(key, out dic))
				{
					String val = null;

					if (dic.TryGetValue("Value", out val))
						{
						if (m_Overwrite || String.IsNullOrEmpty(val))
							{
							m_DataList.Remove(key);
							b = true;
							}
						}
				}

				dic = null;
				// This branch runs for a new key or one just removed. The entry is rebuilt from
				// scratch, so any attribute not passed in this call is gone from a replaced entry.
				if ( !m_DataList.TryGetValue(key, out dic))
				{
					dic = new Dictionary<String, String>();
					dic.Add("Value", value);

					if (availability != null) { dic.Add("Availability", availability); }
					if (visibility != null) { dic.Add("Visibility", visibility); }
					if (maxpath != null) { dic.Add("MaxPath", maxpath); }
					if (exported != null) { dic.Add("Exported", exported); }

					m_DataList.Add(key, dic);
				}
			}
			catch
			{
			}

			return b;
		}
		/// <summary>get value for key</summary>
		public String Value(String key)
			{
			String val = null;
			Dictionary<String, String> dic = null;

			try
				{
				if (m_DataList.TryGetValue(key, out dic))
					{
					dic.TryGetValue("Value", out val);
					}
				}
			catch {	}

			return val;
			}

		/// <summary>get visibility for given key</summary>
		public String Visibility(String key)
			{
			String val = null;
			Dictionary<String, String> dic = null;

			try
				{
				if (m_DataList.TryGetValue(key, out dic))
					{
					dic.TryGetValue("Visibility", out val);
					}
				}
			catch {	}

			return val;
			}

		/// <summary>get max path for given key</summary>
		public String MaxPath(String key)
			{
			String val = null;
			Dictionary<String, String> dic = null;

			try
				{
				if (m_DataList.TryGetValue(key, out dic))
					{
					dic.TryGetValue("MaxPath", out val);
					}
				}
			catch {	}

			return val;
			}

		/// <summary>get exported of key</summary>
		public String Exported(String key)
			{
			String val = null;
			Dictionary<String, String> dic = null;

			try
				{
				if (m_DataList.TryGetValue(key, out dic))
					{
					dic.TryGetValue("Exported", out val);
					}
				}
			catch {	}


			return val;
			}
		}
}
