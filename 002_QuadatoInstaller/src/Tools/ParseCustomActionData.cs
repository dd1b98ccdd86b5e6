/*
 * Parses custom action data written as key="value" pairs separated by spaces into a dictionary.
 * Value returns the value for a key, or null when the key is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadato.Installer.Tools
{
    class ParseCustomActionData
    {
        private Dictionary<string, string> m_CAData = new Dictionary<string,string>();

        public ParseCustomActionData(string toParse)
        {
            if ((toParse != null) && (toParse.Length > 0))
            {
                // Splitting on `="` and `" ` alternates keys and values: `A="1" B="2"` gives "A",
                // "1", "B", "2\"", and the closing quote of the final value is trimmed below.
                string[] tokens = toParse.TrimEnd().Split(new string[] { "=\"", "\" " }, StringSplitOptions.None);
                
                for (int i=0; i<tokens.Count(); i+=2)
                {
                    if ((i+2)==tokens.Count())
                    {
                        tokens[i + 1] = tokens[i + 1].TrimEnd(new char[] { '\"' });
                    }
                    // A repeated key keeps its last value.
                    m_CAData[tokens[i]] = tokens[i+1];
                }
            }
        }

        public string Value(string key)
        {
            String sval=string.Empty;
            try
            {
                m_CAData.TryGetValue(key, out sval);
            }
            catch
            {
            }
            return sval;
        }
    }
}
