/*
 * Classifies a number by named inclusive ranges. sIs reports whether a value lies in the range
 * stored under a name, and the long and string overloads both reduce to the ulong check.
 */
using System;
using System.Collections.Generic;

namespace Quadato.Installer.Configurations
{
	static class SetupType
	{
		/// <summary>
		/// A name not in the table gives false. For example, sIs("Base", 42) is true because 0
		/// &lt;= 42 &lt;= 99. A value can match more than one name: 2200 lies in both Tools and
		/// Manager.
		/// </summary>
		public static bool sIs(string chk, ulong v)
		{
			if (m_Types.ContainsKey(chk))
				{
					Tuple<ulong, ulong> range = new Tuple<ulong, ulong>(0,0);
					if (m_Types.TryGetValue(chk, out range) && range != null
					&& v >= range.Item1 && v <= range.Item2)
						{
						return true;
						}
				}
			return false;
		}

		public static bool sIs(string chk, long v)
		{
			// A negative value wraps to a very large ulong on the cast, which lies in none of the
			// table's ranges.
			return sIs(chk, (ulong)v);
		}

		public static bool sIs(string chk, string v)
		{
			ulong n = 0;
			// Text that is not an unsigned integer, such as "-5" or "", gives false without
			// consulting the table.
			return ulong.TryParse(v, out n) && (sIs(chk, n));
		}

		static Dictionary<string, Tuple <ulong, ulong>> m_Types =
		new Dictionary<string, Tuple <ulong, ulong>>
			{
				{ "Platform",	new Tuple<ulong,ulong>(3, 3) },
				{ "TestZip",	new Tuple<ulong,ulong>(119, 119) },
				{ "Base",		new Tuple<ulong,ulong>(0, 99) },
				{ "Test",		new Tuple<ulong,ulong>(100, 120) },
				{ "Addon",	new Tuple<ulong,ulong>(121, 499) },
				{ "Lic",		new Tuple<ulong,ulong>(2000, 2002) },
				{ "Copy",		new Tuple<ulong,ulong>(2010, 2010) },
				{ "Api",		new Tuple<ulong,ulong>(2100, 2101) },
				{ "Tools",	new Tuple<ulong,ulong>(2110, 2210) },
				{ "Manager",	new Tuple<ulong,ulong>(2200, 2201) },
				{ "ECO",		new Tuple<ulong,ulong>(9001, 9001) },

				{ "Help",		new Tuple<ulong,ulong>(30001, 39999) },
				{ "External",	new Tuple<ulong,ulong>(88000, 88999) },
				{ "Gui",		new Tuple<ulong,ulong>(300001, 309999) },
			};
	}
}
