/*
 * Runs the wizard grid where the user enters a sizing's service conditions: pressures,
 * temperatures and required flows, each in a footer row made of prompt, symbol, value and unit
 * cells. PopulateData takes the wizard data and picks validation rules and row visibility from the
 * selected medium type. It then registers value and unit cell pairs with a unit controller against
 * quantities of the sizing's ServiceCondition and fills in the prompt and symbol texts. It also
 * subscribes to the medium's Changed event, so the standard volume flow prompt and unit combo
 * follow the configured volume flow standard. UnBindData removes that subscription, unregisters
 * value cells and drops the controller. PopulateData must run before Medium_Changed or
 * UpdateVolumeFlowStdPrompt, because both read the stored wizard data without a null check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Service condition grid for the wizard. Each row pairs a prompt, a symbol, a value cell and a
    /// unit cell. The unit controller binds each value and unit pair to a ServiceCondition quantity
    /// and its validation rule.
    /// </summary>
    public class CtlServCondADA2BaseGrid : CtlWithProcessWizardData
    {
        /// <summary>
        /// Holds the bindings between value and unit cells and quantities. It is null in the
        /// designer, after UnBindData, and until PopulateData recreates it.
        /// </summary>
        private XceedGridUnitController _uc = null;
        private ColumnManagerRow columnManagerRow1;

        // Fields
        private Container components = null;
        /// <summary>
        /// These template cells belong to dataRowTemplate1, which is hidden. Every visible row of
        /// the grid is a footer row added in InitializeComponent.
        /// </summary>
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column2;
        private DataCell celldataRowTemplate1column3;
        private DataCell celldataRowTemplate1column4;
        private DataRow dataRowTemplate1;
        /// <summary>
        /// Set by PopulateData and read by Medium_Changed and UpdateVolumeFlowStdPrompt. UnBindData
        /// detaches from it but does not clear it.
        /// </summary>
        private Wiz000WizardData _wizardData;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private ColumnManagerCell cellcolumnManagerRow1column2;
        private ColumnManagerCell cellcolumnManagerRow1column3;
        private ColumnManagerCell cellcolumnManagerRow1column4;
        /// <summary>
        /// Each quantity has four cells in column order: prompt, label (the symbol), value and
        /// unit. The value and unit pair is what gets registered with the controller.
        /// </summary>
        private ValueCell cellMAWPLabel;
        private ValueCell cellMAWPPrompt;
        private ValueCell cellMAWPUnit;
        private ValueCell cellMAWPValue;
        private ValueCell cellMassFlowLabel;
        private ValueCell cellMassFlowPrompt;
        private ValueCell cellMassFlowUnit;
        private ValueCell cellMassFlowValue;
        private ValueCell cellOverPressureLabel;
        private ValueCell cellOverPressurePrompt;
        private ValueCell cellOverPressureUnit;
        private ValueCell cellOverPressureValue;
        private ValueCell cellBackPressureLabel;
        private ValueCell cellBackPressurePrompt;
        private ValueCell cellBackPressureUnit;
        private ValueCell cellBackPressureValue;
        private ValueCell cellSetPressureLabel;
        private ValueCell cellSetPressurePrompt;
        private ValueCell cellSetPressureUnit;
        private ValueCell cellSetPressureValue;
        private ValueCell cellTemperatureLabel;
        private ValueCell cellTemperaturePrompt;
        private ValueCell cellTemperatureUnit;
        private ValueCell cellTemperatureValue;
        private ValueCell cellOperatingTemperatureLabel;
        private ValueCell cellOperatingTemperaturePrompt;
        private ValueCell cellOperatingTemperatureUnit;
        private ValueCell cellOperatingTemperatureValue;
        private ValueCell cellVolumeFlowServLabel;
        private ValueCell cellVolumeFlowServPrompt;
        private ValueCell cellVolumeFlowServUnit;
        private ValueCell cellVolumeFlowServValue;
        private ValueCell cellVolumeFlowStdLabel;
        private ValueCell cellVolumeFlowStdPrompt;
        private ValueCell cellVolumeFlowStdUnit;
        private ValueCell cellVolumeFlowStdValue;
        private Column colLabel;
        private Column colPrompt;
        private Column colUnit;
        private Column colValue;
        private GridControl gridInternal;
        /// <summary>
        /// rowVarSupImpBackPressure is declared further down with its cells.
        /// </summary>
        private ValueRow rowBackPressure;
        private ValueRow rowMassFlow;
        private ValueRow rowMAWP;
        private ValueRow rowOverpressure;
        private ValueRow rowSetPressure;
        private ValueRow rowTemperature;
        private ValueRow rowOperatingTemperature;
        private ValueRow rowVolumeFlowServ;
        private ValueRow rowVolumeFlowStd;

        public CtlServCondADA2BaseGrid()
        {
            // Runs before InitializeComponent, so it comes before any grid object is created.
            Utils.RegisterXceedComponents();
            InitializeComponent();

            // No unit controller is created in the designer. PopulateData creates it later if it
            // is still missing.
            if (!Core.Utils.IsComponentInDesignMode(this))
            {
                _uc = new XceedGridUnitController();
            }
        }
        #region IModuleCustomControl Member

        /// <summary>
        /// Chooses per-medium rules and row visibility, binds all value cells and fills the prompt
        /// and symbol texts. It also subscribes to medium changes. Null data, or data that is not
        /// Wiz000WizardData, leaves the grid unbound.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            if (wizardData == null)
            {
                return;
            }
            // The as cast yields null for any other IWizardData type, and the next check then
            // returns without binding.
            _wizardData = wizardData as Wiz000WizardData;

            if (_wizardData == null)
            {
                return;
            }

            // UnBindData sets the controller to null, so a page shown again after unbinding needs
            // a new one here.
            if (_uc == null)
            {
                _uc = new XceedGridUnitController();
            }

            // These defaults are restored on every PopulateData call because the same control is
            // reused across media. The switch below only makes cells read-only or hides rows, so
            // without this reset a state left by water or gas would persist after switching to
            // liquid.
            cellTemperatureValue.ReadOnly = false;
            rowMassFlow.Visible = true;
            rowVolumeFlowStd.Visible = true;
            rowVolumeFlowServ.Visible = true;
            // The operating temperature row appears only when CDTP is selected. Its visibility
            // decides below whether its cell is registered at all.
            rowOperatingTemperature.Visible = _wizardData.IsCDTPSelected;

            // Each rule stays null unless the medium case assigns it. A null rule is still passed
            // to Register as is.
            Rule ruleMAWP = null;
            Rule rulePressureSet = null;
            Rule ruleBackPressure = null;
            Rule ruleOverPressure = null;
            Rule ruleTemperature = null;
            Rule ruleMass = null;
            Rule ruleVolume = null;
            Rule ruleStdVolume = null;

            // The same ServiceCondition instance is passed to several rule constructors and
            // supplies every registered quantity.
            ServiceCondition sc = _wizardData.Sizing.ServiceCondition;

            // There is no default case, so any medium type not listed here leaves all eight rules
            // null and keeps the rows at their reset visibility.
            switch (_wizardData.SelectedMediumType)
            {
                // Liquid is the only case that creates a standard volume flow rule and keeps the
                // standard volume flow row visible.
                case MediumType.Liquid:
                    ruleMAWP = new MAWPRule();
                    rulePressureSet = new SetPressureRule();
                    ruleBackPressure = new ConstantBackPressureRule(sc);
                    ruleOverPressure = new OverpressureRule();
                    ruleTemperature = new GeneralTemperatureRule();
                    ruleMass = new MassFlowRule(_wizardData.Sizing);
                    ruleVolume = new VolumeFlowRule();
                    ruleStdVolume = new StandardVolumeFlowRule();
                    break;

                case MediumType.Gas:
                    ruleMAWP = new MAWPRule();
                    rulePressureSet = new SetPressureRule();
                    ruleBackPressure = new ConstantBackPressureRule(sc);
                    ruleOverPressure = new OverpressureRule();
                    ruleTemperature = new GeneralTemperatureRule();
                    ruleMass = new MassFlowRule(_wizardData.Sizing);
                    ruleVolume = new VolumeFlowRule();
                    // Gas, water and superheated steam hide the standard volume flow row. Only
                    // liquid creates a standard volume flow rule.
                    rowVolumeFlowStd.Visible = false;
                    break;

                // Water gets no temperature rule, and the cell is made read-only instead. The
                // value is still registered so it can be shown.
                case MediumType.IAPWSIF97Water:
                    ruleMAWP = new MAWPRule();
                    // Water and superheated steam validate the set pressure with the IAPWSIF97
                    // pressure rule, which takes the service condition, instead of
                    // SetPressureRule.
                    rulePressureSet = new IAPWSIF97SteamFullPressureRule(sc);
                    ruleBackPressure = new ConstantBackPressureRule(sc);
                    ruleOverPressure = new OverpressureRule();
                    //---------------------------------------------------
                    // no temperature is selectable on water
                    //---------------------------------------------------
                    ruleMass = new MassFlowRule(_wizardData.Sizing);
                    ruleVolume = new VolumeFlowRule();
                    cellTemperatureValue.ReadOnly = true;
                    rowVolumeFlowStd.Visible = false;
                    break;

                // Saturated steam assigns no rule at all. The cells are still registered below
                // with null rules, and the rows stay visible.
                case MediumType.SaturatedSteam:
                    break;

                case MediumType.SuperheatedSteam:
                    ruleMAWP = new MAWPRule();
                    rulePressureSet = new IAPWSIF97SteamFullPressureRule(sc);
                    ruleBackPressure = new ConstantBackPressureRule(sc);
                    ruleOverPressure = new OverpressureRule();
                    // Superheated steam is the only medium whose temperature rule depends on the
                    // service condition and the sizing.
                    ruleTemperature = new IAPWSIF97SuperheatedSteamTemperatureRule(sc, _wizardData.Sizing);
                    ruleMass = new MassFlowRule(_wizardData.Sizing);
                    ruleVolume = new VolumeFlowRule();
                    rowVolumeFlowStd.Visible = false;
                    break;
            }

            // Registration happens for hidden rows too. For gas, for example, the standard volume
            // flow cells are registered with a null rule.
            _uc.Register(cellMAWPValue, cellMAWPUnit, sc.MAWP, ruleMAWP);
            _uc.Register(cellSetPressureValue, cellSetPressureUnit, sc.SetPressure, rulePressureSet);
            _uc.Register(cellBackPressureValue, cellBackPressureUnit, sc.BackPressureConstant, ruleBackPressure);
            // The superimposed variable back pressure row gets its own rule for every medium,
            // built here rather than in the switch.
            _uc.Register(cellVarSupImpBackPressure_Value, cellVarSupImpBackPressure_Unit, sc.BackPressureSupImpVariable, new SuperimposedBackPressureRule(sc));
            _uc.Register(cellOverPressureValue, cellOverPressureUnit, sc.Overpressure, ruleOverPressure);
            _uc.Register(cellTemperatureValue, cellTemperatureUnit, sc.Temperature, ruleTemperature);
            // This reads the visibility set from IsCDTPSelected above, so the cell is registered
            // only when CDTP is selected.
            if (rowOperatingTemperature.Visible)
            {
                // The operating temperature shares the temperature rule chosen for the medium. For
                // water that rule is null.
                _uc.Register(cellOperatingTemperatureValue, cellOperatingTemperatureUnit, sc.OperatingTemperature, ruleTemperature);
            }
            // Mass flow and service volume flow rows are always visible after the reset, whatever
            // the medium.
            _uc.Register(cellMassFlowValue, cellMassFlowUnit, sc.RequiredMassFlow, ruleMass);
            _uc.Register(cellVolumeFlowServValue, cellVolumeFlowServUnit, sc.RequiredVolumeFlow, ruleVolume);
            _uc.Register(cellVolumeFlowStdValue, cellVolumeFlowStdUnit, sc.RequiredStandardVolumeFlow, ruleStdVolume);

            // Grid height is computed after the medium-dependent rows are shown or hidden.
            Utils.SetActualGridHeight(gridInternal);

            // Each call fills a row's prompt and symbol cells for one designation number. The
            // operating temperature texts are filled even while that row is hidden.
            Utils.GetSymbolDesignationText(DesignationNumbers.MAWP, null, cellMAWPPrompt, cellMAWPLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.SetPressure, null, cellSetPressurePrompt, cellSetPressureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.BackPressureConstant, null, cellBackPressurePrompt, cellBackPressureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.BackPressureSupimposedVariable, null, cellVarSupImpBackPressure_Prompt, cellVarSupImpBackPressure_Symbol, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.Overpressure, null, cellOverPressurePrompt, cellOverPressureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.Temperature, null, cellTemperaturePrompt, cellTemperatureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.OperatingTemperature, null, cellOperatingTemperaturePrompt, cellOperatingTemperatureLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.MassFlow, null, cellMassFlowPrompt, cellMassFlowLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.VolumeFlowService, null, cellVolumeFlowServPrompt, cellVolumeFlowServLabel, _wizardData.Sizing);
            Utils.GetSymbolDesignationText(DesignationNumbers.VolumeFlowStandard, null, cellVolumeFlowStdPrompt, cellVolumeFlowStdLabel, _wizardData.Sizing);
            // This sets the prompt even when Medium_Changed below skips its update because the
            // standard id has not changed.
            UpdateVolumeFlowStdPrompt();

            // It is computed again because the designation texts and the standard prompt can
            // change cell contents after the first sizing.
            Utils.SetActualGridHeight(gridInternal);

            //----------------------------------------------------------
            // We have to listen to the medium changed event to
            // change the prompt of the standard volumeflow row!
            //
            // !!! unregister is important, otherwise each time you 
            // select that control again an event is registered and
            // in the end its called several times!!!
            //----------------------------------------------------------
            _wizardData.Sizing.Medium.Changed -= Medium_Changed;
            _wizardData.Sizing.Medium.Changed += Medium_Changed;

            // Called once directly so the prompt and unit combo match the current standard.
            // Because _selectedVolumeFlowStandard starts at -1, this first call updates the prompt
            // whenever the standard id is anything other than -1.
            Medium_Changed(null, EventArgs.Empty);
        }

        /// <summary>
        /// Detaches from the medium before the cells are unregistered. The controller is dropped so
        /// the next PopulateData builds a fresh one.
        /// </summary>
        public override void UnBindData()
        {
            // Each link in the chain is checked because UnBindData can run before PopulateData
            // stored any wizard data.
            if (_wizardData != null && _wizardData.Sizing != null && _wizardData.Sizing.Medium != null)
            {
                // Removing the handler here pairs with the remove-then-add in PopulateData, so a
                // later PopulateData starts with exactly one subscription.
                _wizardData.Sizing.Medium.Changed -= Medium_Changed;
            }

            if (_uc != null)
            {
                // Cells are unregistered by their value cell alone, and the unit cell of each pair
                // is found through it.
                _uc.UnRegisterByValueCell(cellMAWPValue);
                _uc.UnRegisterByValueCell(cellSetPressureValue);
                _uc.UnRegisterByValueCell(cellBackPressureValue);
                _uc.UnRegisterByValueCell(cellOverPressureValue);
                _uc.UnRegisterByValueCell(cellTemperatureValue);
                _uc.UnRegisterByValueCell(cellMassFlowValue);
                _uc.UnRegisterByValueCell(cellVolumeFlowServValue);
                _uc.UnRegisterByValueCell(cellVolumeFlowStdValue);
                // Dropping the controller here makes the next PopulateData build a new one instead
                // of reusing stale registrations.
                _uc = null;
            }
        }

        /// <summary>
        /// Focus starts on the set pressure value cell rather than MAWP.
        /// </summary>
        public override void CustomFocus()
        {
            // The grid becomes the active control first, so the current cell it then receives is
            // where keyboard input goes.
            base.ActiveControl = gridInternal;
            gridInternal.CurrentCell = this.cellSetPressureValue;
        }

        #endregion

        #region Override



        /// <summary>
        /// -1 means no standard has been applied yet, so the first Medium_Changed call performs an
        /// update.
        /// </summary>
        private int _selectedVolumeFlowStandard = -1;
        /// <summary>
        /// Empty means the base prompt has not been captured yet.
        /// </summary>
        private string _volumeFlowPrompt = string.Empty;

        #endregion

        #region gridControl1 events

        /// <summary>
        /// Wired to the grid's Resize event in InitializeComponent.
        /// </summary>
        private void gridControl1_Resize(object sender, EventArgs e)
        {
            // Column widths are recomputed whenever the grid is resized.
            Utils.ResizeGridColumns(gridInternal, 0);
        }

        #endregion

        #region Medium event handler

        /// <summary>
        /// The sender is ignored, which lets PopulateData call this directly with null. The update
        /// is keyed only on the standard id, so other medium changes leave the prompt alone.
        /// </summary>
        private void Medium_Changed(object sender, EventArgs e)
        {
            // update prompt because of new selected volumeflow standard!
            if (_selectedVolumeFlowStandard != _wizardData.Sizing.Configuration.VolumeFlowStandardId)
            {
                // Example: the field starts at -1 and the configured id is 3, so the prompt
                // updates and 3 is stored. A later change with id 3 skips the update, and a change
                // to id 5 updates again.
                _selectedVolumeFlowStandard = _wizardData.Sizing.Configuration.VolumeFlowStandardId;
                UpdateVolumeFlowStdPrompt();
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Rebuilds the standard volume flow unit combo and the prompt suffix from the currently
        /// configured volume flow standard. It needs _wizardData to be set.
        /// </summary>
        public void UpdateVolumeFlowStdPrompt()
        {
            // The designer prompt text is captured only once. Each update then rebuilds the text
            // from this base, so repeated calls replace the standard suffix instead of appending
            // another one.
            if (_volumeFlowPrompt == string.Empty)
            {
                // The designer gives this prompt a string value, and this is the first value read.
                // A second call with the base captured still builds base plus two spaces plus one
                // suffix, never a doubled suffix.
                _volumeFlowPrompt = cellVolumeFlowStdPrompt.Value.ToString();
            }

            // Enum.Parse throws if the standard's Unit string is not a StandardVolumeFlowUnit
            // member name. The name match is case-sensitive.
            var comboUnit = (StandardVolumeFlowUnit)Enum.Parse(typeof(StandardVolumeFlowUnit), _wizardData.Sizing.Configuration.CurrentVolumeFlowStandard.Unit);
            // The parsed enum value is wrapped in EnumInfo, and its string form is the unit text
            // handed to the combo setup.
            var comboUnitEnumInfo = new EnumInfo(comboUnit, typeof(StandardVolumeFlowUnit));
            var unit = comboUnitEnumInfo.ToString();
            Utils.SetupGridCellCombo(cellVolumeFlowStdUnit, unit);
            // The suffix shows the reference pressure and temperature of the standard after two
            // spaces.
            cellVolumeFlowStdPrompt.Value = _volumeFlowPrompt + "  " + Core.Utils.GetStandardPressureTemperature(_wizardData.Sizing.Configuration.CurrentVolumeFlowStandard, _wizardData.Sizing);
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container when there is one, then lets the base control release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Auto - generated

        /// <summary>
        /// These cells form the superimposed variable back pressure row. They are created in
        /// InitializeComponent and registered in PopulateData, but UnBindData does not unregister
        /// them.
        /// </summary>
        private ValueCell cellVarSupImpBackPressure_Value;
        private ValueRow rowVarSupImpBackPressure;
        private ValueCell cellVarSupImpBackPressure_Prompt;
        private ValueCell cellVarSupImpBackPressure_Symbol;
        private ValueCell cellVarSupImpBackPressure_Unit;

        #region private void InitializeComponent()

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
            this.rowOperatingTemperature = new Xceed.Grid.ValueRow();
            this.cellOperatingTemperaturePrompt = new Xceed.Grid.ValueCell();
            this.cellOperatingTemperatureLabel = new Xceed.Grid.ValueCell();
            this.cellOperatingTemperatureValue = new Xceed.Grid.ValueCell();
            this.cellOperatingTemperatureUnit = new Xceed.Grid.ValueCell();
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
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowServ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStd)).BeginInit();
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
            this.gridInternal.FixedColumnSplitter.Width = 0;
            this.gridInternal.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridInternal.FooterRows.Add(this.rowMAWP);
            this.gridInternal.FooterRows.Add(this.rowSetPressure);
            this.gridInternal.FooterRows.Add(this.rowBackPressure);
            this.gridInternal.FooterRows.Add(this.rowVarSupImpBackPressure);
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
            this.gridInternal.ScrollBars = Xceed.Grid.GridScrollBars.Both;            
            this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(448, 253);
            this.gridInternal.TabIndex = 0;
            this.gridInternal.Resize += new System.EventHandler(this.gridControl1_Resize);
            // 
            // colPrompt
            // 
            this.colPrompt.CanBeGrouped = false;
            this.colPrompt.CanBeSorted = false;
            this.colPrompt.ReadOnly = false;
            this.colPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.colPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colPrompt.VisibleIndex = 0;
            this.colPrompt.Width = 199;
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
            this.rowMAWP.CanBeSelected = true;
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
            // 
            // cellMAWPValue
            // 
            this.cellMAWPValue.ClipPartialLine = true;
            this.cellMAWPValue.Initialize("column3");
            // 
            // cellMAWPUnit
            // 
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
            this.rowBackPressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellBackPressurePrompt
            // 
            this.cellBackPressurePrompt.CanBeCurrent = false;
            this.cellBackPressurePrompt.ReadOnly = true;
            this.cellBackPressurePrompt.Value = "Back pressure";
            this.cellBackPressurePrompt.Initialize("column1");
            // 
            // cellBackPressureLabel
            // 
            this.cellBackPressureLabel.CanBeCurrent = false;
            this.cellBackPressureLabel.Value = "pa";
            this.cellBackPressureLabel.Initialize("column2");
            // 
            // cellBackPressureValue
            // 
            this.cellBackPressureValue.Initialize("column3");
            // 
            // cellBackPressureUnit
            // 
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
            this.rowOverpressure.CanBeSelected = true;
            this.rowOverpressure.Cells.Add(this.cellOverPressurePrompt);
            this.rowOverpressure.Cells.Add(this.cellOverPressureLabel);
            this.rowOverpressure.Cells.Add(this.cellOverPressureValue);
            this.rowOverpressure.Cells.Add(this.cellOverPressureUnit);
            this.rowOverpressure.ClipPartialLine = false;
            this.rowOverpressure.FitHeightToEditors = true;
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
            this.rowTemperature.CanBeSelected = true;
            this.rowTemperature.Cells.Add(this.cellTemperaturePrompt);
            this.rowTemperature.Cells.Add(this.cellTemperatureLabel);
            this.rowTemperature.Cells.Add(this.cellTemperatureValue);
            this.rowTemperature.Cells.Add(this.cellTemperatureUnit);
            this.rowTemperature.ClipPartialLine = false;
            this.rowTemperature.FitHeightToEditors = true;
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
            // 
            // cellTemperatureValue
            // 
            this.cellTemperatureValue.Initialize("column3");
            // 
            // cellTemperatureUnit
            // 
            this.cellTemperatureUnit.Initialize("column4");
            // 
            // rowOperatingTemperature
            // 
            this.rowOperatingTemperature.BackColor = System.Drawing.SystemColors.Window;
            this.rowOperatingTemperature.CanBeSelected = true;
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperaturePrompt);
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureLabel);
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureValue);
            this.rowOperatingTemperature.Cells.Add(this.cellOperatingTemperatureUnit);
            this.rowOperatingTemperature.ClipPartialLine = false;
            this.rowOperatingTemperature.FitHeightToEditors = true;
            this.rowOperatingTemperature.MinHeight = 21;
            this.rowOperatingTemperature.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.rowOperatingTemperature.Visible = false;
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
            this.rowVolumeFlowServ.CanBeSelected = true;
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServPrompt);
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServLabel);
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServValue);
            this.rowVolumeFlowServ.Cells.Add(this.cellVolumeFlowServUnit);
            this.rowVolumeFlowServ.ClipPartialLine = false;
            this.rowVolumeFlowServ.FitHeightToEditors = true;
            this.rowVolumeFlowServ.Height = 21;
            this.rowVolumeFlowServ.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellVolumeFlowServPrompt
            // 
            this.cellVolumeFlowServPrompt.CanBeCurrent = false;
            this.cellVolumeFlowServPrompt.ClipPartialLine = false;
            this.cellVolumeFlowServPrompt.ReadOnly = true;
            this.cellVolumeFlowServPrompt.Value = "Required volumeflow (service condition)";
            this.cellVolumeFlowServPrompt.Initialize("column1");
            // 
            // cellVolumeFlowServLabel
            // 
            this.cellVolumeFlowServLabel.CanBeCurrent = false;
            this.cellVolumeFlowServLabel.Value = "qvb,ab";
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
            this.rowVolumeFlowStd.CanBeSelected = true;
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdPrompt);
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdLabel);
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdValue);
            this.rowVolumeFlowStd.Cells.Add(this.cellVolumeFlowStdUnit);
            this.rowVolumeFlowStd.ClipPartialLine = false;
            this.rowVolumeFlowStd.FitHeightToEditors = true;
            this.rowVolumeFlowStd.Height = 21;
            this.rowVolumeFlowStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellVolumeFlowStdPrompt
            // 
            this.cellVolumeFlowStdPrompt.CanBeCurrent = false;
            this.cellVolumeFlowStdPrompt.ReadOnly = true;
            this.cellVolumeFlowStdPrompt.Value = "Required volumeflow (standard condition)";
            this.cellVolumeFlowStdPrompt.Initialize("column1");
            // 
            // cellVolumeFlowStdLabel
            // 
            this.cellVolumeFlowStdLabel.CanBeCurrent = false;
            this.cellVolumeFlowStdLabel.Value = "qvm,ab";
            this.cellVolumeFlowStdLabel.Initialize("column2");
            // 
            // cellVolumeFlowStdValue
            // 
            this.cellVolumeFlowStdValue.Initialize("column3");
            // 
            // cellVolumeFlowStdUnit
            // 
            this.cellVolumeFlowStdUnit.Initialize("column4");
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.gridInternal);
            this.MinimumSize = new System.Drawing.Size(450, 100);
            this.Name = "CtlServCondADA2BaseGrid";
            this.Size = new System.Drawing.Size(448, 253);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMAWP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVarSupImpBackPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowServ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVolumeFlowStd)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #endregion
    }
}
