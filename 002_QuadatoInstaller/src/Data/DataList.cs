/*
 * Stores string values by key, each with optional attributes (availability, visibility, max path,
 * exported) kept in an inner dictionary for that key under fixed names. Add inserts or replaces an
 * entry according to the Overwrite flag. Each getter reads one attribute back and returns null
 * when the key or attribute is absent. Exceptions inside Add and the getters are swallowed, so a
 * null key simply yields false or null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Deployment.WindowsInstaller;

namespace Quadato.Installer.Data
{
    public class DataList
    {
        /// <summary>
        /// When false, Add keeps an existing entry unless its stored value is null or empty.
        /// </summary>
        public bool Overwrite { get { return m_Overwrite; } set { m_Overwrite = value; } }

        /// <summary>
        /// The outer key is the data name. The inner dictionary always holds "Value", plus only
        /// those optional attributes that were passed to Add as non-null.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_DataList = null;
        private bool m_Overwrite = true;

        public DataList()
        {
            m_DataList = new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Collects keys whose "Exported" attribute is exactly the string "true". "True" or any
        /// other text does not count, and entries without the attribute are skipped.
        /// </summary>
        public List<string> GetExportedKeys()
        {
            List<string> keylist = new List<string>();

            Dictionary<string, string> dic = null;
            String exported = null;
            foreach (KeyValuePair<string, Dictionary<string,string>> entry in m_DataList )
            {
                dic = entry.Value;
                if (dic.TryGetValue("Exported", out exported) && exported.Equals("true"))
                {
                    keylist.Add(entry.Key);
                }
            }
            return keylist;
        }

        /// <summary>
        /// Returns true only when an existing entry was removed and replaced; a new key and a kept
        /// entry both return false. An existing entry is replaced when Overwrite is true or its
        /// stored value is null or empty. The replacement carries only the attributes given in this
        /// call, not the old ones.
        /// </summary>
        public bool Add(string key, string value, string availability=null, string visibility=null, string maxpath=null, string exported=null)
        {
            bool overwritten = false;
            Dictionary<string, string> dataEntry = null;
            try
            {
                if (m_DataList.TryGetValue(key, out dataEntry))
                {
                    string val = null;
                    if (dataEntry.TryGetValue("Value", out val))
                    {
                        if (m_Overwrite || string.IsNullOrEmpty(val))
                        {
                            m_DataList.Remove(key);
                            overwritten = true;
                        }
                    }
                } 
                // After a possible removal, the key is added only if it is now missing. So with
                // Overwrite false and a non-empty old value, the call changes nothing.
                dataEntry = null;
                if (!m_DataList.TryGetValue(key, out dataEntry))
                {
                    dataEntry = new Dictionary<string, string>();
                    dataEntry.Add("Value", value);
                    if (availability != null)
                    {
                        dataEntry.Add("Availability", availability);
                    }
                    if (visibility != null)
                    {
                        dataEntry.Add("Visibility", visibility);
                    }
                    if (maxpath != null)
                    {
                        dataEntry.Add("MaxPath", maxpath);
                    }
                    if (exported != null)
                    {
                        dataEntry.Add("Exported", exported);
                    }
                    m_DataList.Add(key, dataEntry);
                }
            }
            catch
            {
            }
            return overwritten;
        }

        /// <summary>
        /// Returns the stored value, or null when the key is unknown. The getters below follow the
        /// same pattern for their own attribute.
        /// </summary>
        public string Value(string key)
        {
            string value = null;
            Dictionary<string, string> dataEntry = null;
            try
            {
                if (m_DataList.TryGetValue(key, out dataEntry))
                {
                    dataEntry.TryGetValue("Value", out value);
                }
            }
            catch
            {
            }
            return value;
        }

        public string Visibility(string key)
        {
            string visibility = null;
            Dictionary<string, string> dataEntry = null;
            try
            {
                if (m_DataList.TryGetValue(key, out dataEntry))
                {
                    dataEntry.TryGetValue("Visibility", out visibility);
                }
            }
            catch
            {
            }
            return visibility;
        }

        public string MaxPath(string key)
        {
            string maxpath = null;
            Dictionary<string, string> dataEntry = null;
            try
            {
                if (m_DataList.TryGetValue(key, out dataEntry))
                {
                    dataEntry.TryGetValue("MaxPath", out maxpath);
                }
            }
            catch
            {
            }
            return maxpath;
        }

        public string Exported(string key)
        {
            string exported = null;
            Dictionary<string, string> dataEntry = null;
            try
            {
                if (m_DataList.TryGetValue(key, out dataEntry))
                {
                    dataEntry.TryGetValue("Exported", out exported);
                }
            }
            catch
            {
            }
            return exported;
        }
    }
}
