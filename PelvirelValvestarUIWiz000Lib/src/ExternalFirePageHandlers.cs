/*
 * Handles the wizard's Next and Prev commands for the external fire page by picking a target page
 * id and setting it as the host's current page; any other command leaves the current page
 * unchanged.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Routing for the external fire page. Steam sizings come here straight from the sizing
    /// standard page, all other media from the medium page, so Back returns the same way.
    /// </summary>
    public class ExternalFirePageHandlers
    {
        private ExternalFirePageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Always true, so Next navigates without checking any input.
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Direct cast: the caller must pass Wiz000WizardData, and Prev reads its Sizing.
            Wiz000WizardData wizardData = (Wiz000WizardData)data;
            string pageIDToNavigateTo = null;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000FirecasePage));
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                // Bit test: any steam flag in MediumType counts as steam, even when combined with
                // other flags.
                if (0 != (Utils.SteamMediumType & wizardData.Sizing.MediumType))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage));
                }
                else
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000MediumSelectionPage));
                }
            }

            // Stays null for commands other than Next and Prev.
            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
