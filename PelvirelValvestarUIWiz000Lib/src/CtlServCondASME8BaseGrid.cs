/*
 * A WinForms user control for the ASME VIII service-condition step of a wizard, showing a
 * four-column grid (prompt, symbol, value, unit) whose visible rows are footer rows for pressures,
 * temperatures and flows. PopulateData takes the wizard data and chooses validation rules by
 * medium type. It shows or hides rows, registers each value/unit cell pair with a unit controller
 * against the sizing's service-condition values, and fills prompts and symbols from designations.
 * It also subscribes to the medium's Changed event so the standard volume flow prompt and unit
 * list follow the configured volume flow standard. UnBindData detaches that handler, unregisters
 * cells and drops the controller, so PopulateData has to run again before the grid is bound.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;

  using Pelvirel.Valvestar.Core.DAL.Designations;
  using Pelvirel.Valvestar.Core;
  using Utils = Pelvirel.Valvestar.UI.Utils;

  using Pelvirel.Valvestar.Core.Units;
  using Pelvirel.Valvestar.Rules;
  using Pelvirel.Valvestar.UI.Components;
  using Pelvirel.Valvestar.UI.Wizard;

using Xceed.Grid;
  using Xceed.Validation;
  using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;

  /// <summary>
  /// Constains the prompts and the fields to setup the service condition
  /// </summary>
  public class CtlServCondASME8BaseGrid : CtlWithProcessWizardData
  {
    #region member variables

    /// <summary>
    /// Links each value cell to its unit cell, a service-condition value and a rule. It is created
    /// in the constructor outside design mode, set to null by UnBindData and recreated by
    /// PopulateData when missing.
    /// </summary>
    private XceedGridUnitController _uc = null;

    /// <summary>
    /// Set by PopulateData from its argument; if the argument is not a Wiz000WizardData this stays
    /// null and PopulateData returns before touching the grid.
    /// </summary>
    private Wiz000WizardData _wizardData = null;
    /// <summary>
    /// Holds every row; the data row template and the column manager row are hidden, so only the
    /// footer rows added in InitializeComponent are seen.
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
    private Xceed.Grid.ValueCell cellSetPressurePrompt;
    private Xceed.Grid.Column colLabel;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
    private Xceed.Grid.DataCell celldataRowTemplate1column2;
    private Xceed.Grid.ValueCell cellTemperatureLabel;
    private Xceed.Grid.ValueCell cellOverPressureLabel;
    private Xceed.Grid.ValueCell cellSetPressureLabel;
    private Xceed.Grid.Column colValue;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
    private Xceed.Grid.DataCell celldataRowTemplate1column3;
    private Xceed.Grid.ValueCell cellTemperatureValue;
    private Xceed.Grid.ValueCell cellOverPressureValue;
    private Xceed.Grid.ValueCell cellSetPressureValue;
    private Xceed.Grid.Column colUnit;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
    private Xceed.Grid.DataCell celldataRowTemplate1column4;
    private Xceed.Grid.ValueCell cellTemperatureUnit;
    private Xceed.Grid.ValueCell cellOverPressureUnit;
    private Xceed.Grid.ValueCell cellSetPressureUnit;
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
    private Xceed.Grid.ValueRow rowVolumeFlowStd;
    private Xceed.Grid.ValueCell cellVolumeFlowStdPrompt;
    private Xceed.Grid.ValueCell cellVolumeFlowStdLabel;
    private Xceed.Grid.ValueCell cellVolumeFlowStdValue;
    private Xceed.Grid.ValueCell cellVolumeFlowStdUnit;
    private Xceed.Grid.ValueRow rowBackPressureConst;
    private Xceed.Grid.ValueCell cellBackPressureConstPrompt;
    private Xceed.Grid.ValueCell cellBackPressureConstLabel;
    private Xceed.Grid.ValueCell cellBackPressureConstValue;
    private Xceed.Grid.ValueCell cellBackPressureConstUnit;
    private Xceed.Grid.ValueRow rowBackPressureVar;
    private Xceed.Grid.ValueCell cellBackPressureVarPrompt;
    private Xceed.Grid.ValueCell cellBackPressureVarLabel;
    private Xceed.Grid.ValueCell cellBackPressureBuiltup_Value;
    private Xceed.Grid.ValueCell cellBackPressureBuiltup_Unit;
    private System.ComponentModel.Container components = null;
    private Xceed.Grid.ValueRow rowMAWP;
    private Xceed.Grid.ValueCell cellMAWPPrompt;
    private Xceed.Grid.ValueCell cellMAWPLabel;
    private Xceed.Grid.ValueCell cellMAWPValue;
    private Xceed.Grid.ValueCell cellMAWPUnit;
    private Xceed.Grid.ValueRow rowVarSupImpBackPressure;
    private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Prompt;
    private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Symbol;
    private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Value;
    private Xceed.Grid.ValueCell cellVarSupImpBackPressure_Unit;
    private Xceed.Grid.ValueRow rowOperatingTemperature;
    private Xceed.Grid.ValueCell cellOperatingTemperaturePrompt;
    private Xceed.Grid.ValueCell cellOperatingTemperatureLabel;
    private Xceed.Grid.ValueCell cellOperatingTemperatureValue;
    private Xceed.Grid.ValueCell cellOperatingTemperatureUnit;

    /// <summary>
    /// Last VolumeFlowStandardId seen by Medium_Changed; starting at -1, the first call refreshes
    /// the prompt unless the configured id is itself -1.
    /// </summary>
    private int _selectedVolumeFlowStandard = -1;
    /// <summary>
    /// Base text of the standard volume flow prompt, captured once so each update appends to the
    /// base and not to earlier output: with base P, a first update gives "P  X" and a second gives
    /// "P  Y", not "P  X  Y".
    /// </summary>
    private string _volumeFlowPrompt = string.Empty;

    #endregion 


    #region c't

    /// <summary>
    /// Default CTL
    /// </summary>
    public CtlServCondASME8BaseGrid()
		{
      // Runs before InitializeComponent so the Xceed components are registered by the time the
      // grid objects are built.
      Utils.RegisterXceedComponents(); 

      InitializeComponent();
      ///
      /// Setup the Bindings
      ///
      if (Pelvirel.Valvestar.Core.Utils.IsComponentInDesignMode(this) == false)
      {
        // In the designer no controller is made; PopulateData creates one on demand if this was
        // skipped or UnBindData cleared it.
        _uc = new XceedGridUnitController();
      }
    }
    #endregion

    #region Base Ctl Methods

    /// <summary>
    /// Binds the grid to the wizard's ASME VIII service condition; it can run again after
    /// UnBindData or after the medium type changes.
    /// </summary>
    public override void PopulateData(IWizardData wizardData)
    {

      _wizardData = wizardData as Wiz000WizardData;

      if (_wizardData == null)
        return;

      if (_uc == null)
        _uc = new XceedGridUnitController();

      // Reset on every bind because the saturated steam case makes the temperature read-only;
      // without this the cell would stay locked after switching to another medium.
      cellTemperatureValue.ReadOnly = false;

      // The three flow rows start visible; the gas and steam cases below hide the standard volume
      // flow row again.
      rowMassFlow.Visible = true;
      rowVolumeFlowStd.Visible = true;
      rowVolumeFlowServ.Visible = true;


      // Visibility here also decides further down whether the operating temperature cell is
      // registered at all.
      rowOperatingTemperature.Visible = _wizardData.IsCDTPSelected;


      // Any rule the switch does not assign stays null when registered: Liquid and unknown types
      // get no rules, saturated steam has no temperature rule, and only wetted steam gets a
      // standard volume flow rule.
      Rule rlMAWP = null;
      Rule rlSetPressure = null;
      Rule rlBackPressureConst = null;
      Rule rlBackPressureVar = null;
      Rule rlOverPressure = null;
      Rule rlTemperature = null;
      Rule rlMassFlow = null;
      Rule rlVolumeFlow = null;
      Rule rlStdVolumeFlow = null;

      // A direct cast, so a service condition of another type throws InvalidCastException here
      // before any cell is bound.
      ServiceConditionASMEVIII ServCond =
        (ServiceConditionASMEVIII)_wizardData.Sizing.ServiceCondition;

      switch (_wizardData.SelectedMediumType)
      {
        // The only case that assigns all nine rules and keeps the standard volume flow row
        // visible.
        case MediumType.WettedSteam:

          rlMAWP = new MAWPRule();
          rlSetPressure = new SetPressureRule();
          rlBackPressureConst = new ConstantBackPressureRule(ServCond);
          rlBackPressureVar = new VariableBackPressureRule(ServCond);
          rlOverPressure = new OverpressureRule();
          rlTemperature = new GeneralTemperatureRule();
          rlMassFlow = new MassFlowRule(_wizardData.Sizing);
          rlVolumeFlow = new VolumeFlowRule();
          rlStdVolumeFlow = new StandardVolumeFlowRule();
          break;

        case MediumType.Gas:

          rlMAWP = new MAWPRule();
          rlSetPressure = new SetPressureRule();
          rlBackPressureConst = new ConstantBackPressureRule(ServCond);
          rlBackPressureVar = new VariableBackPressureRule(ServCond);
          rlOverPressure = new OverpressureRule();
          rlTemperature = new GeneralTemperatureRule();
          rlMassFlow = new MassFlowRule(_wizardData.Sizing);
          rlVolumeFlow = new VolumeFlowRule(); 
  
          rowVolumeFlowStd.Visible = false;

          break;
        // Saturated steam gets a set pressure rule built on the service condition, a read-only
        // temperature cell and no temperature rule.
        case MediumType.SaturatedSteam:
          rlMAWP = new MAWPRule();
          rlSetPressure = new ASMEVIIISaturatedSteamFullPressureRule(ServCond);
          rlBackPressureConst = new ConstantBackPressureRule(ServCond);
          rlBackPressureVar = new VariableBackPressureRule(ServCond);
          rlOverPressure = new OverpressureRule();
          rlMassFlow = new MassFlowRule(_wizardData.Sizing);
          rlVolumeFlow = new VolumeFlowRule();
          
          cellTemperatureValue.ReadOnly = true;
          rowVolumeFlowStd.Visible = false;

          break;

        case MediumType.SuperheatedSteam:

          rlMAWP = new MAWPRule();
          rlSetPressure = new ASMEVIIISuperheatedSteamFullPressureRule(ServCond);
          rlBackPressureConst = new ConstantBackPressureRule(ServCond);
          rlBackPressureVar = new VariableBackPressureRule(ServCond);
          rlOverPressure = new OverpressureRule();
          rlTemperature = new ASMEVIIISuperheatedSteamTemperatureRule(ServCond, _wizardData.Sizing);
          rlMassFlow = new MassFlowRule(_wizardData.Sizing);
          rlVolumeFlow = new VolumeFlowRule();

          rowVolumeFlowStd.Visible = false;

          break;

        // Liquid falls through to default: no rules are chosen and the row visibility set above is
        // kept.
        case MediumType.Liquid:


        default:
          break;
      }

      //
      // Setup the Cell bindings
      //
      _uc.Register(cellMAWPValue, cellMAWPUnit, ServCond.MAWP, rlMAWP);
      // Each Register call ties a value cell and its unit cell to one service-condition quantity
      // and its rule (possibly null).
      _uc.Register(cellSetPressureValue, cellSetPressureUnit, ServCond.SetPressure, rlSetPressure);
      _uc.Register(cellBackPressureConstValue, cellBackPressureConstUnit, ServCond.BackPressureConstant, rlBackPressureConst);
      // The superimposed back pressure rule is built here for every medium type rather than in the
      // switch.
      _uc.Register(cellVarSupImpBackPressure_Value, cellVarSupImpBackPressure_Unit, ServCond.BackPressureSupImpVariable, new SuperimposedBackPressureRule(ServCond));
      _uc.Register(cellBackPressureBuiltup_Value, cellBackPressureBuiltup_Unit, ServCond.BackPressureBuiltUp, rlBackPressureVar);
      _uc.Register(cellOverPressureValue, cellOverPressureUnit, ServCond.Overpressure, rlOverPressure);
      _uc.Register(cellTemperatureValue, cellTemperatureUnit, ServCond.Temperature, rlTemperature);
      
      if(rowOperatingTemperature.Visible)
      {
        // The operating temperature shares the rule instance used for the main temperature.
        _uc.Register(cellOperatingTemperatureValue, cellOperatingTemperatureUnit, ServCond.OperatingTemperature, rlTemperature);
      }
      
      _uc.Register(cellMassFlowValue, cellMassFlowUnit, ServCond.RequiredMassFlow, rlMassFlow);
      _uc.Register(cellVolumeFlowServValue, cellVolumeFlowServUnit, ServCond.RequiredVolumeFlow, rlVolumeFlow);
      _uc.Register(cellVolumeFlowStdValue, cellVolumeFlowStdUnit, ServCond.RequiredStandardVolumeFlow, rlStdVolumeFlow);

      // Grid height is recomputed after the visibility changes; it is done again after the prompts
      // are rewritten.
      Utils.SetActualGridHeight(this.gridInternal);

      //
      // setup designations
      //
      Utils.GetSymbolDesignationText(DesignationNumbers.MAWP, null, cellMAWPPrompt, cellMAWPLabel, _wizardData.Sizing);
      // Each call takes a designation number and the sizing and is given the row's prompt and
      // symbol cells.
      Utils.GetSymbolDesignationText(DesignationNumbers.PRESSURE_SET, null, cellSetPressurePrompt, cellSetPressureLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.BACK_PRESSURE_CONTANT, null, cellBackPressureConstPrompt, cellBackPressureConstLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.VAR_SUPIMP_BACK_PRESSURE, null, cellVarSupImpBackPressure_Prompt, cellVarSupImpBackPressure_Symbol, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.VAR_BUILTUP_BACK_PRESSURE, null, cellBackPressureVarPrompt, cellBackPressureVarLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.OVERPRESSURE, null, cellOverPressurePrompt, cellOverPressureLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.FUNCTIONAL_TEMPERATURE, null, cellTemperaturePrompt, cellTemperatureLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.OPERATING_TEMPERATURE, null, cellOperatingTemperaturePrompt, cellOperatingTemperatureLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.REQUIRED_MASSFLOW, null, cellMassFlowPrompt, cellMassFlowLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.REQUIRED_VOLUMEFLOW_SERVICE, null, cellVolumeFlowServPrompt, cellVolumeFlowServLabel, _wizardData.Sizing);
      Utils.GetSymbolDesignationText(DesignationNumbers.REQUIRED_VOLUMEFLOW_STANDARD, null, cellVolumeFlowStdPrompt, cellVolumeFlowStdLabel, _wizardData.Sizing);

      // Runs after the designation texts are set, so on the first call the captured base prompt is
      // the designation text and not the designer default.
      this.UpdateVolumeFlowStdPrompt();


      Utils.SetActualGridHeight(this.gridInternal);

      // setup callback so that the prompts are updated when the volume flow standard has been changed by the user
      _wizardData.Sizing.Medium.Changed -= new EventHandler(Medium_Changed);
      // Removing first keeps a single subscription when PopulateData runs more than once; a new
      // delegate of the same target and method removes the earlier one.
      _wizardData.Sizing.Medium.Changed += new EventHandler(Medium_Changed);
      // Called once directly to sync the cached standard id; on the first bind this refreshes the
      // prompt a second time, which the stored base prompt keeps from stacking.
      this.Medium_Changed(null, EventArgs.Empty);


    }

    /// <summary>
    /// Undoes PopulateData: detaches the medium handler, unregisters value cells and clears the
    /// controller.
    /// </summary>
    public override void UnBindData()
    {
      // unregister callback for updating the volume flow standard prompts
      if (_wizardData != null && _wizardData.Sizing != null && _wizardData.Sizing.Medium != null)
      {
        // Guarded because UnBindData may run before any successful PopulateData, when the wizard
        // data, sizing or medium can be null.
        _wizardData.Sizing.Medium.Changed -= new EventHandler(Medium_Changed);
      }

      // unregister rules
      if (_uc != null)
      {
        // Unregisters by value cell; the nine cells listed here are the ones released on unbind.
        _uc.UnRegisterByValueCell(cellMAWPValue);
        _uc.UnRegisterByValueCell(cellSetPressureValue);
        _uc.UnRegisterByValueCell(cellBackPressureConstValue);
        _uc.UnRegisterByValueCell(cellBackPressureBuiltup_Value);
        _uc.UnRegisterByValueCell(cellOverPressureValue);
        _uc.UnRegisterByValueCell(cellTemperatureValue);
        _uc.UnRegisterByValueCell(cellMassFlowValue);
        _uc.UnRegisterByValueCell(cellVolumeFlowServValue);
        _uc.UnRegisterByValueCell(cellVolumeFlowStdValue);
        // UnBindData clears the controller, and PopulateData creates a new one when it binds
        // again.
        _uc = null;
      }
    }

    /// <summary>
    /// Gives the grid input focus and puts the caret on the set pressure value.
    /// </summary>
    public override void CustomFocus()
    {
      this.ActiveControl = gridInternal;
      gridInternal.CurrentCell = cellSetPressureValue;
    }

    #endregion

    #region private methods

    /// <summary>
    /// called when medium has been changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Medium_Changed(object sender, System.EventArgs e)
    {
      // Reacts only when the configured volume flow standard id differs from the cached one; other
      // medium changes leave the prompt alone. It reads _wizardData without a check, so it relies
      // on PopulateData having set it.
      if (_selectedVolumeFlowStandard != _wizardData.Sizing.Configuration.VolumeFlowStandardId)
      {
        _selectedVolumeFlowStandard = _wizardData.Sizing.Configuration.VolumeFlowStandardId;
        UpdateVolumeFlowStdPrompt();
      }
    }

    #endregion


    #region util

    /// <summary>
    /// resize the columns so that all can be seen from left to right
    /// </summary>
    private void gridControl1_Resize(object sender, EventArgs e)
    {
      // Runs on every grid resize, refitting the columns to the new width.
      Utils.ResizeGridColumns(gridInternal, 0);
    }


    /// <summary>
    /// updates the volume flow standard prompts (volume flow, volume standard)
    /// </summary>
    public void UpdateVolumeFlowStdPrompt()
    {
      // An empty field means the base prompt has not been captured yet; the cell's current value
      // is taken as the base.
      if (_volumeFlowPrompt == string.Empty)
      {
        _volumeFlowPrompt = cellVolumeFlowStdPrompt.Value.ToString();
      }

      // Set the listbox content for the volumeflow standard unit combo box in accordance to the selected volume flow standard
      StandardVolumeFlowUnit unit = (StandardVolumeFlowUnit)Enum.Parse(typeof(StandardVolumeFlowUnit),
        _wizardData.Sizing.Configuration.CurrentVolumeFlowStandard.Unit);

      // The unit string of the current standard was parsed above; Enum.Parse throws
      // ArgumentException if that string names no StandardVolumeFlowUnit member.
      EnumInfo enumInfo = new EnumInfo(unit, typeof(StandardVolumeFlowUnit));
      // This text is handed to SetupGridCellCombo as the list content of the standard volume flow
      // unit combo.
      string s = enumInfo.ToString();

      // update the unit combos accordingly
      Utils.SetupGridCellCombo(cellVolumeFlowStdUnit, s);

      // Update cellVolumeFlowStdPrompt
      cellVolumeFlowStdPrompt.Value = _volumeFlowPrompt + "  " + Pelvirel.Valvestar.Core.Utils.GetStandardPressureTemperature(_wizardData.Sizing.Configuration.CurrentVolumeFlowStandard, _wizardData.Sizing);
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only managed components are disposed here, and only on an explicit Dispose call, not from
      // a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Builds the grid; the order of FooterRows.Add calls is the on-screen row order, with
    /// operating temperature directly after temperature. The column widths add up to 520 while the
    /// grid starts at 428 wide.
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
      this.cellBackPressureVarPrompt = new Xceed.Grid.ValueCell();
      this.cellBackPressureVarLabel = new Xceed.Grid.ValueCell();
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
      this.gridInternal.MinimumSize = new System.Drawing.Size(100, 100);
      this.gridInternal.Name = "gridInternal";
      this.gridInternal.RowSelectorPane.Visible = false;
      this.gridInternal.RowSelectorPane.Width = 11;
      this.gridInternal.SingleClickEdit = true;
      this.gridInternal.Size = new System.Drawing.Size(428, 227);
      this.gridInternal.TabIndex = 0;
      this.gridInternal.Resize += new System.EventHandler(this.gridControl1_Resize);
      // 
      // colPrompt
      // 
      this.colPrompt.CanBeSorted = false;
      this.colPrompt.ReadOnly = false;
      this.colPrompt.SortDirection = Xceed.Grid.SortDirection.None;
      this.colPrompt.VisibleIndex = 0;
      this.colPrompt.Width = 310;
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
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
      this.dataRowTemplate1.Height = 21;
      this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
      // rowMAWP
      // 
      this.rowMAWP.BackColor = System.Drawing.SystemColors.Window;
      this.rowMAWP.Cells.Add(this.cellMAWPPrompt);
      this.rowMAWP.Cells.Add(this.cellMAWPLabel);
      this.rowMAWP.Cells.Add(this.cellMAWPValue);
      this.rowMAWP.Cells.Add(this.cellMAWPUnit);
      this.rowMAWP.Height = 21;
      // 
      // cellMAWPPrompt
      // 
      this.cellMAWPPrompt.CanBeCurrent = false;
      this.cellMAWPPrompt.ClipPartialLine = false;
      this.cellMAWPPrompt.ReadOnly = true;
      this.cellMAWPPrompt.Value = "Maximum allowable working pressure";
      this.cellMAWPPrompt.Initialize("column1");
      // 
      // cellMAWPLabel
      // 
      this.cellMAWPLabel.CanBeCurrent = false;
      this.cellMAWPLabel.ReadOnly = true;
      this.cellMAWPLabel.Initialize("column2");
      // 
      // cellMAWPValue
      // 
      this.cellMAWPValue.Initialize("column3");
      // 
      // cellMAWPUnit
      // 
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
      // 
      // cellSetPressureValue
      // 
      this.cellSetPressureValue.Initialize("column3");
      // 
      // cellSetPressureUnit
      // 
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
      // 
      // cellBackPressureConstValue
      // 
      this.cellBackPressureConstValue.Initialize("column3");
      // 
      // cellBackPressureConstUnit
      // 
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
      this.cellVarSupImpBackPressure_Prompt.Initialize("column1");
      // 
      // cellVarSupImpBackPressure_Symbol
      // 
      this.cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
      this.cellVarSupImpBackPressure_Symbol.Initialize("column2");
      // 
      // cellVarSupImpBackPressure_Value
      // 
      this.cellVarSupImpBackPressure_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellVarSupImpBackPressure_Value.Initialize("column3");
      // 
      // cellVarSupImpBackPressure_Unit
      // 
      this.cellVarSupImpBackPressure_Unit.Initialize("column4");
      // 
      // rowBackPressureVar
      // 
      this.rowBackPressureVar.BackColor = System.Drawing.SystemColors.Window;
      this.rowBackPressureVar.Cells.Add(this.cellBackPressureVarPrompt);
      this.rowBackPressureVar.Cells.Add(this.cellBackPressureVarLabel);
      this.rowBackPressureVar.Cells.Add(this.cellBackPressureBuiltup_Value);
      this.rowBackPressureVar.Cells.Add(this.cellBackPressureBuiltup_Unit);
      this.rowBackPressureVar.Height = 21;
      this.rowBackPressureVar.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
      // 
      // cellBackPressureVarPrompt
      // 
      this.cellBackPressureVarPrompt.CanBeCurrent = false;
      this.cellBackPressureVarPrompt.ReadOnly = true;
      this.cellBackPressureVarPrompt.Value = "Back pressure, builtup";
      this.cellBackPressureVarPrompt.Initialize("column1");
      // 
      // cellBackPressureVarLabel
      // 
      this.cellBackPressureVarLabel.CanBeCurrent = false;
      this.cellBackPressureVarLabel.Value = "p2,var";
      this.cellBackPressureVarLabel.Initialize("column2");
      // 
      // cellBackPressureBuiltup_Value
      // 
      this.cellBackPressureBuiltup_Value.Initialize("column3");
      // 
      // cellBackPressureBuiltup_Unit
      // 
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
      this.cellOverPressurePrompt.CanBeCurrent = true;
      this.cellOverPressurePrompt.ReadOnly = false;
      this.cellOverPressurePrompt.Value = "Overpressure";
      this.cellOverPressurePrompt.Initialize("column1");
      // 
      // cellOverPressureLabel
      // 
      this.cellOverPressureLabel.CanBeCurrent = false;
      this.cellOverPressureLabel.Value = "dp";
      this.cellOverPressureLabel.Initialize("column2");
      // 
      // cellOverPressureValue
      // 
      this.cellOverPressureValue.Initialize("column3");
      // 
      // cellOverPressureUnit
      // 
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
      this.cellTemperatureLabel.ValidationError += new Xceed.Grid.CellValidationErrorEventHandler(this.cellTemperatureLabel_ValidationError);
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
      // 
      // cellMassFlowValue
      // 
      this.cellMassFlowValue.Initialize("column3");
      // 
      // cellMassFlowUnit
      // 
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
      // 
      // cellVolumeFlowServValue
      // 
      this.cellVolumeFlowServValue.Initialize("column3");
      // 
      // cellVolumeFlowServUnit
      // 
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
      // 
      // cellVolumeFlowStdValue
      // 
      this.cellVolumeFlowStdValue.Initialize("column3");
      // 
      // cellVolumeFlowStdUnit
      // 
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
      // 
      // cellOperatingTemperatureValue
      // 
      this.cellOperatingTemperatureValue.Initialize("column3");
      // 
      // cellOperatingTemperatureUnit
      // 
      this.cellOperatingTemperatureUnit.Initialize("column4");
      // 
      // CtlServCondASME8BaseGrid
      // 
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.gridInternal);
      this.MinimumSize = new System.Drawing.Size(430, 150);
      this.Name = "CtlServCondASME8BaseGrid";
      this.Size = new System.Drawing.Size(428, 227);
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
    #endregion

    /// <summary>
    /// Wired to the temperature symbol cell's ValidationError event; the handler takes no action.
    /// </summary>
    private void cellTemperatureLabel_ValidationError(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
    {

    }
    #endregion
  }
}
