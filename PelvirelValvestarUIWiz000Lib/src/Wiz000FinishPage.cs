/*
 * Fills the wizard's finish page from its data. PopulateData refreshes the sizing's state and then
 * shows either a grid of warning and error items or a success subheader. It also copies the
 * restart flag into the checkbox, and the checkbox handler writes any change back to that same
 * data object.
 */
using System;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;

using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public partial class Wiz000FinishPage : BaseWizardFinishPage
    {
        /// <summary>
        /// Set by PopulateData and read by the checkbox handler.
        /// </summary>
        Wiz000WizardData _wizardData;

        public Wiz000FinishPage()
        {
            // Registration runs before InitializeComponent builds the child controls.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        public override void PopulateData(IWizardData wizardData)
        {
            // In the designer there is no real wizard data, so population is skipped.
            if (Pelvirel.Valvestar.Core.Utils.IsComponentInDesignMode(this)) return;

            _wizardData = wizardData as Wiz000WizardData;
            if (_wizardData == null) return;

            // labels
            PageHeader = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.FinishPage.PageHeaderLabel");
            checkCreateAnotherSizing.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.FinishPage.labelCreateAnotherSizing");

            // The state is refreshed first, so MostCriticalStateItem reflects the current sizing.
            _wizardData.Sizing.UpdateState();

            // A Warning item masks to a nonzero value and takes this branch; a null item goes to
            // the success branch.
            if (_wizardData.Sizing.MostCriticalStateItem != null && (_wizardData.Sizing.MostCriticalStateItem.Criticality & (StateCriticality.Warning | StateCriticality.Error)) != 0)
            {
                PageSubHeader = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ErrorComplete");
                ctlStateItemsGrid.Visible = true;
                ctlStateItemsGrid.UpdateDataSet(_wizardData.Sizing, StateCriticality.Warning | StateCriticality.Error);
            }
            else
            {
                PageSubHeader = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SuccessComplete");
                ctlStateItemsGrid.Visible = false;
            }

            // This is set last, after _wizardData, so any CheckedChanged it raises writes back the
            // same value.
            checkCreateAnotherSizing.Checked = _wizardData.IsRestartWizardSelected;
        }
        
        #region Event Handlers

        private void checkCreateAnotherSizing_CheckedChanged(object sender, EventArgs e)
        {
            _wizardData.IsRestartWizardSelected = checkCreateAnotherSizing.Checked;
        }

        #endregion
    }
}
