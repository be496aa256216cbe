/*
 * Shows the selected valve's outlet connection in a five-row grid of line number, prompt and value
 * cells, plus a read-only information row. PopulateData fills the line-number and prompt cells,
 * then binds each value cell to a property of the connection. UnBindData copies the cell text back
 * to the connection and releases the bindings. PopulateData has to run first, because it stores
 * the wizard data that UnBindData reads; until then UnBindData does nothing.
 */
using System;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public partial class CtlActualCSOutletConnection : CtlWithProcessWizardData
	{
		/// <summary>
		/// Set only by PopulateData; UnBindData finds the connection to write back to through this
		/// field.
		/// </summary>
		private Wiz000WizardData _wizardData;

		public CtlActualCSOutletConnection()
		{
			// Runs before InitializeComponent, so the Xceed grid parts are registered before the
			// designer code creates them.
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		private void gridBottom_Resize(object sender, EventArgs e)
		{
			// Fits the prompt and value columns to the grid's new width.
			Utils.ResizeGridColumns(gridBottom, columnBottomPrompt.VisibleIndex, columnBottomValue.VisibleIndex);
			// Switching to forced vertical and then straight back to none leaves the resized grid
			// with no scroll bars.
			gridBottom.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			gridBottom.ScrollBars = Xceed.Grid.GridScrollBars.None;
		}

		public override void PopulateData(IWizardData wizardData)
		{
			// Any other wizard data type is ignored, so the control keeps its earlier state.
			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				_wizardData = (Wiz000WizardData)wizardData;
				Utils.GetSymbolDesignationText(DesignationNumbers.CleanServicePipeStandard, cellBottomPipeStandard_LineNumber, cellBottomPipeStandard_Prompt, null, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(DesignationNumbers.CleanServiceDesignation, cellBottomDesignation_LineNumber, cellBottomDesignation_Prompt, null, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(DesignationNumbers.CleanServiceDnNps, cellBottomDnNps_LineNumber, cellBottomDnNps_Prompt, null, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(DesignationNumbers.CleanServicePnPr, cellBottomPnPr_LineNumber, cellBottomPnPr_Prompt, null, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(DesignationNumbers.CleanServiceCode, cellCode_LineNumber, cellCode_Prompt, null, _wizardData.Sizing);

				// Without an outlet connection only the labels are filled and the value cells stay
				// unbound.
				if (_wizardData.SelectedValve.OutletConnection != null)
				{
					// The cast throws if the outlet connection is of any other type.
					CleanServiceConnection connection = (CleanServiceConnection)_wizardData.SelectedValve.OutletConnection;
					StringBindingController.Bind(cellBottomPipeStandard_Value, connection.PipeStandard, "Text");
					StringBindingController.Bind(cellBottomDesignation_Value, connection, "Designation");
					StringBindingController.Bind(cellBottomDnNps_Value, connection.DN, "Display");
					StringBindingController.Bind(cellCode_Value, connection, "Code");
					StringBindingController.Bind(cellBottomPnPr_Value, connection.PN, "Value");
					// The DN/NPS cell gets the DN editor as well as its string binding; UnBindData
					// removes both.
					UserControlDNEditor.BindToCell(cellBottomDnNps_Value, connection.DN);
					rowInformation.NoGroupText = connection.Information;
				}

				// Lays out the columns again now that the cell contents have changed.
				gridBottom_Resize(this, EventArgs.Empty);
			}
		}

		public override void UnBindData()
		{
			if (_wizardData != null && _wizardData.SelectedValve != null && _wizardData.SelectedValve.OutletConnection != null)
			{
				CleanServiceConnection connection = (CleanServiceConnection)_wizardData.SelectedValve.OutletConnection;

				// If any one field differs, all five cells are written back, not just the changed
				// one.
				if (cellBottomDesignation_Value.Value.ToString() != connection.Designation
					|| cellBottomDnNps_Value.Value.ToString() != connection.DN.Display
					|| cellCode_Value.Value.ToString() != connection.Code
					|| cellBottomPnPr_Value.Value.ToString() != connection.PN.Value
					|| cellBottomPipeStandard_Value.Value.ToString() != connection.PipeStandard.Text)
				{
					connection.PipeStandard.Text = cellBottomPipeStandard_Value.Value.ToString();
					connection.Designation = cellBottomDesignation_Value.Value.ToString();
					connection.DN.Display = cellBottomDnNps_Value.Value.ToString();
					connection.Code = cellCode_Value.Value.ToString();
					connection.PN.Value = cellBottomPnPr_Value.Value.ToString();
				}

				// The bindings are released only after the edited values have been copied back.
				StringBindingController.UnBind(cellBottomPipeStandard_Value);
				StringBindingController.UnBind(cellBottomDesignation_Value);
				StringBindingController.UnBind(cellBottomDnNps_Value);
				StringBindingController.UnBind(cellCode_Value);
				StringBindingController.UnBind(cellBottomPnPr_Value);
				UserControlDNEditor.UnBind(cellBottomDnNps_Value);
			}
		}
	}
}
