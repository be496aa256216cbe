/*
 * Shows and edits the gas service conditions of a sizing in a five-column Xceed grid made of
 * fifteen fixed header rows, most of which hold one quantity each. Once the host sets Sizing and
 * calls Update, PopulateForm does the work in a fixed order. It pairs each value cell and unit
 * cell with a quantity and a rule through the unit controller, then fills line numbers,
 * designations and symbols from designation numbers. It then attaches comments, shows or hides the
 * operating temperature and rupture disk rows, and sets the parent's height to fit. The Load
 * handler builds the volume flow standard combo from the configuration, and choosing an entry
 * there stores its id, raises a medium change and resets the standard volume flow unit.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.UI.Components;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Implements ISizingView so a host can push a Sizing in and request refreshes; every quantity
    /// is a header ValueRow created in InitializeComponent rather than a data-bound row.
    /// </summary>
    public class UserControlSizingServiceConditionGas : UserControl, ISizingView
    {
        #region Declarations

        /// <summary>
        /// Null until the Sizing property is set. Update and Load do nothing while it is null.
        /// </summary>
        private Sizing _currentSizing;

        /// <summary>
        /// Created once in the constructor and handed to the rupture disk helper, so both register
        /// cells on the same instance; PopulateForm registers thirteen value/unit pairs on it on
        /// every Update.
        /// </summary>
        private readonly XceedGridUnitController _uc;

        /// <summary>
        /// PopulateForm registers one line-number cell per designation number on it, then calls
        /// UpdateSizing once all thirteen are registered.
        /// </summary>
        private readonly CommentsController _cc = new CommentsController();

        /// <summary>
        /// Only used when the sizing's standard is API520 or ASMEVIII; otherwise the rupture disk
        /// row is hidden and this helper is not called.
        /// </summary>
        private readonly RaptureDiskUtils _raptureDiskController;

        /// <summary>
        /// Docked to fill the control; its HeaderRows count feeds the parent height in PopulateForm
        /// and its Resize event rescales the columns.
        /// </summary>
        private GridControl gridControlServiceCondition;
        /// <summary>
        /// Cells attach to columns through the field name given to Initialize, not the order they
        /// are added to a row; display order comes from VisibleIndex: column2 line number (0),
        /// column3 designation (1), column1 symbol (2), column4 value (3), column5 units (4).
        /// </summary>
        private Column column3;
        private Column column4;
        private Column column5;
        private Column column1;
        private DataRow dataRow1;
        private DataCell celldataRow1Fieldname;
        private DataCell celldataRow1Fieldvalue;
        private DataCell celldataRow1column5;
        private DataCell celldataRow1column1;
        private ValueRow valueRow6;
        private ValueCell cellLabelP0;
        private ValueCell cellValueSetpressure;
        private ValueCell cellUnitSetpressure;
        private ValueCell cellvalueRow6column1;
        private ValueRow valueRow13;
        private ValueCell cellvalueRow13Fieldname;
        private ValueCell cellValueConstantBackpressure;
        private ValueCell cellUnitConstantBackpressure;
        private ValueCell cellvalueRow13column1;
        private ValueRow valueRow1;
        private ValueCell cellBuiltUpBackpressure_Prompt;
        private ValueCell cellBuiltUpBackpressure_Value;
        private ValueCell cellBuiltUpBackpressure_Unit;
        private ValueCell cellBuiltUpBackpressure_Symbol;
        private ValueRow valueRow5;
        private ValueCell cellvalueRow10Fieldname;
        private ValueCell cellValueSuperimpBackpressure;
        private ValueCell cellUnitSuperimpBackpressure;
        private ValueCell cellvalueRow5column1;
        private ValueRow valueRow7;
        private ValueCell cellLabelOverpressure;
        private ValueCell cellValueOverpressure;
        private ValueCell cellUnitOverpressure;
        private ValueCell cellvalueRow7column1;
        /// <summary>
        /// Both the prompt and value cells of this row are read-only in the designer; PopulateForm
        /// unlocks the value cell only in super user mode.
        /// </summary>
        private ValueRow rowEnvironPressure;
        private ValueCell cellvalueRow2Fieldname;
        private ValueCell cellValueEnvironPressure;
        private ValueCell cellUnitEnvironPressure;
        private ValueCell cellvalueRow2column1;
        private ValueRow valueRow14;
        private ValueCell cellvalueRow14Fieldname;
        private ValueCell cellValueTemperature;
        private ValueCell cellUnitTemperature;
        private ValueCell cellvalueRow14column1;
        private ValueRow valueRow8;
        private ValueCell cellLabelFlow;
        private ValueCell cellValueReqMassflow;
        private ValueCell cellUnitReqMassflow;
        private ValueCell cellvalueRow8column1;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3Fieldname;
        private ValueCell cellValueVolumeflowWork;
        private ValueCell cellUnitVolumeflowWork;
        private ValueCell cellvalueRow3column1;
        private ValueRow valueRow4;
        private ValueCell cellNameVolumeflowStd;
        private ValueCell cellValueVolumeflowStd;
        private ValueCell cellUnitVolumeflowStd;
        private ValueCell cellvalueRow4column1;
        private ValueRow valueRow9;
        private ValueCell cellvalueRow9Fieldname;
        private ValueCell cellValueMaxPressure;
        private ValueCell cellUnitMaxPressure;
        private ValueCell cellvalueRow9column1;
        private Column column2;
        private DataCell celldataRow1column2;
        private ValueCell cellvalueRow9column2;
        private ValueCell cellvalueRow6column2;
        private ValueCell cellvalueRow13column2;
        private ValueCell cellBuiltUpBackpressure_LineNo;
        private ValueCell cellvalueRow5column2;
        private ValueCell cellvalueRow7column2;
        private ValueCell cellvalueRow2column2;
        private ValueCell cellvalueRow14column2;
        private ValueCell cellvalueRow8column2;
        private ValueCell cellvalueRow3column2;
        private ValueCell cellvalueRow4column2;
        private GroupByRow groupByRow1;
        /// <summary>
        /// Holds the volume flow standard selector: a prompt, an empty cell that cannot be current,
        /// and the selector cell in the units column.
        /// </summary>
        private ValueRow valueRow10;
        private ValueCell cellTextVolumeStandard;
        private ValueCell cellVolume;
        /// <summary>
        /// The only cell in its row that can be current; Load replaces its editor with a combo of
        /// the configuration's standards.
        /// </summary>
        private ValueCell cellVolumeFlowStandard_Value;
        private ValueCell cellvalueRow10column1;
        private ValueCell cellvalueRow10column2;
        /// <summary>
        /// Its Height of 22 also serves as the per-row height when PopulateForm computes the parent
        /// height.
        /// </summary>
        private ValueRow rowRaptureDisk;
        private ValueCell cellRaptureDesignation;
        private ValueCell cellRaptureValue;
        /// <summary>
        /// Initialized on column5, so the check cell sits under the Units heading even though it
        /// was added third to its row.
        /// </summary>
        private ValueCell cellRaptureCheck;
        private ValueCell cellRaptureSymbol;
        private ValueCell cellRaptureNumber;
        /// <summary>
        /// Uses MinHeight instead of Height, so this row may grow beyond 22 pixels.
        /// </summary>
        private ValueRow rowVarSupImpBackPressure;
        private ValueCell cellVarSupImpBackPressure_Prompt;
        private ValueCell cellVarSupImpBackPressure_Value;
        private ValueCell cellVarSupImpBackPressure_Unit;
        private ValueCell cellVarSupImpBackPressure_Symbol;
        private ValueCell cellVarSupImpBackPressure_LineNo;
        /// <summary>
        /// Also uses MinHeight; PopulateForm shows it only when CD/TP calculation is selected.
        /// </summary>
        private ValueRow rowOperatingTemperature;
        private ValueCell cellOperatingTemperature_Prompt;
        private ValueCell cellOperatingTemperature_Value;
        private ValueCell cellOperatingTemperature_Unit;
        private ValueCell cellOperatingTemperature_Symbol;
        private ValueCell cellOperatingTemperature_LineNo;

        private System.ComponentModel.Container components = null;

        #endregion

        #region Construction / Destruction

        public UserControlSizingServiceConditionGas()
        {
            InitializeComponent();

            // Must be created before the helper below, which receives it; InitializeComponent has
            // already created the five rupture cells passed along with it.
            _uc = new XceedGridUnitController();

            // The rupture disk cells are given to the helper in number, designation, symbol,
            // value, check order. This is not the order in which they were added to the row.
            _raptureDiskController = new RaptureDiskUtils(_uc, cellRaptureNumber, cellRaptureDesignation,
                cellRaptureSymbol, cellRaptureValue, cellRaptureCheck);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in the shown code this branch does
            // not run and only the base class disposes the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout in one batch: the grid and every row are put into BeginInit before
        /// setup and EndInit after it, with layout suspended in between. Labels and symbols set
        /// here are defaults that PopulateForm may overwrite from resources and designation texts.
        /// </summary>
        private void InitializeComponent()
        {
            gridControlServiceCondition = new GridControl();
            column3 = new Column();
            column4 = new Column();
            column5 = new Column();
            column1 = new Column();
            column2 = new Column();
            dataRow1 = new DataRow();
            celldataRow1Fieldname = new DataCell();
            celldataRow1Fieldvalue = new DataCell();
            celldataRow1column5 = new DataCell();
            celldataRow1column1 = new DataCell();
            celldataRow1column2 = new DataCell();
            groupByRow1 = new GroupByRow();
            valueRow9 = new ValueRow();
            cellvalueRow9Fieldname = new ValueCell();
            cellValueMaxPressure = new ValueCell();
            cellUnitMaxPressure = new ValueCell();
            cellvalueRow9column1 = new ValueCell();
            cellvalueRow9column2 = new ValueCell();
            valueRow6 = new ValueRow();
            cellLabelP0 = new ValueCell();
            cellValueSetpressure = new ValueCell();
            cellUnitSetpressure = new ValueCell();
            cellvalueRow6column1 = new ValueCell();
            cellvalueRow6column2 = new ValueCell();
            valueRow13 = new ValueRow();
            cellvalueRow13Fieldname = new ValueCell();
            cellValueConstantBackpressure = new ValueCell();
            cellUnitConstantBackpressure = new ValueCell();
            cellvalueRow13column1 = new ValueCell();
            cellvalueRow13column2 = new ValueCell();
            rowVarSupImpBackPressure = new ValueRow();
            cellVarSupImpBackPressure_Prompt = new ValueCell();
            cellVarSupImpBackPressure_Value = new ValueCell();
            cellVarSupImpBackPressure_Unit = new ValueCell();
            cellVarSupImpBackPressure_Symbol = new ValueCell();
            cellVarSupImpBackPressure_LineNo = new ValueCell();
            valueRow1 = new ValueRow();
            cellBuiltUpBackpressure_Prompt = new ValueCell();
            cellBuiltUpBackpressure_Value = new ValueCell();
            cellBuiltUpBackpressure_Unit = new ValueCell();
            cellBuiltUpBackpressure_Symbol = new ValueCell();
            cellBuiltUpBackpressure_LineNo = new ValueCell();
            valueRow5 = new ValueRow();
            cellvalueRow10Fieldname = new ValueCell();
            cellValueSuperimpBackpressure = new ValueCell();
            cellUnitSuperimpBackpressure = new ValueCell();
            cellvalueRow5column1 = new ValueCell();
            cellvalueRow5column2 = new ValueCell();
            valueRow7 = new ValueRow();
            cellLabelOverpressure = new ValueCell();
            cellValueOverpressure = new ValueCell();
            cellUnitOverpressure = new ValueCell();
            cellvalueRow7column1 = new ValueCell();
            cellvalueRow7column2 = new ValueCell();
            rowEnvironPressure = new ValueRow();
            cellvalueRow2Fieldname = new ValueCell();
            cellValueEnvironPressure = new ValueCell();
            cellUnitEnvironPressure = new ValueCell();
            cellvalueRow2column1 = new ValueCell();
            cellvalueRow2column2 = new ValueCell();
            valueRow14 = new ValueRow();
            cellvalueRow14Fieldname = new ValueCell();
            cellValueTemperature = new ValueCell();
            cellUnitTemperature = new ValueCell();
            cellvalueRow14column1 = new ValueCell();
            cellvalueRow14column2 = new ValueCell();
            rowOperatingTemperature = new ValueRow();
            cellOperatingTemperature_Prompt = new ValueCell();
            cellOperatingTemperature_Value = new ValueCell();
            cellOperatingTemperature_Unit = new ValueCell();
            cellOperatingTemperature_Symbol = new ValueCell();
            cellOperatingTemperature_LineNo = new ValueCell();
            valueRow8 = new ValueRow();
            cellLabelFlow = new ValueCell();
            cellValueReqMassflow = new ValueCell();
            cellUnitReqMassflow = new ValueCell();
            cellvalueRow8column1 = new ValueCell();
            cellvalueRow8column2 = new ValueCell();
            valueRow3 = new ValueRow();
            cellvalueRow3Fieldname = new ValueCell();
            cellValueVolumeflowWork = new ValueCell();
            cellUnitVolumeflowWork = new ValueCell();
            cellvalueRow3column1 = new ValueCell();
            cellvalueRow3column2 = new ValueCell();
            valueRow4 = new ValueRow();
            cellNameVolumeflowStd = new ValueCell();
            cellValueVolumeflowStd = new ValueCell();
            cellUnitVolumeflowStd = new ValueCell();
            cellvalueRow4column1 = new ValueCell();
            cellvalueRow4column2 = new ValueCell();
            valueRow10 = new ValueRow();
            cellTextVolumeStandard = new ValueCell();
            cellVolume = new ValueCell();
            cellVolumeFlowStandard_Value = new ValueCell();
            cellvalueRow10column1 = new ValueCell();
            cellvalueRow10column2 = new ValueCell();
            rowRaptureDisk = new ValueRow();
            cellRaptureDesignation = new ValueCell();
            cellRaptureValue = new ValueCell();
            cellRaptureCheck = new ValueCell();
            cellRaptureSymbol = new ValueCell();
            cellRaptureNumber = new ValueCell();
            ((System.ComponentModel.ISupportInitialize)(gridControlServiceCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowVarSupImpBackPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowEnvironPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowOperatingTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowRaptureDisk)).BeginInit();
            SuspendLayout();
            //
            // gridControlServiceCondition
            //
            gridControlServiceCondition.BorderStyle = BorderStyle.None;
            gridControlServiceCondition.Columns.Add(column3);
            gridControlServiceCondition.Columns.Add(column4);
            gridControlServiceCondition.Columns.Add(column5);
            gridControlServiceCondition.Columns.Add(column1);
            gridControlServiceCondition.Columns.Add(column2);
            gridControlServiceCondition.DataRowTemplate = dataRow1;
            gridControlServiceCondition.Dock = DockStyle.Fill;
            gridControlServiceCondition.FixedHeaderRows.Add(groupByRow1);
            gridControlServiceCondition.HeaderRows.Add(valueRow9);
            gridControlServiceCondition.HeaderRows.Add(valueRow6);
            gridControlServiceCondition.HeaderRows.Add(valueRow13);
            gridControlServiceCondition.HeaderRows.Add(rowVarSupImpBackPressure);
            gridControlServiceCondition.HeaderRows.Add(valueRow1);
            gridControlServiceCondition.HeaderRows.Add(valueRow5);
            gridControlServiceCondition.HeaderRows.Add(valueRow7);
            gridControlServiceCondition.HeaderRows.Add(rowEnvironPressure);
            gridControlServiceCondition.HeaderRows.Add(valueRow14);
            gridControlServiceCondition.HeaderRows.Add(rowOperatingTemperature);
            gridControlServiceCondition.HeaderRows.Add(valueRow8);
            gridControlServiceCondition.HeaderRows.Add(valueRow3);
            gridControlServiceCondition.HeaderRows.Add(valueRow4);
            gridControlServiceCondition.HeaderRows.Add(valueRow10);
            gridControlServiceCondition.HeaderRows.Add(rowRaptureDisk);
            gridControlServiceCondition.Location = new System.Drawing.Point(0, 0);
            gridControlServiceCondition.Name = "gridControlServiceCondition";
            gridControlServiceCondition.RowSelectorPane.Visible = false;
            gridControlServiceCondition.ScrollBars = GridScrollBars.ForcedVertical;
            gridControlServiceCondition.SelectionMode = SelectionMode.One;
            gridControlServiceCondition.ShowTreeLines = false;
            gridControlServiceCondition.Size = new System.Drawing.Size(616, 308);
            gridControlServiceCondition.TabIndex = 78;
            gridControlServiceCondition.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            gridControlServiceCondition.Resize += new EventHandler(gridControlServiceCondition_Resize);
            //
            // column3
            //
            column3.BackColor = System.Drawing.SystemColors.Window;
            column3.ForeColor = System.Drawing.SystemColors.WindowText;
            column3.ReadOnly = true;
            column3.SortDirection = SortDirection.None;
            column3.Title = "Designation";
            column3.VisibleIndex = 1;
            column3.Width = 282;
            column3.Initialize("Field name", typeof(string));
            //
            // column4
            //
            column4.BackColor = System.Drawing.SystemColors.Window;
            column4.ForeColor = System.Drawing.SystemColors.WindowText;
            column4.SortDirection = SortDirection.None;
            column4.Title = "Value";
            column4.VisibleIndex = 3;
            column4.Width = 90;
            column4.Initialize("Field value", typeof(string));
            //
            // column5
            //
            column5.SortDirection = SortDirection.None;
            column5.Title = "Units";
            column5.VisibleIndex = 4;
            column5.Width = 90;
            column5.Initialize("column5", typeof(string));
            //
            // column1
            //
            column1.SortDirection = SortDirection.None;
            column1.Title = "Letter";
            column1.VisibleIndex = 2;
            column1.Width = 50;
            column1.Initialize("column1", typeof(string));
            //
            // column2
            //
            column2.VerticalAlignment = VerticalAlignment.Center;
            column2.VisibleIndex = 0;
            column2.Width = 40;
            column2.Initialize("column2", typeof(string));
            //
            // dataRow1
            //
            dataRow1.Cells.Add(celldataRow1Fieldname);
            dataRow1.Cells.Add(celldataRow1Fieldvalue);
            dataRow1.Cells.Add(celldataRow1column5);
            dataRow1.Cells.Add(celldataRow1column1);
            dataRow1.Cells.Add(celldataRow1column2);
            celldataRow1Fieldname.VerticalAlignment = VerticalAlignment.Center;
            celldataRow1Fieldname.Initialize("Field name");
            celldataRow1Fieldvalue.HorizontalAlignment = HorizontalAlignment.Right;
            celldataRow1Fieldvalue.VerticalAlignment = VerticalAlignment.Center;
            celldataRow1Fieldvalue.Initialize("Field value");
            celldataRow1column5.VerticalAlignment = VerticalAlignment.Center;
            celldataRow1column5.Initialize("column5");
            celldataRow1column1.Initialize("column1");
            celldataRow1column2.Initialize("column2");
            //
            // groupByRow1
            //
            groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            groupByRow1.Height = 22;
            groupByRow1.NoGroupText = "Service condition";
            groupByRow1.Tag = "groupByRow1";
            //
            // valueRow9
            //
            valueRow9.Cells.Add(cellvalueRow9Fieldname);
            valueRow9.Cells.Add(cellValueMaxPressure);
            valueRow9.Cells.Add(cellUnitMaxPressure);
            valueRow9.Cells.Add(cellvalueRow9column1);
            valueRow9.Cells.Add(cellvalueRow9column2);
            valueRow9.Height = 22;
            valueRow9.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow9Fieldname.CanBeCurrent = false;
            cellvalueRow9Fieldname.Value = "Maximum allowable working pressure";
            cellvalueRow9Fieldname.Initialize("Field name");
            cellValueMaxPressure.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueMaxPressure.Initialize("Field value");
            cellUnitMaxPressure.Initialize("column5");
            cellvalueRow9column1.CanBeCurrent = false;
            cellvalueRow9column1.Initialize("column1");
            cellvalueRow9column2.CanBeCurrent = false;
            cellvalueRow9column2.Initialize("column2");
            //
            // valueRow6
            //
            valueRow6.BackColor = System.Drawing.SystemColors.Window;
            valueRow6.Cells.Add(cellLabelP0);
            valueRow6.Cells.Add(cellValueSetpressure);
            valueRow6.Cells.Add(cellUnitSetpressure);
            valueRow6.Cells.Add(cellvalueRow6column1);
            valueRow6.Cells.Add(cellvalueRow6column2);
            valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
            valueRow6.Height = 22;
            cellLabelP0.CanBeCurrent = false;
            cellLabelP0.ReadOnly = true;
            cellLabelP0.Value = "Set pressure";
            cellLabelP0.VerticalAlignment = VerticalAlignment.Center;
            cellLabelP0.Initialize("Field name");
            cellValueSetpressure.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueSetpressure.VerticalAlignment = VerticalAlignment.Center;
            cellValueSetpressure.Initialize("Field value");
            cellUnitSetpressure.VerticalAlignment = VerticalAlignment.Center;
            cellUnitSetpressure.Initialize("column5");
            cellvalueRow6column1.CanBeCurrent = false;
            cellvalueRow6column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow6column1.Value = "p";
            cellvalueRow6column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow6column1.Initialize("column1");
            cellvalueRow6column2.CanBeCurrent = false;
            cellvalueRow6column2.Initialize("column2");
            //
            // valueRow13
            //
            valueRow13.Cells.Add(cellvalueRow13Fieldname);
            valueRow13.Cells.Add(cellValueConstantBackpressure);
            valueRow13.Cells.Add(cellUnitConstantBackpressure);
            valueRow13.Cells.Add(cellvalueRow13column1);
            valueRow13.Cells.Add(cellvalueRow13column2);
            valueRow13.Height = 22;
            cellvalueRow13Fieldname.CanBeCurrent = false;
            cellvalueRow13Fieldname.Value = "Constant back pressure";
            cellvalueRow13Fieldname.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow13Fieldname.Initialize("Field name");
            cellValueConstantBackpressure.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueConstantBackpressure.VerticalAlignment = VerticalAlignment.Center;
            cellValueConstantBackpressure.Initialize("Field value");
            cellUnitConstantBackpressure.VerticalAlignment = VerticalAlignment.Center;
            cellUnitConstantBackpressure.Initialize("column5");
            cellvalueRow13column1.CanBeCurrent = false;
            cellvalueRow13column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow13column1.Value = "paf";
            cellvalueRow13column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow13column1.Initialize("column1");
            cellvalueRow13column2.CanBeCurrent = false;
            cellvalueRow13column2.Initialize("column2");
            //
            // rowVarSupImpBackPressure
            //
            rowVarSupImpBackPressure.Cells.Add(cellVarSupImpBackPressure_Prompt);
            rowVarSupImpBackPressure.Cells.Add(cellVarSupImpBackPressure_Value);
            rowVarSupImpBackPressure.Cells.Add(cellVarSupImpBackPressure_Unit);
            rowVarSupImpBackPressure.Cells.Add(cellVarSupImpBackPressure_Symbol);
            rowVarSupImpBackPressure.Cells.Add(cellVarSupImpBackPressure_LineNo);
            rowVarSupImpBackPressure.MinHeight = 22;
            rowVarSupImpBackPressure.VerticalAlignment = VerticalAlignment.Center;
            cellVarSupImpBackPressure_Prompt.CanBeCurrent = false;
            cellVarSupImpBackPressure_Prompt.ReadOnly = true;
            cellVarSupImpBackPressure_Prompt.Value = "variable superimposed backpressure";
            cellVarSupImpBackPressure_Prompt.Initialize("Field name");
            cellVarSupImpBackPressure_Value.HorizontalAlignment = HorizontalAlignment.Right;
            cellVarSupImpBackPressure_Value.Initialize("Field value");
            cellVarSupImpBackPressure_Unit.Initialize("column5");
            cellVarSupImpBackPressure_Symbol.CanBeCurrent = false;
            cellVarSupImpBackPressure_Symbol.HorizontalAlignment = HorizontalAlignment.Center;
            cellVarSupImpBackPressure_Symbol.ReadOnly = true;
            cellVarSupImpBackPressure_Symbol.Initialize("column1");
            cellVarSupImpBackPressure_LineNo.CanBeCurrent = false;
            cellVarSupImpBackPressure_LineNo.ReadOnly = true;
            cellVarSupImpBackPressure_LineNo.Initialize("column2");
            //
            // valueRow1
            //
            valueRow1.Cells.Add(cellBuiltUpBackpressure_Prompt);
            valueRow1.Cells.Add(cellBuiltUpBackpressure_Value);
            valueRow1.Cells.Add(cellBuiltUpBackpressure_Unit);
            valueRow1.Cells.Add(cellBuiltUpBackpressure_Symbol);
            valueRow1.Cells.Add(cellBuiltUpBackpressure_LineNo);
            valueRow1.Height = 22;
            cellBuiltUpBackpressure_Prompt.CanBeCurrent = false;
            cellBuiltUpBackpressure_Prompt.Value = "Built up back pressure";
            cellBuiltUpBackpressure_Prompt.VerticalAlignment = VerticalAlignment.Center;
            cellBuiltUpBackpressure_Prompt.Initialize("Field name");
            cellBuiltUpBackpressure_Value.HorizontalAlignment = HorizontalAlignment.Right;
            cellBuiltUpBackpressure_Value.VerticalAlignment = VerticalAlignment.Center;
            cellBuiltUpBackpressure_Value.Initialize("Field value");
            cellBuiltUpBackpressure_Unit.VerticalAlignment = VerticalAlignment.Center;
            cellBuiltUpBackpressure_Unit.Initialize("column5");
            cellBuiltUpBackpressure_Symbol.CanBeCurrent = false;
            cellBuiltUpBackpressure_Symbol.HorizontalAlignment = HorizontalAlignment.Center;
            cellBuiltUpBackpressure_Symbol.Value = "pae";
            cellBuiltUpBackpressure_Symbol.VerticalAlignment = VerticalAlignment.Center;
            cellBuiltUpBackpressure_Symbol.Initialize("column1");
            cellBuiltUpBackpressure_LineNo.CanBeCurrent = false;
            cellBuiltUpBackpressure_LineNo.Initialize("column2");
            //
            // valueRow5
            //
            valueRow5.Cells.Add(cellvalueRow10Fieldname);
            valueRow5.Cells.Add(cellValueSuperimpBackpressure);
            valueRow5.Cells.Add(cellUnitSuperimpBackpressure);
            valueRow5.Cells.Add(cellvalueRow5column1);
            valueRow5.Cells.Add(cellvalueRow5column2);
            valueRow5.Height = 22;
            cellvalueRow10Fieldname.CanBeCurrent = false;
            cellvalueRow10Fieldname.Value = "Superimposed back pressure";
            cellvalueRow10Fieldname.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow10Fieldname.Initialize("Field name");
            cellValueSuperimpBackpressure.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueSuperimpBackpressure.ReadOnly = true;
            cellValueSuperimpBackpressure.VerticalAlignment = VerticalAlignment.Center;
            cellValueSuperimpBackpressure.Initialize("Field value");
            cellUnitSuperimpBackpressure.VerticalAlignment = VerticalAlignment.Center;
            cellUnitSuperimpBackpressure.Initialize("column5");
            cellvalueRow5column1.CanBeCurrent = false;
            cellvalueRow5column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow5column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow5column1.Initialize("column1");
            cellvalueRow5column2.CanBeCurrent = false;
            cellvalueRow5column2.Initialize("column2");
            //
            // valueRow7
            //
            valueRow7.BackColor = System.Drawing.SystemColors.Window;
            valueRow7.Cells.Add(cellLabelOverpressure);
            valueRow7.Cells.Add(cellValueOverpressure);
            valueRow7.Cells.Add(cellUnitOverpressure);
            valueRow7.Cells.Add(cellvalueRow7column1);
            valueRow7.Cells.Add(cellvalueRow7column2);
            valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
            valueRow7.Height = 22;
            cellLabelOverpressure.CanBeCurrent = false;
            cellLabelOverpressure.ReadOnly = true;
            cellLabelOverpressure.Value = "Overpressure";
            cellLabelOverpressure.VerticalAlignment = VerticalAlignment.Center;
            cellLabelOverpressure.Initialize("Field name");
            cellValueOverpressure.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueOverpressure.VerticalAlignment = VerticalAlignment.Center;
            cellValueOverpressure.Initialize("Field value");
            cellUnitOverpressure.VerticalAlignment = VerticalAlignment.Center;
            cellUnitOverpressure.Initialize("column5");
            cellvalueRow7column1.CanBeCurrent = false;
            cellvalueRow7column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow7column1.Value = "dp";
            cellvalueRow7column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow7column1.Initialize("column1");
            cellvalueRow7column2.CanBeCurrent = false;
            cellvalueRow7column2.Initialize("column2");
            //
            // rowEnvironPressure
            //
            rowEnvironPressure.BackColor = System.Drawing.SystemColors.Window;
            rowEnvironPressure.Cells.Add(cellvalueRow2Fieldname);
            rowEnvironPressure.Cells.Add(cellValueEnvironPressure);
            rowEnvironPressure.Cells.Add(cellUnitEnvironPressure);
            rowEnvironPressure.Cells.Add(cellvalueRow2column1);
            rowEnvironPressure.Cells.Add(cellvalueRow2column2);
            rowEnvironPressure.ForeColor = System.Drawing.SystemColors.WindowText;
            rowEnvironPressure.Height = 22;
            cellvalueRow2Fieldname.CanBeCurrent = false;
            cellvalueRow2Fieldname.ReadOnly = true;
            cellvalueRow2Fieldname.Value = "Environmental pressure";
            cellvalueRow2Fieldname.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow2Fieldname.Initialize("Field name");
            cellValueEnvironPressure.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueEnvironPressure.ReadOnly = true;
            cellValueEnvironPressure.VerticalAlignment = VerticalAlignment.Center;
            cellValueEnvironPressure.Initialize("Field value");
            cellUnitEnvironPressure.VerticalAlignment = VerticalAlignment.Center;
            cellUnitEnvironPressure.Initialize("column5");
            cellvalueRow2column1.CanBeCurrent = false;
            cellvalueRow2column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow2column1.Value = "pu";
            cellvalueRow2column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow2column1.Initialize("column1");
            cellvalueRow2column2.CanBeCurrent = false;
            cellvalueRow2column2.Initialize("column2");
            //
            // valueRow14
            //
            valueRow14.Cells.Add(cellvalueRow14Fieldname);
            valueRow14.Cells.Add(cellValueTemperature);
            valueRow14.Cells.Add(cellUnitTemperature);
            valueRow14.Cells.Add(cellvalueRow14column1);
            valueRow14.Cells.Add(cellvalueRow14column2);
            valueRow14.Height = 22;
            cellvalueRow14Fieldname.CanBeCurrent = false;
            cellvalueRow14Fieldname.Value = "Temperature";
            cellvalueRow14Fieldname.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow14Fieldname.Initialize("Field name");
            cellValueTemperature.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueTemperature.VerticalAlignment = VerticalAlignment.Center;
            cellValueTemperature.Initialize("Field value");
            cellUnitTemperature.VerticalAlignment = VerticalAlignment.Center;
            cellUnitTemperature.Initialize("column5");
            cellvalueRow14column1.CanBeCurrent = false;
            cellvalueRow14column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow14column1.Value = "T";
            cellvalueRow14column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow14column1.Initialize("column1");
            cellvalueRow14column2.CanBeCurrent = false;
            cellvalueRow14column2.Initialize("column2");
            //
            // rowOperatingTemperature
            //
            rowOperatingTemperature.Cells.Add(cellOperatingTemperature_Prompt);
            rowOperatingTemperature.Cells.Add(cellOperatingTemperature_Value);
            rowOperatingTemperature.Cells.Add(cellOperatingTemperature_Unit);
            rowOperatingTemperature.Cells.Add(cellOperatingTemperature_Symbol);
            rowOperatingTemperature.Cells.Add(cellOperatingTemperature_LineNo);
            rowOperatingTemperature.MinHeight = 22;
            rowOperatingTemperature.VerticalAlignment = VerticalAlignment.Center;
            cellOperatingTemperature_Prompt.CanBeCurrent = false;
            cellOperatingTemperature_Prompt.Value = "operating temperature";
            cellOperatingTemperature_Prompt.Initialize("Field name");
            cellOperatingTemperature_Value.HorizontalAlignment = HorizontalAlignment.Right;
            cellOperatingTemperature_Value.Initialize("Field value");
            cellOperatingTemperature_Unit.Initialize("column5");
            cellOperatingTemperature_Symbol.CanBeCurrent = false;
            cellOperatingTemperature_Symbol.HorizontalAlignment = HorizontalAlignment.Center;
            cellOperatingTemperature_Symbol.Initialize("column1");
            cellOperatingTemperature_LineNo.CanBeCurrent = false;
            cellOperatingTemperature_LineNo.Initialize("column2");
            //
            // valueRow8
            //
            valueRow8.BackColor = System.Drawing.SystemColors.Window;
            valueRow8.Cells.Add(cellLabelFlow);
            valueRow8.Cells.Add(cellValueReqMassflow);
            valueRow8.Cells.Add(cellUnitReqMassflow);
            valueRow8.Cells.Add(cellvalueRow8column1);
            valueRow8.Cells.Add(cellvalueRow8column2);
            valueRow8.ForeColor = System.Drawing.SystemColors.WindowText;
            valueRow8.Height = 22;
            cellLabelFlow.CanBeCurrent = false;
            cellLabelFlow.ReadOnly = false;
            cellLabelFlow.Value = "Required massflow";
            cellLabelFlow.VerticalAlignment = VerticalAlignment.Center;
            cellLabelFlow.Initialize("Field name");
            cellValueReqMassflow.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueReqMassflow.VerticalAlignment = VerticalAlignment.Center;
            cellValueReqMassflow.Initialize("Field value");
            cellUnitReqMassflow.VerticalAlignment = VerticalAlignment.Center;
            cellUnitReqMassflow.Initialize("column5");
            cellvalueRow8column1.CanBeCurrent = false;
            cellvalueRow8column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow8column1.Value = "qm,ab";
            cellvalueRow8column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow8column1.Initialize("column1");
            cellvalueRow8column2.CanBeCurrent = false;
            cellvalueRow8column2.Initialize("column2");
            //
            // valueRow3
            //
            valueRow3.BackColor = System.Drawing.SystemColors.Window;
            valueRow3.Cells.Add(cellvalueRow3Fieldname);
            valueRow3.Cells.Add(cellValueVolumeflowWork);
            valueRow3.Cells.Add(cellUnitVolumeflowWork);
            valueRow3.Cells.Add(cellvalueRow3column1);
            valueRow3.Cells.Add(cellvalueRow3column2);
            valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            valueRow3.Height = 22;
            cellvalueRow3Fieldname.CanBeCurrent = false;
            cellvalueRow3Fieldname.ReadOnly = false;
            cellvalueRow3Fieldname.Value = "Volume flow to be discharged (working condition)";
            cellvalueRow3Fieldname.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow3Fieldname.Initialize("Field name");
            cellValueVolumeflowWork.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueVolumeflowWork.VerticalAlignment = VerticalAlignment.Center;
            cellValueVolumeflowWork.Initialize("Field value");
            cellUnitVolumeflowWork.VerticalAlignment = VerticalAlignment.Center;
            cellUnitVolumeflowWork.Initialize("column5");
            cellvalueRow3column1.CanBeCurrent = false;
            cellvalueRow3column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow3column1.Value = "qvb,ab";
            cellvalueRow3column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow3column1.Initialize("column1");
            cellvalueRow3column2.CanBeCurrent = false;
            cellvalueRow3column2.Initialize("column2");
            //
            // valueRow4
            //
            valueRow4.BackColor = System.Drawing.SystemColors.Window;
            valueRow4.Cells.Add(cellNameVolumeflowStd);
            valueRow4.Cells.Add(cellValueVolumeflowStd);
            valueRow4.Cells.Add(cellUnitVolumeflowStd);
            valueRow4.Cells.Add(cellvalueRow4column1);
            valueRow4.Cells.Add(cellvalueRow4column2);
            valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
            valueRow4.Height = 22;
            cellNameVolumeflowStd.CanBeCurrent = false;
            cellNameVolumeflowStd.ReadOnly = false;
            cellNameVolumeflowStd.Value = "Volume flow to be discharged (std condition)";
            cellNameVolumeflowStd.VerticalAlignment = VerticalAlignment.Center;
            cellNameVolumeflowStd.Initialize("Field name");
            cellValueVolumeflowStd.HorizontalAlignment = HorizontalAlignment.Right;
            cellValueVolumeflowStd.VerticalAlignment = VerticalAlignment.Center;
            cellValueVolumeflowStd.Initialize("Field value");
            cellUnitVolumeflowStd.VerticalAlignment = VerticalAlignment.Center;
            cellUnitVolumeflowStd.Initialize("column5");
            cellvalueRow4column1.CanBeCurrent = false;
            cellvalueRow4column1.HorizontalAlignment = HorizontalAlignment.Center;
            cellvalueRow4column1.Value = "qvn,ab";
            cellvalueRow4column1.VerticalAlignment = VerticalAlignment.Center;
            cellvalueRow4column1.Initialize("column1");
            cellvalueRow4column2.CanBeCurrent = false;
            cellvalueRow4column2.Initialize("column2");
            //
            // valueRow10
            //
            valueRow10.Cells.Add(cellTextVolumeStandard);
            valueRow10.Cells.Add(cellVolume);
            valueRow10.Cells.Add(cellVolumeFlowStandard_Value);
            valueRow10.Cells.Add(cellvalueRow10column1);
            valueRow10.Cells.Add(cellvalueRow10column2);
            valueRow10.Height = 22;
            valueRow10.VerticalAlignment = VerticalAlignment.Center;
            cellTextVolumeStandard.CanBeCurrent = false;
            cellTextVolumeStandard.Tag = "cellTextVolumeStandard";
            cellTextVolumeStandard.Value = "Default volume flow standard";
            cellTextVolumeStandard.Initialize("Field name");
            cellVolume.CanBeCurrent = false;
            cellVolume.Initialize("Field value");
            cellVolumeFlowStandard_Value.CanBeCurrent = true;
            cellVolumeFlowStandard_Value.Initialize("column5");
            cellvalueRow10column1.CanBeCurrent = false;
            cellvalueRow10column1.Initialize("column1");
            cellvalueRow10column2.CanBeCurrent = false;
            cellvalueRow10column2.Initialize("column2");
            //
            // rowRaptureDisk
            //
            rowRaptureDisk.Cells.Add(cellRaptureDesignation);
            rowRaptureDisk.Cells.Add(cellRaptureValue);
            rowRaptureDisk.Cells.Add(cellRaptureCheck);
            rowRaptureDisk.Cells.Add(cellRaptureSymbol);
            rowRaptureDisk.Cells.Add(cellRaptureNumber);
            rowRaptureDisk.Height = 22;
            rowRaptureDisk.VerticalAlignment = VerticalAlignment.Center;
            cellRaptureDesignation.CanBeCurrent = false;
            cellRaptureDesignation.Initialize("Field name");
            cellRaptureValue.HorizontalAlignment = HorizontalAlignment.Right;
            cellRaptureValue.Initialize("Field value");
            cellRaptureCheck.AccessibleName = "cellRaptureCheck";
            cellRaptureCheck.HorizontalAlignment = HorizontalAlignment.Center;
            cellRaptureCheck.Initialize("column5");
            cellRaptureSymbol.CanBeCurrent = false;
            cellRaptureSymbol.HorizontalAlignment = HorizontalAlignment.Center;
            cellRaptureSymbol.Initialize("column1");
            cellRaptureNumber.CanBeCurrent = false;
            cellRaptureNumber.Initialize("column2");
            //
            // UserControlSizingServiceConditionGas
            //
            Controls.Add(gridControlServiceCondition);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            Name = "UserControlSizingServiceConditionGas";
            Size = new System.Drawing.Size(616, 308);
            Load += new EventHandler(UserControlSizingServiceConditionGas_Load);
            ((System.ComponentModel.ISupportInitialize)(gridControlServiceCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowVarSupImpBackPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowEnvironPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowOperatingTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowRaptureDisk)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Properties

        public Sizing Sizing
        {
            get { return _currentSizing; }
            // Assigning does not refresh the grid; the host must call Update, and must set this
            // before Load for the standards combo to be built.
            set { _currentSizing = value; }
        }

        #endregion

        #region ISizingView Members

        /// <summary>
        /// Refreshes the grid from the current sizing. A call from a worker thread is marshalled to
        /// the UI thread first. Nothing happens while no sizing is set.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            // Grid cells may only be touched on the thread that owns the control.
            if (InvokeRequired)
                Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] {target});
            else
            {
                if (_currentSizing != null)
                {
                    // Each Update repeats the full registration and labelling pass rather than
                    // changing only the affected cells.
                    PopulateForm();
                }
            }
        }

        /// <summary>
        /// Showing needs no work here; the grid is filled only through Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles a change of volume flow standard. It stores the chosen id, raises a change on
        /// the medium, and resets the unit combo of the standard volume flow row to the new
        /// standard's unit.
        /// </summary>
        protected void  VolumeFlowStandardCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This handler is attached only in Load, after its null check, so a sizing was present
            // when the combo was built.
            ElementInfo item = Utils.GetSelectedItemFromCellCombo<ElementInfo>(cellVolumeFlowStandard_Value);
            // A null item means nothing usable was selected, so the configuration is left
            // unchanged.
            if (item != null)
            {
                _currentSizing.Configuration.VolumeFlowStandardId = item.Id;
                // Raised after the id is stored, so listeners see the new standard.
                _currentSizing.Medium.OnChanged();

                // The standard's Unit string must match a StandardVolumeFlowUnit member name,
                // otherwise Enum.Parse throws.
                StandardVolumeFlowUnit volUnit = (StandardVolumeFlowUnit) Enum.Parse(typeof (StandardVolumeFlowUnit), _currentSizing.Configuration.CurrentVolumeFlowStandard.Unit);
                // The combo is selected by the EnumInfo text of the parsed member rather than by
                // the raw Unit string.
                string sSel = new EnumInfo(volUnit, typeof (StandardVolumeFlowUnit)).ToString();
                // Only the unit combo is reset here; the label with the standard's pressure and
                // temperature is rebuilt on the next Update.
                Utils.SetupGridCellCombo(cellUnitVolumeflowStd, sSel);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds every row from _currentSizing on each Update. It binds values and units through
        /// _uc, takes symbols and designations from the type labels, registers comments, then sets
        /// row visibility and height. _currentSizing must be set and the control must have a
        /// parent.
        /// </summary>
        private void PopulateForm()
        {
            // Group header and selector label texts are reloaded from resources on each pass,
            // replacing the designer defaults.
            groupByRow1.NoGroupText =
                Core.Utils.GetResourceString("UserControlSizingServiceConditionGas.groupByRow1");

            cellTextVolumeStandard.Value =
                Core.Utils.GetResourceString("UserControlSizingServiceConditionGas.cellTextVolumeStandard");

            // Every value row except environmental pressure binds to this object. Environmental
            // pressure comes from the configuration.
            ServiceCondition serviceCondition = _currentSizing.ServiceCondition;

            // Register uc controller items (those with units)

            _uc.Register(cellValueMaxPressure, cellUnitMaxPressure, serviceCondition.MAWP, new MAWPRule());
            _uc.Register(cellValueConstantBackpressure, cellUnitConstantBackpressure, serviceCondition.BackPressureConstant, new ConstantBackPressureRule(serviceCondition));
            // The variable superimposed and the superimposed back pressure rows both use
            // SuperimposedBackPressureRule, each built on the same service condition.
            _uc.Register(cellVarSupImpBackPressure_Value, cellVarSupImpBackPressure_Unit, serviceCondition.BackPressureSupImpVariable, new SuperimposedBackPressureRule(serviceCondition));
            // Taken from the configuration, not the service condition; its value cell stays
            // read-only unless super user mode unlocks it below.
            _uc.Register(cellValueEnvironPressure, cellUnitEnvironPressure, _currentSizing.Configuration.EnvironmentalPressure, new EnvironmentalPressureRule());
            _uc.Register(cellValueOverpressure, cellUnitOverpressure, serviceCondition.Overpressure, new OverpressureRule());
            // MassFlowRule is the only rule given the whole sizing; the others take the service
            // condition or no argument.
            _uc.Register(cellValueReqMassflow, cellUnitReqMassflow, serviceCondition.RequiredMassFlow, new MassFlowRule(_currentSizing));
            _uc.Register(cellValueSetpressure, cellUnitSetpressure, serviceCondition.SetPressure, new SetPressureRule());
            // This value cell is read-only in the designer, so the grid shows the back pressure
            // here without letting the user edit it.
            _uc.Register(cellValueSuperimpBackpressure, cellUnitSuperimpBackpressure, serviceCondition.BackPressure, new SuperimposedBackPressureRule(serviceCondition));
            // The built-up back pressure row is checked with VariableBackPressureRule.
            _uc.Register(cellBuiltUpBackpressure_Value, cellBuiltUpBackpressure_Unit, serviceCondition.BackPressureBuiltUp, new VariableBackPressureRule(serviceCondition));
            // Its unit cell is the one the standard change handler later resets to the selected
            // standard's unit.
            _uc.Register(cellValueVolumeflowStd, cellUnitVolumeflowStd, serviceCondition.RequiredStandardVolumeFlow, new StandardVolumeFlowRule());
            _uc.Register(cellValueVolumeflowWork, cellUnitVolumeflowWork, serviceCondition.RequiredVolumeFlow, new VolumeFlowRule());
            _uc.Register(cellValueTemperature, cellUnitTemperature, serviceCondition.Temperature, new GeneralTemperatureRule());
            // Operating temperature uses the same rule type as the upstream temperature row.
            _uc.Register(cellOperatingTemperature_Value, cellOperatingTemperature_Unit, serviceCondition.OperatingTemperature, new GeneralTemperatureRule());

            // see if typelabels contains matching info
            Utils.GetSymbolDesignationText(DesignationNumbers.MAWPGDesignationNumber, cellvalueRow9column2,
                                            cellvalueRow9Fieldname, cellvalueRow9column1);

            // Each call gets a designation number and the row's line-number, designation and
            // symbol cells, in that order.
            Utils.GetSymbolDesignationText(DesignationNumbers.ASSetpressureGDesignationNumber, cellvalueRow6column2,
                                            cellLabelP0, cellvalueRow6column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.ConstantbackpressureGDesignationNumber,
                                            cellvalueRow13column2, cellvalueRow13Fieldname, cellvalueRow13column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.VariablesuperimposedbackpressureDesignationNumber,
                                            cellVarSupImpBackPressure_LineNo, cellVarSupImpBackPressure_Prompt,
                                            cellVarSupImpBackPressure_Symbol);

            Utils.GetSymbolDesignationText(DesignationNumbers.variablebackpressuregDesignationNumber,
                                            cellvalueRow5column2, cellvalueRow10Fieldname, cellvalueRow5column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.Variablebackpressure2GDesignationNumber,
                                            cellBuiltUpBackpressure_LineNo, cellBuiltUpBackpressure_Prompt,
                                            cellBuiltUpBackpressure_Symbol);
            Utils.GetSymbolDesignationText(DesignationNumbers.overpressureGDesignationNumber, cellvalueRow7column2,
                                            cellLabelOverpressure, cellvalueRow7column1);
            Utils.GetSymbolDesignationText(
                DesignationNumbers.EnvironmentalpressureupstreamGDesignationNumber, cellvalueRow2column2,
                cellvalueRow2Fieldname, cellvalueRow2column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.UpstreamtemperatureGDesignationNumber, cellvalueRow14column2,
                                            cellvalueRow14Fieldname, cellvalueRow14column1);

            Utils.GetSymbolDesignationText(DesignationNumbers.OperatingtemperatureDesignationNumber,
                                           cellOperatingTemperature_LineNo, cellOperatingTemperature_Prompt, cellOperatingTemperature_Symbol);

            Utils.GetSymbolDesignationText(DesignationNumbers.RequiredmassflowDesignationNumber, cellvalueRow8column2,
                                            cellLabelFlow, cellvalueRow8column1);
            // The standard volume flow call below is the only one that also receives the sizing.
            Utils.GetSymbolDesignationText(DesignationNumbers.VolumeflowdischargedGDesignationNumber,
                                            cellvalueRow3column2, cellvalueRow3Fieldname, cellvalueRow3column1);
            // Read for this sizing even when none is selected, as the standard condition is appended
            // to this label below.
            Utils.GetSymbolDesignationText(DesignationNumbers.VolumeflowdischargedstandardDesignationNumber,
                                            cellvalueRow4column2, cellNameVolumeflowStd, cellvalueRow4column1, _currentSizing);


            // register comments

            _cc.Register(DesignationNumbers.MAWPGDesignationNumber, 
                                            cellvalueRow9column2);
            // Comments are attached to the line-number cell of each row, the same cell that was
            // given to GetSymbolDesignationText.
            _cc.Register(DesignationNumbers.ASSetpressureGDesignationNumber, 
                                            cellvalueRow6column2);
            _cc.Register(DesignationNumbers.ConstantbackpressureGDesignationNumber,
                                            cellvalueRow13column2);
            _cc.Register(DesignationNumbers.VariablesuperimposedbackpressureDesignationNumber,
                                            cellVarSupImpBackPressure_LineNo);
            _cc.Register(DesignationNumbers.Variablebackpressure2GDesignationNumber,
                                            cellBuiltUpBackpressure_LineNo);
            _cc.Register(DesignationNumbers.variablebackpressuregDesignationNumber,
                                            cellvalueRow5column2);
            _cc.Register(DesignationNumbers.overpressureGDesignationNumber, 
                                            cellvalueRow7column2);
            _cc.Register(DesignationNumbers.EnvironmentalpressureupstreamGDesignationNumber, 
                                            cellvalueRow2column2);
            _cc.Register(DesignationNumbers.UpstreamtemperatureGDesignationNumber, 
                                            cellvalueRow14column2);

            _cc.Register(DesignationNumbers.OperatingtemperatureDesignationNumber,
                                           cellOperatingTemperature_LineNo);
            _cc.Register(DesignationNumbers.RequiredmassflowDesignationNumber, 
                                            cellvalueRow8column2);
            _cc.Register(DesignationNumbers.VolumeflowdischargedGDesignationNumber,
                                            cellvalueRow3column2);
            // The thirteen comment registrations match the thirteen designation calls above; the
            // rupture disk and standard selector rows get none here.
            _cc.Register(DesignationNumbers.VolumeflowdischargedstandardDesignationNumber,
                                            cellvalueRow4column2);

            // Comments are taken from the RationalVolumeFlowCalc report section.
            _cc.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingServicecondition);


            // super user can set environmental pressure too
            if (Profile.CurrentProfile.Options.IsSuperUserMode())
            {
                // Environmental pressure is read-only by default. It is only ever unlocked here,
                // and nothing in this method locks it again.
                cellValueEnvironPressure.ReadOnly = false;
            }

            // standard volume flow
            cellNameVolumeflowStd.Value =
                cellNameVolumeflowStd.Value + "  " +
                Core.Utils.GetStandardPressureTemperature(_currentSizing.Configuration.CurrentVolumeFlowStandard, _currentSizing);
            // selecting a volume flow standard
            if (cellVolumeFlowStandard_Value.CellEditor is GridComboBox)
            {
                // The editor is a GridComboBox only after Load built it; the configuration's
                // stored id is re-selected on every refresh.
                Utils.SelectComboboxItemById(cellVolumeFlowStandard_Value, _currentSizing.Configuration.VolumeFlowStandardId);
            }


            // show the CD/TP row and the operating temperature if selected
            int noOfRowsHidden = 1; // hide this one always
            // Operating temperature is shown only when CD/TP calculation is selected.
            rowOperatingTemperature.Visible = _currentSizing.IsCDTPCalculationSelected;
            if (!(rowOperatingTemperature.Visible))
            {
                // Example: with CD/TP off and a standard other than API520 or ASMEVIII, the count
                // ends at 2, so (15 - 2) * 22 + 22 = 308.
                noOfRowsHidden++;
            }
            
            // The rupture disk row is shown only for the PEDCategory4 and PEDUndefined standards.
            // Any other standard hides it without clearing its data.
            if (_currentSizing.Standard == Standard.API520 || _currentSizing.Standard == Standard.ASMEVIII)
            {
                // show rupture disk row and populate
                rowRaptureDisk.Visible = true;
                // Showing the rupture disk row cancels one hidden row from the height count.
                noOfRowsHidden--;

                // Fills the five rupture disk cells that were handed to the controller in the
                // constructor.
                _raptureDiskController.PopulateRaptureData(_currentSizing);
            }
            else
            {
                // No change to the count here, because its starting value of 1 already covers this
                // hidden row. The count therefore equals how many of the operating temperature and
                // rupture rows are hidden. With both shown it is 0, giving 15 * 22 + 22 = 352.
                rowRaptureDisk.Visible = false;
            }

            // Height is a fixed row count times one row height plus the group-by header. With 15
            // header rows, 2 hidden and 22-pixel rows, that is 13 * 22 + 22 = 308. Rows that use
            // MinHeight and grow taller are not accounted for.
            int parentHeight = (gridControlServiceCondition.HeaderRows.Count - noOfRowsHidden)* rowRaptureDisk.Height
                + groupByRow1.Height;
            // Sizes the parent, not this control, so the panel shrinks or grows with the visible
            // rows. This throws if the control has no parent when Update runs.
            Parent.Height = parentHeight;
        }

        #endregion

        /// <summary>
        /// The type check guards the cast, so a sender of any other type is ignored.
        /// </summary>
        private void gridControlServiceCondition_Resize(object sender, EventArgs e)
        {
            // Only a GridControl sender gets its columns resized.
            if (sender is GridControl)
            {
                Utils.ResizeGridColumns(sender as GridControl, 0, false);
            }
        }

        /// <summary>
        /// Replaces the static standards combo with one built from the configuration's standards
        /// and wires up the change handler. With no sizing set at load time, the combo is never set
        /// up, and PopulateForm then skips selecting an item.
        /// </summary>
        private void UserControlSizingServiceConditionGas_Load(object sender, EventArgs e)
        {
            // Load fires once, so if Sizing is assigned only after the control is first shown, the
            // standards combo is never built and its change handler never runs.
            if (_currentSizing == null)
            {
                return;
            }

            // replace standards combobox with dynamical one
            Utils.SetupGridCellCombo(cellVolumeFlowStandard_Value,
                                     _currentSizing.Configuration.VolumeFlowStandards,
                                     _currentSizing.Configuration.VolumeFlowStandardId,
                                     new EventHandler(VolumeFlowStandardCombo_SelectionChangeCommitted));
        }
    }
}
