/*
 * Reads an INI file once, in the constructor, into a table keyed by pairs of upper-cased section
 * and key. GetSection later copies one section's entries into a sorted dictionary. Lines before
 * any section header, or after an empty "[]" header, fall under the section "ROOT". A missing file
 * raises FileNotFoundException, and read errors are rethrown after the reader is closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Quadato.Installer.IniFile
{
    class IniParser
    {
        private Hashtable m_KeyPairs = new Hashtable();
        private String m_FilePath;

        /// <summary>
        /// As a struct it compares by value, so two pairs with the same section and key count as
        /// the same Hashtable key.
        /// </summary>
        private struct SectionPair
        {
            public String Section;
            public String Key;
        }

        /// <summary>
        /// Opens the INI file at the given path and enumerates the values in the IniParser.
        /// </summary>
        /// <param name="filePath">Full path to INI file.</param>
        public IniParser(String filePath)
        {
            m_FilePath = filePath;
            TextReader iniFile = null;
            String line;
            String currentRoot = null;

            if (File.Exists(m_FilePath))
            {
                try
                {
                    iniFile = new StreamReader(m_FilePath);

                    line = iniFile.ReadLine();

                    while (line != null)
                    {
                        line = line.Trim();

                        if (line != "")
                        {
                            SectionPair sectionPair;
                            String value = null;
                            String[] keyPair = null;

                            if (!line.StartsWith("[") || !line.EndsWith("]"))
                            {
                                // Splits at the first '=' only, so "Path=a=b" gives key "Path" and
                                // value "a=b". Spaces around '=' are kept, and a line with no '='
                                // stores a null value.
                                keyPair = line.Split(new char[] { '=' }, 2);

                                if (currentRoot == null)
                                {
                                    currentRoot = "ROOT";
                                }
                                
                                sectionPair.Section = currentRoot.ToUpper();
                                sectionPair.Key = keyPair[0];

                                if (keyPair.Length > 1)
                                    value = keyPair[1];

                                // Hashtable.Add throws when the key already exists in the same
                                // section, and that exception ends parsing through the rethrow
                                // below.
                                m_KeyPairs.Add(sectionPair, value);
                            }
                            else
                                if (line.Length > 2)
                                {
                                    currentRoot = line.Substring(1, line.Length - 2);
                                }
                                else
                                {
                                    // An empty "[]" header resets the section, so the keys that
                                    // follow go to "ROOT" again.
                                    currentRoot = null;
                                }
                        }

                        line = iniFile.ReadLine();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (iniFile != null)
                    {
                        iniFile.Close();
                    }
                }
            }
            else
            {
                throw new FileNotFoundException("Unable to locate " + m_FilePath);
            }
        }

        /// <summary>
        /// Matches the section name case-insensitively, because stored sections are upper-cased
        /// while keys keep their case. Returns null, not an empty dictionary, when the section has
        /// no entries.
        /// </summary>
        public SortedDictionary<string,string> GetSection(string section)
        {
            SortedDictionary<string, string> secDic = null;
            foreach (SectionPair sp in m_KeyPairs.Keys)
            {
                if (sp.Section == section.ToUpper())
                {
                    if (secDic==null)
                    {
                        secDic = new SortedDictionary<string, string>();
                    }
                    secDic.Add(sp.Key, (string) m_KeyPairs[sp]);
                }
            }
            return secDic;
        }
    }
}
