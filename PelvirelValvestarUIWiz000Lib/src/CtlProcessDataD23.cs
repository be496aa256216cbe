/*
 * Shows fourteen process-data entries for a two-phase flow sizing in a Xceed grid and lets the
 * user edit their values and units. The constructor builds the grid through InitializeComponent;
 * PopulateData must then be called with Wiz000WizardData. It binds each row's value and unit cells
 * to one field of the sizing's ProcessDataD23 through a shared XceedGridUnitController. It also
 * fills each row's prompt from a designation number and sizes the grid to its rows. Resizing the
 * grid re-fits its columns.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI.Wizard;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Sizings;
using Xceed.Grid;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Wizard page control whose data comes only through PopulateData; until then the rows hold
    /// only the letters set in InitializeComponent.
    /// </summary>
    public class CtlProcessDataD23 : CtlWithProcessWizardData
    {
        /// <summary>
        /// The control's sole child, docked to the top, whose fourteen ValueRows sit in HeaderRows
        /// rather than in bound data rows.
        /// </summary>
        private Xceed.Grid.GridControl gridControlProcessData;
        /// <summary>
        /// The columns are added as prompt, value, unit, label, but VisibleIndex shows them as
        /// prompt, label, value, unit.
        /// </summary>
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.Column columnValue;
        private Xceed.Grid.Column columnUnit;
        private Xceed.Grid.Column columnLabel;
        /// <summary>
        /// Data row template with height 0, so any data row would take no space.
        /// </summary>
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.DataCell celldataRow1Fieldname;
        private Xceed.Grid.DataCell celldataRow1Fieldvalue;
        private Xceed.Grid.DataCell celldataRow1column5;
        private Xceed.Grid.DataCell celldataRow1column1;
        /// <summary>
        /// Each entry is a ValueRow of four cells in column order prompt, value, unit, label; every
        /// row follows the same four-field pattern below.
        /// </summary>
        private Xceed.Grid.ValueRow rowPv0;
        private Xceed.Grid.ValueCell cellPv0_Prompt;
        private Xceed.Grid.ValueCell cellPv0_Value;
        private Xceed.Grid.ValueCell cellPv0_Unit;
        private Xceed.Grid.ValueCell cellPv0_Label;
        private Xceed.Grid.ValueRow rowV0;
        private Xceed.Grid.ValueCell cellV0_Prompt;
        private Xceed.Grid.ValueCell cellV0_Value;
        private Xceed.Grid.ValueCell cellV0_Unit;
        private Xceed.Grid.ValueCell cellV0_Label;
        private Xceed.Grid.ValueRow rowVv10;
        private Xceed.Grid.ValueCell cellVv10_Prompt;
        private Xceed.Grid.ValueCell cellVv10_Value;
        private Xceed.Grid.ValueCell cellVv10_Unit;
        private Xceed.Grid.ValueCell cellVv10_Label;
        private Xceed.Grid.ValueRow rowHvi0;
        private Xceed.Grid.ValueCell cellHvi0_Prompt;
        private Xceed.Grid.ValueCell cellHvi0_Value;
        private Xceed.Grid.ValueCell cellHvi0_Unit;
        private Xceed.Grid.ValueCell cellHvi0_Label;
        private Xceed.Grid.ValueRow rowCp;
        private Xceed.Grid.ValueCell cellCp_Prompt;
        private Xceed.Grid.ValueCell cellCp_Value;
        private Xceed.Grid.ValueCell cellCp_Unit;
        private Xceed.Grid.ValueCell cellCp_Label;
        private Xceed.Grid.ValueRow rowK;
        private Xceed.Grid.ValueCell cellK_Prompt;
        private Xceed.Grid.ValueCell cellK_Value;
        private Xceed.Grid.ValueCell cellK_Unit;
        private Xceed.Grid.ValueCell cellK_Label;
        private Xceed.Grid.ValueRow rowV9;
        private Xceed.Grid.ValueCell cellV9_Prompt;
        private Xceed.Grid.ValueCell cellV9_Value;
        private Xceed.Grid.ValueCell cellV9_Unit;
        private Xceed.Grid.ValueCell cellV9_Label;
        private Xceed.Grid.ValueRow rowVvg0;
        private Xceed.Grid.ValueCell cellVvg0_Prompt;
        private Xceed.Grid.ValueCell cellVvg0_Value;
        private Xceed.Grid.ValueCell cellVvg0_Unit;
        private Xceed.Grid.ValueCell cellVvg0_Label;
        private Xceed.Grid.ValueRow rowNc;
        private Xceed.Grid.ValueCell cellNc_Prompt;
        private Xceed.Grid.ValueCell cellNc_Value;
        private Xceed.Grid.ValueCell cellNc_Unit;
        private Xceed.Grid.ValueCell cellNc_Label;
        private Xceed.Grid.ValueRow rowX0;
        private Xceed.Grid.ValueCell cellX0_Prompt;
        private Xceed.Grid.ValueCell cellX0_Value;
        private Xceed.Grid.ValueCell cellX0_Unit;
        private Xceed.Grid.ValueCell cellX0_Label;
        private Xceed.Grid.ValueRow rowPgo;
        private Xceed.Grid.ValueCell cellPgo_Prompt;
        private Xceed.Grid.ValueCell cellPgo_Value;
        private Xceed.Grid.ValueCell cellPgo_Unit;
        private Xceed.Grid.ValueCell cellPgo_Label;
        private Xceed.Grid.ValueRow rowR10;
        private Xceed.Grid.ValueCell cellR10_Prompt;
        private Xceed.Grid.ValueCell cellR10_Value;
        private Xceed.Grid.ValueCell cellR10_Unit;
        private Xceed.Grid.ValueCell cellR10_Label;
        private Xceed.Grid.ValueRow rowNgc;
        private Xceed.Grid.ValueCell cellNgc_Prompt;
        private Xceed.Grid.ValueCell cellNgc_Value;
        private Xceed.Grid.ValueCell cellNgc_Unit;
        private Xceed.Grid.ValueCell cellNgc_Label;
        private Xceed.Grid.ValueRow rowNvc;
        private Xceed.Grid.ValueCell cellNvc_Prompt;
        private Xceed.Grid.ValueCell cellNvc_Value;
        private Xceed.Grid.ValueCell cellNvc_Unit;
        private Xceed.Grid.ValueCell cellNvc_Label;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds the links between value cells, unit cells and process-data fields once
        /// PopulateData has run.
        /// </summary>
        private XceedGridUnitController unitController1 = new XceedGridUnitController();
        /// <summary>
        /// Stays null until PopulateData gets a Wiz000WizardData.
        /// </summary>
        private Wiz000WizardData _wizardData = null;

        public CtlProcessDataD23()
        {
            // Runs before InitializeComponent so it precedes the creation of any grid object.
            Pelvirel.Valvestar.UI.Utils.RegisterXceedComponents();
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Can run more than once; each call registers the cells again with the same controller.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            // Any other type, or null, returns at once and leaves the grid and _wizardData
            // unchanged.
            if (wizardData != null && wizardData is Wiz000WizardData)
            {
                _wizardData = (Wiz000WizardData)wizardData;

                // Direct casts: if the sizing's service condition or process data is another type,
                // an InvalidCastException is thrown and nothing below runs.
                ServiceConditionTwoPhaseFlowAPI520 sc = (ServiceConditionTwoPhaseFlowAPI520)_wizardData.Sizing.ServiceCondition;
                ProcessDataD23 pdataD23 = (ProcessDataD23)sc.ProcessData;    

                // The fourteen pairs do not follow row names exactly. Hvi0 cells bind hvl0, Vv10
                // binds vvl0, R10 binds rhol0 and Pgo binds Pg0; a renamed field must be changed
                // both here and in the designation calls.
                this.unitController1.Register(this.cellX0_Value, this.cellX0_Unit, pdataD23.x0, null);
                this.unitController1.Register(this.cellV0_Value, this.cellV0_Unit, pdataD23.v0, null);
                this.unitController1.Register(this.cellK_Value, this.cellK_Unit, pdataD23.k, null);
                this.unitController1.Register(this.cellCp_Value, this.cellCp_Unit, pdataD23.Cp, null);
                this.unitController1.Register(this.cellVvg0_Value, this.cellVvg0_Unit, pdataD23.vvg0, null);
                this.unitController1.Register(this.cellPv0_Value, this.cellPv0_Unit, pdataD23.Pv0, null);
                this.unitController1.Register(this.cellHvi0_Value, this.cellHvi0_Unit, pdataD23.hvl0, null);
                this.unitController1.Register(this.cellVv10_Value, this.cellVv10_Unit, pdataD23.vvl0, null);
                // The cast to the API520 ProcessData type makes the compiler pick nc as declared
                // there, even if ProcessDataD23 declares a member of that name.
                this.unitController1.Register(this.cellNc_Value, this.cellNc_Unit, ((Pelvirel.Valvestar.Core.Sizings.API520.ProcessData)pdataD23).nc, null);
                this.unitController1.Register(this.cellV9_Value, this.cellV9_Unit, pdataD23.v9, null);
                this.unitController1.Register(this.cellPgo_Value, this.cellPgo_Unit, pdataD23.Pg0, null);
                this.unitController1.Register(this.cellR10_Value, this.cellR10_Unit, pdataD23.rhol0, null);
                this.unitController1.Register(this.cellNgc_Value, this.cellNgc_Unit, pdataD23.ngc, null);
                this.unitController1.Register(this.cellNvc_Value, this.cellNvc_Unit, pdataD23.nvc, null);

                // Each call gets both the prompt and the label cell of a row, plus the current
                // sizing.
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.x0, null, this.cellX0_Prompt, this.cellX0_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Pv0, null, this.cellPv0_Prompt, this.cellPv0_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.v0, null, this.cellV0_Prompt, this.cellV0_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.vvl0, null, this.cellVv10_Prompt, this.cellVv10_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.hvl0, null, this.cellHvi0_Prompt, this.cellHvi0_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Cp, null, this.cellCp_Prompt, this.cellCp_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.k, null, this.cellK_Prompt, this.cellK_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.v9, null, this.cellV9_Prompt, this.cellV9_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.vvg0, null, this.cellVvg0_Prompt, this.cellVvg0_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.nc, null, this.cellNc_Prompt, this.cellNc_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Pgo, null, this.cellPgo_Prompt, this.cellPgo_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.rhol0, null, this.cellR10_Prompt, this.cellR10_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.ngc, null, this.cellNgc_Prompt, this.cellNgc_Label, _wizardData.Sizing);
                Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.nvc, null, this.cellNvc_Prompt, this.cellNvc_Label, _wizardData.Sizing);

                // Runs after all rows are filled so the height accounts for every header row.
                Pelvirel.Valvestar.UI.Utils.SetActualGridHeight(this.gridControlProcessData);
            }
        }

        #region "GridControl Events Handling"	
        
        /// <summary>
        /// Wired only to gridControlProcessData's Resize event, despite its name.
        /// </summary>
        private void gridControlServiceCondition_Resize(object sender, System.EventArgs e)
        {
            // The type check keeps the `as` cast from yielding null.
            if (sender is Xceed.Grid.GridControl) Pelvirel.Valvestar.UI.Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
        }
	#endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on explicit disposal; the base call runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates every column, row and cell, then wraps all setup in BeginInit/EndInit on the
        /// grid, dataRow1 and each ValueRow so their settings apply together. Rows are added to
        /// HeaderRows in the order X0, Pv0, V0, Vv10, Hvi0, Cp, K, V9, Vvg0, Nc, Pgo, R10, Ngc,
        /// Nvc, which is their on-screen order. Cells are bound to columns by the name passed to
        /// Initialize. Value cells are right-aligned; most prompt, unit and label cells have
        /// CanBeCurrent set to false. The grid and control are 500 by 290, and the control cannot
        /// shrink below that size.
        /// </summary>
        private void InitializeComponent() {
            this.gridControlProcessData = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.columnValue = new Xceed.Grid.Column();
            this.columnUnit = new Xceed.Grid.Column();
            this.columnLabel = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
            this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
            this.celldataRow1column5 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.rowX0 = new Xceed.Grid.ValueRow();
            this.cellX0_Prompt = new Xceed.Grid.ValueCell();
            this.cellX0_Value = new Xceed.Grid.ValueCell();
            this.cellX0_Unit = new Xceed.Grid.ValueCell();
            this.cellX0_Label = new Xceed.Grid.ValueCell();
            this.rowPv0 = new Xceed.Grid.ValueRow();
            this.cellPv0_Prompt = new Xceed.Grid.ValueCell();
            this.cellPv0_Value = new Xceed.Grid.ValueCell();
            this.cellPv0_Unit = new Xceed.Grid.ValueCell();
            this.cellPv0_Label = new Xceed.Grid.ValueCell();
            this.rowV0 = new Xceed.Grid.ValueRow();
            this.cellV0_Prompt = new Xceed.Grid.ValueCell();
            this.cellV0_Value = new Xceed.Grid.ValueCell();
            this.cellV0_Unit = new Xceed.Grid.ValueCell();
            this.cellV0_Label = new Xceed.Grid.ValueCell();
            this.rowVv10 = new Xceed.Grid.ValueRow();
            this.cellVv10_Prompt = new Xceed.Grid.ValueCell();
            this.cellVv10_Value = new Xceed.Grid.ValueCell();
            this.cellVv10_Unit = new Xceed.Grid.ValueCell();
            this.cellVv10_Label = new Xceed.Grid.ValueCell();
            this.rowHvi0 = new Xceed.Grid.ValueRow();
            this.cellHvi0_Prompt = new Xceed.Grid.ValueCell();
            this.cellHvi0_Value = new Xceed.Grid.ValueCell();
            this.cellHvi0_Unit = new Xceed.Grid.ValueCell();
            this.cellHvi0_Label = new Xceed.Grid.ValueCell();
            this.rowCp = new Xceed.Grid.ValueRow();
            this.cellCp_Prompt = new Xceed.Grid.ValueCell();
            this.cellCp_Value = new Xceed.Grid.ValueCell();
            this.cellCp_Unit = new Xceed.Grid.ValueCell();
            this.cellCp_Label = new Xceed.Grid.ValueCell();
            this.rowK = new Xceed.Grid.ValueRow();
            this.cellK_Prompt = new Xceed.Grid.ValueCell();
            this.cellK_Value = new Xceed.Grid.ValueCell();
            this.cellK_Unit = new Xceed.Grid.ValueCell();
            this.cellK_Label = new Xceed.Grid.ValueCell();
            this.rowV9 = new Xceed.Grid.ValueRow();
            this.cellV9_Prompt = new Xceed.Grid.ValueCell();
            this.cellV9_Value = new Xceed.Grid.ValueCell();
            this.cellV9_Unit = new Xceed.Grid.ValueCell();
            this.cellV9_Label = new Xceed.Grid.ValueCell();
            this.rowVvg0 = new Xceed.Grid.ValueRow();
            this.cellVvg0_Prompt = new Xceed.Grid.ValueCell();
            this.cellVvg0_Value = new Xceed.Grid.ValueCell();
            this.cellVvg0_Unit = new Xceed.Grid.ValueCell();
            this.cellVvg0_Label = new Xceed.Grid.ValueCell();
            this.rowNc = new Xceed.Grid.ValueRow();
            this.cellNc_Prompt = new Xceed.Grid.ValueCell();
            this.cellNc_Value = new Xceed.Grid.ValueCell();
            this.cellNc_Unit = new Xceed.Grid.ValueCell();
            this.cellNc_Label = new Xceed.Grid.ValueCell();
            this.rowPgo = new Xceed.Grid.ValueRow();
            this.cellPgo_Prompt = new Xceed.Grid.ValueCell();
            this.cellPgo_Value = new Xceed.Grid.ValueCell();
            this.cellPgo_Unit = new Xceed.Grid.ValueCell();
            this.cellPgo_Label = new Xceed.Grid.ValueCell();
            this.rowR10 = new Xceed.Grid.ValueRow();
            this.cellR10_Prompt = new Xceed.Grid.ValueCell();
            this.cellR10_Value = new Xceed.Grid.ValueCell();
            this.cellR10_Unit = new Xceed.Grid.ValueCell();
            this.cellR10_Label = new Xceed.Grid.ValueCell();
            this.rowNgc = new Xceed.Grid.ValueRow();
            this.cellNgc_Prompt = new Xceed.Grid.ValueCell();
            this.cellNgc_Value = new Xceed.Grid.ValueCell();
            this.cellNgc_Unit = new Xceed.Grid.ValueCell();
            this.cellNgc_Label = new Xceed.Grid.ValueCell();
            this.rowNvc = new Xceed.Grid.ValueRow();
            this.cellNvc_Prompt = new Xceed.Grid.ValueCell();
            this.cellNvc_Value = new Xceed.Grid.ValueCell();
            this.cellNvc_Unit = new Xceed.Grid.ValueCell();
            this.cellNvc_Label = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowX0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPv0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVv10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowHvi0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVvg0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPgo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowR10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNgc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNvc)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlProcessData
            // 
            this.gridControlProcessData.BackColor = System.Drawing.SystemColors.Control;
            this.gridControlProcessData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlProcessData.Columns.Add(this.columnPrompt);
            this.gridControlProcessData.Columns.Add(this.columnValue);
            this.gridControlProcessData.Columns.Add(this.columnUnit);
            this.gridControlProcessData.Columns.Add(this.columnLabel);
            this.gridControlProcessData.DataRowTemplate = this.dataRow1;
            this.gridControlProcessData.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControlProcessData.HeaderRows.Add(this.rowX0);
            this.gridControlProcessData.HeaderRows.Add(this.rowPv0);
            this.gridControlProcessData.HeaderRows.Add(this.rowV0);
            this.gridControlProcessData.HeaderRows.Add(this.rowVv10);
            this.gridControlProcessData.HeaderRows.Add(this.rowHvi0);
            this.gridControlProcessData.HeaderRows.Add(this.rowCp);
            this.gridControlProcessData.HeaderRows.Add(this.rowK);
            this.gridControlProcessData.HeaderRows.Add(this.rowV9);
            this.gridControlProcessData.HeaderRows.Add(this.rowVvg0);
            this.gridControlProcessData.HeaderRows.Add(this.rowNc);
            this.gridControlProcessData.HeaderRows.Add(this.rowPgo);
            this.gridControlProcessData.HeaderRows.Add(this.rowR10);
            this.gridControlProcessData.HeaderRows.Add(this.rowNgc);
            this.gridControlProcessData.HeaderRows.Add(this.rowNvc);
            this.gridControlProcessData.Location = new System.Drawing.Point(0, 0);
            this.gridControlProcessData.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlProcessData.Name = "gridControlProcessData";
            this.gridControlProcessData.RowSelectorPane.Visible = false;
            this.gridControlProcessData.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlProcessData.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControlProcessData.ShowFocusRectangle = true;
            this.gridControlProcessData.ShowTreeLines = false;
            this.gridControlProcessData.SingleClickEdit = true;
            this.gridControlProcessData.Size = new System.Drawing.Size(500, 290);
            this.gridControlProcessData.TabIndex = 78;
            this.gridControlProcessData.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.gridControlProcessData.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
            // 
            // columnPrompt
            // 
            this.columnPrompt.BackColor = System.Drawing.SystemColors.Window;
            this.columnPrompt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.columnPrompt.ReadOnly = true;
            this.columnPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnPrompt.Title = "Designation";
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 282;
            this.columnPrompt.Initialize("Field name", typeof(string));
            // 
            // columnValue
            // 
            this.columnValue.BackColor = System.Drawing.SystemColors.Window;
            this.columnValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.columnValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnValue.Title = "Value";
            this.columnValue.VisibleIndex = 2;
            this.columnValue.Width = 90;
            this.columnValue.Initialize("Field value", typeof(string));
            // 
            // columnUnit
            // 
            this.columnUnit.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnUnit.Title = "Units";
            this.columnUnit.VisibleIndex = 3;
            this.columnUnit.Width = 90;
            this.columnUnit.Initialize("columnUnit", typeof(string));
            // 
            // columnLabel
            // 
            this.columnLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnLabel.Title = "Letter";
            this.columnLabel.VisibleIndex = 1;
            this.columnLabel.Width = 50;
            this.columnLabel.Initialize("column1", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
            this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
            this.dataRow1.Cells.Add(this.celldataRow1column5);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Height = 0;
            // 
            // celldataRow1Fieldname
            // 
            this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1Fieldname.Initialize("Field name");
            // 
            // celldataRow1Fieldvalue
            // 
            this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1Fieldvalue.Initialize("Field value");
            // 
            // celldataRow1column5
            // 
            this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.celldataRow1column5.Initialize("columnUnit");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("column1");
            // 
            // rowX0
            // 
            this.rowX0.BackColor = System.Drawing.SystemColors.Window;
            this.rowX0.Cells.Add(this.cellX0_Prompt);
            this.rowX0.Cells.Add(this.cellX0_Value);
            this.rowX0.Cells.Add(this.cellX0_Unit);
            this.rowX0.Cells.Add(this.cellX0_Label);
            this.rowX0.Height = 21;
            this.rowX0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellX0_Prompt
            // 
            this.cellX0_Prompt.CanBeCurrent = false;
            this.cellX0_Prompt.Initialize("Field name");
            // 
            // cellX0_Value
            // 
            this.cellX0_Value.CanBeCurrent = true;
            this.cellX0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellX0_Value.ReadOnly = false;
            this.cellX0_Value.Initialize("Field value");
            // 
            // cellX0_Unit
            // 
            this.cellX0_Unit.CanBeCurrent = false;
            this.cellX0_Unit.Initialize("columnUnit");
            // 
            // cellX0_Label
            // 
            this.cellX0_Label.CanBeCurrent = false;
            this.cellX0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellX0_Label.Value = "x0";
            this.cellX0_Label.Initialize("column1");
            // 
            // rowPv0
            // 
            this.rowPv0.BackColor = System.Drawing.SystemColors.Window;
            this.rowPv0.Cells.Add(this.cellPv0_Prompt);
            this.rowPv0.Cells.Add(this.cellPv0_Value);
            this.rowPv0.Cells.Add(this.cellPv0_Unit);
            this.rowPv0.Cells.Add(this.cellPv0_Label);
            this.rowPv0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowPv0.Height = 21;
            // 
            // cellPv0_Prompt
            // 
            this.cellPv0_Prompt.CanBeCurrent = false;
            this.cellPv0_Prompt.ReadOnly = true;
            this.cellPv0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPv0_Prompt.Initialize("Field name");
            // 
            // cellPv0_Value
            // 
            this.cellPv0_Value.CanBeCurrent = true;
            this.cellPv0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellPv0_Value.ReadOnly = false;
            this.cellPv0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPv0_Value.Initialize("Field value");
            // 
            // cellPv0_Unit
            // 
            this.cellPv0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPv0_Unit.Initialize("columnUnit");
            // 
            // cellPv0_Label
            // 
            this.cellPv0_Label.CanBeCurrent = false;
            this.cellPv0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellPv0_Label.Value = "Pv0";
            this.cellPv0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPv0_Label.Initialize("column1");
            // 
            // rowV0
            // 
            this.rowV0.BackColor = System.Drawing.SystemColors.Window;
            this.rowV0.Cells.Add(this.cellV0_Prompt);
            this.rowV0.Cells.Add(this.cellV0_Value);
            this.rowV0.Cells.Add(this.cellV0_Unit);
            this.rowV0.Cells.Add(this.cellV0_Label);
            this.rowV0.Height = 21;
            // 
            // cellV0_Prompt
            // 
            this.cellV0_Prompt.CanBeCurrent = false;
            this.cellV0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Prompt.Initialize("Field name");
            // 
            // cellV0_Value
            // 
            this.cellV0_Value.CanBeCurrent = true;
            this.cellV0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellV0_Value.ReadOnly = false;
            this.cellV0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Value.Initialize("Field value");
            // 
            // cellV0_Unit
            // 
            this.cellV0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Unit.Initialize("columnUnit");
            // 
            // cellV0_Label
            // 
            this.cellV0_Label.CanBeCurrent = false;
            this.cellV0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellV0_Label.Value = "V0";
            this.cellV0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV0_Label.Initialize("column1");
            // 
            // rowVv10
            // 
            this.rowVv10.BackColor = System.Drawing.SystemColors.Window;
            this.rowVv10.Cells.Add(this.cellVv10_Prompt);
            this.rowVv10.Cells.Add(this.cellVv10_Value);
            this.rowVv10.Cells.Add(this.cellVv10_Unit);
            this.rowVv10.Cells.Add(this.cellVv10_Label);
            this.rowVv10.Height = 21;
            // 
            // cellVv10_Prompt
            // 
            this.cellVv10_Prompt.CanBeCurrent = false;
            this.cellVv10_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVv10_Prompt.Initialize("Field name");
            // 
            // cellVv10_Value
            // 
            this.cellVv10_Value.CanBeCurrent = true;
            this.cellVv10_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellVv10_Value.ReadOnly = false;
            this.cellVv10_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVv10_Value.Initialize("Field value");
            // 
            // cellVv10_Unit
            // 
            this.cellVv10_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVv10_Unit.Initialize("columnUnit");
            // 
            // cellVv10_Label
            // 
            this.cellVv10_Label.CanBeCurrent = false;
            this.cellVv10_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellVv10_Label.Value = "Vv10";
            this.cellVv10_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVv10_Label.Initialize("column1");
            // 
            // rowHvi0
            // 
            this.rowHvi0.BackColor = System.Drawing.SystemColors.Window;
            this.rowHvi0.Cells.Add(this.cellHvi0_Prompt);
            this.rowHvi0.Cells.Add(this.cellHvi0_Value);
            this.rowHvi0.Cells.Add(this.cellHvi0_Unit);
            this.rowHvi0.Cells.Add(this.cellHvi0_Label);
            this.rowHvi0.Height = 21;
            // 
            // cellHvi0_Prompt
            // 
            this.cellHvi0_Prompt.CanBeCurrent = false;
            this.cellHvi0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHvi0_Prompt.Initialize("Field name");
            // 
            // cellHvi0_Value
            // 
            this.cellHvi0_Value.CanBeCurrent = true;
            this.cellHvi0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellHvi0_Value.ReadOnly = false;
            this.cellHvi0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHvi0_Value.Initialize("Field value");
            // 
            // cellHvi0_Unit
            // 
            this.cellHvi0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHvi0_Unit.Initialize("columnUnit");
            // 
            // cellHvi0_Label
            // 
            this.cellHvi0_Label.CanBeCurrent = false;
            this.cellHvi0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellHvi0_Label.Value = "hvi0";
            this.cellHvi0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellHvi0_Label.Initialize("column1");
            // 
            // rowCp
            // 
            this.rowCp.BackColor = System.Drawing.SystemColors.Window;
            this.rowCp.Cells.Add(this.cellCp_Prompt);
            this.rowCp.Cells.Add(this.cellCp_Value);
            this.rowCp.Cells.Add(this.cellCp_Unit);
            this.rowCp.Cells.Add(this.cellCp_Label);
            this.rowCp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowCp.Height = 21;
            // 
            // cellCp_Prompt
            // 
            this.cellCp_Prompt.CanBeCurrent = false;
            this.cellCp_Prompt.ReadOnly = true;
            this.cellCp_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Prompt.Initialize("Field name");
            // 
            // cellCp_Value
            // 
            this.cellCp_Value.CanBeCurrent = true;
            this.cellCp_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellCp_Value.ReadOnly = false;
            this.cellCp_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Value.Initialize("Field value");
            // 
            // cellCp_Unit
            // 
            this.cellCp_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Unit.Initialize("columnUnit");
            // 
            // cellCp_Label
            // 
            this.cellCp_Label.CanBeCurrent = false;
            this.cellCp_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCp_Label.Value = "Cp";
            this.cellCp_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellCp_Label.Initialize("column1");
            // 
            // rowK
            // 
            this.rowK.BackColor = System.Drawing.SystemColors.Window;
            this.rowK.Cells.Add(this.cellK_Prompt);
            this.rowK.Cells.Add(this.cellK_Value);
            this.rowK.Cells.Add(this.cellK_Unit);
            this.rowK.Cells.Add(this.cellK_Label);
            this.rowK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowK.Height = 21;
            // 
            // cellK_Prompt
            // 
            this.cellK_Prompt.CanBeCurrent = false;
            this.cellK_Prompt.ReadOnly = true;
            this.cellK_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Prompt.Initialize("Field name");
            // 
            // cellK_Value
            // 
            this.cellK_Value.CanBeCurrent = true;
            this.cellK_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellK_Value.ReadOnly = false;
            this.cellK_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Value.Initialize("Field value");
            // 
            // cellK_Unit
            // 
            this.cellK_Unit.CanBeCurrent = false;
            this.cellK_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Unit.Initialize("columnUnit");
            // 
            // cellK_Label
            // 
            this.cellK_Label.CanBeCurrent = false;
            this.cellK_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellK_Label.Value = "k";
            this.cellK_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellK_Label.Initialize("column1");
            // 
            // rowV9
            // 
            this.rowV9.BackColor = System.Drawing.SystemColors.Window;
            this.rowV9.Cells.Add(this.cellV9_Prompt);
            this.rowV9.Cells.Add(this.cellV9_Value);
            this.rowV9.Cells.Add(this.cellV9_Unit);
            this.rowV9.Cells.Add(this.cellV9_Label);
            this.rowV9.Height = 21;
            // 
            // cellV9_Prompt
            // 
            this.cellV9_Prompt.CanBeCurrent = false;
            this.cellV9_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Prompt.Initialize("Field name");
            // 
            // cellV9_Value
            // 
            this.cellV9_Value.CanBeCurrent = true;
            this.cellV9_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellV9_Value.ReadOnly = false;
            this.cellV9_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Value.Initialize("Field value");
            // 
            // cellV9_Unit
            // 
            this.cellV9_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Unit.Initialize("columnUnit");
            // 
            // cellV9_Label
            // 
            this.cellV9_Label.CanBeCurrent = false;
            this.cellV9_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellV9_Label.Value = "V9";
            this.cellV9_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellV9_Label.Initialize("column1");
            // 
            // rowVvg0
            // 
            this.rowVvg0.BackColor = System.Drawing.SystemColors.Window;
            this.rowVvg0.Cells.Add(this.cellVvg0_Prompt);
            this.rowVvg0.Cells.Add(this.cellVvg0_Value);
            this.rowVvg0.Cells.Add(this.cellVvg0_Unit);
            this.rowVvg0.Cells.Add(this.cellVvg0_Label);
            this.rowVvg0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowVvg0.Height = 21;
            // 
            // cellVvg0_Prompt
            // 
            this.cellVvg0_Prompt.CanBeCurrent = false;
            this.cellVvg0_Prompt.ReadOnly = false;
            this.cellVvg0_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVvg0_Prompt.Initialize("Field name");
            // 
            // cellVvg0_Value
            // 
            this.cellVvg0_Value.CanBeCurrent = true;
            this.cellVvg0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellVvg0_Value.ReadOnly = false;
            this.cellVvg0_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVvg0_Value.Initialize("Field value");
            // 
            // cellVvg0_Unit
            // 
            this.cellVvg0_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVvg0_Unit.Initialize("columnUnit");
            // 
            // cellVvg0_Label
            // 
            this.cellVvg0_Label.CanBeCurrent = false;
            this.cellVvg0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellVvg0_Label.Value = "Vvg0";
            this.cellVvg0_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellVvg0_Label.Initialize("column1");
            // 
            // rowNc
            // 
            this.rowNc.BackColor = System.Drawing.SystemColors.Window;
            this.rowNc.Cells.Add(this.cellNc_Prompt);
            this.rowNc.Cells.Add(this.cellNc_Value);
            this.rowNc.Cells.Add(this.cellNc_Unit);
            this.rowNc.Cells.Add(this.cellNc_Label);
            this.rowNc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowNc.Height = 21;
            // 
            // cellNc_Prompt
            // 
            this.cellNc_Prompt.CanBeCurrent = false;
            this.cellNc_Prompt.ReadOnly = false;
            this.cellNc_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Prompt.Initialize("Field name");
            // 
            // cellNc_Value
            // 
            this.cellNc_Value.CanBeCurrent = true;
            this.cellNc_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellNc_Value.ReadOnly = false;
            this.cellNc_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Value.Initialize("Field value");
            // 
            // cellNc_Unit
            // 
            this.cellNc_Unit.CanBeCurrent = false;
            this.cellNc_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Unit.Initialize("columnUnit");
            // 
            // cellNc_Label
            // 
            this.cellNc_Label.CanBeCurrent = false;
            this.cellNc_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellNc_Label.Value = "nc";
            this.cellNc_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNc_Label.Initialize("column1");
            // 
            // rowPgo
            // 
            this.rowPgo.BackColor = System.Drawing.SystemColors.Window;
            this.rowPgo.Cells.Add(this.cellPgo_Prompt);
            this.rowPgo.Cells.Add(this.cellPgo_Value);
            this.rowPgo.Cells.Add(this.cellPgo_Unit);
            this.rowPgo.Cells.Add(this.cellPgo_Label);
            this.rowPgo.Height = 21;
            // 
            // cellPgo_Prompt
            // 
            this.cellPgo_Prompt.CanBeCurrent = false;
            this.cellPgo_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPgo_Prompt.Initialize("Field name");
            // 
            // cellPgo_Value
            // 
            this.cellPgo_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellPgo_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPgo_Value.Initialize("Field value");
            // 
            // cellPgo_Unit
            // 
            this.cellPgo_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPgo_Unit.Initialize("columnUnit");
            // 
            // cellPgo_Label
            // 
            this.cellPgo_Label.CanBeCurrent = false;
            this.cellPgo_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellPgo_Label.Value = "Pgo";
            this.cellPgo_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellPgo_Label.Initialize("column1");
            // 
            // rowR10
            // 
            this.rowR10.BackColor = System.Drawing.SystemColors.Window;
            this.rowR10.Cells.Add(this.cellR10_Prompt);
            this.rowR10.Cells.Add(this.cellR10_Value);
            this.rowR10.Cells.Add(this.cellR10_Unit);
            this.rowR10.Cells.Add(this.cellR10_Label);
            this.rowR10.Height = 21;
            // 
            // cellR10_Prompt
            // 
            this.cellR10_Prompt.CanBeCurrent = false;
            this.cellR10_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellR10_Prompt.Initialize("Field name");
            // 
            // cellR10_Value
            // 
            this.cellR10_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellR10_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellR10_Value.Initialize("Field value");
            // 
            // cellR10_Unit
            // 
            this.cellR10_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellR10_Unit.Initialize("columnUnit");
            // 
            // cellR10_Label
            // 
            this.cellR10_Label.CanBeCurrent = false;
            this.cellR10_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellR10_Label.Value = "r10";
            this.cellR10_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellR10_Label.Initialize("column1");
            // 
            // rowNgc
            // 
            this.rowNgc.BackColor = System.Drawing.SystemColors.Window;
            this.rowNgc.Cells.Add(this.cellNgc_Prompt);
            this.rowNgc.Cells.Add(this.cellNgc_Value);
            this.rowNgc.Cells.Add(this.cellNgc_Unit);
            this.rowNgc.Cells.Add(this.cellNgc_Label);
            this.rowNgc.Height = 21;
            // 
            // cellNgc_Prompt
            // 
            this.cellNgc_Prompt.CanBeCurrent = false;
            this.cellNgc_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNgc_Prompt.Initialize("Field name");
            // 
            // cellNgc_Value
            // 
            this.cellNgc_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellNgc_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNgc_Value.Initialize("Field value");
            // 
            // cellNgc_Unit
            // 
            this.cellNgc_Unit.CanBeCurrent = false;
            this.cellNgc_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNgc_Unit.Initialize("columnUnit");
            // 
            // cellNgc_Label
            // 
            this.cellNgc_Label.CanBeCurrent = false;
            this.cellNgc_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellNgc_Label.Value = "ngc";
            this.cellNgc_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNgc_Label.Initialize("column1");
            // 
            // rowNvc
            // 
            this.rowNvc.BackColor = System.Drawing.SystemColors.Window;
            this.rowNvc.Cells.Add(this.cellNvc_Prompt);
            this.rowNvc.Cells.Add(this.cellNvc_Value);
            this.rowNvc.Cells.Add(this.cellNvc_Unit);
            this.rowNvc.Cells.Add(this.cellNvc_Label);
            this.rowNvc.Height = 21;
            // 
            // cellNvc_Prompt
            // 
            this.cellNvc_Prompt.CanBeCurrent = false;
            this.cellNvc_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNvc_Prompt.Initialize("Field name");
            // 
            // cellNvc_Value
            // 
            this.cellNvc_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellNvc_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNvc_Value.Initialize("Field value");
            // 
            // cellNvc_Unit
            // 
            this.cellNvc_Unit.CanBeCurrent = false;
            this.cellNvc_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNvc_Unit.Initialize("columnUnit");
            // 
            // cellNvc_Label
            // 
            this.cellNvc_Label.CanBeCurrent = false;
            this.cellNvc_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellNvc_Label.Value = "nvc";
            this.cellNvc_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNvc_Label.Initialize("column1");
            // 
            // CtlProcessDataD23
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridControlProcessData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MinimumSize = new System.Drawing.Size(500, 290);
            this.Name = "CtlProcessDataD23";
            this.Size = new System.Drawing.Size(500, 290);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowX0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPv0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVv10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowHvi0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowV9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVvg0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPgo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowR10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNgc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNvc)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
