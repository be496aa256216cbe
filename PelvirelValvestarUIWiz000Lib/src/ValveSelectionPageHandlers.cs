/*
 * Routes the valve selection page's commands when the data is a Wiz000WizardData. Next with valves
 * goes to the inlet components page or to valve construction, depending on inlet data. Next with
 * no valves goes straight to the finish page. Prev returns to the valve filter page.
 */
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class ValveSelectionPageHandlers
    {
        private ValveSelectionPageHandlers() { }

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
                string pageIDToNavigateTo;

                if (BaseWizardPagesList.CommandText_Next == commandId)
                {
                    if (IsValidHandler(sender, sourceId, commandId, data))
                    {
                        // A sizing with zero valves skips all valve detail pages. The finish
                        // page's Prev uses the same count to pick its way back.
                        if (wdata.Sizing.Valves.Count > 0)
                        {
                            // All three must be non-null to go to the inlet components page. For
                            // example, a selected valve with no inlet connection goes to valve
                            // construction instead.
                            if (wdata.Sizing.InletLine != null
                                && wdata.SelectedValve != null
                                && wdata.SelectedValve.InletConnection != null)
                            {
                                pageIDToNavigateTo = Core.Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage));
                            }
                            else
                            {
                                pageIDToNavigateTo = Core.Utils.GetTypeId(typeof(Wiz000ValveConstructionPage));
                            }
                        }
                        else
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000FinishPage));
                        }

                        sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                    }
                }
                else if (BaseWizardPagesList.CommandText_Prev == commandId)
                {
                    // Prev is unconditional and goes to the valve filter page.
                    pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ValveFilterPage));
                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                }
            }
        }
    }
}
