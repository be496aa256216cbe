/*
 * A wizard page that shows the selected valves and, for the current valve, its lift restriction,
 * accessories and inspections. PopulateData localizes the texts and fills the valves grid. It then
 * subscribes to the wizard data's SelectedValveChanging and SelectedValveChanged events and runs
 * both handlers once. Changing unbinds the child controls and Changed repopulates them, so each
 * valve switch releases the old bindings before making new ones. Each edit button opens a dialog,
 * commits or rolls back the valve's custom list, and then reruns that unbind/rebind pair.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.Validation;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Displays the accessories for the selected valves.
	/// </summary>
	public partial class Wiz000ValveAccessoriesPage : BaseWizardInteriorPage
	{
		/// <summary>
		/// Set only by PopulateData when its argument is a Wiz000WizardData. The handlers and
		/// button clicks use it without a null check, so they rely on that call having happened.
		/// </summary>
		private Wiz000WizardData _wizardData;
		private CtlValveAccessoriesGrid ctlValveAccessoriesGrid;
		private CtlSimpleSelectedValvesGrid ctlSimpleSelectedValvesGrid;
		private CtlValveInspections ctlValveInspections;
		private CtlLiftRestriction ctlLiftRestriction;
		private System.Windows.Forms.Panel panelLiftRestriction;
		private System.Windows.Forms.TableLayoutPanel panelAccessoriesLabel;
		private System.Windows.Forms.Label labelAvailableAccessories;
		private System.Windows.Forms.Button buttonEditCustomAccesories;
		private System.Windows.Forms.TableLayoutPanel panelInspectionsLabelLayout;
		private System.Windows.Forms.Label labelInspections;
		private System.Windows.Forms.Button buttonEditCustomInspections;

		/// <summary>
		/// Initializes a new instance of the <see cref="Wiz000ValveAccessoriesPage"/> class.
		/// </summary>
		public Wiz000ValveAccessoriesPage()
		{
			Utils.RegisterXceedComponents();

			InitializeComponent();
		}

		public override void PopulateData(IWizardData wizardData)
		{
			Cursor originalCursor = Cursor;
			Cursor = Cursors.WaitCursor;

			PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.PageHeaderLabel");
			PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.PageSubHeaderLabel");

			labelAvailableAccessories.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.labelAvailableAccessories");
			labelInspections.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.labelInspections");

			buttonEditCustomAccesories.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.buttonEditCustomAccessories");
			buttonEditCustomInspections.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.buttonEditCustomInspections");

			// The valves grid gets the raw argument, including null or another IWizardData type,
			// before the type check below.
			ctlSimpleSelectedValvesGrid.PopulateData(wizardData);

			if (wizardData != null)
			{
				if (wizardData is Wiz000WizardData)
				{
					_wizardData = (Wiz000WizardData) wizardData;

					if (_wizardData.SelectedValve != null)
					{
						// Removing before adding keeps a single subscription when PopulateData
						// runs more than once; removing a handler that is not attached does
						// nothing.
						_wizardData.SelectedValveChanging -= new EventHandler(selectedValve_Changing);
						_wizardData.SelectedValveChanged -= new EventHandler(selectedValve_Changed);

						_wizardData.SelectedValveChanging += new EventHandler(selectedValve_Changing);
						_wizardData.SelectedValveChanged += new EventHandler(selectedValve_Changed);

						// Called directly because no change event fires for a valve that is
						// already selected. If no valve is selected here, the page does not
						// subscribe at all.
						selectedValve_Changing(this, EventArgs.Empty);
						selectedValve_Changed(this, EventArgs.Empty);
					}
				}
			}

			Cursor = originalCursor;
		}

		private void selectedValve_Changed(object sender, EventArgs e)
		{
			Cursor originalCursor = Cursor;
			Cursor = Cursors.WaitCursor;

			// The lift restriction panel is shown and populated only for the Spring or Liquid
			// standard; for any other standard it is hidden and left unpopulated.
			if (_wizardData.Sizing.Standard == ValveSizingConstants.ApiStandard.Spring ||
				_wizardData.Sizing.Standard == ValveSizingConstants.ApiStandard.Liquid)
			{
				panelLiftRestriction.Visible = true;
				ctlLiftRestriction.PopulateData(_wizardData);
			}
			else
			{
				panelLiftRestriction.Visible = false;
			}

			ctlValveAccessoriesGrid.PopulateData(_wizardData);
			ctlValveInspections.PopulateData(_wizardData);

			Cursor = originalCursor;
		}

		private void selectedValve_Changing(object sender, EventArgs e)
		{
			Cursor originalCursor = Cursor;
			Cursor = Cursors.WaitCursor;

			// Lift restriction data is unbound for every standard other than Gas and Steam.
			if (_wizardData.Sizing.Standard != ValveSizingConstants.ApiStandard.Gas && 
				_wizardData.Sizing.Standard != ValveSizingConstants.ApiStandard.Steam)
			{
				ctlLiftRestriction.UnBindData();
			}

			ctlValveAccessoriesGrid.UnBindData();
			ctlValveInspections.UnBindData();

			Cursor = originalCursor;
		}

		public override void UnBindData()
		{
			if (_wizardData != null)
			{
				// Detached first so that later selection changes no longer rebind this page's
				// controls.
				_wizardData.SelectedValveChanging -= new EventHandler(selectedValve_Changing);
				_wizardData.SelectedValveChanged -= new EventHandler(selectedValve_Changed);

				// The selected valves grid is unbound only when the standard is neither Gas nor
				// Steam, while the three controls below are unbound whenever they exist.
				if (ctlSimpleSelectedValvesGrid != null && 
					_wizardData.Sizing.Standard != ValveSizingConstants.ApiStandard.Gas &&
					_wizardData.Sizing.Standard != ValveSizingConstants.ApiStandard.Steam)
				{
					ctlSimpleSelectedValvesGrid.UnBindData();
				}
			}

			if (ctlLiftRestriction != null)
			{
				ctlLiftRestriction.UnBindData();
			}

			if (ctlValveAccessoriesGrid != null)
			{
				ctlValveAccessoriesGrid.UnBindData();
			}

			if (ctlValveInspections != null)
			{
				ctlValveInspections.UnBindData();
			}
		}

		#region Button events

		private void buttonEditCustomAccesories_Click(object sender, EventArgs e)
		{
			// With no selected valve, no dialog opens and nothing is refreshed.
			if (_wizardData.SelectedValve == null)
			{
				return;
			}

			using (FormEditValveCustomAccessories dialog = new FormEditValveCustomAccessories())
			{
				// OK keeps the dialog's edits to the valve's custom accessories; any other result
				// discards them through Rollback.
				if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(_wizardData))
				{
					_wizardData.SelectedValve.Components.CustomAccessories.Commit();
				}
				else
				{
					_wizardData.SelectedValve.Components.CustomAccessories.Rollback();
				}
			}

			// Runs after either outcome, so the accessories grid and inspections rebind to the
			// committed or restored list.
			selectedValve_Changing(this, EventArgs.Empty);
			selectedValve_Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same flow as the accessories button, applied to the valve's custom inspections list.
		/// </summary>
		private void buttonEditCustomInspections_Click(object sender, EventArgs e)
		{
			if (_wizardData.SelectedValve == null)
			{
				return;
			}

			using (FormEditValveCustomInspections dialog = new FormEditValveCustomInspections())
			{
				if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(_wizardData))
				{
					_wizardData.SelectedValve.Components.CustomInspections.Commit();
				}
				else
				{
					_wizardData.SelectedValve.Components.CustomInspections.Rollback();
				}
			}

			selectedValve_Changing(this, EventArgs.Empty);
			selectedValve_Changed(this, EventArgs.Empty);
		}

		#endregion
	}
}
