using Microsoft.Deployment.WindowsInstaller;
using System.Collections.Generic;

namespace Quadato.Installer.Logging
{
internal class Log
	{
	private Session m_Session;
	private string m_ClientServer;

	/// <summary>
	/// Every line written through this log is prefixed with "Quadato" and the tag, e.g. "Quadato
	/// (c) Adding key ...".
	/// </summary>
	public Log(Session session, string cs = "(c)")
		{
		m_Session = session;
		m_ClientServer = cs;
		}


	public void WriteLog(List<string> mslist)
		{
		if (mslist.Count > 0)
			{
			foreach (string ms in mslist)
				{
				// Without a session nothing is written, so the class may be used outside the
				// installer.
				if (m_Session != null)
					{
					m_Session.Log("Quadato " + m_ClientServer + " " + ms);
					}
				}
			}
		}

	public void WriteLog(string ms)
		{
		if (m_Session != null)
			{
			m_Session.Log("Quadato " + m_ClientServer + " " + ms);
			}
		}
	}
}
