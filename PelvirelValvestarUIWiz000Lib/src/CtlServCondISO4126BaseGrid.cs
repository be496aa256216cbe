/*
 * A WinForms panel that lays out an ISO 4126 service condition as fixed footer rows of an Xceed
 * grid and binds each value and unit cell pair to a quantity of the sizing's ServiceCondition.
 * PopulateData takes the wizard data and resets row visibility. It then picks one validation rule
 * per quantity from the medium type and registers every pair with the unit controller. After that
 * it fills prompts and symbols from designations, sizes the grid and hooks Medium.Changed.
 * Medium_Changed and UpdateVolumeFlowStdPrompt share two fields so that the standard volume flow
 * unit choices and prompt are rebuilt only when the configured standard changes. UnBindData undoes
 * the binding and drops the controller, so the next PopulateData starts with a fresh one.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Validation;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Wizard;

#endregion

using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Wizard panel that edits the ISO 4126 service condition of the current sizing in a
	/// four-column grid: prompt, symbol, value and unit. Which rows show and which rule validates
	/// each value depend on the selected medium.
	/// </summary>
	public class CtlServCondISO4126BaseGrid : CtlWithProcessWizardData
	{
		#region Local Variables

		/// <summary>
		/// Pairs each value cell with its unit cell, a service condition quantity and a rule. It is
		/// null in design mode and after UnBindData until PopulateData recreates it.
		/// </summary>
		private XceedGridUnitController _uc = null;
		/// <summary>
		/// Set only by PopulateData through an "as" cast. Medium_Changed and
		/// UpdateVolumeFlowStdPrompt read the sizing through it, so neither may run before a
		/// successful PopulateData.
		/// </summary>
		private Wiz000WizardData _wizardData;
		/// <summary>
		/// Last volume flow standard id that Medium_Changed acted on. UnBindData does not reset it,
		/// so after a rebind with an unchanged id only the direct call in PopulateData refreshes
		/// the prompt.
		/// </summary>
		private int _selectedVolumeFlowStandard = -1;
		/// <summary>
		/// Cached base text of the standard volume flow prompt. Nothing clears it, so the text
		/// captured on the first call stays the base for the life of the control.
		/// </summary>
		private string _volumeFlowPrompt = string.Empty;

		#endregion

		/// <summary>
		/// Xceed registration runs before InitializeComponent, which builds the Xceed grid,
		/// columns, rows and cells.
		/// </summary>
		public CtlServCondISO4126BaseGrid()
		{
			Utils.RegisterXceedComponents();

			InitializeComponent();

			// The unit controller is not created in the designer. PopulateData creates it later
			// when needed.
			if (!Core.Utils.IsComponentInDesignMode(this)) 
			{
				this._uc = new XceedGridUnitController();
			}
		}



		/// <summary>
		/// Can run many times on the same instance. Each run resets visibility, re-chooses rules,
		/// re-registers cells and re-attaches the medium handler, so the grid always reflects the
		/// current medium and CDTP flag.
		/// </summary>
		public override void PopulateData(IWizardData wizardData)
		{
			// Any other IWizardData type yields null, and the method then leaves the grid exactly
			// as it was.
			this._wizardData = wizardData as Wiz000WizardData;

			if (this._wizardData == null) return;

			// The controller can be null here after UnBindData, or when the control was built in
			// design mode.
			if (this._uc == null) 
			{
				this._uc = new XceedGridUnitController();
			}
			
			// all cells
			cellTemperatureValue.ReadOnly = false;
			
			// all rows
			this.rowMassFlow.Visible = true;
			// Row visibility and the temperature cell's read-only state are reset before the
			// medium switch. This stops a previous medium from leaving rows hidden or temperature
			// locked when the control is populated again.
			this.rowVolumeFlowStd.Visible = true;
			this.rowVolumeFlowServ.Visible = true;
			// The operating temperature row appears only when CDTP is selected. Its value is
			// registered further down only in that case.
			this.rowOperatingTemperature.Visible = this._wizardData.IsCDTPSelected;

			// setup rules
			Rule MAWPRule = null;
			Rule setPressureRule = null;
			Rule backPressureRule = null;
			Rule overPressureRule = null;
			Rule temperatureRule = null;
			Rule massFlowRule = null;
			Rule volumeFlowRule = null;
			Rule standardVolumeFlowRule = null;

			// we give all rules a dynamic service condition object, as we do not know the medium in advance
			ServiceCondition serviceCondition = this._wizardData.Sizing.ServiceCondition;

			// Each medium picks its own rule set. A rule left null here is still passed to
			// Register below.
			switch (this._wizardData.SelectedMediumType)
			{
				// Gas is the only listed medium that creates a StandardVolumeFlowRule, and it
				// keeps the standard volume flow row visible.
				case MediumType.Gas:

					MAWPRule = new MAWPRule();
					setPressureRule = new SetPressureRule();
					backPressureRule = new ConstantBackPressureRule(serviceCondition);
					overPressureRule = new OverpressureRule();
					temperatureRule = new GeneralTemperatureRule();
					massFlowRule = new MassFlowRule(this._wizardData.Sizing);
					volumeFlowRule = new VolumeFlowRule();
					standardVolumeFlowRule = new StandardVolumeFlowRule();

					this.rowDryness.Visible = false;

					break;

				// Same rules as gas except the standard volume flow rule.
				case MediumType.Air:

					MAWPRule = new MAWPRule();
					setPressureRule = new SetPressureRule();
					backPressureRule = new ConstantBackPressureRule(serviceCondition);
					overPressureRule = new OverpressureRule();
					temperatureRule = new GeneralTemperatureRule();
					massFlowRule = new MassFlowRule(this._wizardData.Sizing);
					volumeFlowRule = new VolumeFlowRule();

					// Air hides the standard volume flow row, and its rule stays null.
					this.rowVolumeFlowStd.Visible = false;

					this.rowDryness.Visible = false;

					break;

				// All three steam media validate set pressure with ISO4126SteamFullPressureRule,
				// which reads the service condition passed in.
				case MediumType.SaturatedSteam:

					MAWPRule = new MAWPRule();
					setPressureRule = new ISO4126SteamFullPressureRule(serviceCondition);
					backPressureRule = new ConstantBackPressureRule(serviceCondition);
					overPressureRule = new OverpressureRule();
					// Saturated and wetted steam derive the temperature, so no rule is set and the
					// value cell is made read-only.
					temperatureRule = null; // temperature is calculated
					massFlowRule = new MassFlowRule(this._wizardData.Sizing);
					volumeFlowRule = new VolumeFlowRule();

					this.cellTemperatureValue.ReadOnly = true; // temperature is calculated
					this.rowVolumeFlowStd.Visible = false;
					this.rowDryness.Visible = false;
					break;
				// The temperature cell stays editable here, because the read-only flag was reset
				// to false before the switch.
				case MediumType.SuperheatedSteam:

					MAWPRule = new MAWPRule();
					setPressureRule = new ISO4126SteamFullPressureRule(serviceCondition);
					backPressureRule = new ConstantBackPressureRule(serviceCondition);
					overPressureRule = new OverpressureRule();
					// Superheated steam validates temperature against both the service condition
					// and the sizing.
					temperatureRule = new ISO4126SuperheatedSteamTemperatureRule(serviceCondition, this._wizardData.Sizing);
					massFlowRule = new MassFlowRule(this._wizardData.Sizing);
					volumeFlowRule = new VolumeFlowRule();

					this.rowVolumeFlowStd.Visible = false;
					this.rowDryness.Visible = false;

					break;

				// Wetted steam is the only medium that shows the dryness row and registers its
				// value cell.
				case MediumType.WettedSteam:

					MAWPRule = new MAWPRule();
					setPressureRule = new ISO4126SteamFullPressureRule(serviceCondition);
					backPressureRule = new ConstantBackPressureRule(serviceCondition);
					overPressureRule = new OverpressureRule();
					temperatureRule = null; // temperature is calculated
					massFlowRule = new MassFlowRule(this._wizardData.Sizing);
					volumeFlowRule = new VolumeFlowRule();

					this.cellTemperatureValue.ReadOnly = true; // temperature is calculated

					this.rowVolumeFlowStd.Visible = false;

					this.rowDryness.Visible = true;

					Utils.GetSymbolDesignationText(DesignationNumbers.DrynessFractionOfWetSteam, null, this.cellDrynessPrompt, this.cellDrynessLabel, this._wizardData.Sizing);

					// The cast requires the service condition of a wetted-steam sizing to be a
					// ServiceConditionWettedSteamISO4126. Dryness is registered only for this
					// medium.
					this._uc.Register(this.cellDrynessValue, this.cellDrynessUnit, ((ServiceConditionWettedSteamISO4126)serviceCondition).x, new XRule());
					break;

				// No rule is created, so every Register call below gets null except the variable
				// superimposed back pressure, which always gets its own rule. A medium value not
				// listed in the switch behaves the same way but also leaves the dryness row's
				// previous visibility untouched.
				case MediumType.Liquid:

					this.rowDryness.Visible = false;

					break;

			}

			// Each Register call links value cell, unit cell, quantity and rule. Hidden rows, such
			// as standard volume flow for air or steam, are still registered.
			this._uc.Register(
				this.cellMAWPValue,
				this.cellMAWPUnit,
				serviceCondition.MAWP,
				MAWPRule);

			this._uc.Register(
				this.cellSetPressureValue,
				this.cellSetPressureUnit,
				serviceCondition.SetPressure,
				setPressureRule);
			
			// The variable superimposed back pressure is registered for every medium with the same
			// rule.
			this._uc.Register(
				this.cellVarSupImpBackPressure_Value,
				this.cellVarSupImpBackPressure_Unit,
				serviceCondition.BackPressureSupImpVariable,
				new SuperimposedBackPressureRule(serviceCondition));
			
			this._uc.Register(
				this.cellBackPressureValue, 
				this.cellBackPressureUnit, 
				serviceCondition.BackPressureConstant, 
				backPressureRule);

			this._uc.Register(
				this.cellOverPressureValue,
				this.cellOverPressureUnit,
				serviceCondition.Overpressure,
				overPressureRule);
			
			// For saturated and wetted steam this passes a null rule to a read-only cell.
			this._uc.Register(
				this.cellTemperatureValue,
				this.cellTemperatureUnit,
				serviceCondition.Temperature,
				temperatureRule);

			if (this.rowOperatingTemperature.Visible)
			{
				// The operating temperature shares the rule chosen for the main temperature.
				this._uc.Register(
					this.cellOperatingTemperatureValue,
					this.cellOperatingTemperatureUnit,
					serviceCondition.OperatingTemperature,
					temperatureRule);
			}

			// Every medium that creates a mass flow rule builds it from the whole sizing, not only
			// the service condition.
			this._uc.Register(
				this.cellMassFlowValue,
				this.cellMassFlowUnit,
				serviceCondition.RequiredMassFlow,
				massFlowRule);

			this._uc.Register(
				this.cellVolumeFlowServValue,
				this.cellVolumeFlowServUnit,
				serviceCondition.RequiredVolumeFlow,
				volumeFlowRule);

			// Only gas passes a non-null rule here. All other media register the standard volume
			// flow with null.
			this._uc.Register(
				this.cellVolumeFlowStdValue,
				this.cellVolumeFlowStdUnit,
				serviceCondition.RequiredStandardVolumeFlow,
				standardVolumeFlowRule);

			
			// The grid height is measured here after the visibility changes. It is measured again
			// at the end because the designation texts and the volume flow prompt can change row
			// heights.
			Utils.SetActualGridHeight(this.gridInternal);

			// Prompt and symbol cells take their text from the sizing's designations, which
			// replaces the designer defaults.
			Utils.GetSymbolDesignationText(DesignationNumbers.MAWP, null, cellMAWPPrompt, cellMAWPLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.SetPressure, null, cellSetPressurePrompt, cellSetPressureLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.BackPressureConstantPortion, null, cellBackPressurePrompt, cellBackPressureLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.BackPressureSuperImpVariablePortion, null, this.cellVarSupImpBackPressure_Prompt, this.cellVarSupImpBackPressure_Symbol, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.Overpressure, null, cellOverPressurePrompt, cellOverPressureLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.Temperature, null, cellTemperaturePrompt, cellTemperatureLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.OperatingTemperature, null, this.cellOperatingTemperaturePrompt, this.cellOperatingTemperatureLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.DrynessFractionOfWetSteam, null, cellDrynessPrompt, cellDrynessLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.RequiredMassFlowRateAtServiceConditions, null, cellMassFlowPrompt, cellMassFlowLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.RequiredVolumeFlowRateAtServiceConditions, null, cellVolumeFlowServPrompt, cellVolumeFlowServLabel, this._wizardData.Sizing);
			Utils.GetSymbolDesignationText(DesignationNumbers.RequiredVolumeFlowAtStandardConditions, null, cellVolumeFlowNormPrompt, cellVolumeFlowNormLabel, this._wizardData.Sizing);

			// Sets the volume flow prompt before the handler runs, so the base text is cached from
			// the designation text just written.
			this.UpdateVolumeFlowStdPrompt();

			// Measured again because the designation texts and the volume flow prompt can change
			// row heights.
			Utils.SetActualGridHeight(this.gridInternal);

			// cannot watch Medium.Changed in baseclass as Medium is not available in the basic sizing object
			this._wizardData.Sizing.Medium.Changed -= new EventHandler(Medium_Changed);
			// The removal just above keeps repeated PopulateData calls from attaching the handler
			// twice, since delegates to the same instance method compare equal.
			this._wizardData.Sizing.Medium.Changed += new EventHandler(Medium_Changed);
			// Runs the handler once at once, so the unit choices and prompt match the current
			// standard before any medium event arrives.
			this.Medium_Changed(null, EventArgs.Empty);
		}

		#region Interface IBindableControl

		/// <summary>
		/// Detaches from the medium only when the whole chain down to it exists, because UnBindData
		/// can run before PopulateData.
		/// </summary>
		public override void UnBindData()
		{
			// cannot watch Medium.Changed in baseclass as Medium is not available in the basic sizing object
			if (this._wizardData != null && this._wizardData.Sizing != null && this._wizardData.Sizing.Medium != null)
			{
				this._wizardData.Sizing.Medium.Changed -= new EventHandler(Medium_Changed);
			}

			if (this._uc != null) 
			{
				// All eleven value cells are listed, including dryness and operating temperature,
				// which PopulateData registers only for wetted steam and CDTP respectively.
				this._uc.UnRegisterByValueCell(this.cellMAWPValue);
				this._uc.UnRegisterByValueCell(this.cellSetPressureValue);
				this._uc.UnRegisterByValueCell(this.cellVarSupImpBackPressure_Value);
				this._uc.UnRegisterByValueCell(this.cellBackPressureValue);
				this._uc.UnRegisterByValueCell(this.cellOverPressureValue);
				this._uc.UnRegisterByValueCell(this.cellTemperatureValue);
				this._uc.UnRegisterByValueCell(this.cellOperatingTemperatureValue);
				this._uc.UnRegisterByValueCell(this.cellDrynessValue);
				this._uc.UnRegisterByValueCell(this.cellMassFlowValue);
				this._uc.UnRegisterByValueCell(this.cellVolumeFlowServValue);
				this._uc.UnRegisterByValueCell(this.cellVolumeFlowStdValue);
				// The controller is dropped after unbinding. A later PopulateData then creates a
				// new one rather than reusing stale registrations.
				this._uc = null;
			}
		}

		#endregion

		#region New updates, 5-March-2014
		/// <summary>
		/// Focus lands on the set pressure value rather than the first row.
		/// </summary>
		public override void CustomFocus()
		{
			// The grid takes focus first, so moving its current cell to the set pressure value
			// puts the caret there.
			this.ActiveControl = this.gridInternal;
			this.gridInternal.CurrentCell = this.cellSetPressureValue;
		}

		#endregion


		/// <summary>
		/// Wired to gridInternal.Resize in InitializeComponent.
		/// </summary>
		private void gridControl1_Resize(object sender, EventArgs e)
		{
			// Column widths are recomputed whenever the grid resizes.
			Utils.ResizeGridColumns(this.gridInternal, 0);
		}

		#region Event handlers

		/// <summary>
		/// PopulateData calls this directly with a null sender, and the same Medium.Changed
		/// subscription calls it later. The sender and arguments are never read.
		/// </summary>
		private void Medium_Changed(object sender, EventArgs e)
		{
			// Only a change of the configured volume-flow standard rebuilds the unit choices and
			// the prompt. Other medium changes pass through untouched. The field starts at -1, so
			// the first call from PopulateData always runs the update.
			if (this._selectedVolumeFlowStandard != this._wizardData.Sizing.Configuration.VolumeFlowStandardId)
			{
				// Stored before the update, so the comparison above holds until the
				// configuration's standard id changes again.
				this._selectedVolumeFlowStandard = this._wizardData.Sizing.Configuration.VolumeFlowStandardId;

				// cannot call StandardVolumeFlowRule.Validate() here as the ServiceCondition is unknown at that moment,
				// therefore some 'fake' UI code:
				this.UpdateVolumeFlowStdPrompt();
			}
		}

		/// <summary>
		/// Rebuilds the unit combo of the standard volume flow row and appends the standard's
		/// reference conditions to its prompt. It runs twice during PopulateData, once directly and
		/// once through Medium_Changed when the id changed. Each run overwrites the prompt from the
		/// cache, so the result is the same.
		/// </summary>
		public void UpdateVolumeFlowStdPrompt()
		{
			// The base prompt is cached once, so that later calls append the standard suffix to
			// that base text. Without the cache, each call would stack another suffix onto the
			// prompt. An empty cache means no call has run yet.
			if (this._volumeFlowPrompt == string.Empty)
			{
				// save original text on first event
				this._volumeFlowPrompt = this.cellVolumeFlowNormPrompt.Value.ToString();
			}

			// The standard's Unit string must name a StandardVolumeFlowUnit member, otherwise
			// Enum.Parse throws.
			StandardVolumeFlowUnit unit = (StandardVolumeFlowUnit)Enum.Parse(typeof(StandardVolumeFlowUnit), this._wizardData.Sizing.Configuration.CurrentVolumeFlowStandard.Unit);
			// The parsed unit and its enum type produce the choices string handed to the unit
			// combo below.
			EnumInfo unitInfo = new EnumInfo(unit, typeof(StandardVolumeFlowUnit));
			string choices = unitInfo.ToString();

			// SetupGridCellCombo will call Validate()!
			Utils.SetupGridCellCombo(this.cellVolumeFlowStdUnit, choices);

			// The prompt becomes the cached text, two spaces, then the reference pressure and
			// temperature of the current standard.
			this.cellVolumeFlowNormPrompt.Value = _volumeFlowPrompt + "  " + Pelvirel.Valvestar.Core.Utils.GetStandardPressureTemperature(this._wizardData.Sizing.Configuration.CurrentVolumeFlowStandard, this._wizardData.Sizing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// InitializeComponent never assigns this container, so Dispose skips it through the null
		/// check.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the designer container is disposed here. The medium handler is detached in
		/// UnBindData, not in Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Web Form Designer generated code

		/// <summary>
		/// Builds four columns and a hidden header and data row template. It adds eleven value rows
		/// as footer rows, and they display in the order they are added, so operating temperature
		/// sits right after temperature. The BeginInit and EndInit calls bracket all setup so the
		/// grid applies it in one pass.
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
			this.rowMAWP = new Xceed.Grid.ValueRow();
			this.cellMAWPPrompt = new Xceed.Grid.ValueCell();
			this.cellMAWPLabel = new Xceed.Grid.ValueCell();
			this.cellMAWPValue = new Xceed.Grid.ValueCell();
			this.cellMAWPUnit = new Xceed.Grid.ValueCell();
			this.rowSetPressure = new Xceed.Grid.ValueRow();
			this.cellSetPressurePrompt = new Xceed.Grid.ValueCell();
			this.cellSetPressureLabel = new Xceed.Grid.ValueCell();
			this.cellSetPressureValue = new Xceed.Grid.ValueCell();
			this.cellSetPressureUnit = new Xceed.Grid.ValueCell();
			this.rowBackPressure = new Xceed.Grid.ValueRow();
			this.cellBackPressurePrompt = new Xceed.Grid.ValueCell();
			this.cellBackPressureLabel = new Xceed.Grid.ValueCell();
			this.cellBackPressureValue = new Xceed.Grid.ValueCell();
			this.cellBackPressureUnit = new Xceed.Grid.ValueCell();
			this.rowVarSupImpBackPressure = new Xceed.Grid.ValueRow();
			this.cellVarSupImpBackPressure_Prompt = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Symbol = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Value = new Xceed.Grid.ValueCell();
			this.cellVarSupImpBackPressure_Unit = new Xceed.Grid.ValueCell();
			this.rowOverpressure = new Xceed.Grid.ValueRow();
			this.cellOverPressurePrompt = new Xceed.Grid.ValueCell();
			this.cellOverPressureLabel = new Xceed.Grid.ValueCell();
			this.cellOverPressureValue = new Xceed.Grid.ValueCell();
			this.cellOverPressureUnit = new Xceed.Grid.ValueCell();
			this.rowTemperature = new Xceed.Grid.ValueRow();
			this.cellTemperaturePrompt = new Xceed.Grid.ValueCell();
			this.cellTemperatureLabel = new Xceed.Grid.ValueCell();
			this.cellTemperatureValue = new Xceed.Grid.ValueCell();
			this.cellTemperatureUnit = new Xceed.Grid.ValueCell();
			this.rowDryness = new Xceed.Grid.ValueRow();
			this.cellDrynessPrompt = new Xceed.Grid.ValueCell();
			this.cellDrynessLabel = new Xceed.Grid.ValueCell();
			this.cellDrynessValue = new Xceed.Grid.ValueCell();
			this.cellDrynessUnit = new Xceed.Grid.ValueCell();
			this.rowMassFlow = new Xceed.Grid.ValueRow();
			this.cellMassFlowPrompt = new Xceed.Grid.ValueCell();
			this.cellMassFlowLabel = new Xceed.Grid.ValueCell();
			this.cellMassFlowValue = new Xceed.Grid.ValueCell();
			this.cellMassFlowUnit = new Xceed.Grid.ValueCell();
			this.rowVolumeFlowServ = new Xceed.Grid.ValueRow();
			this.cellVolumeFlowServPrompt = new Xceed.Grid.ValueCell();
			this.cellVolumeFlowServLabel = new Xceed.Grid.ValueCell();
			this.cellVolumeFlowServValue = new Xceed.Grid.ValueCell();
			this.cellVolumeFlowServUnit = new Xceed.Grid.ValueCell();
			this.rowVolumeFlowStd = new Xceed.Grid.ValueRow();
			this.cellVolumeFlowNormPrompt = new Xceed.Grid.ValueCell();
			this.cellVolumeFlowNormLabel = new Xceed.Grid.ValueCell();
			this.cellVolumeFlowStdValue = new Xceed.Grid.ValueCell();
			this.cellVolumeFlowStdUnit = new Xceed.Grid.ValueCell();
			this.rowOperatingTemperature = new Xceed.Grid.ValueRow();
			this.cellOperatingTemperaturePrompt = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperatureLabel = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperatureValue = new Xceed.Grid.ValueCell();
			this.cellOperatingTemperatureUnit = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDryness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowServ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStd)).BeginInit();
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
			this.gridInternal.FooterRows.Add(this.rowMAWP);
			this.gridInternal.FooterRows.Add(this.rowSetPressure);
			this.gridInternal.FooterRows.Add(this.rowBackPressure);
			this.gridInternal.FooterRows.Add(this.rowVarSupImpBackPressure);
			this.gridInternal.FooterRows.Add(this.rowOverpressure);
			this.gridInternal.FooterRows.Add(this.rowTemperature);
			this.gridInternal.FooterRows.Add(this.rowOperatingTemperature);
			this.gridInternal.FooterRows.Add(this.rowDryness);
			this.gridInternal.FooterRows.Add(this.rowMassFlow);
			this.gridInternal.FooterRows.Add(this.rowVolumeFlowServ);
			this.gridInternal.FooterRows.Add(this.rowVolumeFlowStd);
			this.gridInternal.Location = new System.Drawing.Point(0, 0);
			this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
			this.gridInternal.Name = "gridInternal";
			this.gridInternal.RowSelectorPane.Visible = false;
			this.gridInternal.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
			this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridInternal.SingleClickEdit = true;
			this.gridInternal.Size = new System.Drawing.Size(458, 253);
			this.gridInternal.TabIndex = 0;
			this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.gridInternal.Resize += new System.EventHandler(this.gridControl1_Resize);
			// 
			// colPrompt
			// 
			this.colPrompt.CanBeGrouped = false;
			this.colPrompt.CanBeSorted = false;
			this.colPrompt.ReadOnly = false;
			this.colPrompt.SortDirection = Xceed.Grid.SortDirection.None;
			this.colPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.colPrompt.VisibleIndex = 0;
			this.colPrompt.Width = 220;
			this.colPrompt.Initialize("column1", typeof(string));
			// 
			// colLabel
			// 
			this.colLabel.CanBeSorted = false;
			this.colLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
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
			this.colValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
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
			this.dataRowTemplate1.CanBeSelected = true;
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.dataRowTemplate1.ClipPartialLine = false;
			this.dataRowTemplate1.FitHeightToEditors = true;
			this.dataRowTemplate1.Height = 21;
			this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.dataRowTemplate1.Visible = false;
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
			this.columnManagerRow1.Visible = false;
			this.cellcolumnManagerRow1column1.Initialize("column1");
			this.cellcolumnManagerRow1column2.Initialize("column2");
			this.cellcolumnManagerRow1column3.Initialize("column3");
			this.cellcolumnManagerRow1column4.Initialize("column4");
			// 
			// rowMAWP
			// 
			this.rowMAWP.BackColor = System.Drawing.SystemColors.Window;
			this.rowMAWP.CanBeSelected = true;
			this.rowMAWP.Cells.Add(this.cellMAWPPrompt);
			this.rowMAWP.Cells.Add(this.cellMAWPLabel);
			this.rowMAWP.Cells.Add(this.cellMAWPValue);
			this.rowMAWP.Cells.Add(this.cellMAWPUnit);
			this.rowMAWP.Height = 21;
			this.rowMAWP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellMAWPPrompt.CanBeCurrent = false;
			this.cellMAWPPrompt.ReadOnly = true;
			this.cellMAWPPrompt.Value = "Maximum allowable working pressure";
			this.cellMAWPPrompt.Initialize("column1");
			this.cellMAWPLabel.CanBeCurrent = false;
			this.cellMAWPLabel.ReadOnly = true;
			this.cellMAWPLabel.Initialize("column2");
			this.cellMAWPValue.ClipPartialLine = true;
			this.cellMAWPValue.Initialize("column3");
			this.cellMAWPUnit.Initialize("column4");
			// 
			// rowSetPressure
			// 
			this.rowSetPressure.BackColor = System.Drawing.SystemColors.Window;
			this.rowSetPressure.CanBeSelected = true;
			this.rowSetPressure.Cells.Add(this.cellSetPressurePrompt);
			this.rowSetPressure.Cells.Add(this.cellSetPressureLabel);
			this.rowSetPressure.Cells.Add(this.cellSetPressureValue);
			this.rowSetPressure.Cells.Add(this.cellSetPressureUnit);
			this.rowSetPressure.ClipPartialLine = false;
			this.rowSetPressure.FitHeightToEditors = true;
			this.rowSetPressure.Height = 21;
			this.rowSetPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellSetPressurePrompt.CanBeCurrent = false;
			this.cellSetPressurePrompt.ReadOnly = true;
			this.cellSetPressurePrompt.Value = "Set pressure";
			this.cellSetPressurePrompt.Initialize("column1");
			this.cellSetPressureLabel.CanBeCurrent = false;
			this.cellSetPressureLabel.Value = "p";
			this.cellSetPressureLabel.Initialize("column2");
			this.cellSetPressureValue.Initialize("column3");
			this.cellSetPressureUnit.Initialize("column4");
			// 
			// rowBackPressure
			// 
			this.rowBackPressure.BackColor = System.Drawing.SystemColors.Window;
			this.rowBackPressure.CanBeSelected = true;
			this.rowBackPressure.Cells.Add(this.cellBackPressurePrompt);
			this.rowBackPressure.Cells.Add(this.cellBackPressureLabel);
			this.rowBackPressure.Cells.Add(this.cellBackPressureValue);
			this.rowBackPressure.Cells.Add(this.cellBackPressureUnit);
			this.rowBackPressure.ClipPartialLine = false;
			this.rowBackPressure.FitHeightToEditors = true;
			this.rowBackPressure.Height = 21;
			this.rowBackPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellBackPressurePrompt.CanBeCurrent = false;
			this.cellBackPressurePrompt.ReadOnly = true;
			this.cellBackPressurePrompt.Value = "Back pressure";
			this.cellBackPressurePrompt.Initialize("column1");
			this.cellBackPressureLabel.CanBeCurrent = false;
			this.cellBackPressureLabel.Value = "pa";
			this.cellBackPressureLabel.Initialize("column2");
			this.cellBackPressureValue.Initialize("column3");
			this.cellBackPressureUnit.Initialize("column4");
			// 
			// rowVarSupImpBackPressure
			// 
			this.rowVarSupImpBackPressure.BackColor = System.Drawing.SystemColors.Window;
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Prompt);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Symbol);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Value);
			this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Unit);
			this.rowVarSupImpBackPressure.MinHeight = 21;
			this.cellVarSupImpBackPressure_Prompt.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_Prompt.ReadOnly = true;
			this.cellVarSupImpBackPressure_Prompt.Value = "variable superimposed backpressure";
			this.cellVarSupImpBackPressure_Prompt.Initialize("column1");
			this.cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
			this.cellVarSupImpBackPressure_Symbol.Initialize("column2");
			this.cellVarSupImpBackPressure_Value.Initialize("column3");
			this.cellVarSupImpBackPressure_Unit.Initialize("column4");
			// 
			// rowOverpressure
			// 
			this.rowOverpressure.BackColor = System.Drawing.SystemColors.Window;
			this.rowOverpressure.CanBeSelected = true;
			this.rowOverpressure.Cells.Add(this.cellOverPressurePrompt);
			this.rowOverpressure.Cells.Add(this.cellOverPressureLabel);
			this.rowOverpressure.Cells.Add(this.cellOverPressureValue);
			this.rowOverpressure.Cells.Add(this.cellOverPressureUnit);
			this.rowOverpressure.ClipPartialLine = false;
			this.rowOverpressure.FitHeightToEditors = true;
			this.rowOverpressure.Height = 21;
			this.rowOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellOverPressurePrompt.CanBeCurrent = false;
			this.cellOverPressurePrompt.ReadOnly = true;
			this.cellOverPressurePrompt.Value = "Overpressure";
			this.cellOverPressurePrompt.Initialize("column1");
			this.cellOverPressureLabel.CanBeCurrent = false;
			this.cellOverPressureLabel.Value = "dp";
			this.cellOverPressureLabel.Initialize("column2");
			this.cellOverPressureValue.Initialize("column3");
			this.cellOverPressureUnit.Initialize("column4");
			// 
			// rowTemperature
			// 
			this.rowTemperature.BackColor = System.Drawing.SystemColors.Window;
			this.rowTemperature.CanBeSelected = true;
			this.rowTemperature.Cells.Add(this.cellTemperaturePrompt);
			this.rowTemperature.Cells.Add(this.cellTemperatureLabel);
			this.rowTemperature.Cells.Add(this.cellTemperatureValue);
			this.rowTemperature.Cells.Add(this.cellTemperatureUnit);
			this.rowTemperature.ClipPartialLine = false;
			this.rowTemperature.FitHeightToEditors = true;
			this.rowTemperature.Height = 21;
			this.rowTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellTemperaturePrompt.CanBeCurrent = false;
			this.cellTemperaturePrompt.ReadOnly = true;
			this.cellTemperaturePrompt.Value = "Temperature";
			this.cellTemperaturePrompt.Initialize("column1");
			this.cellTemperatureLabel.CanBeCurrent = false;
			this.cellTemperatureLabel.Value = "T";
			this.cellTemperatureLabel.Initialize("column2");
			this.cellTemperatureValue.Initialize("column3");
			this.cellTemperatureUnit.Initialize("column4");
			// 
			// rowDryness
			// 
			this.rowDryness.BackColor = System.Drawing.SystemColors.Window;
			this.rowDryness.Cells.Add(this.cellDrynessPrompt);
			this.rowDryness.Cells.Add(this.cellDrynessLabel);
			this.rowDryness.Cells.Add(this.cellDrynessValue);
			this.rowDryness.Cells.Add(this.cellDrynessUnit);
			this.rowDryness.Height = 21;
			this.cellDrynessPrompt.CanBeCurrent = false;
			this.cellDrynessPrompt.ReadOnly = true;
			this.cellDrynessPrompt.Value = "Dryness fraction of wet steam";
			this.cellDrynessPrompt.Initialize("column1");
			this.cellDrynessLabel.CanBeCurrent = false;
			this.cellDrynessLabel.ReadOnly = true;
			this.cellDrynessLabel.Initialize("column2");
			this.cellDrynessValue.Initialize("column3");
			this.cellDrynessUnit.ReadOnly = true;
			this.cellDrynessUnit.Initialize("column4");
			// 
			// rowMassFlow
			// 
			this.rowMassFlow.BackColor = System.Drawing.SystemColors.Window;
			this.rowMassFlow.CanBeSelected = true;
			this.rowMassFlow.Cells.Add(this.cellMassFlowPrompt);
			this.rowMassFlow.Cells.Add(this.cellMassFlowLabel);
			this.rowMassFlow.Cells.Add(this.cellMassFlowValue);
			this.rowMassFlow.Cells.Add(this.cellMassFlowUnit);
			this.rowMassFlow.ClipPartialLine = false;
			this.rowMassFlow.FitHeightToEditors = true;
			this.rowMassFlow.Height = 21;
			this.rowMassFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellMassFlowPrompt.CanBeCurrent = false;
			this.cellMassFlowPrompt.ReadOnly = true;
			this.cellMassFlowPrompt.Value = "Required massflow";
			this.cellMassFlowPrompt.Initialize("column1");
			this.cellMassFlowLabel.CanBeCurrent = false;
			this.cellMassFlowLabel.Value = "qm,ab";
			this.cellMassFlowLabel.Initialize("column2");
			this.cellMassFlowValue.Initialize("column3");
			this.cellMassFlowUnit.Initialize("column4");
			// 
			// rowVolumeFlowServ
			// 
			this.rowVolumeFlowServ.BackColor = System.Drawing.SystemColors.Window;
			this.rowVolumeFlowServ.CanBeSelected = true;
			this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServPrompt);
			this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServLabel);
			this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServValue);
			this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServUnit);
			this.rowVolumeFlowServ.ClipPartialLine = false;
			this.rowVolumeFlowServ.FitHeightToEditors = true;
			this.rowVolumeFlowServ.Height = 21;
			this.rowVolumeFlowServ.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellVolumeFlowServPrompt.CanBeCurrent = false;
			this.cellVolumeFlowServPrompt.ClipPartialLine = false;
			this.cellVolumeFlowServPrompt.ReadOnly = true;
			this.cellVolumeFlowServPrompt.Value = "Required volumeflow (service condition)";
			this.cellVolumeFlowServPrompt.Initialize("column1");
			this.cellVolumeFlowServLabel.CanBeCurrent = false;
			this.cellVolumeFlowServLabel.Value = "qvb,ab";
			this.cellVolumeFlowServLabel.Initialize("column2");
			this.cellVolumeFlowServValue.Initialize("column3");
			this.cellVolumeFlowServUnit.Initialize("column4");
			// 
			// rowVolumeFlowStd
			// 
			this.rowVolumeFlowStd.BackColor = System.Drawing.SystemColors.Window;
			this.rowVolumeFlowStd.CanBeSelected = true;
			this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowNormPrompt);
			this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowNormLabel);
			this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdValue);
			this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdUnit);
			this.rowVolumeFlowStd.ClipPartialLine = false;
			this.rowVolumeFlowStd.FitHeightToEditors = true;
			this.rowVolumeFlowStd.Height = 21;
			this.rowVolumeFlowStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Fill;
			this.cellVolumeFlowNormPrompt.CanBeCurrent = false;
			this.cellVolumeFlowNormPrompt.ReadOnly = true;
			this.cellVolumeFlowNormPrompt.Value = "Required volumeflow (standard condition)";
			this.cellVolumeFlowNormPrompt.Initialize("column1");
			this.cellVolumeFlowNormLabel.CanBeCurrent = false;
			this.cellVolumeFlowNormLabel.Value = "qvm,ab";
			this.cellVolumeFlowNormLabel.Initialize("column2");
			this.cellVolumeFlowStdValue.ClipPartialLine = true;
			this.cellVolumeFlowStdValue.Initialize("column3");
			this.cellVolumeFlowStdUnit.Initialize("column4");
			// 
			// rowOperatingTemperature
			// 
			this.rowOperatingTemperature.BackColor = System.Drawing.SystemColors.Window;
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperaturePrompt);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureLabel);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureValue);
			this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureUnit);
			this.rowOperatingTemperature.MinHeight = 21;
			this.cellOperatingTemperaturePrompt.CanBeCurrent = false;
			this.cellOperatingTemperaturePrompt.ReadOnly = true;
			this.cellOperatingTemperaturePrompt.Value = "operating temperature";
			this.cellOperatingTemperaturePrompt.Initialize("column1");
			this.cellOperatingTemperatureLabel.CanBeCurrent = false;
			this.cellOperatingTemperatureLabel.ReadOnly = false;
			this.cellOperatingTemperatureLabel.Initialize("column2");
			this.cellOperatingTemperatureValue.Initialize("column3");
			this.cellOperatingTemperatureUnit.Initialize("column4");
			// 
			// CtlServCondISO4126BaseGrid
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.gridInternal);
			this.MinimumSize = new System.Drawing.Size(460, 100);
			this.Name = "CtlServCondISO4126BaseGrid";
			this.Size = new System.Drawing.Size(458, 253);
			((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDryness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowServ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// The only child control. It docks to the top while the user control grows and shrinks
		/// with it.
		/// </summary>
		private Xceed.Grid.GridControl gridInternal;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ValueRow rowSetPressure;
		private Xceed.Grid.Column colPrompt;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ValueCell cellTemperaturePrompt;
		private Xceed.Grid.ValueCell cellOverPressurePrompt;
		private Xceed.Grid.ValueCell cellBackPressurePrompt;
		private Xceed.Grid.ValueCell cellSetPressurePrompt;
		private Xceed.Grid.Column colLabel;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.ValueCell cellTemperatureLabel;
		private Xceed.Grid.ValueCell cellOverPressureLabel;
		private Xceed.Grid.ValueCell cellBackPressureLabel;
		private Xceed.Grid.ValueCell cellSetPressureLabel;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ValueCell cellTemperatureValue;
		private Xceed.Grid.ValueCell cellOverPressureValue;
		private Xceed.Grid.ValueCell cellBackPressureValue;
		private Xceed.Grid.ValueCell cellSetPressureValue;
		private Xceed.Grid.Column colUnit;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.ValueCell cellTemperatureUnit;
		private Xceed.Grid.ValueCell cellOverPressureUnit;
		private Xceed.Grid.ValueCell cellBackPressureUnit;
		private Xceed.Grid.ValueCell cellSetPressureUnit;
		private Xceed.Grid.ValueRow rowBackPressure;
		private Xceed.Grid.ValueRow rowOverpressure;
		private Xceed.Grid.ValueRow rowTemperature;
		private Xceed.Grid.ValueRow rowMassFlow;
		private Xceed.Grid.ValueCell cellMassFlowPrompt;
		private Xceed.Grid.ValueCell cellMassFlowLabel;
		private Xceed.Grid.ValueCell cellMassFlowValue;
		private Xceed.Grid.ValueCell cellMassFlowUnit;
		private Xceed.Grid.ValueRow rowVolumeFlowServ;
		private Xceed.Grid.ValueCell cellVolumeFlowServPrompt;
		private Xceed.Grid.ValueCell cellVolumeFlowServLabel;
		private Xceed.Grid.ValueCell cellVolumeFlowServValue;
		private Xceed.Grid.ValueCell cellVolumeFlowServUnit;
		/// <summary>
		/// Stays visible for gas, liquid and any medium not listed in the switch. Air and the steam
		/// cases hide it.
		/// </summary>
		private Xceed.Grid.ValueRow rowVolumeFlowStd;
		private Xceed.Grid.ValueCell cellVolumeFlowNormPrompt;
		private Xceed.Grid.ValueCell cellVolumeFlowNormLabel;
		private Xceed.Grid.ValueCell cellVolumeFlowStdValue;
		private Xceed.Grid.ValueCell cellVolumeFlowStdUnit;
		private Xceed.Grid.ValueRow rowMAWP;
		private Xceed.Grid.ValueCell cellMAWPPrompt;
		private Xceed.Grid.ValueCell cellMAWPLabel;
		private Xceed.Grid.ValueCell cellMAWPValue;
		private Xceed.Grid.ValueCell cellMAWPUnit;
		/// <summary>
		/// Shown only for wetted steam. Every other listed medium hides it in PopulateData.
		/// </summary>
		private Xceed.Grid.ValueRow rowDryness;
		private Xceed.Grid.ValueCell cellDrynessPrompt;
		private Xceed.Grid.ValueCell cellDrynessLabel;
		private Xceed.Grid.ValueCell cellDrynessValue;
		private Xceed.Grid.ValueCell cellDrynessUnit;
		private Xceed.Grid.ValueRow rowVarSupImpBackPressure;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Prompt;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Symbol;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Value;
		private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Unit;
		/// <summary>
		/// Visibility follows IsCDTPSelected. Its value cell is registered only when that flag is
		/// set.
		/// </summary>
		private Xceed.Grid.ValueRow rowOperatingTemperature;
		private Xceed.Grid.ValueCell cellOperatingTemperaturePrompt;
		private Xceed.Grid.ValueCell cellOperatingTemperatureLabel;
		private Xceed.Grid.ValueCell cellOperatingTemperatureValue;
		private Xceed.Grid.ValueCell cellOperatingTemperatureUnit;


	}
}
