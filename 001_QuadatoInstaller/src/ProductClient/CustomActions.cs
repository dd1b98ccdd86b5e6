/*
 * Exposes the Windows Installer custom-action entry points for the client product. Each action
 * wraps one helper around the session and maps its boolean result to Success or Failure. The two
 * measurement actions copy one measurement property onto the other and onto MeasurementString.
 */
using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.Configurations;
using Quadato.Installer.ClientActions;
using Quadato.Installer.Logging;
using Quadato.Installer.Tools;

namespace Quadato.Installer.ProductClient
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult GetClientData(Session session)
        {
            ClientData cd = new ClientData(session);

            if (cd.Get()) return ActionResult.Success;

            return ActionResult.Failure;
        }

        [CustomAction]
        public static ActionResult GetClientConditionProperties(Session session)
        {
            ClientConditionProperties ccp = new ClientConditionProperties(session);

            if (ccp.Get()) return ActionResult.Success;

            return ActionResult.Failure;
        }

        [CustomAction]
        public static ActionResult SetServerData(Session session)
        {
            // No internal id is passed, so data types are taken from the features selected for
            // local install.
            ServerData sd = new ServerData(session);

            // Set the command line properties variable values
            if (sd.Set()) return ActionResult.Success;

            return ActionResult.Failure;
        }

        [CustomAction]
        public static ActionResult CheckCustomerCode(Session session)
        {
            // Built with the session, so a normalized code is written back to ESSCOMPANYCODE and
            // EssCompanyCodeChanged is set.
            CustomerCode cc = new CustomerCode(session);

            // Make sure that the syntax of the company code meets the rules
            if (cc.Check()) return ActionResult.Success;

            return ActionResult.Failure;
        }

        [CustomAction]
        public static ActionResult SetMeasurementF(Session session)
        {
            // SetMeasurementF and SetMeasurement mirror each other; which one runs decides whether
            // ESSMEASUREMENT or ESSMEASUREMENTF is the source.
            session["ESSMEASUREMENTF"] = session["ESSMEASUREMENT"];
            session["MeasurementString"] = session["ESSMEASUREMENT"];
            return ActionResult.Success;
        }

        [CustomAction]
        public static ActionResult SetMeasurement(Session session)
        {
            session["ESSMEASUREMENT"] = session["ESSMEASUREMENTF"];
            session["MeasurementString"] = session["ESSMEASUREMENTF"];
            return ActionResult.Success;
        }
    }
}
