/*
 * Defines the page set and navigation for a valve sizing wizard built on the BaseWizardPagesList
 * framework. The constructor fills the inherited transition table, mapping each source page id and
 * Next or Prev command to a target page id, and registers one command handler delegate per page
 * id. GetDefaultWizardData builds a wizard data object either from the current profile or by
 * copying the selections of an existing Sizing. ShowWizard hosts the pages in a modal
 * BaseWizardHost that opens on the first page or on a given page id, while TuneWizardActions sets
 * which buttons the current page offers. When the dialog closes with OK, the sizing held in the
 * wizard data is marked dirty and then recalculated.
 */
using System.Resources;
using System.Windows.Forms;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// ------------------------------------------------------------------------
    /// <summary>
    /// Uses WE pages.
    /// </summary>
    /// ------------------------------------------------------------------------
    public class Wiz000PagesList : BaseWizardPagesList
    {
        #region Public Functions

        // ********************************************************************
        /// <summary>
        /// Instantiates and returns the first page for a device sizing wizard
        /// based on the selections already set in wizardData.
        /// </summary>
        /// <param name="wizardData"></param>
        /// <returns></returns>
        // ********************************************************************
        public override IWizardPage GetFirstPage(IWizardData wizardData)
        {
            // Stays null when wizardData is null, so the caller gets no page at all rather than a
            // default one.
            IWizardPage firstPage = null;
            if (wizardData != null)
            {
                // The welcome flag picks the entry point: true opens on Wiz000WelcomePage, and
                // false opens directly on the sizing standard page, the same page that Next on the
                // welcome page leads to.
                if (wizardData.WelcomePageAllow == true)
                {
                    firstPage = new Wiz000WelcomePage();
                }
                else
                {
                    firstPage = new Wiz000SelectSizingStandardPage();
                }
            }

            return firstPage;
        }

        // ********************************************************************
        /// <summary>
        /// Instantiates and returns the finish page for a device sizing wizard
        /// based on the selections already set in wizardData.
        /// </summary>
        /// <param name="wizardData"></param>
        /// <returns></returns>
        // ********************************************************************
        public override IWizardPage GetFinishPage(IWizardData wizardData)
        {
            // The finish page does not depend on wizardData; each call builds a new instance.
            IWizardPage finishPage = new Wiz000FinishPage();

            return finishPage;
        }

        /// <summary>
        /// Returns the initialized default wizard data object.
        /// </summary>
        /// <returns></returns>
        public override IWizardData GetDefaultWizardData()
        {
            // A new object is built on each call, so changes a caller makes to one result never
            // affect later defaults.
            Wiz000WizardData wizardData = new Wiz000WizardData();

            wizardData.SelectedMediumType = MediumType.Gas;
            wizardData.SelectedSizingType = Profile.CurrentProfile.Options.DefaultSizingType;
            // The medium type comes from the profile's Configuration, while the sizing type and
            // the CDTP flag come from its Options, so Profile.CurrentProfile must be set before
            // this method runs.
            wizardData.SelectedMediumType = Profile.CurrentProfile.Configuration.DefaultMediumType;
            // A new wizard always starts as a single-valve sizing with no fire case, noise or
            // reaction force calculations selected.
            wizardData.SelectedCalculationType = CalculationType.CalcTypeSizingOfOneValve;
            wizardData.SelectedFirecaseCalculationPresence = FireCaseCalculationPresence.None;
            wizardData.SelectedNoiseCalculations = NoiseCalculation.None;
            wizardData.SelectedRFCalculations = ReactionForceCalculation.None;
            // Lines, sizing and valve start out empty here; the Sizing overload below fills them
            // from an existing sizing.
            wizardData.SelectedInletLine = null;
            wizardData.SelectedOutletLine = null;
            wizardData.Sizing = null;

            // Get the flag from profile setting.
            wizardData.IsCDTPSelected = Profile.CurrentProfile.Options.DefaultCdtpSelected;
            // Both default paths clear the restart flag.
            wizardData.IsRestartWizardSelected = false;
            
            // set valve ids
            wizardData.BonnetId = -1;
            // Both default paths set all three ids to -1, so no id is carried over, even from the
            // valve of an existing sizing.
            wizardData.ProductId = -1;
            wizardData.OperChartId = -1;
            wizardData.SelectedNozzleDesign = NozzleDesign.NozzleAbsent;

            wizardData.SelectedValve = null;

            return wizardData;
        }

    /// <summary>
    /// Overloaded method for initialize wizard with existing sizing.
    /// </summary>
    /// <param name="sizing"></param>
    /// <returns></returns>
        public IWizardData GetDefaultWizardData(Sizing sizing)
        {
            // The profile-based defaults are built first so that a null sizing still returns a
            // complete object.
            Wiz000WizardData wizardData = (Wiz000WizardData)GetDefaultWizardData();

            // In case of undefined sizing returns new wizard data.
            if (sizing == null)
                return wizardData;

            // The sizing's state is updated before any of its properties are read into the wizard
            // data.
            sizing.UpdateState();

            // On this path a fresh object is filled only from the sizing, so the profile defaults
            // built above are not reused once a sizing is given.
            wizardData = new Wiz000WizardData();

            wizardData.SelectedTagNo = sizing.TagNo;
            wizardData.IsCDTPSelected = sizing.IsCDTPCalculationSelected;
            wizardData.SelectedMediumType = sizing.MediumType;
            // Stores the runtime type of the sizing object, the same property that the default
            // path fills from the profile's DefaultSizingType.
            wizardData.SelectedSizingType = sizing.GetType();
            wizardData.SelectedUnitsByStandard = sizing.SelectedUnits;
            wizardData.SelectedCalculationType = CalculationType.CalcTypeSizingOfOneValve;
            // Fire case presence is derived rather than copied: a null FireCase gives None, and
            // any FireCase object gives Present.
            wizardData.SelectedFirecaseCalculationPresence = sizing.FireCase == null ? 
                FireCaseCalculationPresence.None 
                : FireCaseCalculationPresence.Present;
            wizardData.SelectedNoiseCalculations = sizing.SelectedNoiseCalculations;
            wizardData.SelectedRFCalculations = sizing.SelectedReactionForceCalculations;
            wizardData.BonnetId = -1;
            wizardData.ProductId = -1;
            wizardData.OperChartId = -1;
            // Takes the first valve of the sizing when it has one; an empty Valves list leaves
            // SelectedValve null.
            wizardData.SelectedValve = sizing.Valves.Count > 0 ? sizing.Valves[0] : null;

            wizardData.SelectedInletLine = sizing.InletLine;
            wizardData.SelectedOutletLine = sizing.OutletLine;
            // Keeps a reference to the sizing itself, so after OK ShowWizard marks this same
            // object dirty and recalculates it.
            wizardData.Sizing = sizing;
            wizardData.IsRestartWizardSelected = false;
            return wizardData;
        }

        /// <summary>
        /// Shows wizard window
        /// </summary>
        /// <param name="wizardData"></param>
        /// <returns></returns>
        public DialogResult ShowWizard(IWizardData wizardData)
        {
            // Opens on the page id of a newly built first page, so the welcome flag in wizardData
            // decides where the wizard starts.
            return ShowWizard(wizardData, GetFirstPage(wizardData).PageId);
        }

        /// <summary>
        /// Shows wizard window with custom start page id
        /// </summary>
        /// <param name="wizardData"></param>
        /// <param name="startPageId"></param>
        /// <returns></returns>
        public DialogResult ShowWizard(IWizardData wizardData, string startPageId)
        {
            // Change cursor
            Cursor.Current = Cursors.WaitCursor;

            // Creating window
            using (BaseWizardHost wmWiz = new BaseWizardHost())
            {
                // Button captions are looked up by resource key each time a wizard window is
                // created.
                wmWiz.BackText = Utils.GetResourceString("ButtonWizardBack");
                wmWiz.NextText = Utils.GetResourceString("ButtonWizardNext");
                wmWiz.CancelText = Utils.GetResourceString("ButtonCancel");
                wmWiz.FinishText = Utils.GetResourceString("ButtonFinish");
                wmWiz.HelpText = Utils.GetResourceString("ButtonHelp");

                // Fixed window size in pixels: 780 wide, 596 high.
                wmWiz.Size = new System.Drawing.Size(780, 596);
                // Hands this list, with its transition table, command handlers and button rules,
                // to the host as its page source.
                wmWiz.WizardPages = this;
                wmWiz.WizardData = wizardData;
                // The title is written into the wizard data object itself, so the caller's object
                // still carries it after the call returns.
                wmWiz.WizardData.WizardTitle = Utils.GetResourceString("Wizard.WizardTitle");

                wmWiz.ShowInTaskbar = false;
                wmWiz.StartPosition = FormStartPosition.CenterScreen;

                // The wait cursor covers only the host setup; it is reset before ShowDialog
                // because that call blocks until the dialog closes.
                Cursor.Current = Cursors.Default;

                // The caller's startPageId picks the opening page, which can differ from the page
                // GetFirstPage would choose.
                DialogResult result = wmWiz.ShowDialog(startPageId);

                // Only OK triggers the update; Cancel or any other result returns without touching
                // the sizing here. The casts require wizardData to be a Wiz000WizardData.
                if (result == DialogResult.OK)
                {
                    //Update the sizing, but only when user presses OK
                    ((Wiz000WizardData)wizardData).Sizing.SetDirty(true);
                    ((Wiz000WizardData)wizardData).Sizing.Recalculate();
                }
                // The using block disposes the host once the result has been returned.
                return result;
            }
        }
        #endregion

        /// <summary>
        /// Recomputes button availability for the current page: every action is first set to a base
        /// state, then checks on the page type narrow it. A null hoster or null page returns at
        /// once and leaves the buttons as they were.
        /// </summary>
        public override void TuneWizardActions(IWizardHost hoster, IWizardPage currentPage)
        {
            // Check for null hoster
            if (hoster == null)
            {
                return;
            }

            // Check for null current page
            if (currentPage == null)
            {
                return;
            }

            // Hide help button
            hoster.ActionHelpAvailable = false;
            
            // Show cancel and done buttond for all pages
            hoster.ActionCancelAvailable = true;
            // Base state: Cancel and Finish are available on every page unless a check below turns
            // them off.
            hoster.ActionFinishAvailable = true;

            // Enable buttons next and back for all pages
            hoster.ActionNextAvailable = true;
            // Next and Back also start available, so an interior page with no specific rule keeps
            // all four actions.
            hoster.ActionBackAvailable = true;

            // Check for first page
            if (currentPage is IWizardWelcomePage)
            {
                // Disable back and finish buttons
                hoster.ActionBackAvailable = false;
                // Welcome page: only Next and Cancel remain.
                hoster.ActionFinishAvailable = false;
                // Returning here keeps the interior-page rules below from applying to a welcome
                // page.
                return;
            }

            // Check for last page
            if (currentPage is IWizardFinishPage)
            {
                // Disable next button
                hoster.ActionNextAvailable = false;
                // Finish page: Back, Finish and Cancel remain available, and Next is the only
                // action turned off.
                return;
            }

            // Check for interior pages
            if (currentPage is IWizardInteriorPage)
            {
                // Receive sizing standard page
                if (currentPage is Wiz000SelectSizingStandardPage)
                {
                    // Finish is turned off on the sizing standard page; in any mode other than
                    // Standard, Back is turned off too, leaving only Next and Cancel.
                    hoster.ActionFinishAvailable = false;

                    // Hide back button outside of the standard mode
                    if (Profile.CurrentProfile.Options.Mode != Mode.Standard)
                    {
                        hoster.ActionBackAvailable = false;
                    }
                }
                // Receive medium selection page
                else if (currentPage is Wiz000MediumSelectionPage)
                {
                    // The medium selection page also turns off Finish.
                    hoster.ActionFinishAvailable = false;
                }
                else if (currentPage is Wiz000API520OmegaMethodQuotePage)
                {
                    // The Omega quote page turns off Finish.
                    hoster.ActionFinishAvailable = false;
                }
                else if (currentPage is Wiz000API520OmegaMethodSectionsPage)
                {
                    // The Omega sections page turns off Finish; any other interior page keeps the
                    // full base state.
                    hoster.ActionFinishAvailable = false;
                }
            }
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Wiz000PagesList() : base()
        {
            // Adds a ResourceManager for the WizardResources resource set embedded in this
            // assembly to the inherited resourceManager.
            resourceManager.AddResourceManager(new ResourceManager("Pelvirel.Valvestar.UI.Wiz000Lib.WizardResources", 
                GetType().Assembly));

            // Local alias for the inherited transition table; each entry is keyed by a source page
            // id and a command text and holds the id of the target page.
            IWizardTransition transTab = Transition;
        	
            // Transaition from Wiz000WelcomePage
            transTab[Utils.GetTypeId(typeof(Wiz000WelcomePage)), CommandText_Next] = 
                Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage));

            // Transition From Wiz000SelectSizingStandardPage 
            transTab[Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000MediumSelectionPage));
            // Next entries chain the main path: welcome, sizing standard, medium selection, fire
            // case, service conditions, valve filter, valve selection, then inlet components. Each
            // Prev entry on this path points back to the page before it.
            transTab[Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000WelcomePage));

            // Transition From Wiz000MediumSelectionPage
            transTab[Utils.GetTypeId(typeof(Wiz000MediumSelectionPage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000FirecasePage));
            // Prev from medium selection returns to the sizing standard page, whether the wizard
            // opened there or on the welcome page.
            transTab[Utils.GetTypeId(typeof(Wiz000MediumSelectionPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage));

            // Transition From Wiz000API520OmegaMethodQuotePage
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodQuotePage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000API520OmegaMethodSectionsPage));
            // Prev from the Omega quote page goes straight back to the sizing standard page rather
            // than to medium selection.
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodQuotePage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage));

            // Transition from Wiz000API520OmegaMethodCaseD21Page
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD21Page)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
            // Cases D21, D22 and D23 share the same targets: Next goes to the service condition
            // page and Prev goes to the Omega sections page.
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD21Page)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000API520OmegaMethodSectionsPage));

            // Transition from Wiz000API520OmegaMethodCaseD22Page
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD22Page)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD22Page)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000API520OmegaMethodSectionsPage));

            // Transition from Wiz000API520OmegaMethodCaseD23Page
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD23Page)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
            transTab[Utils.GetTypeId(typeof(Wiz000API520OmegaMethodCaseD23Page)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000API520OmegaMethodSectionsPage));

            // Transition from Wiz000FirecasePage (Added 24.09.2015)
            transTab[Utils.GetTypeId(typeof(Wiz000FirecasePage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
            // The fire case page sits between medium selection and service conditions in both
            // directions.
            transTab[Utils.GetTypeId(typeof(Wiz000FirecasePage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000MediumSelectionPage));

            // Continue transiton from Wiz000ServiceConditionSelectionPage
            transTab[Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000ValveFilterPage));
            // Prev from service conditions always leads to the fire case page, even when that page
            // was reached from an Omega case page, because each entry has a fixed target.
            transTab[Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000FirecasePage));

            // Transition from Wiz000ValveFilterPage
            transTab[Utils.GetTypeId(typeof(Wiz000ValveFilterPage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000ValveSelectionPage));
            // The valve filter page links service conditions and valve selection in both
            // directions.
            transTab[Utils.GetTypeId(typeof(Wiz000ValveFilterPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));

            // Transition from Wiz000ValveSelectionPage
            transTab[Utils.GetTypeId(typeof(Wiz000ValveSelectionPage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage));
            // Next from valve selection leads to the inlet components page; Prev returns to the
            // filter page.
            transTab[Utils.GetTypeId(typeof(Wiz000ValveSelectionPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000ValveFilterPage));

            // Transition from Wiz000ValvePartListPage
            transTab[Utils.GetTypeId(typeof(Wiz000ValvePartListPage)), CommandText_Next] =
                Utils.GetTypeId(typeof(Wiz000FinishPage));
            // The part list page leads to the finish page by Next and back to the valve
            // construction page by Prev, and the finish page's Prev returns to the part list.
            // After the table, each page id gets its own command handler delegate through
            // PageCommandHandlers.AddHandler.
            transTab[Utils.GetTypeId(typeof(Wiz000ValvePartListPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000ValveConstructionPage));

            // Transition from Wiz000FinishPage
            transTab[Utils.GetTypeId(typeof(Wiz000FinishPage)), CommandText_Prev] =
                Utils.GetTypeId(typeof(Wiz000ValvePartListPage));


            // Registration of page command handlers ==========================
            // Transaition from Wiz000WelcomePage
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000WelcomePage)),
                 new WizardPageCommandHandlerDelegate(WelcomePageCommandHandlers.CommandHandler));

            // Transition from Wiz000SelectSizingStandardPage
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000SelectSizingStandardPage)),
                new WizardPageCommandHandlerDelegate(SizingStandardSelectionPageCommandHandlers.CommandHandler));

            // Transition from Wiz000MediumSelectionPage
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000MediumSelectionPage)),
                new WizardPageCommandHandlerDelegate(MediumSelectionPageHandlers.CommandHandler));

            // Various sizing pages
            // Method Omega sections page command handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000API520OmegaMethodSectionsPage)),
                new WizardPageCommandHandlerDelegate(API520OmegaMethodSectionsPageHandlers.CommandHandler));
            // Method Omega case page command handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000API520OmegaMethodProcessDataPage)),
                new WizardPageCommandHandlerDelegate(API520OmegaMethodProcessDataPageHandlers.CommandHandler));
            // API 520 Omega Method Determine Flow Page Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000API520OmegaMethodDetermineFlowPage)),
                new WizardPageCommandHandlerDelegate(API520OmegaMethodDetermineFlowPageHandlers.CommandHandler));

            // External Fire Page Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ExternalFirePage)),
                new WizardPageCommandHandlerDelegate(ExternalFirePageHandlers.CommandHandler));
            // Firecase Page Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000FirecasePage)),
                new WizardPageCommandHandlerDelegate(FirecasePageHandlers.CommandHandler));

            // Wiz000ServiceConditionSelectionPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage)), 
                new WizardPageCommandHandlerDelegate(ServiceConditionPageHandlers.CommandHandler));

            // Wiz000SetInletComponentsPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage)),
                 new WizardPageCommandHandlerDelegate(SetInletComponentsPageHandlers.CommandHandler));

            // Wiz000SelectInletPipePage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000SelectInletPipePage)),
                 new WizardPageCommandHandlerDelegate(SelectInletPipePageHandlers.CommandHandler));

            // Wiz000InitialSizingPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000InitialSizingSelectionPage)),
                 new WizardPageCommandHandlerDelegate(InitialSizingPageHandlers.CommandHandler));

            // Wiz000FilterSelectionPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ValveFilterPage)),
                 new WizardPageCommandHandlerDelegate(ValveFilterPageHandlers.CommandHandler));

                                // Wiz000ValveSelectionPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ValveSelectionPage)),
                 new WizardPageCommandHandlerDelegate(ValveSelectionPageHandlers.CommandHandler));

            // Wiz000ValveConstructionPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ValveConstructionPage)),
                 new WizardPageCommandHandlerDelegate(ValveConstructionPageCommandHandlers.CommandHandler));

            // Wiz000ValveAccessoriesPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ValveAccessoriesPage)),
                new WizardPageCommandHandlerDelegate(ValveAccessoriesPageHandlers.CommandHandler));

            // Wiz000ValvePartListPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ValvePartListPage)),
                new WizardPageCommandHandlerDelegate(ValvePartListPageCommandHandlers.CommandHandler));

            // Wiz000ValveDimensionsPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000ValveDimensionsPage)),
                new WizardPageCommandHandlerDelegate(ValveDimensionsPageCommandHandlers.CommandHandler));

            // Wiz000FinishPage Handler
            PageCommandHandlers.AddHandler(Utils.GetTypeId(typeof(Wiz000FinishPage)),
                new WizardPageCommandHandlerDelegate(FinishPageHandlers.CommandHandler));
        }

        #endregion
    }
}
