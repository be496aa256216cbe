/*
 * Routes Next and Previous from the omega method sections page. Next reads the section of the API
 * 520 two-phase service condition in the wizard data and opens the matching case page: D2.2, D2.3,
 * or the D2.1 page for any other section. Previous returns to the omega method quote page, and
 * other commands leave the current page as it is.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Routing for the omega method sections page: Next opens the case page of the chosen section.
    /// </summary>
    public class API520OmegaMethodSectionsPageHandlers
    {
        private API520OmegaMethodSectionsPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // The data must be Wiz000WizardData, or the cast throws.
            Wiz000WizardData wizardData = (Wiz000WizardData)data;
            string pageIDToNavigateTo = null;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    ServiceConditionTwoPhaseFlowAPI520 sc = (ServiceConditionTwoPhaseFlowAPI520)wizardData.Sizing.ServiceCondition;
                    switch (sc.Section)
                    {
                        case Section.SectionD22:
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD22Page));
                            break;
                        case Section.SectionD23:
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD23Page));
                            break;
                        // D2.1 is the fallback, so a section without its own case page still leads
                        // to a page and never leaves the id null.
                        default:
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD21Page));
                            break;
                    }
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodQuotePage));
            }

            // Only an unmatched command leaves the id null, and then the wizard stays on this
            // page.
            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
