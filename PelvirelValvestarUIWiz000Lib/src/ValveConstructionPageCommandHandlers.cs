/*
 * Routes the valve construction page's commands. Next always goes to the accessories page, because
 * IsValidHandler always returns true. Prev goes back to the inlet pipe page or to valve selection,
 * depending on inlet data. A page id is set only for Next and Prev, and only a non-null id
 * triggers navigation.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class ValveConstructionPageCommandHandlers
    {
        private ValveConstructionPageCommandHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool result = true;

            return result;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // Null means no navigation, so commands other than Next and Prev leave the current
            // page unchanged.
            string pageIDToNavigateTo = null;
            Wiz000WizardData wizardData = (Wiz000WizardData)data;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveAccessoriesPage));
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                // This three-part test matches the one the valve selection page uses on Next: an
                // inlet line, a selected valve and an inlet connection must all be present. Only
                // then did the user pass through the inlet pages, so Prev returns there; otherwise
                // it returns to valve selection.
                if (wizardData.Sizing.InletLine != null
                    && wizardData.SelectedValve != null
                    && wizardData.SelectedValve.InletConnection != null)
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000SelectInletPipePage));
                }
                else
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveSelectionPage));
                }
            }

            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
