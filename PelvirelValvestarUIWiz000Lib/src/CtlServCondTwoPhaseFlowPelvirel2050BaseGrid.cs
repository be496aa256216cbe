/*
 * Shows a fixed grid of hot water service condition inputs: set pressure, constant and variable
 * superimposed backpressure, overpressure, temperature, an optional operating temperature,
 * required mass flow and a saturated state checkbox. The wizard first calls PopulateData. It binds
 * each value and unit cell pair to a quantity on the sizing's ServiceConditionHotWater, with a
 * validation rule, through one shared XceedGridUnitController. It also wires the checkbox and
 * fills the designation texts. The checkbox handler locks or unlocks the temperature cell and
 * writes SaturationState back to the model. UnBindData then releases the registrations and the
 * handler and drops the controller.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	using System;
    using System.Drawing;
    using System.Windows.Forms;
	using Pelvirel.Valvestar.Core;
	using Utils = Pelvirel.Valvestar.UI.Utils;
    using Pelvirel.Valvestar.Core.Units;
	using Pelvirel.Valvestar.Rules;
	using Pelvirel.Valvestar.Core.Sizings;
	using Pelvirel.Valvestar.Core.DAL.Designations;
	using Pelvirel.Valvestar.UI.Wizard;
	using Pelvirel.Valvestar.UI.Components;
	using Pelvirel.Valvestar.Core.Sizings.HotWater;

	/// <summary>
	/// Wizard page to the service condition for Pelvirel-2050.
	/// </summary>
	public class CtlServCondTwoPhaseFlowPelvirel2050BaseGrid : CtlWithProcessWizardData
	{
        /// <summary>
        /// This is null after UnBindData.
        /// </summary>
        XceedGridUnitController _uc = null;
        /// <summary>
        /// This is null until PopulateData receives wizard data of this type.
        /// </summary>
        private Wiz000WizardData _wizardData;

        #region designer generated code
        /// <summary>
        /// The grid is the control's only child, and every input lives in its footer rows.
        /// </summary>
        private Xceed.Grid.GridControl gridInternal;
        /// <summary>
        /// This header row is hidden with zero height, so no column captions appear above the
        /// inputs.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        /// <summary>
        /// This template has zero height, so bound data rows take no space and only the footer
        /// value rows are seen.
        /// </summary>
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ValueRow rowSetPressure;
        /// <summary>
        /// The prompt column's VisibleIndex is the reference that the resize handler passes when it
        /// refits the columns.
        /// </summary>
        private Xceed.Grid.Column colPrompt;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.ValueCell cellTemperaturePrompt;
        private Xceed.Grid.ValueCell cellBackpressurePrompt;
        private Xceed.Grid.ValueCell cellSetPressurePrompt;
        private Xceed.Grid.Column colLabel;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ValueCell cellTemperatureLabel;
        private Xceed.Grid.ValueCell cellBackpressureLabel;
        private Xceed.Grid.ValueCell cellSetPressureLabel;
        private Xceed.Grid.Column colValue;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.ValueCell cellTemperatureValue;
        private Xceed.Grid.ValueCell cellBackpressureValue;
        private Xceed.Grid.ValueCell cellSetPressureValue;
        private Xceed.Grid.Column colUnit;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
        private Xceed.Grid.DataCell celldataRowTemplate1column4;
        private Xceed.Grid.ValueCell cellTemperatureUnit;
        private Xceed.Grid.ValueCell cellBackressureUnit;
        private Xceed.Grid.ValueCell cellSetPressureUnit;
        private Xceed.Grid.ValueRow rowBackpressure;
        private Xceed.Grid.ValueRow rowTemperature;
        private Xceed.Grid.ValueRow rowMassFlow;
        private Xceed.Grid.ValueCell cellMassFlowPrompt;
        private Xceed.Grid.ValueCell cellMassFlowLabel;
        private Xceed.Grid.ValueCell cellMassFlowValue;
        private Xceed.Grid.ValueCell cellMassFlowUnit;
        private Xceed.Grid.ValueRow rowSaturatedState;
        private Xceed.Grid.ValueCell cellSaturatedStatePrompt;
        private Xceed.Grid.ValueCell cellSaturatedState01;
        /// <summary>
        /// This cell becomes a checkbox in PopulateData, and its checked state decides whether the
        /// temperature value can be edited.
        /// </summary>
        private Xceed.Grid.ValueCell cellSaturatedStateCheck;
        private Xceed.Grid.ValueCell cellSaturatedState02;
        private Xceed.Grid.ValueRow rowOverpressure;
        private Xceed.Grid.ValueCell cellOverpressurePrompt;
        private Xceed.Grid.ValueCell cellOverpressureLabel;
        private Xceed.Grid.ValueCell cellOverpressureValue;
        private Xceed.Grid.ValueCell cellOverpressureUnit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// This row sets MinHeight, not Height as most rows do, so it can grow taller than 21.
        /// </summary>
        private Xceed.Grid.ValueRow rowVarSupImpBackPressure;
        private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Prompt;
        private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Symbol;
        private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Value;
        private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Unit;
        /// <summary>
        /// This row is shown only when the wizard data reports a CDTP device, and its value cell is
        /// registered only then.
        /// </summary>
        private Xceed.Grid.ValueRow rowOperatingTemperature;
        private Xceed.Grid.ValueCell cellOperatingTemperaturePrompt;
        private Xceed.Grid.ValueCell cellOperatingTemperatureLabel;
        private Xceed.Grid.ValueCell cellOperatingTemperatureValue;
        private Xceed.Grid.ValueCell cellOperatingTemperatureUnit;

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
        public CtlServCondTwoPhaseFlowPelvirel2050BaseGrid()
            : base()
		{
            // The Xceed components are registered before InitializeComponent creates any grid
            // objects.
            Utils.RegisterXceedComponents();
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // The controller is created empty here; cells are bound to it only in PopulateData.
            _uc = new XceedGridUnitController();
		}

        /// <summary>
        /// Binds the page to the wizard's sizing. The order of the steps matters: visibility, then
        /// registration, then the saturation handler, then the designation texts, then the height.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            // The localized text replaces the designer default for this prompt.
            cellSaturatedStatePrompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ServiceConditionPage.labelSaturatedState");

            // Any other wizard data type leaves the page unbound; only the localized saturation
            // prompt above is applied.
            _wizardData = wizardData as Wiz000WizardData;
            if (_wizardData == null) return;

			_wizardData = (Wiz000WizardData)wizardData;
			// This must run before the Pelvirel CDTP registration below, because that step reads
			// the row's visibility to decide whether to register.
			rowOperatingTemperature.Visible = _wizardData.IsCDTPSelected; // Hide "Operating temperature" if the device is not a Pelvirel CDTP.

			// The cast throws if the sizing's service condition is not a hot water condition.
			ServiceConditionHotWater sc = (ServiceConditionHotWater)_wizardData.Sizing.ServiceCondition;

			// Register the cell controller object for the cell value, the cell unit, the physical entity and the validation rule together.
			_uc.Register(cellSetPressureValue, cellSetPressureUnit, sc.SetPressure, new IAPWSIF97SteamFullPressureRule(sc)); // A setpressure is always required.
			// The constant backpressure rule and the other rules built with sc can read every
			// field of the same service condition, not only the value in their own cell.
			_uc.Register(cellBackpressureValue, cellBackressureUnit, sc.BackPressureConstant, new ConstantBackPressureRule(sc)); // A constant backpressure is always required.
            // Registration is keyed by the value cell, the same key that UnBindData passes when it
            // unregisters.
            _uc.Register(cellVarSupImpBackPressure_Value, cellVarSupImpBackPressure_Unit, sc.BackPressureSupImpVariable, new SuperimposedBackPressureRule(sc)); // A variable superimposed backpressure is always required.

			// Controller general
			_uc.Register(cellOverpressureValue, cellOverpressureUnit, sc.Overpressure, new OverpressureRule());
			// The temperature stays registered even when the saturation handler later makes its
			// cell read-only.
			_uc.Register(cellTemperatureValue, cellTemperatureUnit, sc.Temperature, new HotWaterTemperatureRule(sc));

			// Controller Pelvirel CDTP
			if (rowOperatingTemperature.Visible) // Visible?
				_uc.Register(cellOperatingTemperatureValue, cellOperatingTemperatureUnit, sc.OperatingTemperature, new HotWaterTemperatureRule(sc));

			// The mass flow rule is given the whole sizing rather than only the service condition.
			_uc.Register(cellMassFlowValue, cellMassFlowUnit, sc.RequiredMassFlow, new MassFlowRule(_wizardData.Sizing));

            // Setup the saturated state
            Utils.SetupCheckBoxCell(cellSaturatedStateCheck, sc.SaturationState, new EventHandler(cellSaturationState_Changed));
            // Running the handler once applies the stored saturation state to the temperature
            // cell, so the lock matches the model before the user touches the checkbox.
            this.cellSaturationState_Changed(this, EventArgs.Empty);

			// Show designation numbers
            Utils.GetSymbolDesignationText(DesignationNumbers.SetPressure, null, this.cellSetPressurePrompt, this.cellSetPressureLabel, _wizardData.Sizing);
            // Each call replaces the designer placeholder prompt and symbol with the designation
            // text for the current sizing.
            Utils.GetSymbolDesignationText(DesignationNumbers.BackPressure, null, this.cellBackpressurePrompt, this.cellBackpressureLabel, _wizardData.Sizing);
            // For this row the symbol goes into the cell named Symbol, which has no designer
            // default text.
            Utils.GetSymbolDesignationText(DesignationNumbers.VariableSuperimposedBackPressure, null, this.cellVarSupImpBackPressure_Prompt, cellVarSupImpBackPressure_Symbol, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.Overpressure, null, this.cellOverpressurePrompt, this.cellOverpressureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.Temperature, null, this.cellTemperaturePrompt, this.cellTemperatureLabel, _wizardData.Sizing);
            // The operating temperature texts are filled even when its row is hidden, so they are
            // already in place if the row is shown.
            Utils.GetSymbolDesignationText(DesignationNumbers.OperatingTemperature, null, this.cellOperatingTemperaturePrompt, this.cellOperatingTemperatureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.MassFlow, null, this.cellMassFlowPrompt, this.cellMassFlowLabel, _wizardData.Sizing);

            // This stays last so the grid height reflects the rows shown or hidden above.
            Utils.SetActualGridHeight(gridInternal);
        }

        /// <summary>
        /// Reverses the bindings made by PopulateData, using each value cell as the key.
        /// </summary>
        public override void UnBindData()
        {
            // This guard makes repeated unbinding harmless.
            if (_uc == null)
                return;

            _uc.UnRegisterByValueCell(cellSetPressureValue);
            _uc.UnRegisterByValueCell(cellBackpressureValue);
            _uc.UnRegisterByValueCell(cellOverpressureValue);
            _uc.UnRegisterByValueCell(cellTemperatureValue);
            // This cell is passed here whether or not PopulateData registered it, which it does
            // only for a CDTP device.
            _uc.UnRegisterByValueCell(cellOperatingTemperatureValue);
            _uc.UnRegisterByValueCell(cellMassFlowValue);

            // A new delegate for the same instance method on this object compares equal to the one
            // added in PopulateData, so the handler can still be detached.
            Utils.ReleaseCellEditViewCheckBox(this.cellSaturatedStateCheck, new EventHandler(cellSaturationState_Changed));

            // After this, a second UnBindData call returns at the null check above.
            _uc = null;
        }

		/// <summary>
		/// Runs both when the checkbox changes and once directly from PopulateData, so both paths
		/// apply the same lock rule.
		/// </summary>
		private void cellSaturationState_Changed(object sender, EventArgs e)
		{
			// The handler can fire before PopulateData has bound data, or with incomplete sizing
			// data; it then leaves the cells and the model untouched.
			if (_wizardData == null) return;
			// A sizing without a service condition also leaves the temperature cell in whatever
			// state it had.
			if (_wizardData.Sizing == null) return;
			if (_wizardData.Sizing.ServiceCondition == null) return;

			// This cast has the same rule as in PopulateData: a condition of another type throws
			// here.
			ServiceConditionHotWater sc = (ServiceConditionHotWater)_wizardData.Sizing.ServiceCondition;

			// For example, a stored SaturationState of true comes back through SetupCheckBoxCell
			// as a checked box. The temperature cell is then locked and the model keeps true.
			// Clearing the box unlocks the cell and writes false.
			if (Utils.IsCellChecked(cellSaturatedStateCheck))
			{
				// ReadOnly alone still lets the cell take focus; CanBeCurrent false also keeps
				// keyboard navigation from landing on the locked temperature.
				cellTemperatureValue.ReadOnly = true;
				cellTemperatureValue.CanBeCurrent = false;
				// The model follows the checkbox here, so the checkbox is the single source of the
				// saturation flag while the page is bound.
				sc.SaturationState = true;
			}
			else
			{
				// Both flags are restored together, so an unchecked state fully reverses the lock
				// set in the other branch.
				cellTemperatureValue.ReadOnly = false;
				cellTemperatureValue.CanBeCurrent = true;
				sc.SaturationState = false;
			}
		}

        /// <summary>
        /// Called by the wizard, when this page becomes the active page.
        /// </summary>
        public override void CustomFocus()
        {
            // The grid is made the active control first, so that keyboard input reaches it when
            // its current cell is set.
            this.ActiveControl = this.gridInternal;
            // The set pressure value is the first editable cell, so the page opens ready for input
            // there.
            this.gridInternal.CurrentCell = this.cellSetPressureValue;
        }
        /// <summary>
        /// InitializeComponent attaches this handler to both Resize and ClientSizeChanged, so it
        /// can run twice for one size change.
        /// </summary>
        private void gridControl1_Resize(System.Object sender, System.EventArgs e)
        {
            // This refits the columns whenever the grid or its client area changes size, measured
            // from the prompt column's position.
            Utils.ResizeGridColumns(this.gridInternal, this.colPrompt.VisibleIndex);
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit Dispose; finalizer
			// calls skip this block.
			if (disposing)
			{
				// InitializeComponent never assigns components, so this check lets Dispose go on
				// while the field is still null.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs on both the explicit and the finalizer path; on an explicit
			// dispose it also disposes the grid, which was added to Controls.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.gridInternal = new Xceed.Grid.GridControl();
            this.colPrompt = new Xceed.Grid.Column();
            this.colLabel = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.colUnit = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
            this.rowSetPressure = new Xceed.Grid.ValueRow();
            this.cellSetPressurePrompt = new Xceed.Grid.ValueCell();
            this.cellSetPressureLabel = new Xceed.Grid.ValueCell();
            this.cellSetPressureValue = new Xceed.Grid.ValueCell();
            this.cellSetPressureUnit = new Xceed.Grid.ValueCell();
            this.rowBackpressure = new Xceed.Grid.ValueRow();
            this.cellBackpressurePrompt = new Xceed.Grid.ValueCell();
            this.cellBackpressureLabel = new Xceed.Grid.ValueCell();
            this.cellBackpressureValue = new Xceed.Grid.ValueCell();
            this.cellBackressureUnit = new Xceed.Grid.ValueCell();
            this.rowVarSupImpBackPressure = new Xceed.Grid.ValueRow();
            this.cellVarSupImpBackPressure_Prompt = new Xceed.Grid.ValueCell();
            this.cellVarSupImpBackPressure_Symbol = new Xceed.Grid.ValueCell();
            this.cellVarSupImpBackPressure_Value = new Xceed.Grid.ValueCell();
            this.cellVarSupImpBackPressure_Unit = new Xceed.Grid.ValueCell();
            this.rowOverpressure = new Xceed.Grid.ValueRow();
            this.cellOverpressurePrompt = new Xceed.Grid.ValueCell();
            this.cellOverpressureLabel = new Xceed.Grid.ValueCell();
            this.cellOverpressureValue = new Xceed.Grid.ValueCell();
            this.cellOverpressureUnit = new Xceed.Grid.ValueCell();
            this.rowTemperature = new Xceed.Grid.ValueRow();
            this.cellTemperaturePrompt = new Xceed.Grid.ValueCell();
            this.cellTemperatureLabel = new Xceed.Grid.ValueCell();
            this.cellTemperatureValue = new Xceed.Grid.ValueCell();
            this.cellTemperatureUnit = new Xceed.Grid.ValueCell();
            this.rowMassFlow = new Xceed.Grid.ValueRow();
            this.cellMassFlowPrompt = new Xceed.Grid.ValueCell();
            this.cellMassFlowLabel = new Xceed.Grid.ValueCell();
            this.cellMassFlowValue = new Xceed.Grid.ValueCell();
            this.cellMassFlowUnit = new Xceed.Grid.ValueCell();
            this.rowSaturatedState = new Xceed.Grid.ValueRow();
            this.cellSaturatedStatePrompt = new Xceed.Grid.ValueCell();
            this.cellSaturatedState01 = new Xceed.Grid.ValueCell();
            this.cellSaturatedStateCheck = new Xceed.Grid.ValueCell();
            this.cellSaturatedState02 = new Xceed.Grid.ValueCell();
            this.rowOperatingTemperature = new Xceed.Grid.ValueRow();
            this.cellOperatingTemperaturePrompt = new Xceed.Grid.ValueCell();
            this.cellOperatingTemperatureLabel = new Xceed.Grid.ValueCell();
            this.cellOperatingTemperatureValue = new Xceed.Grid.ValueCell();
            this.cellOperatingTemperatureUnit = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackpressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSaturatedState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInternal
            // 
            this.gridInternal.BackColor = System.Drawing.SystemColors.Control;
            this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridInternal.Columns.Add(this.colPrompt);
            this.gridInternal.Columns.Add(this.colLabel);
            this.gridInternal.Columns.Add(this.colValue);
            this.gridInternal.Columns.Add(this.colUnit);
            this.gridInternal.DataRowTemplate = this.dataRowTemplate1;
            this.gridInternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridInternal.FixedColumnSplitter.Visible = false;
            this.gridInternal.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridInternal.FooterRows.Add(this.rowSetPressure);
            this.gridInternal.FooterRows.Add(this.rowBackpressure);
            this.gridInternal.FooterRows.Add(this.rowVarSupImpBackPressure);
            this.gridInternal.FooterRows.Add(this.rowOverpressure);
            this.gridInternal.FooterRows.Add(this.rowTemperature);
            this.gridInternal.FooterRows.Add(this.rowOperatingTemperature);
            this.gridInternal.FooterRows.Add(this.rowMassFlow);
            this.gridInternal.FooterRows.Add(this.rowSaturatedState);
            this.gridInternal.Location = new System.Drawing.Point(0, 0);
            this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
            this.gridInternal.Name = "gridInternal";
            this.gridInternal.RowSelectorPane.Visible = false;
            this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(298, 148);
            this.gridInternal.TabIndex = 0;
            this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridInternal.Resize += new System.EventHandler(this.gridControl1_Resize);
            this.gridInternal.ClientSizeChanged += new System.EventHandler(this.gridControl1_Resize);
            // 
            // colPrompt
            // 
            this.colPrompt.CanBeSorted = false;
            this.colPrompt.ReadOnly = false;
            this.colPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.colPrompt.VisibleIndex = 0;
            this.colPrompt.Width = 328;
            this.colPrompt.Initialize("column1", typeof(string));
            // 
            // colLabel
            // 
            this.colLabel.CanBeSorted = false;
            this.colLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.colLabel.ReadOnly = true;
            this.colLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.colLabel.VisibleIndex = 1;
            this.colLabel.Width = 55;
            this.colLabel.Initialize("column2", typeof(string));
            // 
            // colValue
            // 
            this.colValue.CanBeSorted = false;
            this.colValue.ClipPartialLine = true;
            this.colValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.colValue.VisibleIndex = 2;
            this.colValue.Width = 70;
            this.colValue.Initialize("column3", typeof(string));
            // 
            // colUnit
            // 
            this.colUnit.CanBeSorted = false;
            this.colUnit.SortDirection = Xceed.Grid.SortDirection.None;
            this.colUnit.VisibleIndex = 3;
            this.colUnit.Width = 85;
            this.colUnit.Initialize("column4", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Height = 0;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.CanBeCurrent = false;
            this.celldataRowTemplate1column1.ReadOnly = true;
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.CanBeCurrent = false;
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // celldataRowTemplate1column3
            // 
            this.celldataRowTemplate1column3.Initialize("column3");
            // 
            // celldataRowTemplate1column4
            // 
            this.celldataRowTemplate1column4.Initialize("column4");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
            this.columnManagerRow1.Height = 0;
            this.columnManagerRow1.Visible = false;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("column1");
            // 
            // cellcolumnManagerRow1column2
            // 
            this.cellcolumnManagerRow1column2.Initialize("column2");
            // 
            // cellcolumnManagerRow1column3
            // 
            this.cellcolumnManagerRow1column3.Initialize("column3");
            // 
            // cellcolumnManagerRow1column4
            // 
            this.cellcolumnManagerRow1column4.Initialize("column4");
            // 
            // rowSetPressure
            // 
            this.rowSetPressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowSetPressure.Cells.Add(this.cellSetPressurePrompt);
            this.rowSetPressure.Cells.Add(this.cellSetPressureLabel);
            this.rowSetPressure.Cells.Add(this.cellSetPressureValue);
            this.rowSetPressure.Cells.Add(this.cellSetPressureUnit);
            this.rowSetPressure.Height = 21;
            // 
            // cellSetPressurePrompt
            // 
            this.cellSetPressurePrompt.CanBeCurrent = false;
            this.cellSetPressurePrompt.ReadOnly = true;
            this.cellSetPressurePrompt.Value = "Set pressure";
            this.cellSetPressurePrompt.Initialize("column1");
            // 
            // cellSetPressureLabel
            // 
            this.cellSetPressureLabel.CanBeCurrent = false;
            this.cellSetPressureLabel.Value = "p";
            this.cellSetPressureLabel.Initialize("column2");
            // 
            // cellSetPressureValue
            // 
            this.cellSetPressureValue.Initialize("column3");
            // 
            // cellSetPressureUnit
            // 
            this.cellSetPressureUnit.Initialize("column4");
            // 
            // rowBackpressure
            // 
            this.rowBackpressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowBackpressure.CanBeSelected = false;
            this.rowBackpressure.Cells.Add(this.cellBackpressurePrompt);
            this.rowBackpressure.Cells.Add(this.cellBackpressureLabel);
            this.rowBackpressure.Cells.Add(this.cellBackpressureValue);
            this.rowBackpressure.Cells.Add(this.cellBackressureUnit);
            this.rowBackpressure.Height = 21;
            // 
            // cellBackpressurePrompt
            // 
            this.cellBackpressurePrompt.CanBeCurrent = false;
            this.cellBackpressurePrompt.ReadOnly = false;
            this.cellBackpressurePrompt.Value = "Back pressure";
            this.cellBackpressurePrompt.Initialize("column1");
            // 
            // cellBackpressureLabel
            // 
            this.cellBackpressureLabel.CanBeCurrent = false;
            this.cellBackpressureLabel.Value = "pa";
            this.cellBackpressureLabel.Initialize("column2");
            // 
            // cellBackpressureValue
            // 
            this.cellBackpressureValue.Initialize("column3");
            // 
            // cellBackressureUnit
            // 
            this.cellBackressureUnit.Initialize("column4");
            // 
            // rowVarSupImpBackPressure
            // 
            this.rowVarSupImpBackPressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Prompt);
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Symbol);
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Value);
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Unit);
            this.rowVarSupImpBackPressure.MinHeight = 21;
            // 
            // cellVarSupImpBackPressure_Prompt
            // 
            this.cellVarSupImpBackPressure_Prompt.CanBeCurrent = false;
            this.cellVarSupImpBackPressure_Prompt.ReadOnly = true;
            this.cellVarSupImpBackPressure_Prompt.Value = "variable superimposed backpressure";
            this.cellVarSupImpBackPressure_Prompt.Initialize("column1");
            // 
            // cellVarSupImpBackPressure_Symbol
            // 
            this.cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
            this.cellVarSupImpBackPressure_Symbol.Initialize("column2");
            // 
            // cellVarSupImpBackPressure_Value
            // 
            this.cellVarSupImpBackPressure_Value.Initialize("column3");
            // 
            // cellVarSupImpBackPressure_Unit
            // 
            this.cellVarSupImpBackPressure_Unit.Initialize("column4");
            // 
            // rowOverpressure
            // 
            this.rowOverpressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowOverpressure.CanBeSelected = false;
            this.rowOverpressure.Cells.Add(this.cellOverpressurePrompt);
            this.rowOverpressure.Cells.Add(this.cellOverpressureLabel);
            this.rowOverpressure.Cells.Add(this.cellOverpressureValue);
            this.rowOverpressure.Cells.Add(this.cellOverpressureUnit);
            this.rowOverpressure.ClipPartialLine = false;
            this.rowOverpressure.FitHeightToEditors = true;
            this.rowOverpressure.Height = 21;
            this.rowOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellOverpressurePrompt
            // 
            this.cellOverpressurePrompt.CanBeCurrent = false;
            this.cellOverpressurePrompt.ReadOnly = true;
            this.cellOverpressurePrompt.Value = "Overpressure";
            this.cellOverpressurePrompt.Initialize("column1");
            // 
            // cellOverpressureLabel
            // 
            this.cellOverpressureLabel.CanBeCurrent = false;
            this.cellOverpressureLabel.Value = "dp";
            this.cellOverpressureLabel.Initialize("column2");
            // 
            // cellOverpressureValue
            // 
            this.cellOverpressureValue.Initialize("column3");
            // 
            // cellOverpressureUnit
            // 
            this.cellOverpressureUnit.Initialize("column4");
            // 
            // rowTemperature
            // 
            this.rowTemperature.BackColor = System.Drawing.SystemColors.Window;
            this.rowTemperature.Cells.Add(this.cellTemperaturePrompt);
            this.rowTemperature.Cells.Add(this.cellTemperatureLabel);
            this.rowTemperature.Cells.Add(this.cellTemperatureValue);
            this.rowTemperature.Cells.Add(this.cellTemperatureUnit);
            this.rowTemperature.Height = 21;
            // 
            // cellTemperaturePrompt
            // 
            this.cellTemperaturePrompt.CanBeCurrent = false;
            this.cellTemperaturePrompt.ReadOnly = true;
            this.cellTemperaturePrompt.Value = "Temperature";
            this.cellTemperaturePrompt.Initialize("column1");
            // 
            // cellTemperatureLabel
            // 
            this.cellTemperatureLabel.CanBeCurrent = false;
            this.cellTemperatureLabel.Value = "T";
            this.cellTemperatureLabel.Initialize("column2");
            // 
            // cellTemperatureValue
            // 
            this.cellTemperatureValue.Initialize("column3");
            // 
            // cellTemperatureUnit
            // 
            this.cellTemperatureUnit.Initialize("column4");
            // 
            // rowMassFlow
            // 
            this.rowMassFlow.BackColor = System.Drawing.SystemColors.Window;
            this.rowMassFlow.Cells.Add(this.cellMassFlowPrompt);
            this.rowMassFlow.Cells.Add(this.cellMassFlowLabel);
            this.rowMassFlow.Cells.Add(this.cellMassFlowValue);
            this.rowMassFlow.Cells.Add(this.cellMassFlowUnit);
            this.rowMassFlow.Height = 21;
            // 
            // cellMassFlowPrompt
            // 
            this.cellMassFlowPrompt.CanBeCurrent = false;
            this.cellMassFlowPrompt.ReadOnly = true;
            this.cellMassFlowPrompt.Value = "Required massflow";
            this.cellMassFlowPrompt.Initialize("column1");
            // 
            // cellMassFlowLabel
            // 
            this.cellMassFlowLabel.CanBeCurrent = false;
            this.cellMassFlowLabel.Value = "qm,ab";
            this.cellMassFlowLabel.Initialize("column2");
            // 
            // cellMassFlowValue
            // 
            this.cellMassFlowValue.Initialize("column3");
            // 
            // cellMassFlowUnit
            // 
            this.cellMassFlowUnit.Initialize("column4");
            // 
            // rowSaturatedState
            // 
            this.rowSaturatedState.BackColor = System.Drawing.SystemColors.Window;
            this.rowSaturatedState.Cells.Add(this.cellSaturatedStatePrompt);
            this.rowSaturatedState.Cells.Add(this.cellSaturatedState01);
            this.rowSaturatedState.Cells.Add(this.cellSaturatedStateCheck);
            this.rowSaturatedState.Cells.Add(this.cellSaturatedState02);
            this.rowSaturatedState.Height = 21;
            // 
            // cellSaturatedStatePrompt
            // 
            this.cellSaturatedStatePrompt.CanBeCurrent = false;
            this.cellSaturatedStatePrompt.ReadOnly = true;
            this.cellSaturatedStatePrompt.Value = "Saturated state";
            this.cellSaturatedStatePrompt.Initialize("column1");
            // 
            // cellSaturatedState01
            // 
            this.cellSaturatedState01.CanBeCurrent = false;
            this.cellSaturatedState01.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellSaturatedState01.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellSaturatedState01.Initialize("column2");
            // 
            // cellSaturatedStateCheck
            // 
            this.cellSaturatedStateCheck.CanBeCurrent = true;
            this.cellSaturatedStateCheck.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellSaturatedStateCheck.ReadOnly = false;
            this.cellSaturatedStateCheck.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellSaturatedStateCheck.Initialize("column3");
            // 
            // cellSaturatedState02
            // 
            this.cellSaturatedState02.CanBeCurrent = false;
            this.cellSaturatedState02.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellSaturatedState02.ReadOnly = true;
            this.cellSaturatedState02.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellSaturatedState02.Initialize("column4");
            // 
            // rowOperatingTemperature
            // 
            this.rowOperatingTemperature.BackColor = System.Drawing.SystemColors.Window;
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperaturePrompt);
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureLabel);
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureValue);
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureUnit);
            this.rowOperatingTemperature.MinHeight = 21;
            // 
            // cellOperatingTemperaturePrompt
            // 
            this.cellOperatingTemperaturePrompt.CanBeCurrent = false;
            this.cellOperatingTemperaturePrompt.ReadOnly = true;
            this.cellOperatingTemperaturePrompt.Value = "operating temperature";
            this.cellOperatingTemperaturePrompt.Initialize("column1");
            // 
            // cellOperatingTemperatureLabel
            // 
            this.cellOperatingTemperatureLabel.CanBeCurrent = false;
            this.cellOperatingTemperatureLabel.ReadOnly = false;
            this.cellOperatingTemperatureLabel.Initialize("column2");
            // 
            // cellOperatingTemperatureValue
            // 
            this.cellOperatingTemperatureValue.Initialize("column3");
            // 
            // cellOperatingTemperatureUnit
            // 
            this.cellOperatingTemperatureUnit.Initialize("column4");
            // 
            // CtlServCondTwoPhaseFlowPelvirel2050BaseGrid
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridInternal);
            this.MinimumSize = new System.Drawing.Size(300, 110);
            this.Name = "CtlServCondTwoPhaseFlowPelvirel2050BaseGrid";
            this.Size = new System.Drawing.Size(298, 148);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackpressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSaturatedState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
