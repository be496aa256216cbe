/*
 * Handles the finish page's commands; only Prev navigates. It returns to the page id the host
 * recorded as previous, or works one out from the sizing when the host has none. IsValidHandler
 * always returns true.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class FinishPageHandlers
    {
        private FinishPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool result = true;

            return result;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Data that is null or not a Wiz000WizardData makes the handler do nothing.
            if (null != data && data is Wiz000WizardData)
            {
                Wiz000WizardData wdata = (Wiz000WizardData)data;

                if (BaseWizardPagesList.CommandText_Prev == commandId)
                {
                    string pageIDToNavigateTo = sender.PrevPageId;
                    // This is the fallback when the host has no previous page id. A sizing with at
                    // least one valve goes back to the dimensions page; one with zero valves goes
                    // to valve selection.
                    if (string.IsNullOrEmpty(pageIDToNavigateTo))
                    {
                        if (wdata.Sizing.Valves.Count > 0)
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveDimensionsPage));
                        }
                        else
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveSelectionPage));
                        }
                    }
                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                }
                else if (BaseWizardPagesList.CommandText_Finish == commandId)
                {
                }
            }
        }
    }
}
