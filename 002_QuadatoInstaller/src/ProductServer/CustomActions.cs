/*
 * Four Windows Installer custom action entry points, each wrapping a helper from the ServerActions
 * namespace. Each one builds its helper around the installer session, runs the helper's Get or
 * Update method, and turns the boolean result into an ActionResult that the installer sees.
 */
using Microsoft.Deployment.WindowsInstaller;

using Quadato.Installer.Configurations;
using Quadato.Installer.ServerActions;

namespace Quadato.Installer.ProductServer
{
	public class CustomActions
	{

		[CustomAction]
		public static ActionResult UpdateInstallXml(Session session)
		{
			UpdateInstallXml l_UpdateInstallXml = new UpdateInstallXml(session);
			if (l_UpdateInstallXml.Update())
			{
				return ActionResult.Success;
			}

			return ActionResult.Success;
		}
		[CustomAction]
		public static ActionResult GetClientData(Session session)
		{
			// Passing false leaves m_InstallHelp off, so any variant folder appended to registry
			// values is taken from the EssVarianteExternalName session property.
			ClientData l_ClientData = new ClientData(session, false);

			if (l_ClientData.Get())
			{
				return ActionResult.Success;
			}

			return ActionResult.Failure;
		}
        [CustomAction]
        public static ActionResult GetClientConditionProperties(Session session)
        {
            ClientConditionProperties l_ClientConditionProperties = new ClientConditionProperties(session, false);
            if (l_ClientConditionProperties.Get())
            {
                return ActionResult.Success;
            }

            return ActionResult.Failure;
        }
		[CustomAction]
		public static ActionResult UpdateLinkTarget(Session session)
		{
			UpdateLinkTarget l_UpdateLinkTarget = new UpdateLinkTarget(session);
			if (l_UpdateLinkTarget.Update())
			{
				return ActionResult.Success;
			}

			return ActionResult.Failure;
		}

	}



}
