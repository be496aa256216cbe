/*
 * Shows and edits the process data of a two-phase flow sizing in a grid of fixed rows, one per
 * quantity. InitializeComponent builds ten header rows whose four cells line up with the
 * Designation, Letter, Value and Units columns, and the constructor then sizes the columns once.
 * PopulateData hides every row and re-shows the rows for the sizing's case. It binds each value
 * and unit cell pair to a ProcessDataD21 quantity through the unit controller, fills prompts and
 * letters from designations, and recalculates the grid height. Later Resize and ClientSizeChanged
 * events re-run the column sizing; value and unit cells are bound only after PopulateData has run.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using Pelvirel.Valvestar.Core;
    using Utils = Pelvirel.Valvestar.UI.Utils;
    using Pelvirel.Valvestar.Core.DAL.Designations;
    using Pelvirel.Valvestar.Core.Sizings.API520;
    using Pelvirel.Valvestar.Core.Units;
    using Pelvirel.Valvestar.Rules;
    using Pelvirel.Valvestar.UI.Components;
    using Pelvirel.Valvestar.UI.Wizard;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Xceed.Grid;

    /// <summary>
    /// Process-data page for two-phase flow sizing: each row holds a prompt, a letter label, an
    /// editable value and a unit, and rows are shown per calculation case.
    /// </summary>
    public class CtlProcessDataD21 : CtlWithProcessWizardData
    {
        /// <summary>
        /// Holds the last Wiz000WizardData accepted by PopulateData, and is null until one has been
        /// passed in.
        /// </summary>
        private Wiz000WizardData _wizardData;
        private GridControl gridControlProcessData;
        private Column columnPrompt;
        private Column columnValue;
        private Column columnUnit;
        private Column columnLabel;
        /// <summary>
        /// Its four cells use the same column names as the cells of each value row, one name per
        /// column.
        /// </summary>
        private DataRow dataRow1;
        private DataCell celldataRow1Fieldname;
        private DataCell celldataRow1Fieldvalue;
        private DataCell celldataRow1column5;
        private DataCell celldataRow1column1;
        /// <summary>
        /// Each ValueRow field owns four cells suffixed _Prompt, _Value, _Unit and _Label, matched
        /// by Initialize names to the Designation, Value, Units and Letter columns.
        /// </summary>
        private ValueRow rowVV0;
        private ValueCell cellVV0_Prompt;
        private ValueCell cellVV0_Value;
        private ValueCell cellVV0_Unit;
        private ValueCell cellVV0_Label;
        private ValueRow rowV0;
        private ValueCell cellV0_Prompt;
        private ValueCell cellV0_Value;
        private ValueCell cellV0_Unit;
        private ValueCell cellV0_Label;
        private ValueRow rowVV10;
        private ValueCell cellVV10_Prompt;
        private ValueCell cellVV10_Value;
        private ValueCell cellVV10_Unit;
        private ValueCell cellVV10_Label;
        private ValueRow rowHVI0;
        private ValueCell cellHVI0_Prompt;
        private ValueCell cellHVI0_Value;
        private ValueCell cellHVI0_Unit;
        private ValueCell cellHVI0_Label;
        private ValueRow rowCp;
        private ValueCell cellCp_Prompt;
        private ValueCell cellCp_Value;
        private ValueCell cellCp_Unit;
        private ValueCell cellCp_Label;
        private ValueRow rowK;
        private ValueCell cellK_Prompt;
        private ValueCell cellK_Value;
        private ValueCell cellK_Unit;
        private ValueCell cellK_Label;
        private ValueRow rowV9;
        private ValueCell cellV9_Prompt;
        private ValueCell cellV9_Value;
        private ValueCell cellV9_Unit;
        private ValueCell cellV9_Label;
        private ValueRow rowVVG0;
        private ValueCell cellVVG0_Prompt;
        private ValueCell cellVVG0_Value;
        private ValueCell cellVVG0_Unit;
        private ValueCell cellVVG0_Label;
        private ValueRow rowNc;
        private ValueCell cellNc_Prompt;
        private ValueCell cellNc_Value;
        private ValueCell cellNc_Unit;
        private ValueCell cellNc_Label;
        private ValueRow rowX0;
        private ValueCell cellX0_Prompt;
        private ValueCell cellX0_Value;
        private ValueCell cellX0_Unit;
        private ValueCell cellX0_Label;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Created with the control and used by every Register call in PopulateData, which pairs a
        /// value cell and its unit cell with one ProcessDataD21 quantity.
        /// </summary>
        private XceedGridUnitController unitController1 = new XceedGridUnitController();

        public CtlProcessDataD21()
        {
            // Components are registered before InitializeComponent creates any grid objects.
            Utils.RegisterXceedComponents();
            this.InitializeComponent();
            // Columns are sized once at construction, since the Resize and ClientSizeChanged
            // handlers only fire on later size changes.
            this.gridControlServiceCondition_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the grid from the wizard data. Input that is null or not a Wiz000WizardData is
        /// ignored, leaving the rows as they were.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            if ((wizardData != null) && (wizardData is Wiz000WizardData))
            {
                // Stored before the casts below, so if a cast throws, _wizardData has already been
                // replaced while the rows keep their earlier state.
                this._wizardData = (Wiz000WizardData) wizardData;
                // The casts assume the sizing holds a ServiceConditionTwoPhaseFlowAPI520 whose
                // ProcessData is a ProcessDataD21; any other type throws InvalidCastException
                // here.
                ServiceConditionTwoPhaseFlowAPI520 sc = (ServiceConditionTwoPhaseFlowAPI520)this._wizardData.Sizing.ServiceCondition;
                ProcessDataD21 processData = (ProcessDataD21)sc.ProcessData;
                // Only this value decides which rows the switch below makes visible.
                Case _case = sc.Case;
                // Every row is hidden first so that rows shown for a previously chosen case do not
                // stay visible when the page is repopulated with a different case.
                this.rowX0.Visible = false;
                this.rowVV0.Visible = false;
                this.rowV0.Visible = false;
                this.rowVV10.Visible = false;
                this.rowHVI0.Visible = false;
                this.rowCp.Visible = false;
                this.rowK.Visible = false;
                this.rowV9.Visible = false;
                this.rowVVG0.Visible = false;
                this.rowNc.Visible = false;
                // Visible row counts per branch: CaseD2 seven, CaseD3 two, CaseD4 four, and every
                // other value six. Rows always appear in the order they were added to HeaderRows,
                // not the order Visible is set.
                switch (_case)
                {
                    case Case.CaseD2:
                        this.rowX0.Visible = true;
                        this.rowVV0.Visible = true;
                        this.rowV0.Visible = true;
                        this.rowVV10.Visible = true;
                        this.rowHVI0.Visible = true;
                        this.rowCp.Visible = true;
                        this.rowK.Visible = true;
                        break;

                    // With only V9 and V0 shown, the grid lists V0 above V9, because rowV0 was
                    // added to HeaderRows before rowV9.
                    case Case.CaseD3:
                        this.rowV9.Visible = true;
                        this.rowV0.Visible = true;
                        break;

                    // Keeps X0 and V0 from the default set, drops VV0, VV10, HVI0 and Cp, and adds
                    // VVG0 and k.
                    case Case.CaseD4:
                        this.rowX0.Visible = true;
                        this.rowVVG0.Visible = true;
                        this.rowV0.Visible = true;
                        this.rowK.Visible = true;
                        break;

                    // Case1, Case3 and any case not listed fall through to the same row set; Case2
                    // shows this set plus k. rowNc is never made visible by any branch.
                    case Case.CaseD1:
                    // The bitwise OR of CaseD1 and CaseD2 is matched as a value of its own. A
                    // combined case therefore gets the six default rows, not the seven rows of
                    // CaseD2.
                    case Case.CaseD1 | Case.CaseD2:
                    default:
                        this.rowX0.Visible = true;
                        this.rowVV0.Visible = true;
                        this.rowV0.Visible = true;
                        this.rowVV10.Visible = true;
                        this.rowHVI0.Visible = true;
                        this.rowCp.Visible = true;
                        break;
                }
                // All ten quantities are registered regardless of case, so hidden rows still carry
                // their bound values and units.
                this.unitController1.Register(this.cellX0_Value, this.cellX0_Unit, processData.x0, null);
                // Registration runs for hidden rows too, so switching case later only needs
                // visibility changes to expose values already bound here.
                this.unitController1.Register(this.cellV0_Value, this.cellV0_Unit, processData.v0, null);
                this.unitController1.Register(this.cellK_Value, this.cellK_Unit, processData.k, null);
                this.unitController1.Register(this.cellCp_Value, this.cellCp_Unit, processData.Cp, null);
                this.unitController1.Register(this.cellVVG0_Value, this.cellVVG0_Unit, processData.vvg0, null);
                this.unitController1.Register(this.cellVV0_Value, this.cellVV0_Unit, processData.vv0, null);
                // processData.hvl0 is bound to the HVI0 row and processData.vvl0 to the VV10 row,
                // so match rows by the cells passed here rather than by field name.
                this.unitController1.Register(this.cellHVI0_Value, this.cellHVI0_Unit, processData.hvl0, null);
                this.unitController1.Register(this.cellVV10_Value, this.cellVV10_Unit, processData.vvl0, null);
                this.unitController1.Register(this.cellNc_Value, this.cellNc_Unit, processData.nc, null);
                this.unitController1.Register(this.cellV9_Value, this.cellV9_Unit, processData.v9, null);
                // Each call takes a designation number, the prompt and letter cells of one row,
                // and the sizing. The letter texts set in InitializeComponent are what the cells
                // hold before these calls run.
                Utils.GetSymbolDesignationText(DesignationNumbers.X_0, null, this.cellX0_Prompt, this.cellX0_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.Vv_0, null, this.cellVV0_Prompt, this.cellVV0_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.V_0, null, this.cellV0_Prompt, this.cellV0_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.Vv_10, null, this.cellVV10_Prompt, this.cellVV10_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.hvi_0, null, this.cellHVI0_Prompt, this.cellHVI0_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.Cp, null, this.cellCp_Prompt, this.cellCp_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.k, null, this.cellK_Prompt, this.cellK_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.V_9, null, this.cellV9_Prompt, this.cellV9_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.Vvg_0, null, this.cellVVG0_Prompt, this.cellVVG0_Label, this._wizardData.Sizing);
                Utils.GetSymbolDesignationText(DesignationNumbers.n_c, null, this.cellNc_Prompt, this.cellNc_Label, this._wizardData.Sizing);
                // Grid height is recalculated after visibility is set, because the number of
                // visible rows changes with the case and the grid is docked to the top.
                Utils.SetActualGridHeight(this.gridControlProcessData);
            }
        }

        /// <summary>
        /// Shared handler for the grid's Resize and ClientSizeChanged events and for the
        /// constructor call; the prompt column's visible index is passed to ResizeGridColumns.
        /// </summary>
        private void gridControlServiceCondition_Resize(object sender, EventArgs e)
        {
            // The prompt column has visible index 0, set in InitializeComponent; ResizeGridColumns
            // receives that index and decides how the widths are shared out.
            Utils.ResizeGridColumns(this.gridControlProcessData, this.columnPrompt.VisibleIndex);
        }

        /// <summary>
        /// Releases the component container and then the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only when it exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are added as header rows, so the grid shows fixed rows rather than bound data;
        /// dataRow1 is only a template with zero height. Visible column order is Designation,
        /// Letter, Value, Units, which differs from the order columns are added. Cells are matched
        /// to columns by the names passed to Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlProcessData = new GridControl();
            this.columnPrompt = new Column();
            this.columnValue = new Column();
            this.columnUnit = new Column();
            this.columnLabel = new Column();
            this.dataRow1 = new DataRow();
            this.celldataRow1Fieldname = new DataCell();
            this.celldataRow1Fieldvalue = new DataCell();
            this.celldataRow1column5 = new DataCell();
            this.celldataRow1column1 = new DataCell();
            this.rowX0 = new ValueRow();
            this.cellX0_Prompt = new ValueCell();
            this.cellX0_Value = new ValueCell();
            this.cellX0_Unit = new ValueCell();
            this.cellX0_Label = new ValueCell();
            this.rowVV0 = new ValueRow();
            this.cellVV0_Prompt = new ValueCell();
            this.cellVV0_Value = new ValueCell();
            this.cellVV0_Unit = new ValueCell();
            this.cellVV0_Label = new ValueCell();
            this.rowV0 = new ValueRow();
            this.cellV0_Prompt = new ValueCell();
            this.cellV0_Value = new ValueCell();
            this.cellV0_Unit = new ValueCell();
            this.cellV0_Label = new ValueCell();
            this.rowVV10 = new ValueRow();
            this.cellVV10_Prompt = new ValueCell();
            this.cellVV10_Value = new ValueCell();
            this.cellVV10_Unit = new ValueCell();
            this.cellVV10_Label = new ValueCell();
            this.rowHVI0 = new ValueRow();
            this.cellHVI0_Prompt = new ValueCell();
            this.cellHVI0_Value = new ValueCell();
            this.cellHVI0_Unit = new ValueCell();
            this.cellHVI0_Label = new ValueCell();
            this.rowCp = new ValueRow();
            this.cellCp_Prompt = new ValueCell();
            this.cellCp_Value = new ValueCell();
            this.cellCp_Unit = new ValueCell();
            this.cellCp_Label = new ValueCell();
            this.rowK = new ValueRow();
            this.cellK_Prompt = new ValueCell();
            this.cellK_Value = new ValueCell();
            this.cellK_Unit = new ValueCell();
            this.cellK_Label = new ValueCell();
            this.rowV9 = new ValueRow();
            this.cellV9_Prompt = new ValueCell();
            this.cellV9_Value = new ValueCell();
            this.cellV9_Unit = new ValueCell();
            this.cellV9_Label = new ValueCell();
            this.rowVVG0 = new ValueRow();
            this.cellVVG0_Prompt = new ValueCell();
            this.cellVVG0_Value = new ValueCell();
            this.cellVVG0_Unit = new ValueCell();
            this.cellVVG0_Label = new ValueCell();
            this.rowNc = new ValueRow();
            this.cellNc_Prompt = new ValueCell();
            this.cellNc_Value = new ValueCell();
            this.cellNc_Unit = new ValueCell();
            this.cellNc_Label = new ValueCell();
            ((System.ComponentModel.ISupportInitialize) this.gridControlProcessData).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dataRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowX0).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowVV0).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowV0).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowVV10).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowHVI0).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowCp).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowK).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowV9).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowVVG0).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rowNc).BeginInit();
            base.SuspendLayout();
            this.gridControlProcessData.BackColor = SystemColors.Control;
            this.gridControlProcessData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlProcessData.Columns.Add(this.columnPrompt);
            this.gridControlProcessData.Columns.Add(this.columnValue);
            this.gridControlProcessData.Columns.Add(this.columnUnit);
            this.gridControlProcessData.Columns.Add(this.columnLabel);
            this.gridControlProcessData.DataRowTemplate = this.dataRow1;
            this.gridControlProcessData.Dock = DockStyle.Top;
            this.gridControlProcessData.HeaderRows.Add(this.rowX0);
            this.gridControlProcessData.HeaderRows.Add(this.rowVV0);
            this.gridControlProcessData.HeaderRows.Add(this.rowV0);
            this.gridControlProcessData.HeaderRows.Add(this.rowVV10);
            this.gridControlProcessData.HeaderRows.Add(this.rowHVI0);
            this.gridControlProcessData.HeaderRows.Add(this.rowCp);
            this.gridControlProcessData.HeaderRows.Add(this.rowK);
            this.gridControlProcessData.HeaderRows.Add(this.rowV9);
            this.gridControlProcessData.HeaderRows.Add(this.rowVVG0);
            this.gridControlProcessData.HeaderRows.Add(this.rowNc);
            this.gridControlProcessData.Location = new System.Drawing.Point(0, 0);
            this.gridControlProcessData.Margin = new Padding(0);
            this.gridControlProcessData.Name = "gridControlProcessData";
            this.gridControlProcessData.RowSelectorPane.Visible = false;
            this.gridControlProcessData.ScrollBars = GridScrollBars.Vertical;
            this.gridControlProcessData.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControlProcessData.ShowTreeLines = false;
            this.gridControlProcessData.SingleClickEdit = true;
            this.gridControlProcessData.Size = new System.Drawing.Size(400, 0xa2);
            this.gridControlProcessData.TabIndex = 0x4e;
            this.gridControlProcessData.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            this.gridControlProcessData.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridControlProcessData.Resize += new EventHandler(this.gridControlServiceCondition_Resize);
            this.gridControlProcessData.ClientSizeChanged += new EventHandler(this.gridControlServiceCondition_Resize);
            this.columnPrompt.BackColor = SystemColors.Window;
            this.columnPrompt.ForeColor = SystemColors.WindowText;
            this.columnPrompt.ReadOnly = true;
            this.columnPrompt.SortDirection = SortDirection.None;
            this.columnPrompt.Title = "Designation";
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 0x11a;
            this.columnPrompt.Initialize("Field name", typeof(string));
            this.columnValue.BackColor = SystemColors.Window;
            this.columnValue.ForeColor = SystemColors.WindowText;
            this.columnValue.SortDirection = SortDirection.None;
            this.columnValue.Title = "Value";
            this.columnValue.VisibleIndex = 2;
            this.columnValue.Width = 90;
            this.columnValue.Initialize("Field value", typeof(string));
            this.columnUnit.SortDirection = SortDirection.None;
            this.columnUnit.Title = "Units";
            this.columnUnit.VisibleIndex = 3;
            this.columnUnit.Width = 90;
            this.columnUnit.Initialize("column5", typeof(string));
            this.columnLabel.ReadOnly = true;
            this.columnLabel.SortDirection = SortDirection.None;
            this.columnLabel.Title = "Letter";
            this.columnLabel.VisibleIndex = 1;
            this.columnLabel.Width = 50;
            this.columnLabel.Initialize("column1", typeof(string));
            this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
            this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
            this.dataRow1.Cells.Add(this.celldataRow1column5);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Height = 0;
            this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1Fieldname.Initialize("Field name");
            this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1Fieldvalue.Initialize("Field value");
            this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1column5.Initialize("column5");
            this.celldataRow1column1.Initialize("column1");
            this.rowX0.BackColor = SystemColors.Window;
            this.rowX0.Cells.Add(this.cellX0_Prompt);
            this.rowX0.Cells.Add(this.cellX0_Value);
            this.rowX0.Cells.Add(this.cellX0_Unit);
            this.rowX0.Cells.Add(this.cellX0_Label);
            this.rowX0.Height = 0x15;
            this.rowX0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellX0_Prompt.CanBeCurrent = false;
            this.cellX0_Prompt.Initialize("Field name");
            this.cellX0_Value.CanBeCurrent = true;
            this.cellX0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellX0_Value.ReadOnly = false;
            this.cellX0_Value.Initialize("Field value");
            this.cellX0_Unit.CanBeCurrent = false;
            this.cellX0_Unit.Initialize("column5");
            this.cellX0_Label.CanBeCurrent = false;
            this.cellX0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellX0_Label.Value = "x0";
            this.cellX0_Label.Initialize("column1");
            this.rowVV0.BackColor = SystemColors.Window;
            this.rowVV0.Cells.Add(this.cellVV0_Prompt);
            this.rowVV0.Cells.Add(this.cellVV0_Value);
            this.rowVV0.Cells.Add(this.cellVV0_Unit);
            this.rowVV0.Cells.Add(this.cellVV0_Label);
            this.rowVV0.ForeColor = SystemColors.WindowText;
            this.rowVV0.Height = 0x15;
            this.cellVV0_Prompt.CanBeCurrent = false;
            this.cellVV0_Prompt.ReadOnly = true;
            this.cellVV0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV0_Prompt.Initialize("Field name");
            this.cellVV0_Value.CanBeCurrent = true;
            this.cellVV0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellVV0_Value.ReadOnly = false;
            this.cellVV0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV0_Value.Initialize("Field value");
            this.cellVV0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV0_Unit.Initialize("column5");
            this.cellVV0_Label.CanBeCurrent = false;
            this.cellVV0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellVV0_Label.Value = "Vv0";
            this.cellVV0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV0_Label.Initialize("column1");
            this.rowV0.BackColor = SystemColors.Window;
            this.rowV0.Cells.Add(this.cellV0_Prompt);
            this.rowV0.Cells.Add(this.cellV0_Value);
            this.rowV0.Cells.Add(this.cellV0_Unit);
            this.rowV0.Cells.Add(this.cellV0_Label);
            this.rowV0.Height = 0x15;
            this.cellV0_Prompt.CanBeCurrent = false;
            this.cellV0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Prompt.Initialize("Field name");
            this.cellV0_Value.CanBeCurrent = true;
            this.cellV0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellV0_Value.ReadOnly = false;
            this.cellV0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Value.Initialize("Field value");
            this.cellV0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Unit.Initialize("column5");
            this.cellV0_Label.CanBeCurrent = false;
            this.cellV0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellV0_Label.Value = "V0";
            this.cellV0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Label.Initialize("column1");
            this.rowVV10.BackColor = SystemColors.Window;
            this.rowVV10.Cells.Add(this.cellVV10_Prompt);
            this.rowVV10.Cells.Add(this.cellVV10_Value);
            this.rowVV10.Cells.Add(this.cellVV10_Unit);
            this.rowVV10.Cells.Add(this.cellVV10_Label);
            this.rowVV10.Height = 0x15;
            this.cellVV10_Prompt.CanBeCurrent = false;
            this.cellVV10_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV10_Prompt.Initialize("Field name");
            this.cellVV10_Value.CanBeCurrent = true;
            this.cellVV10_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellVV10_Value.ReadOnly = false;
            this.cellVV10_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV10_Value.Initialize("Field value");
            this.cellVV10_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV10_Unit.Initialize("column5");
            this.cellVV10_Label.CanBeCurrent = false;
            this.cellVV10_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellVV10_Label.Value = "Vv10";
            this.cellVV10_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVV10_Label.Initialize("column1");
            this.rowHVI0.BackColor = SystemColors.Window;
            this.rowHVI0.Cells.Add(this.cellHVI0_Prompt);
            this.rowHVI0.Cells.Add(this.cellHVI0_Value);
            this.rowHVI0.Cells.Add(this.cellHVI0_Unit);
            this.rowHVI0.Cells.Add(this.cellHVI0_Label);
            this.rowHVI0.Height = 0x15;
            this.cellHVI0_Prompt.CanBeCurrent = false;
            this.cellHVI0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHVI0_Prompt.Initialize("Field name");
            this.cellHVI0_Value.CanBeCurrent = true;
            this.cellHVI0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellHVI0_Value.ReadOnly = false;
            this.cellHVI0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHVI0_Value.Initialize("Field value");
            this.cellHVI0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHVI0_Unit.Initialize("column5");
            this.cellHVI0_Label.CanBeCurrent = false;
            this.cellHVI0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellHVI0_Label.Value = "hvi0";
            this.cellHVI0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHVI0_Label.Initialize("column1");
            this.rowCp.BackColor = SystemColors.Window;
            this.rowCp.Cells.Add(this.cellCp_Prompt);
            this.rowCp.Cells.Add(this.cellCp_Value);
            this.rowCp.Cells.Add(this.cellCp_Unit);
            this.rowCp.Cells.Add(this.cellCp_Label);
            this.rowCp.ForeColor = SystemColors.WindowText;
            this.rowCp.Height = 0x15;
            this.cellCp_Prompt.CanBeCurrent = false;
            this.cellCp_Prompt.ReadOnly = true;
            this.cellCp_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Prompt.Initialize("Field name");
            this.cellCp_Value.CanBeCurrent = true;
            this.cellCp_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellCp_Value.ReadOnly = false;
            this.cellCp_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Value.Initialize("Field value");
            this.cellCp_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Unit.Initialize("column5");
            this.cellCp_Label.CanBeCurrent = false;
            this.cellCp_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCp_Label.Value = "Cp";
            this.cellCp_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Label.Initialize("column1");
            this.rowK.BackColor = SystemColors.Window;
            this.rowK.Cells.Add(this.cellK_Prompt);
            this.rowK.Cells.Add(this.cellK_Value);
            this.rowK.Cells.Add(this.cellK_Unit);
            this.rowK.Cells.Add(this.cellK_Label);
            this.rowK.ForeColor = SystemColors.WindowText;
            this.rowK.Height = 0x15;
            this.cellK_Prompt.CanBeCurrent = false;
            this.cellK_Prompt.ReadOnly = true;
            this.cellK_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Prompt.Initialize("Field name");
            this.cellK_Value.CanBeCurrent = true;
            this.cellK_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellK_Value.ReadOnly = false;
            this.cellK_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Value.Initialize("Field value");
            this.cellK_Unit.CanBeCurrent = false;
            this.cellK_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Unit.Initialize("column5");
            this.cellK_Label.CanBeCurrent = false;
            this.cellK_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellK_Label.Value = "k";
            this.cellK_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Label.Initialize("column1");
            this.rowV9.BackColor = SystemColors.Window;
            this.rowV9.Cells.Add(this.cellV9_Prompt);
            this.rowV9.Cells.Add(this.cellV9_Value);
            this.rowV9.Cells.Add(this.cellV9_Unit);
            this.rowV9.Cells.Add(this.cellV9_Label);
            this.rowV9.Height = 0x15;
            this.cellV9_Prompt.CanBeCurrent = false;
            this.cellV9_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Prompt.Initialize("Field name");
            this.cellV9_Value.CanBeCurrent = true;
            this.cellV9_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellV9_Value.ReadOnly = false;
            this.cellV9_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Value.Initialize("Field value");
            this.cellV9_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Unit.Initialize("column5");
            this.cellV9_Label.CanBeCurrent = false;
            this.cellV9_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellV9_Label.Value = "V9";
            this.cellV9_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Label.Initialize("column1");
            this.rowVVG0.BackColor = SystemColors.Window;
            this.rowVVG0.Cells.Add(this.cellVVG0_Prompt);
            this.rowVVG0.Cells.Add(this.cellVVG0_Value);
            this.rowVVG0.Cells.Add(this.cellVVG0_Unit);
            this.rowVVG0.Cells.Add(this.cellVVG0_Label);
            this.rowVVG0.ForeColor = SystemColors.WindowText;
            this.rowVVG0.Height = 0x15;
            this.cellVVG0_Prompt.CanBeCurrent = false;
            this.cellVVG0_Prompt.ReadOnly = false;
            this.cellVVG0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVVG0_Prompt.Initialize("Field name");
            this.cellVVG0_Value.CanBeCurrent = true;
            this.cellVVG0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellVVG0_Value.ReadOnly = false;
            this.cellVVG0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVVG0_Value.Initialize("Field value");
            this.cellVVG0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVVG0_Unit.Initialize("column5");
            this.cellVVG0_Label.CanBeCurrent = false;
            this.cellVVG0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellVVG0_Label.Value = "Vvg0";
            this.cellVVG0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVVG0_Label.Initialize("column1");
            this.rowNc.BackColor = SystemColors.Window;
            this.rowNc.Cells.Add(this.cellNc_Prompt);
            this.rowNc.Cells.Add(this.cellNc_Value);
            this.rowNc.Cells.Add(this.cellNc_Unit);
            this.rowNc.Cells.Add(this.cellNc_Label);
            this.rowNc.ForeColor = SystemColors.WindowText;
            this.rowNc.Height = 0x15;
            this.cellNc_Prompt.CanBeCurrent = false;
            this.cellNc_Prompt.ReadOnly = false;
            this.cellNc_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Prompt.Initialize("Field name");
            this.cellNc_Value.CanBeCurrent = true;
            this.cellNc_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellNc_Value.ReadOnly = false;
            this.cellNc_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Value.Initialize("Field value");
            this.cellNc_Unit.CanBeCurrent = false;
            this.cellNc_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Unit.Initialize("column5");
            this.cellNc_Label.CanBeCurrent = false;
            this.cellNc_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellNc_Label.Value = "nc";
            this.cellNc_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Label.Initialize("column1");
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            base.Controls.Add(this.gridControlProcessData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            base.Name = "CtlProcessDataD21";
            base.Size = new System.Drawing.Size(400, 200);
            ((System.ComponentModel.ISupportInitialize) this.gridControlProcessData).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dataRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowX0).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowVV0).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowV0).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowVV10).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowHVI0).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowCp).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowK).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowV9).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowVVG0).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rowNc).EndInit();
            base.ResumeLayout(false);
        }
    }
}
