/*
 * Routes the inlet components page's Next and Prev commands: Next goes on to the inlet pipe page,
 * whose Prev returns here, and Prev goes back to the valve selection page. The page is found by
 * its type id in the host's page list. A command other than Next or Prev sets no target, so the
 * current page stays.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Routing for the inlet components page, which the valve selection page opens when the sizing
    /// has an inlet line.
    /// </summary>
    public class SetInletComponentsPageHandlers
    {
        private SetInletComponentsPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Always true, so Next is never blocked.
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            string pageIDToNavigateTo = null;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000SelectInletPipePage));
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveSelectionPage));
            }

            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
