/*
 * Checks the service condition page and routes the wizard in both directions. IsValidHandler
 * refreshes sizing state and then service condition state. It blocks Next with a modal list only
 * when the most critical item has the Error flag. Next leads to the omega method process data
 * page, initial sizing selection or the valve filter page, depending on standard and medium type.
 * Prev retraces the way in: the fire case page, medium selection, one of the omega method case
 * pages chosen by section, or standard selection.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class ServiceConditionPageHandlers
    {
        private ServiceConditionPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool result = true;
            Wiz000WizardData wizardData = (Wiz000WizardData)data;

            // The sizing is refreshed before its service condition, so the condition's state is
            // computed after the sizing's own.
            wizardData.Sizing.UpdateState();
            wizardData.Sizing.ServiceCondition.UpdateState();
            // Only the Error flag blocks here; an item that is a Warning alone does not stop
            // Next.
            if (wizardData.Sizing.ServiceCondition.MostCriticalStateItem != null && ((int)wizardData.Sizing.ServiceCondition.MostCriticalStateItem.Criticality & ((int)StateCriticality.Error)) != 0)
            {
                FormWarningListPreview form = new FormWarningListPreview(wizardData.Sizing.ServiceCondition);
                form.ShowDialog();
                result = false;
            }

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
                    // The two-phase test has to come before the plain API520 test. Otherwise API
                    // 520 two-phase sizings would fall into the initial sizing branch.
                    if (Standard.API520 == wizardData.Sizing.Standard && MediumType.TwoPhaseFlow == wizardData.Sizing.MediumType)
                    {
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodProcessDataPage));
                    }
                    else if (Standard.API520 == wizardData.Sizing.Standard)
                    {
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000InitialSizingSelectionPage));
                    }
                    else
                    {
                        // Standards other than API520 skip initial sizing and go straight to the
                        // valve filter.
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveFilterPage));
                    }

                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                // A present fire case wins over every medium test, so such sizings always go back
                // to the fire case page.
                if (FireCaseCalculationPresence.Present == wizardData.SelectedFirecaseCalculationPresence)
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000FirecasePage));
                }
                else if (MediumType.SuperheatedSteam == wizardData.Sizing.MediumType
                    || MediumType.SaturatedSteam == wizardData.Sizing.MediumType
                    || (MediumType.TwoPhaseFlow == wizardData.Sizing.MediumType 
                            && Standard.API_521 == wizardData.Sizing.Standard))
                {
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000MediumSelectionPage));
                }
                else if (MediumType.TwoPhaseFlow == wizardData.Sizing.MediumType
                    && Standard.API520 == wizardData.Sizing.Standard )
                {

                    // The cast assumes an API 520 two-phase sizing holds a
                    // ServiceConditionTwoPhaseFlowAPI520. Any other service condition type throws
                    // InvalidCastException here.
                    Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520 serviceCond = (Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520)wizardData.Sizing.ServiceCondition;
                    // The section decides which omega method case page comes back. SectionD211 and
                    // SectionD212 share the D21 page.
                    switch (serviceCond.Section)
                    {
                        case Core.Sizings.API520.Section.SectionD211:
                        case Core.Sizings.API520.Section.SectionD212:
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD21Page));
                            break;
                        case Core.Sizings.API520.Section.SectionD22:
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD22Page));
                            break;
                        case Core.Sizings.API520.Section.SectionD23:
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD23Page));
                            break;
                        default:
                            // Any other section gives an empty id, which is passed to GetPageById
                            // as it is.
                            pageIDToNavigateTo = string.Empty;
                            break;
                    }
                }
                else
                {
                    // Everything not matched above, for example a gas sizing under ISO 4126 with
                    // no fire case, goes back to standard selection.
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage));
                }

                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
