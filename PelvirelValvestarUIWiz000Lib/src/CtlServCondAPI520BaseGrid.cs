/*
 * Builds and drives a four-column grid of prompt, symbol, value and unit cells that collects API
 * 520 service conditions (pressures, temperatures and required flows) for a wizard sizing.
 * PopulateData casts the wizard data, resets the rows, picks validation rules and hides rows
 * according to the selected medium type. It then registers each value and unit cell pair with the
 * unit controller against a quantity of the service condition, and fills prompts and symbols. When
 * the normal-condition volume flow row stays visible, Medium_Changed and UpdateVolumeFlowStdPrompt
 * keep its prompt and unit in step with the configured volume flow standard. UnBindData undoes the
 * event subscription and the registrations. The unit controller is created only in the
 * constructor, so PopulateData must come before UnBindData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;

using Xceed.Grid;
using Pelvirel.Valvestar.Core;

using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Summary description for CtlServCondAPI520BaseGrid.
    /// </summary>
    public class CtlServCondAPI520BaseGrid : CtlWithProcessWizardData
    {
        /// <summary>
        /// Holds the sizing data set by PopulateData. Until that call it is null, so Medium_Changed
        /// and UpdateVolumeFlowStdPrompt must not run before it.
        /// </summary>
        private Wiz000WizardData _wizardData = null;
        /// <summary>
        /// Set to null by UnBindData, after which the Register calls in PopulateData would have no
        /// controller to use.
        /// </summary>
        private XceedGridUnitController _uc = null;  // Unit Controller um die Einheiten umzurechnen 
        /// <summary>
        /// -1 means no volume flow standard has been seen yet. The first Medium_Changed call then
        /// refreshes the prompt, unless the configured id is itself -1.
        /// </summary>
        private int _selectedVolumeFlowStandard = -1;
        /// <summary>
        /// Caches the designer text of the normal-condition prompt. UpdateVolumeFlowStdPrompt
        /// appends the standard's pressure and temperature to this text.
        /// </summary>
        private string _volumeFlowPrompt = String.Empty;

        #region Standard Implementation
        /// <summary>
        /// Utils.RegisterXceedComponents runs before InitializeComponent, so it comes before any
        /// Xceed grid, row or cell object is created.
        /// </summary>
        public CtlServCondAPI520BaseGrid()
        {
            Utils.RegisterXceedComponents();
            //
            // Required for Win Form Designer support
            //
            InitializeComponent();

           // Instance of UC
           if (!Core.Utils.IsComponentInDesignMode(this)) {
                // The unit controller is created only at run time. In design mode _uc stays null.
                _uc = new XceedGridUnitController();
           }
        }
        #endregion

		/// <summary>
		/// Configures the grid for the selected medium. It picks a validation rule per value, hides
		/// rows API 520 does not support for that medium, binds each visible value cell to its
		/// service-condition quantity, and fills prompts and symbols. Input that is not a
		/// Wiz000WizardData is ignored.
		/// </summary>
		public override void PopulateData(IWizardData wizardData)
		{
			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				// The cast result is kept for later event handlers, so Medium_Changed and
				// UpdateVolumeFlowStdPrompt read the sizing given in the latest call.
				_wizardData = (Wiz000WizardData) wizardData;

                // Reset System
                this.rowMassFlow.Visible = true;
                // The medium switch only ever hides rows and makes temperature read only.
                // Restoring them first keeps a later call for another medium from inheriting
                // hidden rows or a locked temperature cell from an earlier one.
                this.rowVolumeFlowStd.Visible = true;
                this.rowVolumeFlowServ.Visible = true;
                cellTemperatureValue.ReadOnly = false;

                // Rules
                Rule ruleMAWP = null;
                Rule ruleSetPressure = null;

                // A rule still null after the switch is passed to Register unchanged for its value
                // cell.
                Rule ruleConstantBackPressure = null;
                Rule ruleVariableBackPressure = null;
                Rule ruleOverPressure = null;
                Rule ruleTemperature = null;
                Rule ruleMassFlow = null;
                Rule ruleVolumeFlow = null;
                Rule ruleStandardVolumeFlow = null;
                
                // Units
                ServiceConditionAPI520 sc = (ServiceConditionAPI520)_wizardData.Sizing.ServiceCondition;
                // This must be set before the registration block. Operating temperature is
                // registered only when its row is visible, which happens only when CDTP is
                // selected.
                this.rowOperatingTemperature.Visible = _wizardData.IsCDTPSelected;

                // Setup Rules and UI-Sensitive Properties
                switch (_wizardData.SelectedMediumType)
                {
                    // Gas uses the plain set pressure and temperature rules. Both back pressure
                    // rules are built on sc, and the mass flow rule on the whole sizing.
                    case MediumType.Gas:
                        ruleMAWP = new MAWPRule();
                        ruleSetPressure = new SetPressureRule();

                        ruleConstantBackPressure = new ConstantBackPressureRule(sc);
                        ruleVariableBackPressure = new VariableBackPressureRule( sc );
                        ruleOverPressure = new OverpressureRule();
                        ruleTemperature = new GeneralTemperatureRule();
                        ruleMassFlow = new MassFlowRule(_wizardData.Sizing);
                        ruleVolumeFlow = new VolumeFlowRule();
                        ruleStandardVolumeFlow = new StandardVolumeFlowRule();
                        break;

                    // Vapour uses the same rules as Gas except the standard volume flow rule,
                    // which stays null because its row is hidden.
                    case MediumType.Vapour:
                        ruleMAWP = new MAWPRule();
                        ruleSetPressure = new SetPressureRule();

                        ruleConstantBackPressure = new ConstantBackPressureRule(sc);
                        ruleVariableBackPressure = new VariableBackPressureRule( sc );
                        ruleOverPressure = new OverpressureRule();
                        ruleTemperature = new GeneralTemperatureRule();
                        ruleMassFlow = new MassFlowRule(_wizardData.Sizing);
                        ruleVolumeFlow = new VolumeFlowRule();
                        this.rowVolumeFlowStd.Visible = false; // Not supported in API 520
                        break;

                    // Set pressure here gets a steam-specific rule built on sc, in place of
                    // SetPressureRule.
                    case MediumType.SaturatedSteam:
                        ruleMAWP = new MAWPRule();
                        ruleSetPressure = new ASMEVIIISaturatedSteamFullPressureRule(sc);

                        ruleConstantBackPressure = new ConstantBackPressureRule(sc);
                        ruleVariableBackPressure = new VariableBackPressureRule( sc );
                        ruleOverPressure = new OverpressureRule();
                        // Not used for saturated steam. Read only property
                        ruleTemperature = null;
                        
                        ruleMassFlow = new MassFlowRule(_wizardData.Sizing);
                        ruleVolumeFlow = new VolumeFlowRule();

                        // The temperature cell is still registered below, but with the null rule
                        // set above.
                        cellTemperatureValue.ReadOnly = true;
                        this.rowVolumeFlowStd.Visible = false; // Not supported in API 520

                        break;

                    // Superheated steam differs from Gas in two rules, both steam-specific: set
                    // pressure, built on sc, and temperature, built on sc and the sizing.
                    case MediumType.SuperheatedSteam:
                        ruleMAWP = new MAWPRule();
                        ruleSetPressure = new ASMEVIIISuperheatedSteamFullPressureRule(sc);

                        ruleConstantBackPressure = new ConstantBackPressureRule( sc );
                        ruleVariableBackPressure = new VariableBackPressureRule( sc );
                        ruleOverPressure = new OverpressureRule();

                        ruleTemperature = new ASMEVIIISuperheatedSteamTemperatureRule(sc, _wizardData.Sizing);
                        ruleMassFlow = new MassFlowRule(_wizardData.Sizing);
                        ruleVolumeFlow = new VolumeFlowRule();
                        this.rowVolumeFlowStd.Visible = false; // Not supported in API 520

                        break;

                    // Two-phase flow always hides the normal-condition volume flow. The section
                    // decides which of mass flow or service volume flow stays visible.
                    case MediumType.TwoPhaseFlow:
                        // The rule set matches Gas up to volume flow. Which flow rows survive
                        // depends on the section read from the two-phase service condition.
                        ruleMAWP = new MAWPRule();
                        ruleSetPressure = new SetPressureRule();

                        ruleConstantBackPressure = new ConstantBackPressureRule(sc);
                        ruleVariableBackPressure = new VariableBackPressureRule( sc );
                        ruleOverPressure = new OverpressureRule();
                        ruleTemperature = new GeneralTemperatureRule();
                        ruleMassFlow = new MassFlowRule( _wizardData.Sizing);
                        ruleVolumeFlow = new VolumeFlowRule();

                        // This cast assumes a two-phase medium always carries a
                        // ServiceConditionTwoPhaseFlowAPI520. Any other type throws
                        // InvalidCastException.
                        ServiceConditionTwoPhaseFlowAPI520 twoPhase = (ServiceConditionTwoPhaseFlowAPI520)_wizardData.Sizing.ServiceCondition;

                        // Sections A, B and D keep mass flow and hide service volume flow. Section
                        // C does the reverse. Any other section leaves both rows visible.
                        switch (twoPhase.Section)
                        {
                            case Section.SectionD211:
                            case Section.SectionD212:
                            case Section.SectionD23:
                                this.rowVolumeFlowServ.Visible = false; // Not supported by API520
                                break;
                            case Section.SectionD22: 
                                this.rowMassFlow.Visible = false; // Not supported by API520
                                break;
                        }

                        this.rowVolumeFlowStd.Visible = false; // Not supported in API 520
                        break;

                    // LiquidOrGas sets no rules, so every value is registered with a null rule,
                    // and no row is hidden.
                    case MediumType.Liquid:
                        // No row is hidden here, so Liquid also reaches the standard volume flow
                        // block below. That cell is registered with a null rule and Medium_Changed
                        // is subscribed.
                        break;
                }

                // Register The Units
                _uc.Register(this.cellMAWPValue, this.cellMAWPUnit, sc.MAWP, ruleMAWP);                
                // These rows are registered for every medium. Only the rows after the temperature
                // registration depend on visibility.
                _uc.Register(this.cellSetPressureValue, this.cellSetPressureUnit, sc.SetPressure, ruleSetPressure);

                // The constant back pressure rule, like the built-up one, receives sc, so its
                // check can use other service-condition values.
                _uc.Register(this.cellBackPressureConstValue, this.cellBackPressureConstUnit, sc.BackPressureConstant, ruleConstantBackPressure);
                // The superimposed back pressure rule is built here for every medium rather than
                // in the switch.
                _uc.Register(this.cellVarSupImpBackPressure_Value, this.cellVarSupImpBackPressure_Unit, sc.BackPressureSupImpVariable, new SuperimposedBackPressureRule( sc ));
                // The built-up back pressure value is checked by the rule named variable back
                // pressure, not by a rule of its own.
                _uc.Register(this.cellBackPressureBuiltup_Value, this.cellBackPressureBuiltup_Unit, sc.BackPressureBuiltUp, ruleVariableBackPressure);
                
                _uc.Register(this.cellOverPressureValue, this.cellOverPressureUnit, sc.Overpressure, ruleOverPressure);
                // For saturated steam ruleTemperature is null, so this cell is registered without
                // a rule check.
                _uc.Register(this.cellTemperatureValue, this.cellTemperatureUnit, sc.Temperature, ruleTemperature);

                // Hidden rows are not registered, so their cells get no unit conversion or rule
                // check.
                if ( this.rowOperatingTemperature.Visible )
                    _uc.Register( this.cellOperatingTemperatureValue, this.cellOperatingTemperatureUnit, sc.OperatingTemperature, ruleTemperature );

                // In two-phase flow, rowMassFlow or rowVolumeFlowServ may be hidden by the section
                // switch, and these checks then skip that registration.
                if (this.rowMassFlow.Visible)
                    _uc.Register(this.cellMassFlowValue, this.cellMassFlowUnit, sc.RequiredMassFlow, ruleMassFlow);

                if (this.rowVolumeFlowServ.Visible)
                    _uc.Register(this.cellVolumeFlowServValue, this.cellVolumeFlowServUnit, sc.RequiredVolumeFlow, ruleVolumeFlow);

                // Only Gas leaves this row visible and sets ruleStandardVolumeFlow.
                if (this.rowVolumeFlowStd.Visible)
                {
                    // UpdateVolumeFlowStdPrompt runs after this registration and sets the unit
                    // cell's combo to the unit of the current volume flow standard.
                    _uc.Register(this.cellVolumeFlowStdValue, this.cellVolumeFlowStdUnit, sc.RequiredStandardVolumeFlow, ruleStandardVolumeFlow);
                    this.UpdateVolumeFlowStdPrompt();
                    // Detach before attach so that repeated PopulateData calls leave exactly one
                    // Medium_Changed subscription on the medium.
                    _wizardData.Sizing.Medium.Changed -= new EventHandler(Medium_Changed);
                    // The handler runs on every Changed event of the current medium, but
                    // Medium_Changed only acts when the standard id differs from the cached one.
                    _wizardData.Sizing.Medium.Changed += new EventHandler(Medium_Changed);
                    // Invoked once by hand so the prompt matches the current standard and
                    // _selectedVolumeFlowStandard is recorded now, without waiting for the medium
                    // to change.
                    Medium_Changed(null, EventArgs.Empty);
                }

				// Runs after all visibility changes so the grid height fits the rows that remain.
				Utils.SetActualGridHeight(this.gridInternal);

		
				// Symbols + Designations
				// Get Prompts of Designation/Symbol			
				Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.MaximumAllowableWorkingPressure_mawp, null, cellMAWPPrompt, cellMAWPLabel, _wizardData.Sizing);
				// Prompts and symbol labels are filled for every row, including hidden ones. Each
				// call names a designation, the prompt cell and the label cell to fill, and the
				// sizing.
				Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.SetPressure_p1, null, cellSetPressurePrompt, cellSetPressureLabel, _wizardData.Sizing);

				Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.BackPressureConst_p2const, null, cellBackPressureConstPrompt, cellBackPressureConstLabel, _wizardData.Sizing);
                Utils.GetSymbolDesignationText( DesignationNumbers.BackPressureSupImpVar_p2supimpvar, null, cellVarSupImpBackPressure_Prompt, cellVarSupImpBackPressure_Symbol, _wizardData.Sizing );
				Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.BackPressureBuiltup_p2var, null, cellBackPressureBuiltup_Prompt, cellBackPressureBuiltup_Label, _wizardData.Sizing );
                
                Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Overpressure_dp, null, cellOverPressurePrompt, cellOverPressureLabel, _wizardData.Sizing);
                Utils.GetSymbolDesignationText( Core.DAL.Designations.DesignationNumbers.Temperature_T, null, cellTemperaturePrompt, cellTemperatureLabel, _wizardData.Sizing );
                Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.OperatingTemperatureCDTP_To, null, cellOperatingTemperaturePrompt, cellOperatingTemperatureLabel, _wizardData.Sizing );

                Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.RequiredMassFlow_qmab, null, cellMassFlowPrompt, cellMassFlowLabel, _wizardData.Sizing);
				Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.RequiredVolumeFlow_Qscab, null, cellVolumeFlowServPrompt, cellVolumeFlowServLabel, _wizardData.Sizing);
				// By this point _volumeFlowPrompt has already been cached from the prompt cell by
				// UpdateVolumeFlowStdPrompt when the row is visible. Later prompt rebuilds
				// therefore start from that cached text, not from what this call writes.
				Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.RequiredStandardVolumeFlow_Qncab, null, cellVolumeFlowStdPrompt, cellVolumeFlowStdLabel, _wizardData.Sizing);
			}
		}

		/// <summary>
		/// Detaches from the medium and releases the unit controller. After this, _uc is null.
		/// </summary>
		public override void UnBindData()
		{
			// Each level may be null when PopulateData never ran or the sizing was cleared, so the
			// chain is checked step by step.
			if (_wizardData != null)
			if (_wizardData.Sizing != null)
			if (_wizardData.Sizing.Medium != null)
				_wizardData.Sizing.Medium.Changed -= new EventHandler( Medium_Changed );

			// The null check makes a second UnBindData call, or one after design-mode
			// construction, do nothing here.
			if (_uc != null)
			{
				// Value cells are unregistered whether or not PopulateData registered them, for
				// example a mass flow row hidden for two-phase flow.
				this._uc.UnRegisterByValueCell(cellMAWPValue);
				this._uc.UnRegisterByValueCell(cellSetPressureValue);

				this._uc.UnRegisterByValueCell(cellBackPressureConstValue);
				this._uc.UnRegisterByValueCell(cellBackPressureBuiltup_Value);

				this._uc.UnRegisterByValueCell(cellOverPressureValue);
				this._uc.UnRegisterByValueCell(cellTemperatureValue);

				this._uc.UnRegisterByValueCell(cellMassFlowValue);
				this._uc.UnRegisterByValueCell(cellVolumeFlowServValue);
				this._uc.UnRegisterByValueCell(cellVolumeFlowStdValue);

				// _uc is created only in the constructor, so after this PopulateData has no unit
				// controller to register with.
				_uc = null;
			}
		}

		/// <summary>
		/// Medium changes happen often. The prompt and unit list are rebuilt only when the
		/// configured volume flow standard id actually differs from the last one seen.
		/// </summary>
		private void Medium_Changed(object sender, EventArgs e)
		{
			// Example: on the first call _selectedVolumeFlowStandard is -1 and the configured id
			// is 3. They differ, so 3 is stored and the prompt is rebuilt. A later medium change
			// with the id still 3 does nothing.
			if (_selectedVolumeFlowStandard != _wizardData.Sizing.Configuration.VolumeFlowStandardId)
			{
				// The id is recorded before the prompt update, so the stored value matches the
				// standard that UpdateVolumeFlowStdPrompt reads.
				_selectedVolumeFlowStandard = _wizardData.Sizing.Configuration.VolumeFlowStandardId;
				this.UpdateVolumeFlowStdPrompt();
			}
		}
		
		/// <summary>
		/// Shows the current standard's unit as the only unit choice. It also appends that
		/// standard's reference pressure and temperature to the prompt. For example, "Required
		/// volumeflow (normal condition)" becomes that text, two spaces, then the conditions
		/// string.
		/// </summary>
		public void UpdateVolumeFlowStdPrompt()
		{
			// The original prompt is captured only on the first call. Later calls rebuild from it,
			// so suffixes do not pile up on repeated updates.
			if (this._volumeFlowPrompt == String.Empty)
				this._volumeFlowPrompt = cellVolumeFlowStdPrompt.Value.ToString();

			// The standard's Unit string must exactly match a StandardVolumeFlowUnit member name,
			// or Enum.Parse throws ArgumentException.
			StandardVolumeFlowUnit unit = (StandardVolumeFlowUnit) Enum.Parse(typeof(StandardVolumeFlowUnit), _wizardData.Sizing.Configuration.CurrentVolumeFlowStandard.Unit);			
			// EnumInfo turns the parsed unit into the text that becomes the single entry of the
			// unit combo.
			EnumInfo info = new Core.EnumInfo(unit, typeof(StandardVolumeFlowUnit));
			string s = info.ToString();

			Utils.SetupGridCellCombo( this.cellVolumeFlowStdUnit, s);
			// The suffix comes from the current standard and the sizing. Because it is appended to
			// the cached text each time, the prompt carries exactly one conditions suffix.
			cellVolumeFlowStdPrompt.Value = _volumeFlowPrompt + "  " + Core.Utils.GetStandardPressureTemperature(_wizardData.Sizing.Configuration.CurrentVolumeFlowStandard, _wizardData.Sizing);
		}

		/// <summary>
		/// Puts keyboard focus in the grid on the set pressure value. The MAWP row above it is
		/// skipped.
		/// </summary>
		public override void CustomFocus()
		{
            // The grid is made the active control first, so setting its current cell moves
            // keyboard focus inside it.
            this.ActiveControl = this.gridInternal;
            gridInternal.CurrentCell = this.cellSetPressureValue;
		}
		
        /// <summary>
        /// Column widths follow the grid width whenever it is resized.
        /// </summary>
        private void gridControl1_Resize(object sender, System.EventArgs e)
        {
            // Runs on every Resize of gridInternal, including the resize from
            // Utils.SetActualGridHeight in PopulateData.
            Utils.ResizeGridColumns(gridInternal, 0);
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only when disposing is true. base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
			{
                    components.Dispose();
			}
            }
            base.Dispose(disposing);
        }
		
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
            this.rowBackPressureConst = new Xceed.Grid.ValueRow();
            this.cellBackPressureConstPrompt = new Xceed.Grid.ValueCell();
            this.cellBackPressureConstLabel = new Xceed.Grid.ValueCell();
            this.cellBackPressureConstValue = new Xceed.Grid.ValueCell();
            this.cellBackPressureConstUnit = new Xceed.Grid.ValueCell();
            this.rowVarSupImpBackPressure = new Xceed.Grid.ValueRow();
            this.cellVarSupImpBackPressure_Prompt = new Xceed.Grid.ValueCell();
            this.cellVarSupImpBackPressure_Symbol = new Xceed.Grid.ValueCell();
            this.cellVarSupImpBackPressure_Value = new Xceed.Grid.ValueCell();
            this.cellVarSupImpBackPressure_Unit = new Xceed.Grid.ValueCell();
            this.rowBackPressureVar = new Xceed.Grid.ValueRow();
            this.cellBackPressureBuiltup_Prompt = new Xceed.Grid.ValueCell();
            this.cellBackPressureBuiltup_Label = new Xceed.Grid.ValueCell();
            this.cellBackPressureBuiltup_Value = new Xceed.Grid.ValueCell();
            this.cellBackPressureBuiltup_Unit = new Xceed.Grid.ValueCell();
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
            this.cellVolumeFlowStdPrompt = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowStdLabel = new Xceed.Grid.ValueCell();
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
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressureConst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressureVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowServ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInternal
            // 
            this.gridInternal.BackColor = System.Drawing.SystemColors.Control;
            this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.gridInternal.FooterRows.Add(this.rowBackPressureConst);
            this.gridInternal.FooterRows.Add(this.rowVarSupImpBackPressure);
            this.gridInternal.FooterRows.Add(this.rowBackPressureVar);
            this.gridInternal.FooterRows.Add(this.rowOverpressure);
            this.gridInternal.FooterRows.Add(this.rowTemperature);
            this.gridInternal.FooterRows.Add(this.rowOperatingTemperature);
            this.gridInternal.FooterRows.Add(this.rowMassFlow);
            this.gridInternal.FooterRows.Add(this.rowVolumeFlowServ);
            this.gridInternal.FooterRows.Add(this.rowVolumeFlowStd);
            this.gridInternal.Location = new System.Drawing.Point(0, 0);
            this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
            this.gridInternal.Name = "gridInternal";
            this.gridInternal.RowSelectorPane.Visible = false;
            this.gridInternal.RowSelectorPane.Width = 11;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(450, 177);
            this.gridInternal.TabIndex = 0;
            this.gridInternal.Resize += new System.EventHandler(this.gridControl1_Resize);
            // 
            // colPrompt
            // 
            this.colPrompt.CanBeSorted = false;
            this.colPrompt.ReadOnly = false;
            this.colPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.colPrompt.VisibleIndex = 0;
            this.colPrompt.Width = 328;
            this.colPrompt.Initialize("column1", typeof(String));
            // 
            // colLabel
            // 
            this.colLabel.CanBeSorted = false;
            this.colLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colLabel.ReadOnly = true;
            this.colLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.colLabel.VisibleIndex = 1;
            this.colLabel.Width = 55;
            this.colLabel.Initialize("column2", typeof(String));
            // 
            // colValue
            // 
            this.colValue.CanBeSorted = false;
            this.colValue.ClipPartialLine = true;
            this.colValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.colValue.VisibleIndex = 2;
            this.colValue.Width = 70;
            this.colValue.Initialize("column3", typeof(String));
            // 
            // colUnit
            // 
            this.colUnit.CanBeSorted = false;
            this.colUnit.SortDirection = Xceed.Grid.SortDirection.None;
            this.colUnit.VisibleIndex = 3;
            this.colUnit.Width = 85;
            this.colUnit.Initialize("column4", typeof(String));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Height = 0;
            this.dataRowTemplate1.ReadOnly = true;
            this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
            this.cellcolumnManagerRow1column1.Initialize("column1");
            this.cellcolumnManagerRow1column2.Initialize("column2");
            this.cellcolumnManagerRow1column3.Initialize("column3");
            this.cellcolumnManagerRow1column4.Initialize("column4");
            // 
            // rowMAWP
            // 
            this.rowMAWP.BackColor = System.Drawing.SystemColors.Window;
            this.rowMAWP.Cells.Add(this.cellMAWPPrompt);
            this.rowMAWP.Cells.Add(this.cellMAWPLabel);
            this.rowMAWP.Cells.Add(this.cellMAWPValue);
            this.rowMAWP.Cells.Add(this.cellMAWPUnit);
            this.rowMAWP.Height = 21;
            this.rowMAWP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellMAWPPrompt
            // 
            this.cellMAWPPrompt.CanBeCurrent = false;
            this.cellMAWPPrompt.ReadOnly = true;
            this.cellMAWPPrompt.Value = "Maximum allowable working pressure";
            this.cellMAWPPrompt.Initialize("column1");
            // 
            // cellMAWPLabel
            // 
            this.cellMAWPLabel.CanBeCurrent = false;
            this.cellMAWPLabel.ReadOnly = true;
            this.cellMAWPLabel.Initialize("column2");
            this.cellMAWPValue.Initialize("column3");
            this.cellMAWPUnit.Initialize("column4");
            // 
            // rowSetPressure
            // 
            this.rowSetPressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowSetPressure.Cells.Add(this.cellSetPressurePrompt);
            this.rowSetPressure.Cells.Add(this.cellSetPressureLabel);
            this.rowSetPressure.Cells.Add(this.cellSetPressureValue);
            this.rowSetPressure.Cells.Add(this.cellSetPressureUnit);
            this.rowSetPressure.Height = 21;
            this.rowSetPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
            this.cellSetPressureValue.Initialize("column3");
            this.cellSetPressureUnit.Initialize("column4");
            // 
            // rowBackPressureConst
            // 
            this.rowBackPressureConst.BackColor = System.Drawing.SystemColors.Window;
            this.rowBackPressureConst.Cells.Add(this.cellBackPressureConstPrompt);
            this.rowBackPressureConst.Cells.Add(this.cellBackPressureConstLabel);
            this.rowBackPressureConst.Cells.Add(this.cellBackPressureConstValue);
            this.rowBackPressureConst.Cells.Add(this.cellBackPressureConstUnit);
            this.rowBackPressureConst.Height = 21;
            this.rowBackPressureConst.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellBackPressureConstPrompt
            // 
            this.cellBackPressureConstPrompt.CanBeCurrent = false;
            this.cellBackPressureConstPrompt.ReadOnly = true;
            this.cellBackPressureConstPrompt.Value = "Back pressure, const";
            this.cellBackPressureConstPrompt.Initialize("column1");
            // 
            // cellBackPressureConstLabel
            // 
            this.cellBackPressureConstLabel.CanBeCurrent = false;
            this.cellBackPressureConstLabel.Value = "p2,const";
            this.cellBackPressureConstLabel.Initialize("column2");
            this.cellBackPressureConstValue.Initialize("column3");
            this.cellBackPressureConstUnit.Initialize("column4");
            // 
            // rowVarSupImpBackPressure
            // 
            this.rowVarSupImpBackPressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Prompt);
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Symbol);
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Value);
            this.rowVarSupImpBackPressure.Cells.Add(this.cellVarSupImpBackPressure_Unit);
            this.rowVarSupImpBackPressure.MinHeight = 21;
            this.rowVarSupImpBackPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellVarSupImpBackPressure_Prompt
            // 
            this.cellVarSupImpBackPressure_Prompt.CanBeCurrent = false;
            this.cellVarSupImpBackPressure_Prompt.ReadOnly = true;
            this.cellVarSupImpBackPressure_Prompt.Value = "superimposed variable backpressure";
            this.cellVarSupImpBackPressure_Prompt.Initialize("column1");
            // 
            // cellVarSupImpBackPressure_Symbol
            // 
            this.cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
            this.cellVarSupImpBackPressure_Symbol.Initialize("column2");
            this.cellVarSupImpBackPressure_Value.Initialize("column3");
            this.cellVarSupImpBackPressure_Unit.Initialize("column4");
            // 
            // rowBackPressureVar
            // 
            this.rowBackPressureVar.BackColor = System.Drawing.SystemColors.Window;
            this.rowBackPressureVar.Cells.Add(this.cellBackPressureBuiltup_Prompt);
            this.rowBackPressureVar.Cells.Add(this.cellBackPressureBuiltup_Label);
            this.rowBackPressureVar.Cells.Add(this.cellBackPressureBuiltup_Value);
            this.rowBackPressureVar.Cells.Add(this.cellBackPressureBuiltup_Unit);
            this.rowBackPressureVar.Height = 21;
            this.rowBackPressureVar.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellBackPressureBuiltup_Prompt
            // 
            this.cellBackPressureBuiltup_Prompt.CanBeCurrent = false;
            this.cellBackPressureBuiltup_Prompt.ReadOnly = true;
            this.cellBackPressureBuiltup_Prompt.Value = "Back pressure, builtup";
            this.cellBackPressureBuiltup_Prompt.Initialize("column1");
            // 
            // cellBackPressureBuiltup_Label
            // 
            this.cellBackPressureBuiltup_Label.CanBeCurrent = false;
            this.cellBackPressureBuiltup_Label.Value = "p2,var";
            this.cellBackPressureBuiltup_Label.Initialize("column2");
            this.cellBackPressureBuiltup_Value.Initialize("column3");
            this.cellBackPressureBuiltup_Unit.Initialize("column4");
            // 
            // rowOverpressure
            // 
            this.rowOverpressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowOverpressure.Cells.Add(this.cellOverPressurePrompt);
            this.rowOverpressure.Cells.Add(this.cellOverPressureLabel);
            this.rowOverpressure.Cells.Add(this.cellOverPressureValue);
            this.rowOverpressure.Cells.Add(this.cellOverPressureUnit);
            this.rowOverpressure.Height = 21;
            this.rowOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellOverPressurePrompt
            // 
            this.cellOverPressurePrompt.CanBeCurrent = false;
            this.cellOverPressurePrompt.ReadOnly = true;
            this.cellOverPressurePrompt.Value = "Overpressure";
            this.cellOverPressurePrompt.Initialize("column1");
            // 
            // cellOverPressureLabel
            // 
            this.cellOverPressureLabel.CanBeCurrent = false;
            this.cellOverPressureLabel.Value = "dp";
            this.cellOverPressureLabel.Initialize("column2");
            this.cellOverPressureValue.Initialize("column3");
            this.cellOverPressureUnit.Initialize("column4");
            // 
            // rowTemperature
            // 
            this.rowTemperature.BackColor = System.Drawing.SystemColors.Window;
            this.rowTemperature.Cells.Add(this.cellTemperaturePrompt);
            this.rowTemperature.Cells.Add(this.cellTemperatureLabel);
            this.rowTemperature.Cells.Add(this.cellTemperatureValue);
            this.rowTemperature.Cells.Add(this.cellTemperatureUnit);
            this.rowTemperature.Height = 21;
            this.rowTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
            this.cellTemperatureValue.Initialize("column3");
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
            this.rowMassFlow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
            this.cellMassFlowValue.Initialize("column3");
            this.cellMassFlowUnit.Initialize("column4");
            // 
            // rowVolumeFlowServ
            // 
            this.rowVolumeFlowServ.BackColor = System.Drawing.SystemColors.Window;
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServPrompt);
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServLabel);
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServValue);
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServUnit);
            this.rowVolumeFlowServ.Height = 21;
            this.rowVolumeFlowServ.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellVolumeFlowServPrompt
            // 
            this.cellVolumeFlowServPrompt.CanBeCurrent = false;
            this.cellVolumeFlowServPrompt.ReadOnly = true;
            this.cellVolumeFlowServPrompt.Value = "Required volumeflow (service condition)";
            this.cellVolumeFlowServPrompt.Initialize("column1");
            // 
            // cellVolumeFlowServLabel
            // 
            this.cellVolumeFlowServLabel.CanBeCurrent = false;
            this.cellVolumeFlowServLabel.Value = "Qsc,ab";
            this.cellVolumeFlowServLabel.Initialize("column2");
            this.cellVolumeFlowServValue.Initialize("column3");
            this.cellVolumeFlowServUnit.Initialize("column4");
            // 
            // rowVolumeFlowStd
            // 
            this.rowVolumeFlowStd.BackColor = System.Drawing.SystemColors.Window;
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdPrompt);
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdLabel);
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdValue);
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdUnit);
            this.rowVolumeFlowStd.Height = 21;
            this.rowVolumeFlowStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellVolumeFlowStdPrompt
            // 
            this.cellVolumeFlowStdPrompt.CanBeCurrent = false;
            this.cellVolumeFlowStdPrompt.ReadOnly = true;
            this.cellVolumeFlowStdPrompt.Value = "Required volumeflow (normal condition)";
            this.cellVolumeFlowStdPrompt.Initialize("column1");
            // 
            // cellVolumeFlowStdLabel
            // 
            this.cellVolumeFlowStdLabel.CanBeCurrent = false;
            this.cellVolumeFlowStdLabel.Value = "Qnc,ab";
            this.cellVolumeFlowStdLabel.Initialize("column2");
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
            this.rowOperatingTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
            this.cellOperatingTemperatureLabel.Initialize("column2");
            this.cellOperatingTemperatureValue.Initialize("column3");
            this.cellOperatingTemperatureUnit.Initialize("column4");
            // 
            // CtlServCondAPI520BaseGrid
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridInternal);
            this.MinimumSize = new System.Drawing.Size(450, 110);
            this.Name = "CtlServCondAPI520BaseGrid";
            this.Size = new System.Drawing.Size(450, 188);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressureConst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressureVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowServ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// The grid has four columns, initialized as column1 to column4: prompt, symbol label,
        /// value and unit. Every ValueRow below has one cell for each column, in that order.
        /// </summary>
        private GridControl gridInternal;
        /// <summary>
        /// The column header row is hidden with zero height, so the grid shows no column titles.
        /// </summary>
        private ColumnManagerRow columnManagerRow1;
        /// <summary>
        /// The data row template has zero height and is read only. All visible rows are footer rows
        /// holding fixed cells, not bound data rows.
        /// </summary>
        private DataRow dataRowTemplate1;
        private ValueRow rowSetPressure;
        private Column colPrompt;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private DataCell celldataRowTemplate1column1;
        private ValueCell cellTemperaturePrompt;
        private ValueCell cellOverPressurePrompt;
        private ValueCell cellSetPressurePrompt;
        private Column colLabel;
        private ColumnManagerCell cellcolumnManagerRow1column2;
        private DataCell celldataRowTemplate1column2;
        private ValueCell cellTemperatureLabel;
        private ValueCell cellOverPressureLabel;
        private ValueCell cellSetPressureLabel;
        private Column colValue;
        private ColumnManagerCell cellcolumnManagerRow1column3;
        private DataCell celldataRowTemplate1column3;
        /// <summary>
        /// This cell's ReadOnly flag is changed at run time: PopulateData clears it and the
        /// saturated steam case sets it.
        /// </summary>
        private ValueCell cellTemperatureValue;
        private ValueCell cellOverPressureValue;
        private ValueCell cellSetPressureValue;
        private Column colUnit;
        private ColumnManagerCell cellcolumnManagerRow1column4;
        private DataCell celldataRowTemplate1column4;
        private ValueCell cellTemperatureUnit;
        private ValueCell cellOverPressureUnit;
        private ValueCell cellSetPressureUnit;
        private ValueRow rowOverpressure;
        private ValueRow rowTemperature;
        private ValueRow rowMassFlow;
        private ValueCell cellMassFlowPrompt;
        private ValueCell cellMassFlowLabel;
        private ValueCell cellMassFlowUnit;
        private ValueCell cellMassFlowValue;
        private ValueRow rowVolumeFlowServ;
        private ValueCell cellVolumeFlowServPrompt;
        private ValueCell cellVolumeFlowServLabel;
        private ValueCell cellVolumeFlowServValue;
        private ValueCell cellVolumeFlowServUnit;
        /// <summary>
        /// Appears only when PopulateData leaves it visible: for Gas, and for Liquid, which hides
        /// no rows.
        /// </summary>
        private ValueRow rowVolumeFlowStd;
        private ValueCell cellVolumeFlowStdPrompt;
        private ValueCell cellVolumeFlowStdLabel;
        private ValueCell cellVolumeFlowStdValue;
        private ValueCell cellVolumeFlowStdUnit;
        private ValueRow rowBackPressureConst;
        private ValueCell cellBackPressureConstPrompt;
        private ValueCell cellBackPressureConstLabel;
        private ValueCell cellBackPressureConstValue;
        private ValueCell cellBackPressureConstUnit;
        private ValueRow rowBackPressureVar;
        private ValueCell cellBackPressureBuiltup_Prompt;
        private ValueCell cellBackPressureBuiltup_Label;
        private ValueCell cellBackPressureBuiltup_Value;
        private ValueCell cellBackPressureBuiltup_Unit;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion
        /// <summary>
        /// Footer order sets the on-screen order: MAWP, set pressure, constant, superimposed and
        /// built-up back pressure, overpressure, temperature, operating temperature, mass flow,
        /// service volume flow, then normal-condition volume flow.
        /// </summary>
        private ValueRow rowMAWP;
        private ValueCell cellMAWPPrompt;
        private ValueCell cellMAWPLabel;
        /// <summary>
        /// CustomFocus skips this MAWP value cell and places the current cell on set pressure.
        /// </summary>
        private ValueCell cellMAWPValue;
        private ValueCell cellMAWPUnit;
        /// <summary>
        /// This row and rowOperatingTemperature set MinHeight, while the other value rows set a
        /// fixed Height of 21.
        /// </summary>
        private ValueRow rowVarSupImpBackPressure;
        private ValueCell cellVarSupImpBackPressure_Prompt;
        private ValueCell cellVarSupImpBackPressure_Symbol;
        /// <summary>
        /// Registered in PopulateData with a SuperimposedBackPressureRule that is built there for
        /// every medium.
        /// </summary>
        private ValueCell cellVarSupImpBackPressure_Value;
        private ValueCell cellVarSupImpBackPressure_Unit;
        /// <summary>
        /// Visible only when the wizard data has CDTP selected. Its value cell reuses
        /// ruleTemperature, so it is unchecked for saturated steam and for Liquid.
        /// </summary>
        private ValueRow rowOperatingTemperature;
        private ValueCell cellOperatingTemperaturePrompt;
        private ValueCell cellOperatingTemperatureLabel;
        private ValueCell cellOperatingTemperatureValue;
        private ValueCell cellOperatingTemperatureUnit;

    }
}
