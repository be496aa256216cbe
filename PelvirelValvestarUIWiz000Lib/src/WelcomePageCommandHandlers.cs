/*
 * Handles the welcome page's Next, which always moves to sizing standard selection; any other
 * command is ignored.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class WelcomePageCommandHandlers
    {
        private WelcomePageCommandHandlers() {}

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage)));
            }
        }
    }
}
