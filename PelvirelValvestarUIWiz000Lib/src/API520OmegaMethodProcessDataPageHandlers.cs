/*
 * Routes Next and Previous from the omega method process data page. Next reads the API 520
 * two-phase service condition from the wizard data. Section D2.2 with D2.2 process data in the low
 * subcooling region leads to the flow determination page, and any other combination leads to the
 * initial sizing selection page. Previous returns to the service condition selection page, and
 * other commands change nothing.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Routing for the omega method process data page. Section D2.2 in the low subcooling region
    /// needs the flow determination page; every other case goes on to the initial sizing.
    /// </summary>
    public class API520OmegaMethodProcessDataPageHandlers
    {
        private API520OmegaMethodProcessDataPageHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            return true;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            // The command data must be the Wiz000WizardData; any other object makes this cast
            // throw.
            Wiz000WizardData wizardData = (Wiz000WizardData)data;
            string pageIDToNavigateTo = null;

            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    // Assumes the sizing's service condition is the API 520 two-phase kind; any
                    // other kind makes the cast throw.
                    ServiceConditionTwoPhaseFlowAPI520 sc = (ServiceConditionTwoPhaseFlowAPI520)wizardData.Sizing.ServiceCondition;
                    // The type test guards the cast that follows it, and with short-circuiting a
                    // D2.2 section whose process data is of another type goes to the initial
                    // sizing page.
                    if (Section.SectionD22 == sc.Section
                        && sc.ProcessData is ProcessDataD22
                        && ((ProcessDataD22)sc.ProcessData).IsLowSubcoolingRegion)
                    {
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodDetermineFlowPage));
                    }
                    else
                    {
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000InitialSizingSelectionPage));
                    }
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
            }

            if (null != pageIDToNavigateTo)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
            }
        }
    }
}
