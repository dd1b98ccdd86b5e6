/*
 * Wraps an installer Session to write messages prefixed with "Quadato" and a tag, which defaults
 * to "(c)", as in "Quadato (c) text". The list overload writes one log line per message. With a
 * null session, both WriteLog overloads write nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Deployment.WindowsInstaller;

namespace Quadato.Installer.Logging
{
    /// <summary>
    /// Writes messages to the installer log with a "Quadato" prefix and a client or server tag.
    /// </summary>
    class Log
    {
        private Session m_Session = null;
        private string m_ClientServer = null;

        public Log (Session session, string cs = "(c)")
        {
            m_Session = session;
            m_ClientServer = cs;
        }

        public void WriteLog(List<string> mslist)
        {
            if (mslist.Count > 0)
            {
                foreach (String message in mslist)
                {
                    if (m_Session != null)
                    {
                        m_Session.Log("Quadato " + m_ClientServer + " " + message);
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
