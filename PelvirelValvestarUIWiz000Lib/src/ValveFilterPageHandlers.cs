/*
 * Routes the valve filter page's commands. Next always goes to valve selection, because
 * IsValidHandler always returns true. Prev chooses its target by standard.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class ValveFilterPageHandlers
    {
        private ValveFilterPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool result = true;

            return result;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            Wiz000WizardData wizardData = (Wiz000WizardData)data;
            string pageIDToNavigateTo;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveSelectionPage));
                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                // API 520 sizings go back to initial sizing selection and all others go back to
                // service condition selection. This matches the service condition page's Next for
                // sizings other than API 520 two-phase.
                if (Standard.API520 == wizardData.Sizing.Standard)
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000InitialSizingSelectionPage));
                }
                else
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
                }

                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
