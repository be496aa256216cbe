/*
 * Routes the valve part list page's commands. Next leads to the valve dimensions page and Prev to
 * the accessories page. Only Next and Prev set a page id, and navigation happens only when an id
 * was set.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class ValvePartListPageCommandHandlers
    {
        private ValvePartListPageCommandHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Null stays for any other command, so no navigation takes place.
            string pageIDToNavigateTo = null;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveDimensionsPage));
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                // Prev does not depend on the wizard data, so data is never read in this handler.
                pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveAccessoriesPage));
            }

            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
