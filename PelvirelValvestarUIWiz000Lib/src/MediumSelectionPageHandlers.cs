/*
 * Checks the medium page and picks where the wizard goes next. IsValidHandler builds the medium
 * for the sizing and refreshes sizing and medium state. It then blocks Next with a modal warning
 * list when the medium's most critical item carries the Warning or Error flag. CommandHandler runs
 * that check on Next, then chooses the external fire page, the API 520 omega method quote page or
 * service condition selection. Prev returns to sizing standard selection.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class MediumSelectionPageHandlers
    {
        private MediumSelectionPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool result = true;
            Wiz000WizardData wizardData = (Wiz000WizardData)data;
            if (wizardData.Sizing.Medium != null)
            {
                // The medium is built before any state refresh, so the state checked below
                // describes the built medium.
                wizardData.Sizing.Medium.CreateMediumForOneSizing();
            }
            wizardData.Sizing.UpdateState();
            // A sizing without a medium has no medium state to check, so Next goes on.
            if (wizardData.Sizing.Medium == null)
            {
                return result;
            }
            wizardData.Sizing.Medium.UpdateState();
            // The mask is Warning OR Error, so either flag blocks Next. The service condition page
            // checks Error only, so a Warning-only medium stops here but a Warning-only service
            // condition does not.
            if (wizardData.Sizing.Medium.MostCriticalStateItem != null && ((int)wizardData.Sizing.Medium.MostCriticalStateItem.Criticality & ((int)StateCriticality.Warning | (int)StateCriticality.Error)) != 0)
            {
                FormWarningListPreview form = new FormWarningListPreview(wizardData.Sizing.Medium);
                // ShowDialog is modal, so control returns only after the user closes the list. The
                // false result then keeps the wizard on this page.
                form.ShowDialog();
                result = false;
            }
            return result;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            string pageIDToNavigateTo;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    Wiz000WizardData wdata = (Wiz000WizardData)data;

                    // Fire case presence is tested first, so an API 520 two-phase sizing that has
                    // a fire case still goes to the external fire page.
                    if (FireCaseCalculationPresence.Present == wdata.SelectedFirecaseCalculationPresence)
                    {
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ExternalFirePage));
                    }
                    else if (Standard.API520 == wdata.Sizing.Standard && MediumType.TwoPhaseFlow == wdata.Sizing.MediumType)
                    {
                        // API 520 two-phase sizings go to the omega method quote page.
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodQuotePage));
                    }
                    else
                    {
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
                    }

                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                // Prev takes the same path whatever the medium or standard is.
                pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage));
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
