/*
 * Wizard page that shows a borderless four-column grid with three fixed footer rows, for set
 * pressure, overpressure and required mass flow; each row has a prompt cell, a symbol label cell,
 * a value cell and a unit cell. InitializeComponent builds the grid, and the constructor then
 * creates the unit controller, but only at run time. PopulateData ties each value/unit cell pair
 * to a service-condition quantity and its rule, fits the grid height, and swaps in designation
 * texts. UnBindData unregisters the same three value cells and drops the controller, so it must
 * come after PopulateData and ends this instance's binding for good.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.DAL.Designations;

using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
    {
    /// <summary>
    /// Wizard content that edits set pressure, overpressure and required mass flow for two-phase
    /// sizing; each value cell is bound to a service-condition quantity through the unit
    /// controller.
    /// </summary>
    public class CtlServCondTwoPhaseFlowVdTUV1002BaseGrid : CtlWithProcessWizardData
        {
        /// <summary>
        /// Links each value cell to its unit cell, a quantity and a rule. It is null in the
        /// designer and after UnBindData.
        /// </summary>
        XceedGridUnitController _unitController        = null;
        /// <summary>
        /// Assigned only by PopulateData. Its Sizing supplies the service condition, the rule
        /// inputs and the designation texts.
        /// </summary>
        Wiz000WizardData        _wizardData            = null;
        
		/// <summary>
		/// Docked to the top, so its height, set in PopulateData, fixes the height of the
		/// auto-sizing control.
		/// </summary>
		private Xceed.Grid.GridControl gridInternal;
		/// <summary>
		/// This header row is hidden, so no column titles appear above the three rows.
		/// </summary>
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		/// <summary>
		/// Template for data rows. No data source is set in this class, so the visible content is
		/// the footer rows alone.
		/// </summary>
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary>
		/// Footer rows hold ValueCells, which keep their own values without a bound data source.
		/// </summary>
		private Xceed.Grid.ValueRow rowSetPressure;
		private Xceed.Grid.Column colPrompt;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		/// <summary>
		/// Prompt cells are read-only and cannot be current, so keyboard navigation skips them.
		/// </summary>
		private Xceed.Grid.ValueCell cellOverPressurePrompt;
		private Xceed.Grid.ValueCell cellSetPressurePrompt;
		private Xceed.Grid.Column colLabel;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		/// <summary>
		/// Label cells cannot be current either, so the value cells are the only stops users reach.
		/// </summary>
		private Xceed.Grid.ValueCell cellOverPressureLabel;
		private Xceed.Grid.ValueCell cellSetPressureLabel;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ValueCell cellOverPressureValue;
		/// <summary>
		/// Registered in PopulateData, unregistered in UnBindData, and the target of CustomFocus.
		/// </summary>
		private Xceed.Grid.ValueCell cellSetPressureValue;
		private Xceed.Grid.Column colUnit;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.ValueCell cellOverPressureUnit;
		private Xceed.Grid.ValueCell cellSetPressureUnit;
		private Xceed.Grid.ValueRow rowOverpressure;
		private Xceed.Grid.ValueRow rowMassFlow;
		private Xceed.Grid.ValueCell cellMassFlowPrompt;
		private Xceed.Grid.ValueCell cellMassFlowLabel;
		private Xceed.Grid.ValueCell cellMassFlowValue;
		private Xceed.Grid.ValueCell cellMassFlowUnit;
		/// <summary>
		/// InitializeComponent never assigns this designer container, so it stays null and Dispose
		/// skips it.
		/// </summary>
		private System.ComponentModel.Container components		= null;

        public CtlServCondTwoPhaseFlowVdTUV1002BaseGrid()
            {
            // Done before InitializeComponent creates any Xceed grid object.
            Utils.RegisterXceedComponents();

            InitializeComponent();

            // The unit controller is made only at run time, so in the designer it stays null and
            // PopulateData would fail if called there.
            if (!Pelvirel.Valvestar.Core.Utils.IsComponentInDesignMode(this))
                {
                _unitController = new XceedGridUnitController();
                }
            }

        #region IWizardContent members
        /// <summary>
        /// Anything other than a Wiz000WizardData is ignored and leaves the grid unbound.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
            {
            // A null argument fails the type test as well, so nothing is bound and the controller
            // is not touched.
            if (wizardData != null && wizardData is Wiz000WizardData)
                {
                // The type test above guarantees this cast does not yield null.
                _wizardData = wizardData as Wiz000WizardData;

                // All three quantities come from this one service condition. The pressure rule
                // gets the same service condition, while the mass flow rule gets the whole sizing.
                ServiceCondition sc = _wizardData.Sizing.ServiceCondition;

                // Set pressure
                _unitController.Register(
                    this.cellSetPressureValue,
                    this.cellSetPressureUnit,
                    sc.SetPressure, new VdTUV100PressureRule( _wizardData.Sizing.ServiceCondition)
                    );

                // OverpressureRule
                _unitController.Register(
                    this.cellOverPressureValue,
                    this.cellOverPressureUnit,
                    sc.Overpressure, new OverpressureRule()
                    );

                // required massflow
                _unitController.Register(
                    this.cellMassFlowValue,
                    this.cellMassFlowUnit,
                    sc.RequiredMassFlow, new MassFlowRule(_wizardData.Sizing)
                    );

                // Height is fixed after the rows are set up so the auto-sized control fits exactly
                // its three footer rows.
                Utils.SetActualGridHeight(gridInternal);
                
                // Prompt and label text from the designer are replaced by designation text that
                // depends on the sizing.
                Utils.GetSymbolDesignationText(
                    DesignationNumbers.SetPressure,
                    null,
                    this.cellSetPressurePrompt as Cell,
                    this.cellSetPressureLabel as Cell,
                    _wizardData.Sizing
                    );
                
                // Replaces the designer text "Overpressure" and "dp" for the overpressure row.
                Utils.GetSymbolDesignationText(
                    DesignationNumbers.OverPressure,
                    null,
                    this.cellOverPressurePrompt as Cell,
                    this.cellOverPressureLabel as Cell,
                    _wizardData.Sizing
                    );
                
                // The mass flow row uses the BackAndMainMassFlow designation, replacing "Required
                // massflow" and "qm,ab".
                Utils.GetSymbolDesignationText(
                    DesignationNumbers.BackAndMainMassFlow,
                    null,
                    this.cellMassFlowPrompt as Cell,
                    this.cellMassFlowLabel as Cell,
                    _wizardData.Sizing
                    );
                }
            }

        /// <summary>
        /// Releases any resources that are in use by a content.
        /// </summary>
        public override void UnBindData()
            {
            // Unregistering by value cell stops each cell from driving its quantity; the
            // controller is then dropped, so a later PopulateData on this instance would hit a
            // null controller.
            if (_unitController != null)
                {
                // These are the same three value cells that PopulateData registered. The unit
                // cells are never passed here.
                _unitController.UnRegisterByValueCell(this.cellSetPressureValue);
                _unitController.UnRegisterByValueCell(this.cellOverPressureValue);
                _unitController.UnRegisterByValueCell(this.cellMassFlowValue);
                _unitController = null;
                }
            }

        /// <summary>
        /// Focus goes to the set pressure value so typing starts in the first editable cell.
        /// </summary>
        public override void CustomFocus()
            {
            // The grid is made the active control first, so the grid already holds focus when the
            // current cell moves into it.
            ActiveControl = gridInternal;
            //try to set focus onto first cell
			gridInternal.CurrentCell = cellSetPressureValue;
            }

        #endregion

        /// <summary>
        /// Handles both Resize and ClientSizeChanged so columns are refit whenever the usable width
        /// changes.
        /// </summary>
        private void gridInternal_Resize(object sender, EventArgs e)
            {
            // Called on every width change, including the first layout, so the designer widths of
            // 328, 55, 70 and 85 are not kept as set.
            Utils.ResizeGridColumns(gridInternal, 0);
            }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            // When disposing is false, as on finalization, managed components are left alone and
            // only the base call runs.
            if( disposing )
                {
                if( components != null )
                    components.Dispose();
                }
            // Runs in both cases. The base control also disposes its child controls, which include
            // gridInternal.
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
			this.rowOverpressure = new Xceed.Grid.ValueRow();
			this.cellOverPressurePrompt = new Xceed.Grid.ValueCell();
			this.cellOverPressureLabel = new Xceed.Grid.ValueCell();
			this.cellOverPressureValue = new Xceed.Grid.ValueCell();
			this.cellOverPressureUnit = new Xceed.Grid.ValueCell();
			this.rowMassFlow = new Xceed.Grid.ValueRow();
			this.cellMassFlowPrompt = new Xceed.Grid.ValueCell();
			this.cellMassFlowLabel = new Xceed.Grid.ValueCell();
			this.cellMassFlowValue = new Xceed.Grid.ValueCell();
			this.cellMassFlowUnit = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).BeginInit();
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
			this.gridInternal.FooterRows.Add(this.rowOverpressure);
			this.gridInternal.FooterRows.Add(this.rowMassFlow);
			this.gridInternal.Location = new System.Drawing.Point(0, 0);
			this.gridInternal.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.gridInternal.Name = "gridInternal";
			this.gridInternal.RowSelectorPane.Visible = false;
			this.gridInternal.SingleClickEdit = true;
			this.gridInternal.Size = new System.Drawing.Size(198, 113);
			this.gridInternal.TabIndex = 0;
			this.gridInternal.Resize += new System.EventHandler(this.gridInternal_Resize);
			this.gridInternal.ClientSizeChanged += new System.EventHandler(this.gridInternal_Resize);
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
			// 
			// cellOverPressureValue
			// 
			this.cellOverPressureValue.Initialize("column3");
			// 
			// cellOverPressureUnit
			// 
			this.cellOverPressureUnit.Initialize("column4");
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
			// CtlServCondTwoPhaseFlowVdTUV1002BaseGrid
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.gridInternal);
			this.MinimumSize = new System.Drawing.Size(200, 50);
			this.Name = "CtlServCondTwoPhaseFlowVdTUV1002BaseGrid";
			this.Size = new System.Drawing.Size(198, 113);
			((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSetPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowOverpressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowMassFlow)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion
        }
    }
