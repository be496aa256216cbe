/*
 * Defines the capacity table wizard's navigation and opens it. The constructor fills the base
 * Transition table so that Next and Back link three pages in a chain: SelectValveTypePage, then
 * SelectValvePage, then SelectAdditionalParametersPage. ShowWizard builds a host form, gives it
 * this list and the wizard data, and opens it at the first page or at a given page id.
 * TuneWizardActions reads the same table to decide which buttons are enabled.
 */
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.CapacityTableWizard
{
    /// <summary>
    /// This class is responsible for providing the page list for the capacity table wizard.
    /// It has information about the first page, the last page, and the page order.
    /// It also provides default wizard data.
    /// </summary>
    public class PagesList : BaseWizardPagesList, IWizardPagesList
    {
        #region Class Constructors
        public PagesList()
            : base()
        {
            // Transition is keyed by page type id and command text. Each Next entry has a matching
            // Prev entry so that Back retraces the step.
            Transition[Utils.GetTypeId(typeof(SelectValveTypePage)),      BaseWizardPagesList.CommandText_Next] = Utils.GetTypeId(typeof(SelectValvePage));
            Transition[Utils.GetTypeId(typeof(SelectValvePage)),          BaseWizardPagesList.CommandText_Prev] = Utils.GetTypeId(typeof(SelectValveTypePage));

            // SelectAdditionalParametersPage gets no Next entry, and TuneWizardActions treats that
            // as the last page.
            Transition[Utils.GetTypeId(typeof(SelectValvePage)),          BaseWizardPagesList.CommandText_Next] = Utils.GetTypeId(typeof(SelectAdditionalParametersPage));
            Transition[Utils.GetTypeId(typeof(SelectAdditionalParametersPage)), BaseWizardPagesList.CommandText_Prev] = Utils.GetTypeId(typeof(SelectValvePage));
        }
        #endregion

        #region IWizardPagesList Members

        public override IWizardPage GetFirstPage(IWizardData currentWizardData)
        {
            return new SelectValveTypePage();
        }

        public override IWizardPage GetFinishPage(IWizardData wizardData)
        {
            return new SelectAdditionalParametersPage();
        }

        public override IWizardData GetDefaultWizardData()
        {
            WizardData newWizardData = new WizardData();
            return newWizardData;
        }

        public DialogResult ShowWizard(IWizardData wizardData)
        {
            // The start page id comes from the fresh page instance that GetFirstPage returns.
            return ShowWizard(wizardData, this.GetFirstPage(wizardData).PageId);
        }

        public DialogResult ShowWizard(IWizardData wizardData, string startPageId)
        {
            BaseWizardHost wizardHoster = new BaseWizardHost();
            wizardHoster.WizardPages = this;
            wizardHoster.WizardData = wizardData;
            wizardHoster.ShowInTaskbar = false;
            wizardHoster.StartPosition = FormStartPosition.CenterScreen;

            return wizardHoster.ShowDialog(startPageId);
        }

        #endregion

        #region Overridding Base Methods

        /// <summary>
        /// Tunes the available state for Cancel, Finish, Next, and Back wizard commands
        /// </summary>
        public override void TuneWizardActions(IWizardHost hoster, IWizardPage currentPage)
        {
            // If either argument is null, the host's button states are left unchanged.
            if (hoster != null && currentPage != null)
            {
                hoster.ActionCancelAvailable = true;
                // Finish and Next are opposites: only a page without a Next transition, here
                // SelectAdditionalParametersPage, enables Finish. SelectValveTypePage has no Prev
                // entry, so Back is disabled there.
                hoster.ActionFinishAvailable = Transition[Utils.GetTypeId(currentPage.GetType()), CommandText_Next] == null;
                hoster.ActionNextAvailable = Transition[Utils.GetTypeId(currentPage.GetType()), CommandText_Next] != null;
                hoster.ActionBackAvailable = Transition[Utils.GetTypeId(currentPage.GetType()), CommandText_Prev] != null;
            }
        }

        #endregion
    }
}
