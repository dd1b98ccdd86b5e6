/*
 * Normalizes the company code with CheckValues.CustomerCodeToDirectory and records in
 * EssCompanyCodeChanged whether normalization altered it. Without a session, the code comes from
 * the argument and only the log reflects the outcome.
 */
using System;

using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.Logging;
using Quadato.Installer.Tools;

namespace Quadato.Installer.ClientActions
{
    class CustomerCode
    {
        Session m_Session;
        Log m_Logout;

        public CustomerCode( Session s = null )
        {
            m_Session = s;
            m_Logout = new Log(m_Session, "(c)");
        }

        public bool Check( string dval = null )
        {
            m_Logout.WriteLog("Begin Quadato.Installer.ClientActions.CustomerCode.Check");

            // With a session the dval argument is ignored, and ESSCOMPANYCODE is read instead.
            string originalcc = ( m_Session == null ? dval : m_Session["ESSCOMPANYCODE"] );
            CheckValues cv = new CheckValues();

            m_Logout.WriteLog("Original value of property ESSCOMPANYCODE: " + originalcc);

            string d = cv.CustomerCodeToDirectory(originalcc);

            // Any difference between the input and the normalized value counts as a change;
            // CompareTo here is the culture-sensitive string comparison.
            if (originalcc.CompareTo(d) != 0)
            {
                if (m_Session != null)
                {
                    m_Session["ESSCOMPANYCODE"] = d;
                    m_Session["EssCompanyCodeChanged"] = "YES";
                }
                m_Logout.WriteLog("Value of property ESSCOMPANYCODE reset to: " + d + " due to syntax errors");
                m_Logout.WriteLog("Setting value of property EssCompanyCodeChanged to: YES ");
            }
            else
            {
                if( m_Session != null )  m_Session["EssCompanyCodeChanged"] = "NO";
                m_Logout.WriteLog("Value of property ESSCOMPANYCODE not changed");
                m_Logout.WriteLog("Setting value of property EssCompanyCodeChanged to: NO ");
            }

            m_Logout.WriteLog("End Quadato.Installer.ClientActions.CustomerCode.Check");
            // Returns true on every path, so the calling custom action never reports failure from
            // here.
            return true;
        }
    }
}
