/*
 * Runs when the user leaves the sizing standard selection page. IsValidHandler blocks Next when no
 * standard exists for the chosen medium type and shows an Error state item in the warning list
 * form. On Next, CommandHandler reconciles wizardData.Sizing with the page's selections. It builds
 * a new sizing when the type, medium or units changed, adds or drops the fire case, copies the
 * remaining selections onto the sizing, and routes by medium type. Prev returns to the welcome
 * page. CustomStatefulObject and its state item exist so that a single message can be shown in the
 * same form used for real sizing state.
 */
using System;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.FireCase;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.VdTUV100;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class SizingStandardSelectionPageCommandHandlers
    {
        private SizingStandardSelectionPageCommandHandlers() { }

        public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            bool result = true;

            Wiz000WizardData wizardData = (Wiz000WizardData)data;

            // Null data skips the check and the method returns true.
            if (null != wizardData)
            {
                // An empty list of standards for the selected medium blocks Next.
                if (0 >= Sizing.GetStandards(wizardData.SelectedMediumType).Count)
                {
                    result = false;
                    // The form takes a stateful object, so the lone item is wrapped in a
                    // CustomStatefulObject. The item is created without an associated object.
                    FormWarningListPreview form = new FormWarningListPreview(new CustomStatefulObject(
                        new IncorrectMediumSelectedEmptySizingStandardStateItem(null)));
                    form.ShowDialog();
                }
            }

            return result;
        }

        public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data)
        {
            if (BaseWizardPagesList.CommandText_Next == commandId)
            {
                if (IsValidHandler(sender, sourceId, commandId, data))
                {
                    Wiz000WizardData wizardData = (Wiz000WizardData)data;
                    string pageIDToNavigateTo;

                    if (null != wizardData.Sizing)
                    {
                        // A mismatch in any one of sizing type, medium type or units drops the
                        // existing sizing. For example, switching the medium from steam to
                        // two-phase flow discards everything entered on the old sizing.
                        if ((wizardData.SelectedSizingType != wizardData.Sizing.GetType())
                            || (wizardData.SelectedMediumType != wizardData.Sizing.MediumType)
                            || (wizardData.SelectedUnitsByStandard != wizardData.Sizing.SelectedUnits))
                        {
                            wizardData.Sizing = null;
                        }
                    }

                    if (null == wizardData.Sizing)
                    {
                        // The new sizing is built from the selections and Profile.CurrentProfile.
                        wizardData.Sizing = Sizing.Create(wizardData.SelectedSizingType, wizardData.SelectedMediumType, Profile.CurrentProfile, wizardData.SelectedUnitsByStandard);
                        wizardData.Sizing.TagNo = wizardData.SelectedTagNo;
                    }

                    if (FireCaseCalculationPresence.Present == wizardData.SelectedFirecaseCalculationPresence)
                    {
                        // An existing fire case is kept, so its entered values survive a return to
                        // this page. A new one is created only when none exists, using the
                        // sizing's units.
                        if (null == wizardData.Sizing.FireCase)
                        {
                            wizardData.Sizing.FireCase = FireCaseAPI520.Create(wizardData.Sizing.SelectedUnits);
                        }
                    }
                    else
                    {
                        // When the fire case is not selected, any fire case already on the sizing
                        // is removed.
                        wizardData.Sizing.FireCase = null;
                    }
                    // These assignments run for a reused sizing as well as a new one, so edits
                    // made on this page reach an existing sizing too.
                    wizardData.Sizing.TagNo = wizardData.SelectedTagNo;
                    wizardData.Sizing.SelectedNoiseCalculations = wizardData.SelectedNoiseCalculations;
                    wizardData.Sizing.SelectedReactionForceCalculations = wizardData.SelectedRFCalculations;
                    wizardData.Sizing.InletLine = wizardData.SelectedInletLine;
                    wizardData.Sizing.OutletLine = wizardData.SelectedOutletLine;
                    wizardData.Sizing.IsCDTPCalculationSelected = wizardData.IsCDTPSelected;

                    // SteamMediumType is used as a bit mask: a nonzero AND means the medium type
                    // carries a steam flag. Steam sizings skip medium selection and go to the
                    // external fire page when a fire case exists, otherwise to service condition
                    // selection.
                    if (0 != (Utils.SteamMediumType & wizardData.Sizing.MediumType))
                    {
                        if (null != wizardData.Sizing.FireCase)
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ExternalFirePage));
                        }
                        else
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
                        }
                    }
                    else if (MediumType.TwoPhaseFlow == wizardData.SelectedMediumType)
                    {
                        // Exact type equality is used, so a subclass of API520Sizing would not
                        // take this branch.
                        if (typeof(API520Sizing) == wizardData.SelectedSizingType)
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodQuotePage));
                        }
                        else if (typeof(VdTUV100Sizing) == wizardData.SelectedSizingType)
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000MediumSelectionPage));
                        }
                        else
                        {
                            pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
                        }
                    }
                    else
                    {
                        // Media that are neither steam nor two-phase always go to medium selection
                        // next.
                        pageIDToNavigateTo = Utils.GetTypeId(typeof(Wiz000MediumSelectionPage));
                    }

                    sender.CurrentPage = sender.WizardPages.GetPageById(pageIDToNavigateTo);
                }
            }
            else if (BaseWizardPagesList.CommandText_Prev == commandId)
            {
                sender.CurrentPage = sender.WizardPages.GetPageById(Utils.GetTypeId(typeof(Wiz000WelcomePage)));
            }
        }
    }

    /// <summary>
    /// Holds exactly the one state item given to the constructor, added at construction. The
    /// attributes list the item types it may hold.
    /// </summary>
    [PossibleStateItem(typeof(API520OmegaMethodQuoteNotConfimedStateItem), true)]
    [PossibleStateItem(typeof(IncorrectMediumSelectedEmptySizingStandardStateItem), true)]
    public class CustomStatefulObject : StatefulObject
    {
        public CustomStatefulObject(StateItem newItem)
        {
            this.AddStateItem(newItem, true);
        }

        /// <summary>
        /// A state refresh empties the item list instead of rebuilding it. The object's content
        /// therefore lasts only until its first update.
        /// </summary>
        protected override void OnUpdateState()
        {
            this.ClearState();
        }
    }

    /// <summary>
    /// A fixed Error item whose message is read from the resource string named below. It is shown
    /// when the chosen medium has no sizing standard.
    /// </summary>
    public class IncorrectMediumSelectedEmptySizingStandardStateItem : Pelvirel.Valvestar.StateManagement.StateItem
    {
        public IncorrectMediumSelectedEmptySizingStandardStateItem(StatefulObject associatedObject)
            : base(associatedObject)
        { }

        public override StateCriticality Criticality
        {
            get { return StateCriticality.Error; }
        }

        public override string Message
        {
            get { return Utils.GetResourceString("StateItem.IncorrectMediumSelectedEmptySizingStandard.Message"); }
        }
    }
}
