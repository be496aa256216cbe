/*
 * Builds the fire case grid from the sizing in the wizard data, with one header row per quantity
 * holding prompt, letter, value and unit cells. PopulateData clears the grid and adds rows in a
 * fixed order, and the vessel type and calculation type decide which rows appear. Numeric rows are
 * bound through the unit controller, and enum rows become combo cells that write the choice back
 * to the fire case. UnBindData undoes the registrations, and a new vessel type rebuilds the whole
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.FireCase;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Vessel and fire case data of the API 520/521 fire case. The vessel rows are always shown;
	/// the wetted rows or the unwetted rows follow the calculation type chosen on the external fire
	/// page; the required mass flow and area are the results.
	/// </summary>
	public class CtlFireCaseGrid : CtlWithProcessWizardData
	{
		/// <summary>
		/// Binds each value cell and its unit cell to a PhysicalEntity; every registration is
		/// undone through UnBindData.
		/// </summary>
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		private Wiz000WizardData _wizardData;
		/// <summary>
		/// Value cells registered with the unit controller, kept so UnBindData can unregister each
		/// one; combo cells are never added.
		/// </summary>
		private readonly List<ValueCell> _registeredCells = new List<ValueCell>();

		public CtlFireCaseGrid()
		{
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		#region PopulateData
		public override void PopulateData(IWizardData wizardData)
		{
			// Null or any other kind of wizard data leaves the grid and the current binding
			// untouched.
			if (wizardData == null || !(wizardData is Wiz000WizardData))
			{
				return;
			}
			_wizardData = (Wiz000WizardData)wizardData;
			FireCaseAPI520 fireCase = _wizardData.Sizing.FireCase;

			// Rows are rebuilt from nothing on every call, so the order of the Add calls below is
			// the order on screen.
			gridControlFireCase.HeaderRows.Clear();
			_registeredCells.Clear();

			AddComboRow(DesignationNumbers.Type_of_vessel, typeof(VesselType), fireCase.VesselType.ToString(), new EventHandler(VesselType_SelectionChangeCommitted), out cellVesselType_Value);
			// A spherical vessel gets no head and no length row. For example, a sphere with the
			// wetted calculation gets 11 rows: type, diameter, eight wetted rows and the mass
			// flow; a non-spherical vessel adds head and length, for 13 rows.
			if (VesselType.Spherical != fireCase.VesselType)
			{
				AddComboRow(DesignationNumbers.Vessel_head_design, typeof(VesselHeadType), fireCase.VesselHead.ToString(), new EventHandler(VesselHead_SelectionChangeCommitted), out cellVesselHead_Value);
			}
			AddValueRow(DesignationNumbers.Vessel_diameter, fireCase.VesselDiameter, false);
			if (VesselType.Spherical != fireCase.VesselType)
			{
				AddValueRow(DesignationNumbers.Vessel_length, fireCase.VesselLength, false);
			}

			// Any calculation type other than Wetted gets the five unwetted rows, the last of
			// which is the required discharge area, shown read only.
			if (FireCaseCalculationType.Wetted == fireCase.CalculationType)
			{
				AddValueRow(DesignationNumbers.Vessel_elevation, fireCase.VesselElevation, false);
				AddValueRow(DesignationNumbers.Liquid_depth, fireCase.LiquidDepth, false);
				AddComboRow(DesignationNumbers.Drainage_presence, typeof(YesNoEnum), fireCase.DrainagePresence.ToString(), new EventHandler(DrainagePresence_SelectionChangeCommitted), out cellDrainagePresence_Value);
				AddComboRow(DesignationNumbers.Type_of_isolation, typeof(VesselIsolationType), fireCase.IsolationType.ToString(), new EventHandler(IsolationType_SelectionChangeCommitted), out cellIsolationType_Value);
				AddValueRow(DesignationNumbers.Environment_factor, fireCase.EnvironmentFactor, false);
				AddValueRow(DesignationNumbers.Heat_of_evaporation, fireCase.EvaporationHeat, false);
				AddValueRow(DesignationNumbers.Wetted_surface_calculated, fireCase.WettedSurfaceCalculated, true);
				AddValueRow(DesignationNumbers.Wetted_surface_manual, fireCase.WettedSurfaceManual, false);
			}
			else
			{
				AddValueRow(DesignationNumbers.Vessel_wall_temperature, fireCase.VesselWallTemperature, false);
				AddValueRow(DesignationNumbers.Minimum_environment_factor, fireCase.MinimumFactorValue, false);
				AddValueRow(DesignationNumbers.Unwetted_surface_calculated, fireCase.UnwettedSurfaceCalculated, true);
				AddValueRow(DesignationNumbers.Unwetted_surface_manual, fireCase.UnwettedSurfaceManual, false);
				AddValueRow(DesignationNumbers.Minimum_required_effective_discharge_area, fireCase.RequiredFlowArea, true);
			}
			// Shown for every calculation type, read only because it is a result.
			AddValueRow(DesignationNumbers.Minimum_required_mass_flow, fireCase.RequiredMassFlow, true);

			// Column widths are fitted only after all rows exist, passing the prompt column's
			// visible index of 0.
			Utils.ResizeGridColumns(gridControlFireCase, columnPrompt.VisibleIndex);
		}

		/// <summary>
		/// The rows stay on screen until the next PopulateData; only the bindings and the wizard
		/// data are dropped.
		/// </summary>
		public override void UnBindData()
		{
			foreach (ValueCell cell in _registeredCells)
			{
				unitController1.UnRegisterByValueCell(cell);
			}
			_registeredCells.Clear();
			_wizardData = null;
		}
		#endregion

		#region Rows
		/// <summary>
		/// Adds a row for a quantity bound through the unit controller; calculated values are read only.
		/// </summary>
		private void AddValueRow(DesignationNumbers designation, PhysicalEntity entity, bool readOnly)
		{
			ValueCell valueCell;
			ValueCell unitCell;
			AddRow(designation, out valueCell, out unitCell);
			// Read only marks a calculated result, so the user can edit only the other value
			// cells.
			valueCell.ReadOnly = readOnly;
			unitController1.Register(valueCell, unitCell, entity, null);
			_registeredCells.Add(valueCell);
		}

		/// <summary>
		/// Adds a row whose value is chosen from the members of an enum.
		/// </summary>
		private void AddComboRow(DesignationNumbers designation, Type enumType, string selected, EventHandler changed, out ValueCell valueCell)
		{
			ValueCell unitCell;
			AddRow(designation, out valueCell, out unitCell);
			Utils.SetupGridCellCombo(valueCell, enumType, selected, changed);
		}

		/// <summary>
		/// Builds one row of four cells and appends it to the grid; each cell is placed by the
		/// column whose field name it is initialized with, not by the order it is added in.
		/// </summary>
		private void AddRow(DesignationNumbers designation, out ValueCell valueCell, out ValueCell unitCell)
		{
			ValueRow row = new ValueRow();
			ValueCell promptCell = new ValueCell();
			ValueCell labelCell = new ValueCell();
			valueCell = new ValueCell();
			unitCell = new ValueCell();
			((System.ComponentModel.ISupportInitialize)(row)).BeginInit();
			row.BackColor = System.Drawing.SystemColors.Window;
			row.Cells.Add(promptCell);
			row.Cells.Add(valueCell);
			row.Cells.Add(unitCell);
			row.Cells.Add(labelCell);
			row.Height = 21;
			row.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			promptCell.CanBeCurrent = false;
			// These field names must match the Initialize names of the columns in
			// InitializeComponent.
			promptCell.Initialize("Field name");
			valueCell.CanBeCurrent = true;
			valueCell.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			valueCell.Initialize("Field value");
			unitCell.CanBeCurrent = true;
			unitCell.Initialize("column5");
			labelCell.CanBeCurrent = false;
			labelCell.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			labelCell.Initialize("column1");
			((System.ComponentModel.ISupportInitialize)(row)).EndInit();
			gridControlFireCase.HeaderRows.Add(row);
			// Fills the prompt and letter cells from the designation and the sizing, so
			// _wizardData must already be set, as PopulateData does before adding rows.
			Utils.GetSymbolDesignationText(designation, null, promptCell, labelCell, _wizardData.Sizing);
		}
		#endregion

		#region Combo events
		private void VesselType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The new type is stored at once, but the rebuild is posted with BeginInvoke so it
			// runs after this combo event returns. The wizard data is copied to a local first,
			// because UnBindData sets the field to null.
			_wizardData.Sizing.FireCase.VesselType = Utils.GetSelectedEnumItemFromCellCombo<VesselType>(cellVesselType_Value);
			// A sphere has neither head nor length, so the rows are built again.
			BeginInvoke(new MethodInvoker(delegate { IWizardData data = _wizardData; UnBindData(); PopulateData(data); }));
		}

		private void VesselHead_SelectionChangeCommitted(object sender, EventArgs e)
		{
			_wizardData.Sizing.FireCase.VesselHead = Utils.GetSelectedEnumItemFromCellCombo<VesselHeadType>(cellVesselHead_Value);
		}

		private void DrainagePresence_SelectionChangeCommitted(object sender, EventArgs e)
		{
			_wizardData.Sizing.FireCase.DrainagePresence = Utils.GetSelectedEnumItemFromCellCombo<YesNoEnum>(cellDrainagePresence_Value);
		}

		private void IsolationType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			_wizardData.Sizing.FireCase.IsolationType = Utils.GetSelectedEnumItemFromCellCombo<VesselIsolationType>(cellIsolationType_Value);
		}

		private void gridControlFireCase_Resize(object sender, EventArgs e)
		{
			Utils.ResizeGridColumns(gridControlFireCase, columnPrompt.VisibleIndex);
		}
		#endregion

		#region Designer required
		private Xceed.Grid.GridControl gridControlFireCase;
		private Xceed.Grid.Column columnPrompt;
		private Xceed.Grid.Column columnValue;
		private Xceed.Grid.Column columnUnit;
		private Xceed.Grid.Column columnLabel;
		private Xceed.Grid.ValueCell cellVesselType_Value;
		private Xceed.Grid.ValueCell cellVesselHead_Value;
		private Xceed.Grid.ValueCell cellDrainagePresence_Value;
		private Xceed.Grid.ValueCell cellIsolationType_Value;

		/// <summary>
		/// Columns are added as prompt, value, unit and letter, but VisibleIndex shows them as
		/// Designation, Letter, Value and Units; the prompt and letter columns are read only.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlFireCase = new Xceed.Grid.GridControl();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.columnUnit = new Xceed.Grid.Column();
			this.columnLabel = new Xceed.Grid.Column();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFireCase)).BeginInit();
			this.SuspendLayout();
			this.gridControlFireCase.BackColor = System.Drawing.SystemColors.Control;
			this.gridControlFireCase.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlFireCase.Columns.Add(this.columnPrompt);
			this.gridControlFireCase.Columns.Add(this.columnValue);
			this.gridControlFireCase.Columns.Add(this.columnUnit);
			this.gridControlFireCase.Columns.Add(this.columnLabel);
			this.gridControlFireCase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlFireCase.Margin = new System.Windows.Forms.Padding(0);
			this.gridControlFireCase.Name = "gridControlFireCase";
			this.gridControlFireCase.RowSelectorPane.Visible = false;
			this.gridControlFireCase.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridControlFireCase.ShowTreeLines = false;
			this.gridControlFireCase.SingleClickEdit = true;
			this.gridControlFireCase.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridControlFireCase.Resize += new System.EventHandler(this.gridControlFireCase_Resize);
			this.columnPrompt.ReadOnly = true;
			this.columnPrompt.Title = "Designation";
			this.columnPrompt.VisibleIndex = 0;
			this.columnPrompt.Width = 282;
			this.columnPrompt.Initialize("Field name", typeof(string));
			this.columnValue.Title = "Value";
			this.columnValue.VisibleIndex = 2;
			this.columnValue.Width = 90;
			this.columnValue.Initialize("Field value", typeof(string));
			this.columnUnit.Title = "Units";
			this.columnUnit.VisibleIndex = 3;
			this.columnUnit.Width = 90;
			this.columnUnit.Initialize("column5", typeof(string));
			this.columnLabel.ReadOnly = true;
			this.columnLabel.Title = "Letter";
			this.columnLabel.VisibleIndex = 1;
			this.columnLabel.Width = 50;
			this.columnLabel.Initialize("column1", typeof(string));
			this.Controls.Add(this.gridControlFireCase);
			this.Name = "CtlFireCaseGrid";
			this.Size = new System.Drawing.Size(475, 351);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFireCase)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
