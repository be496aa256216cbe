/*
 * Shows one editable row for the selected valve's lift inside an Xceed grid: designation number,
 * label, lift-source combo, lift value and unit. The data row template has zero height and the
 * header row is hidden, so the footer value row is the only row the user sees. PopulateData stores
 * the wizard data, subscribes to SelectedValveChanged and runs that handler once. Each valve
 * change drops the previous combo handler and unit link, then rebuilds both from the new valve's
 * Lift. UnBindData detaches the subscription and releases the same combo and unit link.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;


using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core;

using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// One-row grid for the selected valve's lift: the prompt cell picks the LiftSource and the
    /// value cell holds the lift value with its unit.
    /// </summary>
    public class CtlLiftRestriction : CtlWithProcessWizardData
    {
        /// <summary>
        /// Stays null until PopulateData accepts a Wiz000WizardData; both private handlers read it
        /// directly, so they can only run after that point.
        /// </summary>
        Wiz000WizardData _wizardData = null;

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl grid;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.Column columnLineNumber;
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.Column columnValue;
        private Xceed.Grid.Column columnUnit;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.DataCell celldataRowTemplate1column4;

        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
        private Xceed.Grid.ValueCell cellLineNumber;
        private Xceed.Grid.ValueCell cellPrompt;
        private Xceed.Grid.ValueCell cellValue;
        private Xceed.Grid.ValueCell cellUnit;
        private Xceed.Grid.Column columnLabel;
        private Xceed.Grid.DataCell celldataRowTemplate1column5;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
        private Xceed.Grid.ValueCell cellLabel;

        /// <summary>
        /// Pairs cellValue with cellUnit for the current valve's LiftValue; its registrations are
        /// removed by value cell before each new Register call.
        /// </summary>
        private XceedGridUnitController _unitController = new XceedGridUnitController();
        private void grid_Resize(object sender, System.EventArgs e)
        {
            // columnLabel is the only column given no fixed Width in InitializeComponent, and its
            // visible index (1) is what ResizeGridColumns receives.
            Utils.ResizeGridColumns( grid, columnLabel.VisibleIndex );
        }

        public CtlLiftRestriction()
        {
            // Runs before InitializeComponent, so the registration is in place before any grid
            // object is created.
            Utils.
                RegisterXceedComponents();

            InitializeComponent();

            // Sizes the columns once at construction, since the Resize event may not fire before
            // the control is first shown.
            grid_Resize( this, EventArgs.Empty );
        }

        #region CtlWithProcessWizardData Members

        public override void PopulateData(IWizardData wizardData)
        {
            // A null argument or any other IWizardData type is ignored, leaving _wizardData and
            // its existing subscription untouched.
            if ( wizardData != null &&
                    wizardData is Wiz000WizardData )
            {
                // Replaces the designer's default "Lift restriction" text each time valid data
                // arrives.
                cellLabel.Value  = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveAccessoriesPage.labelLiftRestriction");
                
                _wizardData = (Wiz000WizardData)wizardData;

                // Unlike UnBindData, this adds without removing first, so UnBindData must run
                // before the next PopulateData to avoid a doubled handler.
                _wizardData.SelectedValveChanged += new EventHandler(wizardData_SelectedValveChanged);
                // Fills the row for whichever valve is already selected, since no change event has
                // fired yet.
                wizardData_SelectedValveChanged( this, EventArgs.Empty );
            }
        }

        private void wizardData_SelectedValveChanged(object sender, EventArgs e)
        {
            // Releases the combo and the unit registration of the previous valve before binding
            // the new one, so handlers and unit links never pile up on the same cells.
            Utils.ReleaseCellEditViewComboBox( cellPrompt, new EventHandler(cellLiftType_ValueChanged ) );
            // Without this, each valve change would add another unit registration on the same
            // cell.
            _unitController.UnRegisterByValueCell( cellValue );

            // With no selected valve the cells keep the previous valve's text, bound to nothing.
            if ( _wizardData.SelectedValve == null )
                return;

            
            // Fills the combo from the LiftSource enum, with the valve's current source as its
            // shown text, and attaches the value-changed handler.
            Utils.SetupGridCellCombo( cellPrompt, typeof( LiftSource ),
                                              _wizardData.SelectedValve.Lift.LiftSource.ToString(), new EventHandler(cellLiftType_ValueChanged) );
            
            // Binds the value and unit cells to the new valve's LiftValue object.
            _unitController.Register( cellValue, cellUnit, _wizardData.SelectedValve.Lift.LiftValue, null );

            // Called directly so the read-only state and the stored LiftSource follow the new
            // valve before the user touches the combo; sender and args are not used.
            cellLiftType_ValueChanged( null, null );

            // Writes the lift designation text into the line-number cell, using the wizard's
            // Sizing.
            Utils.GetSymbolDesignationText( DesignationNumbers.Lift, cellLineNumber, null, null, _wizardData.Sizing );
        }

        /// <summary>
        /// Writes the combo choice back to the valve's lift; the value cell is editable only when
        /// the source is CVValue and read-only for every other source.
        /// </summary>
        private void cellLiftType_ValueChanged( object sender, EventArgs e )
        {
            // Stores the combo choice straight into the selected valve, so the model changes as
            // soon as the user picks a source.
            _wizardData.SelectedValve.Lift.LiftSource = Utils.GetSelectedEnumItemFromCellCombo<LiftSource>(cellPrompt);
            
            // Manual is the only source that clears ReadOnly; every other LiftSource falls through
            // to the line below and locks the value cell.
            if ( _wizardData.SelectedValve.Lift.LiftSource == LiftSource.Manual )
            {
                cellValue.ReadOnly = false;
                return;
            }
            cellValue.ReadOnly = true;
        }

        public override void UnBindData()
        {
            if ( _wizardData != null )
                _wizardData.SelectedValveChanged -= new EventHandler(wizardData_SelectedValveChanged);
            
            // Safe to call when nothing is bound, since PopulateData may never have accepted
            // wizard data.
            Utils.ReleaseCellEditViewComboBox( cellPrompt, new EventHandler(cellLiftType_ValueChanged ) );
            // Mirrors the release steps at the start of wizardData_SelectedValveChanged.
            _unitController.UnRegisterByValueCell( cellValue );
        }

        #endregion

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer container; the base class always runs.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grid = new Xceed.Grid.GridControl();
			this.columnLineNumber = new Xceed.Grid.Column();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.columnUnit = new Xceed.Grid.Column();
			this.columnLabel = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellLineNumber = new Xceed.Grid.ValueCell();
			this.cellPrompt = new Xceed.Grid.ValueCell();
			this.cellValue = new Xceed.Grid.ValueCell();
			this.cellUnit = new Xceed.Grid.ValueCell();
			this.cellLabel = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.BackColor = System.Drawing.SystemColors.Control;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.grid.Columns.Add(this.columnLineNumber);
			this.grid.Columns.Add(this.columnPrompt);
			this.grid.Columns.Add(this.columnValue);
			this.grid.Columns.Add(this.columnUnit);
			this.grid.Columns.Add(this.columnLabel);
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.FixedColumnSplitter.Visible = false;
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.FooterRows.Add(this.valueRow1);
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.RowSelectorPane.Visible = false;
			this.grid.SingleClickEdit = true;
			this.grid.Size = new System.Drawing.Size(579, 231);
			this.grid.TabIndex = 0;
			this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.grid.Resize += new System.EventHandler(this.grid_Resize);
			// 
			// columnLineNumber
			// 
			this.columnLineNumber.VisibleIndex = 0;
			this.columnLineNumber.Width = 45;
			this.columnLineNumber.Initialize("column1", typeof(string));
			// 
			// columnPrompt
			// 
			this.columnPrompt.VisibleIndex = 2;
			this.columnPrompt.Width = 200;
			this.columnPrompt.Initialize("column2", typeof(string));
			// 
			// columnValue
			// 
			this.columnValue.VisibleIndex = 3;
			this.columnValue.Width = 60;
			this.columnValue.Initialize("column3", typeof(string));
			// 
			// columnUnit
			// 
			this.columnUnit.VisibleIndex = 4;
			this.columnUnit.Width = 70;
			this.columnUnit.Initialize("column4", typeof(string));
			// 
			// columnLabel
			// 
			this.columnLabel.VisibleIndex = 1;
			this.columnLabel.Initialize("column5", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
			this.dataRowTemplate1.Height = 0;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("column1");
			// 
			// celldataRowTemplate1column2
			// 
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
			// celldataRowTemplate1column5
			// 
			this.celldataRowTemplate1column5.Initialize("column5");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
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
			// cellcolumnManagerRow1column5
			// 
			this.cellcolumnManagerRow1column5.Initialize("column5");
			// 
			// valueRow1
			// 
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellLineNumber);
			this.valueRow1.Cells.Add(this.cellPrompt);
			this.valueRow1.Cells.Add(this.cellValue);
			this.valueRow1.Cells.Add(this.cellUnit);
			this.valueRow1.Cells.Add(this.cellLabel);
			this.valueRow1.Height = 21;
			// 
			// cellLineNumber
			// 
			this.cellLineNumber.CanBeCurrent = false;
			this.cellLineNumber.ReadOnly = true;
			this.cellLineNumber.Initialize("column1");
			// 
			// cellPrompt
			// 
			this.cellPrompt.CanBeCurrent = true;
			this.cellPrompt.ReadOnly = false;
			this.cellPrompt.Initialize("column2");
			// 
			// cellValue
			// 
			this.cellValue.Initialize("column3");
			// 
			// cellUnit
			// 
			this.cellUnit.Initialize("column4");
			// 
			// cellLabel
			// 
			this.cellLabel.CanBeCurrent = false;
			this.cellLabel.ReadOnly = true;
			this.cellLabel.Value = "Lift restriction";
			this.cellLabel.Initialize("column5");
			// 
			// CtlLiftRestriction
			// 
			this.Controls.Add(this.grid);
			this.Name = "CtlLiftRestriction";
			this.Size = new System.Drawing.Size(579, 231);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
