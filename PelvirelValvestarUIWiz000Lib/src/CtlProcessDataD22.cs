/*
 * Shows and edits the process data of a two-phase API520 sizing in a grid with one fixed row per
 * quantity. PopulateData hides all seven rows, then uses the service condition's case to pick a
 * subset. For each row in that subset it links the value and unit cells to a ProcessDataD22 field
 * through the shared unitController1, fills the prompt and letter cells from the designation
 * table, and shows the row. The grid height is then recomputed, and the grid's Resize handler
 * recomputes both column widths and height. The constructor must register the Xceed components
 * before InitializeComponent builds the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Grid.Editors;
using Xceed.Validation;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.UI.Wizard;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	///    <summary>
	///    Summary description for CtlProcessDataD22.
	///    </summary>
	public class CtlProcessDataD22 : CtlWithProcessWizardData
	{

		/// <summary>
		/// Create a bound wrapper object thanks to the controller
		/// </summary> 
		XceedGridUnitController unitController1 = new XceedGridUnitController();
	
		/// <summary>
		/// Holds the last wizard data accepted by PopulateData; its Sizing is passed to every
		/// designation lookup.
		/// </summary>
		private Wiz000WizardData _wizardData;
		
		public CtlProcessDataD22()
		{
			// The Xceed components have to be registered before InitializeComponent builds the
			// grid.
			Utils.RegisterXceedComponents();
			
			// Builds all seven rows as header rows of the grid, so they are fixed rows rather than
			// rows produced from a data source.
			InitializeComponent();
		}

		#region PopulateData
		/// <summary>
		/// Each call registers cells again on the same unitController1 and does not unregister
		/// earlier registrations.
		/// </summary>
		public override void PopulateData(IWizardData wizardData)
		{
			// A null or foreign wizard data object is ignored silently: no rows are registered,
			// visibility is not reset and _wizardData keeps its previous value.
			if ( wizardData != null && wizardData is Wiz000WizardData )
			{
				// This is assigned before the casts and the case check, so a call that later
				// throws still leaves _wizardData pointing at the new object.
				_wizardData			= (Wiz000WizardData) wizardData;
				
				// The casts assume the sizing is an API520 two-phase one and that its process data
				// is a ProcessDataD22. A different service condition or process data type throws
				// InvalidCastException rather than falling through to the case check.
				ServiceConditionTwoPhaseFlowAPI520 sc = (ServiceConditionTwoPhaseFlowAPI520) _wizardData.Sizing.ServiceCondition;
				// Fields of this object, such as rhol0, Cp and Ps, are handed to Register
				// alongside the value and unit cells of their row. Editing those cells therefore
				// reads and writes the field through the controller.
				ProcessDataD22 processDataD22 = (ProcessDataD22) sc.ProcessData;

				//There is a bindable approach using DataControlManagers and DataBindingDescriptions... but we are in a bit of a rush,
				//therefore we will go with the old fashioned approach...
	
				//Turn off everything
				rowRhol0.Visible = rowCp.Visible = rowPs.Visible = rowVvls.Visible = rowHvls.Visible = rowRho9.Visible = rowNc.Visible = false;


			
				// Every row was hidden just before this switch, so each branch must set Visible
				// back on for exactly the rows it registers. A row that is registered but not
				// turned back on stays hidden, and rowNc is never shown by either branch.
				switch ( sc.Case )
				{
					//Case-16
					//Liquid only, steam not condensing, exiting as a two phase mixture 
					//Water-steam appendix - 9.1.3.3 - 9.1.3.6 (Parts 1 and 2 only)
					case Case.CaseD8:
						
					
						//Rhol0
						unitController1.Register(cellRhol0_Value, cellRhol0_Unit, processDataD22.rhol0);
						// This fills the prompt and letter cells of the row from the designation
						// table for the current sizing. The letter values set in the designer are
						// defaults that this call can replace.
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForRhol0, null, cellRhol0_Prompt, cellRhol0_Label, _wizardData.Sizing);

						//Cp
						unitController1.Register(cellCp_Value, cellCp_Unit, processDataD22.Cp);
						// Each row follows the same two steps: Register binds the value and unit
						// cells, then the designation call fills the prompt and letter cells.
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForCp, null, cellCp_Prompt, cellCp_Label, _wizardData.Sizing);

						//Ps
						unitController1.Register(cellPs_Value, cellPs_Unit, processDataD22.Ps);
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForPs, null, cellPs_Prompt, cellPs_Label, _wizardData.Sizing);


						//vvls
						unitController1.Register(cellVvls_Value, cellVvls_Unit, processDataD22.vvls);
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForVvls, null, cellVvls_Prompt, cellVvls_Label, _wizardData.Sizing);

						//hvls
						unitController1.Register(cellHvls_Value, cellHvls_Unit, processDataD22.hvls);
						// hvls is the fifth registration in this branch, and its row is turned
						// back on in the visibility statement that follows.
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForHvls, null, cellHvls_Prompt, cellHvls_Label, _wizardData.Sizing);
						
			
						//Turn back on
						rowRhol0.Visible = rowCp.Visible = rowPs.Visible = rowVvls.Visible = rowHvls.Visible = true;
				
						// Case16 shows five rows: rhol0, Cp, Ps, vvls and hvls. Rho9 and Nc stay
						// hidden.
						break;
					
					
					//Case-32
					//Vapor only, steam not condensing, exiting as a two phase mixture 
					//Water-steam appendix - 9.1.3.20
					case Case.CaseD9:
						
						
						//Rhol0
						unitController1.Register(cellRhol0_Value, cellRhol0_Unit, processDataD22.rhol0);
						// The rhol0 row reuses the same cells and field as in the other branch;
						// which branch runs depends only on sc.Case.
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForRhol0, null, cellRhol0_Prompt, cellRhol0_Label, _wizardData.Sizing);
						
						//rho9
						unitController1.Register(cellRho9_Value, cellRho9_Unit, processDataD22.rho9);
						// The rho9 row is registered only in this branch, so it stays hidden in
						// the other branch.
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForrho9, null, cellRho9_Prompt, cellRho9_Label, _wizardData.Sizing);

						//Ps
						unitController1.Register(cellPs_Value, cellPs_Unit, processDataD22.Ps);
						Utils.GetSymbolDesignationText (DesignationNumbers.SymbolForPs, null, cellPs_Prompt, cellPs_Label, _wizardData.Sizing);
				
			
						//Turn back on
						rowRhol0.Visible = rowRho9.Visible = rowPs.Visible = true;

						// Case32 shows only rhol0, rho9 and Ps. The rhol0 and Ps rows are
						// registered the same way as in Case16.
						break;
							
			
					default:
						// Only Case16 and Case32 have a row layout here. Any other case throws
						// after the casts above have already run, so a case added to the sizing
						// must get its own branch here or this page fails to populate.
						throw new System.ArgumentOutOfRangeException("ServiceCondition.Case", sc.Case, "Invalid Case passed!");	
	
				}
					
				//Set actual grid height
				Utils.SetActualGridHeight(gridControlProcessData);

			}
		}
		#endregion

       #region CtlProductStream Events
		/// <summary>
		/// After the grid is resixed, resize the columns in order to set the
		/// field names column at a reasonable width
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void gridControlServiceCondition_Resize(object sender, EventArgs e)
		{
			// The widths are computed relative to the prompt column's visible index, which is 0,
			// and the height is recomputed because a resize can change the space the visible rows
			// need.
			Utils.ResizeGridColumns(gridControlProcessData, columnPrompt.VisibleIndex);  
			Utils.SetActualGridHeight(gridControlProcessData);
		}
		#endregion

		#region Designer required
		/// <summary>
		/// Docked to the top of the control. Because the control has AutoSize with GrowAndShrink,
		/// the control follows the grid's height as SetActualGridHeight changes it.
		/// </summary>
		private Xceed.Grid.GridControl gridControlProcessData;
		/// <summary>
		/// Columns display in VisibleIndex order: Prompt 0, Label 1, Value 2, Unit 3. This differs
		/// from the order of Columns.Add, so the letter column appears second on screen.
		/// </summary>
		private Xceed.Grid.Column columnPrompt;
		private Xceed.Grid.Column columnValue;
		private Xceed.Grid.Column columnUnit;
		private Xceed.Grid.Column columnLabel;
		/// <summary>
		/// Template for data rows; its height is set to 0, so any data rows take no vertical space
		/// and only the header rows are seen.
		/// </summary>
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1Fieldvalue;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column1;


		/// <summary>
		/// Each row adds its cells in Prompt, Value, Unit, Label order. Each cell is matched to its
		/// column by the field name passed to Initialize: "Field name", "Field value", "column5" or
		/// "column1".
		/// </summary>
		private Xceed.Grid.ValueRow rowCp;
		private Xceed.Grid.ValueCell cellCp_Prompt;
		/// <summary>
		/// The value cell is editable and can be current; together with SingleClickEdit on the
		/// grid, one click starts editing.
		/// </summary>
		private Xceed.Grid.ValueCell cellCp_Value;
		private Xceed.Grid.ValueCell cellCp_Unit;
		/// <summary>
		/// Starts with the letter set in the designer; GetSymbolDesignationText can overwrite it
		/// when this row is populated.
		/// </summary>
		private Xceed.Grid.ValueCell cellCp_Label;
		
		private Xceed.Grid.ValueRow rowPs;
		private Xceed.Grid.ValueCell cellPs_Prompt;
		private Xceed.Grid.ValueCell cellPs_Value;
		private Xceed.Grid.ValueCell cellPs_Unit;
		private Xceed.Grid.ValueCell cellPs_Label;
		
		private Xceed.Grid.ValueRow rowVvls;
		private Xceed.Grid.ValueCell cellVvls_Prompt;
		private Xceed.Grid.ValueCell cellVvls_Value;
		private Xceed.Grid.ValueCell cellVvls_Unit;
		private Xceed.Grid.ValueCell cellVvls_Label;
		
		private Xceed.Grid.ValueRow rowHvls;
		private Xceed.Grid.ValueCell cellHvls_Prompt;
		private Xceed.Grid.ValueCell cellHvls_Value;
		private Xceed.Grid.ValueCell cellHvls_Unit;
		private Xceed.Grid.ValueCell cellHvls_Label;
		
		/// <summary>
		/// rho9 row; its Unit cell is explicitly allowed to become current, like the Rhol0 unit
		/// cell.
		/// </summary>
		private Xceed.Grid.ValueRow rowRho9;
		private Xceed.Grid.ValueCell cellRho9_Prompt;
		private Xceed.Grid.ValueCell cellRho9_Value;
		private Xceed.Grid.ValueCell cellRho9_Unit;
		private Xceed.Grid.ValueCell cellRho9_Label;
		
		/// <summary>
		/// The nc row is built like the others, but its Unit cell cannot become current and its
		/// Prompt cell is not read-only.
		/// </summary>
		private Xceed.Grid.ValueRow rowNc;
		private Xceed.Grid.ValueCell cellNc_Prompt;
		private Xceed.Grid.ValueCell cellNc_Value;
		private Xceed.Grid.ValueCell cellNc_Unit;
		private Xceed.Grid.ValueCell cellNc_Label;
		
		/// <summary>
		/// Added first to HeaderRows, so when it is visible it is the top row in both cases.
		/// </summary>
		private Xceed.Grid.ValueRow rowRhol0;
		private Xceed.Grid.ValueCell cellRhol0_Prompt;
		private Xceed.Grid.ValueCell cellRhol0_Value;
		private Xceed.Grid.ValueCell cellRhol0_Unit;
		private Xceed.Grid.ValueCell cellRhol0_Label;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when Dispose is called explicitly, not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always runs, whether or not disposing is true. It disposes child controls, including
			// gridControlProcessData, because the grid is in Controls.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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

			this.rowRhol0 = new Xceed.Grid.ValueRow();
			this.cellRhol0_Prompt = new Xceed.Grid.ValueCell();
			this.cellRhol0_Value = new Xceed.Grid.ValueCell();
			this.cellRhol0_Unit = new Xceed.Grid.ValueCell();
			this.cellRhol0_Label = new Xceed.Grid.ValueCell();

			this.rowCp = new Xceed.Grid.ValueRow();
			this.cellCp_Prompt = new Xceed.Grid.ValueCell();
			this.cellCp_Value = new Xceed.Grid.ValueCell();
			this.cellCp_Unit = new Xceed.Grid.ValueCell();
			this.cellCp_Label = new Xceed.Grid.ValueCell();
			this.rowPs = new Xceed.Grid.ValueRow();
			this.cellPs_Prompt = new Xceed.Grid.ValueCell();
			this.cellPs_Value = new Xceed.Grid.ValueCell();
			this.cellPs_Unit = new Xceed.Grid.ValueCell();
			this.cellPs_Label = new Xceed.Grid.ValueCell();
			this.rowVvls = new Xceed.Grid.ValueRow();
			this.cellVvls_Prompt = new Xceed.Grid.ValueCell();
			this.cellVvls_Value = new Xceed.Grid.ValueCell();
			this.cellVvls_Unit = new Xceed.Grid.ValueCell();
			this.cellVvls_Label = new Xceed.Grid.ValueCell();
			this.rowHvls = new Xceed.Grid.ValueRow();
			this.cellHvls_Prompt = new Xceed.Grid.ValueCell();
			this.cellHvls_Value = new Xceed.Grid.ValueCell();
			this.cellHvls_Unit = new Xceed.Grid.ValueCell();
			this.cellHvls_Label = new Xceed.Grid.ValueCell();
			this.rowRho9 = new Xceed.Grid.ValueRow();
			this.cellRho9_Prompt = new Xceed.Grid.ValueCell();
			this.cellRho9_Value = new Xceed.Grid.ValueCell();
			this.cellRho9_Unit = new Xceed.Grid.ValueCell();
			this.cellRho9_Label = new Xceed.Grid.ValueCell();
			this.rowNc = new Xceed.Grid.ValueRow();
			this.cellNc_Prompt = new Xceed.Grid.ValueCell();
			this.cellNc_Value = new Xceed.Grid.ValueCell();
			this.cellNc_Unit = new Xceed.Grid.ValueCell();
			this.cellNc_Label = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();

			((System.ComponentModel.ISupportInitialize)(this.rowRhol0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowPs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVvls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowHvls)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRho9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNc)).BeginInit();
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
			this.gridControlProcessData.HeaderRows.Add(this.rowRhol0);
			this.gridControlProcessData.HeaderRows.Add(this.rowCp);
			this.gridControlProcessData.HeaderRows.Add(this.rowPs);
			this.gridControlProcessData.HeaderRows.Add(this.rowVvls);
			this.gridControlProcessData.HeaderRows.Add(this.rowHvls);
			this.gridControlProcessData.HeaderRows.Add(this.rowRho9);
			this.gridControlProcessData.HeaderRows.Add(this.rowNc);
			this.gridControlProcessData.Location = new System.Drawing.Point(0, 0);
			this.gridControlProcessData.Margin = new System.Windows.Forms.Padding(0);
			this.gridControlProcessData.Name = "gridControlProcessData";
			this.gridControlProcessData.RowSelectorPane.Visible = false;
			this.gridControlProcessData.ScrollBars = ((Xceed.Grid.GridScrollBars)((Xceed.Grid.GridScrollBars.Vertical | Xceed.Grid.GridScrollBars.Horizontal)));
			this.gridControlProcessData.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridControlProcessData.ShowTreeLines = false;
			this.gridControlProcessData.SingleClickEdit = true;
			this.gridControlProcessData.Size = new System.Drawing.Size(500, 170);
			this.gridControlProcessData.TabIndex = 78;
			this.gridControlProcessData.UIStyle = Xceed.UI.UIStyle.Standard;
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
			this.columnUnit.Initialize("column5", typeof(string));
			// 
			// columnLabel
			// 
			this.columnLabel.ReadOnly = true;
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
			this.celldataRow1column5.Initialize("column5");
			// 
			// celldataRow1column1
			// 
			this.celldataRow1column1.Initialize("column1");

			// 
			// rowRhol0
			// 
			this.rowRhol0.BackColor = System.Drawing.SystemColors.Window;
			this.rowRhol0.Cells.Add(this.cellRhol0_Prompt);
			this.rowRhol0.Cells.Add(this.cellRhol0_Value);
			this.rowRhol0.Cells.Add(this.cellRhol0_Unit);
			this.rowRhol0.Cells.Add(this.cellRhol0_Label);
			this.rowRhol0.Height = 21;
			this.rowRhol0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellRhol0_Prompt
			// 
			this.cellRhol0_Prompt.CanBeCurrent = false;
			this.cellRhol0_Prompt.Initialize("Field name");
			// 
			// cellRhol0_Value
			// 
			this.cellRhol0_Value.CanBeCurrent = true;
			this.cellRhol0_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellRhol0_Value.ReadOnly = false;
			this.cellRhol0_Value.Initialize("Field value");
			// 
			// cellRhol0_Unit
			// 
			this.cellRhol0_Unit.CanBeCurrent = true;
			this.cellRhol0_Unit.Initialize("column5");
			// 
			// cellRhol0_Label
			// 
			this.cellRhol0_Label.CanBeCurrent = false;
			this.cellRhol0_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellRhol0_Label.Value = "rhol0";
			this.cellRhol0_Label.Initialize("column1");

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
			this.cellCp_Unit.Initialize("column5");
			// 
			// cellCp_Label
			// 
			this.cellCp_Label.CanBeCurrent = false;
			this.cellCp_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellCp_Label.Value = "Cp";
			this.cellCp_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellCp_Label.Initialize("column1");
			// 
			// rowPs
			// 
			this.rowPs.BackColor = System.Drawing.SystemColors.Window;
			this.rowPs.Cells.Add(this.cellPs_Prompt);
			this.rowPs.Cells.Add(this.cellPs_Value);
			this.rowPs.Cells.Add(this.cellPs_Unit);
			this.rowPs.Cells.Add(this.cellPs_Label);
			this.rowPs.Height = 21;
			// 
			// cellPs_Prompt
			// 
			this.cellPs_Prompt.CanBeCurrent = false;
			this.cellPs_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPs_Prompt.Initialize("Field name");
			// 
			// cellPs_Value
			// 
			this.cellPs_Value.CanBeCurrent = true;
			this.cellPs_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellPs_Value.ReadOnly = false;
			this.cellPs_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPs_Value.Initialize("Field value");
			// 
			// cellPs_Unit
			// 
			this.cellPs_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPs_Unit.Initialize("column5");
			// 
			// cellPs_Label
			// 
			this.cellPs_Label.CanBeCurrent = false;
			this.cellPs_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellPs_Label.Value = "Ps";
			this.cellPs_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPs_Label.Initialize("column1");
			// 
			// rowVvls
			// 
			this.rowVvls.BackColor = System.Drawing.SystemColors.Window;
			this.rowVvls.Cells.Add(this.cellVvls_Prompt);
			this.rowVvls.Cells.Add(this.cellVvls_Value);
			this.rowVvls.Cells.Add(this.cellVvls_Unit);
			this.rowVvls.Cells.Add(this.cellVvls_Label);
			this.rowVvls.Height = 21;
			// 
			// cellVvls_Prompt
			// 
			this.cellVvls_Prompt.CanBeCurrent = false;
			this.cellVvls_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVvls_Prompt.Initialize("Field name");
			// 
			// cellVvls_Value
			// 
			this.cellVvls_Value.CanBeCurrent = true;
			this.cellVvls_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVvls_Value.ReadOnly = false;
			this.cellVvls_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVvls_Value.Initialize("Field value");
			// 
			// cellVvls_Unit
			// 
			this.cellVvls_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVvls_Unit.Initialize("column5");
			// 
			// cellVvls_Label
			// 
			this.cellVvls_Label.CanBeCurrent = false;
			this.cellVvls_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellVvls_Label.Value = "vvls";
			this.cellVvls_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVvls_Label.Initialize("column1");
			// 
			// rowHvls
			// 
			this.rowHvls.BackColor = System.Drawing.SystemColors.Window;
			this.rowHvls.Cells.Add(this.cellHvls_Prompt);
			this.rowHvls.Cells.Add(this.cellHvls_Value);
			this.rowHvls.Cells.Add(this.cellHvls_Unit);
			this.rowHvls.Cells.Add(this.cellHvls_Label);
			this.rowHvls.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowHvls.Height = 21;
			// 
			// cellHvls_Prompt
			// 
			this.cellHvls_Prompt.CanBeCurrent = false;
			this.cellHvls_Prompt.ReadOnly = true;
			this.cellHvls_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellHvls_Prompt.Initialize("Field name");
			// 
			// cellHvls_Value
			// 
			this.cellHvls_Value.CanBeCurrent = true;
			this.cellHvls_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellHvls_Value.ReadOnly = false;
			this.cellHvls_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellHvls_Value.Initialize("Field value");
			// 
			// cellHvls_Unit
			// 
			this.cellHvls_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellHvls_Unit.Initialize("column5");
			// 
			// cellHvls_Label
			// 
			this.cellHvls_Label.CanBeCurrent = false;
			this.cellHvls_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellHvls_Label.Value = "hvls";
			this.cellHvls_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellHvls_Label.Initialize("column1");
			// 
			// rowRho9
			// 
			this.rowRho9.BackColor = System.Drawing.SystemColors.Window;
			this.rowRho9.Cells.Add(this.cellRho9_Prompt);
			this.rowRho9.Cells.Add(this.cellRho9_Value);
			this.rowRho9.Cells.Add(this.cellRho9_Unit);
			this.rowRho9.Cells.Add(this.cellRho9_Label);
			this.rowRho9.ForeColor = System.Drawing.SystemColors.WindowText;
			this.rowRho9.Height = 21;
			// 
			// cellRho9_Prompt
			// 
			this.cellRho9_Prompt.CanBeCurrent = false;
			this.cellRho9_Prompt.ReadOnly = true;
			this.cellRho9_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellRho9_Prompt.Initialize("Field name");
			// 
			// cellRho9_Value
			// 
			this.cellRho9_Value.CanBeCurrent = true;
			this.cellRho9_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellRho9_Value.ReadOnly = false;
			this.cellRho9_Value.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellRho9_Value.Initialize("Field value");
			// 
			// cellRho9_Unit
			// 
			this.cellRho9_Unit.CanBeCurrent = true;
			this.cellRho9_Unit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellRho9_Unit.Initialize("column5");
			// 
			// cellRho9_Label
			// 
			this.cellRho9_Label.CanBeCurrent = false;
			this.cellRho9_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellRho9_Label.Value = "rho9";
			this.cellRho9_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellRho9_Label.Initialize("column1");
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
			this.cellNc_Unit.Initialize("column5");
			// 
			// cellNc_Label
			// 
			this.cellNc_Label.CanBeCurrent = false;
			this.cellNc_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellNc_Label.Value = "nc";
			this.cellNc_Label.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellNc_Label.Initialize("column1");


			// 
			// CtlProcessDataD22
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.gridControlProcessData);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "CtlProcessDataD22";
			this.Size = new System.Drawing.Size(500, 170);

			this.MinimumSize = new System.Drawing.Size(500, 140);
			
			((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRhol0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowPs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowVvls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowHvls)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowRho9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowNc)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
