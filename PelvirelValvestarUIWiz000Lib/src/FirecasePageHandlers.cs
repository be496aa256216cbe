/*
 * Routes the fire case page's commands: Next goes to service condition selection and Prev goes to
 * the external fire page. IsValidHandler always returns true, so Next is never blocked.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class FirecasePageHandlers
    {
        private FirecasePageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // The direct cast throws InvalidCastException when data is some other type, even
            // though neither branch reads the result.
            Wiz000WizardData wizardData = (Wiz000WizardData)data;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                // This is always true, so Next always navigates.
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    string pageIdToNavigateOn = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIdToNavigateOn);
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                string pageIdToNavigateOn = Utils.GetTypeId(typeof(Wiz000ExternalFirePage));
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIdToNavigateOn);
            }
        }
    }
}
