/*
 * Routes the wizard's Next and Previous commands from the omega method flow determination page.
 * Next goes to the initial sizing selection page when IsValidHandler agrees, Previous returns to
 * the omega method process data page, and any other command leaves the current page unchanged.
 * Pages are looked up by the type id of their page class.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Routing for the omega method flow determination page, between process data and the initial
    /// sizing.
    /// </summary>
    public class API520OmegaMethodDetermineFlowPageHandlers
    {
        private API520OmegaMethodDetermineFlowPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Always true, so Next is never held back on this page.
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            string pageIDToNavigateTo = null;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000InitialSizingSelectionPage));
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodProcessDataPage));
            }

            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
