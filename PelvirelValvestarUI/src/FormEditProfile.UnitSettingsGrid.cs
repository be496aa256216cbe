/*
 * Lays out the unit settings tab's grid, whose header rows pair quantity names with
 * regex-validated precision cells and unit cells.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar.UI;
using Xceed;
using Xceed.Grid;
using Xceed.UI;         

using Pelvirel.Valvestar.Core;
using Xceed.Editors;

namespace Pelvirel.Valvestar.UI
{
	public partial class FormEditProfile : System.Windows.Forms.Form
	{
	#region Cell Definitions

		/// <summary>
		/// Display order follows the HeaderRows.Add calls, not the numbers in the row names.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.cellAutomaticUpdatesText.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.General;
			this.cellAutomaticUpdatesText.Value = "Automatic updates";
			this.cellAutomaticUpdatesText.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellAutomaticUpdatesText.Initialize( "Field name" );
			this.cellAutomaticUpdatesValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellAutomaticUpdatesValue.Initialize( "Field value" );
			this.cellvalueRow62column12.CanBeCurrent = false;
			this.cellvalueRow62column12.Initialize( "column12" );
			this.tabPageUnitSettings.Controls.Add(this.gridUnitSettings);
			this.tabPageUnitSettings.Controls.Add(this.groupBoxResetUnits);
			this.tabPageUnitSettings.Location = new System.Drawing.Point(4, 22);
			this.tabPageUnitSettings.Name = "tabPageUnitSettings";
			this.tabPageUnitSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageUnitSettings.Size = new System.Drawing.Size(740, 468);
			this.tabPageUnitSettings.TabIndex = 3;
			this.tabPageUnitSettings.Text = "Unit settings";
			this.tabPageUnitSettings.Enter += new System.EventHandler(this.tabPageUnitSettings_Enter);
			// 
			// gridUnitSettings
			// 
			this.gridUnitSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridUnitSettings.Columns.Add(this.column20);
			this.gridUnitSettings.Columns.Add(this.column21);
			this.gridUnitSettings.Columns.Add(this.column16);
			this.gridUnitSettings.DataRowTemplate = this.dataRow5;
			this.gridUnitSettings.DataRowTemplateStyles.Add(this.visualGridElementStyle1);
			this.gridUnitSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridUnitSettings.FixedColumnSplitter.Visible = false;
			this.gridUnitSettings.FixedHeaderRows.Add(this.columnManagerRow2);
			this.gridUnitSettings.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow2);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow39);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow1);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow45);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow46);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow24);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow25);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow26);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow23);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow47);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow48);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow49);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow55);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow56);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow50);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow54);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow8);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow14);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow35);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow37);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow57);
			this.gridUnitSettings.HeaderRows.Add(this.valueRow40);
			this.gridUnitSettings.Location = new System.Drawing.Point(3, 44);
			this.gridUnitSettings.Margin = new System.Windows.Forms.Padding(0);
			this.gridUnitSettings.Name = "gridUnitSettings";
			this.gridUnitSettings.RowSelectorPane.Visible = false;
			this.gridUnitSettings.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			this.gridUnitSettings.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridUnitSettings.ShowTreeLines = false;
			this.gridUnitSettings.SingleClickEdit = true;
			this.gridUnitSettings.Size = new System.Drawing.Size(734, 421);
			this.gridUnitSettings.TabIndex = 13;
			this.gridUnitSettings.Title = "";
			this.gridUnitSettings.UIStyle = Xceed.UI.UIStyle.System;
			this.gridUnitSettings.Resize += new System.EventHandler(this.gridUnitSettings_Resize);
			this.gridUnitSettings.Layout += new System.Windows.Forms.LayoutEventHandler(this.gridUnitSettings_Layout);
			// 
			// column20
			// 
			this.column20.BackColor = System.Drawing.SystemColors.Window;
			this.column20.CanBeSorted = false;
			this.column20.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column20.ReadOnly = true;
			this.column20.SortDirection = Xceed.Grid.SortDirection.None;
			this.column20.Title = "Designation";
			this.column20.VisibleIndex = 0;
			this.column20.Width = 245;
			this.column20.WidthChanged += new System.EventHandler(this.gridUnitSettings_Resize);
			this.column20.Initialize( "Field name", typeof(System.String) );
			// 
			// column21
			// 
			this.column21.BackColor = System.Drawing.SystemColors.Window;
			this.column21.CanBeSorted = false;
			this.column21.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column21.SortDirection = Xceed.Grid.SortDirection.None;
			this.column21.Title = "Precision";
			this.column21.VisibleIndex = 1;
			this.column21.Width = 100;
			this.column21.WidthChanged += new System.EventHandler(this.gridUnitSettings_Resize);
			this.column21.Initialize( "Field value", typeof(System.String) );
			// 
			// column16
			// 
			this.column16.CanBeSorted = false;
			this.column16.SortDirection = Xceed.Grid.SortDirection.None;
			this.column16.Title = "Unit";
			this.column16.VisibleIndex = 2;
			this.column16.WidthChanged += new System.EventHandler(this.gridUnitSettings_Resize);
			this.column16.Initialize( "column16", typeof(System.String) );
			// 
			// dataRow5
			// 
			this.dataRow5.AccessibleDefaultActionDescription = "Double Click";
			this.dataRow5.AccessibleDescription = "";
			this.dataRow5.AccessibleName = "Data row 1 in data row template";
			this.dataRow5.Cells.Add(this.dataCell10);
			this.dataRow5.Cells.Add(this.dataCell11);
			this.dataRow5.Cells.Add(this.celldataRow5column16);
			this.dataCell10.AccessibleDefaultActionDescription = "Edit";
			this.dataCell10.AccessibleDescription = "";
			this.dataCell10.AccessibleName = "Field name";
			this.dataCell10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell10.Initialize( "Field name" );
			this.dataCell11.AccessibleDefaultActionDescription = "Edit";
			this.dataCell11.AccessibleDescription = "";
			this.dataCell11.AccessibleName = "Field value";
			this.dataCell11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.dataCell11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell11.Initialize( "Field value" );
			this.celldataRow5column16.AccessibleDefaultActionDescription = "Edit";
			this.celldataRow5column16.AccessibleDescription = "";
			this.celldataRow5column16.AccessibleName = "column16";
			this.celldataRow5column16.Initialize( "column16" );
			// 
			// columnManagerRow2
			// 
			this.columnManagerRow2.AccessibleDefaultActionDescription = "Double Click";
			this.columnManagerRow2.AccessibleDescription = "";
			this.columnManagerRow2.AccessibleName = "Column manager row 1 in fixed header";
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2Fieldname);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2Fieldvalue);
			this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
			this.columnManagerRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.columnManagerRow2.Height = 22;
			this.columnManagerRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow2Fieldname.AccessibleDefaultActionDescription = "Sort";
			this.cellcolumnManagerRow2Fieldname.AccessibleDescription = "Change the sort direction for this column";
			this.cellcolumnManagerRow2Fieldname.AccessibleName = "Field name";
			this.cellcolumnManagerRow2Fieldname.BackColor = System.Drawing.SystemColors.Control;
			this.cellcolumnManagerRow2Fieldname.Tag = "cellcolumnManagerRow2Fieldname";
			this.cellcolumnManagerRow2Fieldname.Initialize( "Field name" );
			this.cellcolumnManagerRow2Fieldvalue.AccessibleDefaultActionDescription = "Sort";
			this.cellcolumnManagerRow2Fieldvalue.AccessibleDescription = "Change the sort direction for this column";
			this.cellcolumnManagerRow2Fieldvalue.AccessibleName = "Field value";
			this.cellcolumnManagerRow2Fieldvalue.BackColor = System.Drawing.SystemColors.Control;
			this.cellcolumnManagerRow2Fieldvalue.Tag = "cellcolumnManagerRow2Fieldvalue";
			this.cellcolumnManagerRow2Fieldvalue.Initialize( "Field value" );
			this.cellcolumnManagerRow2column16.AccessibleDefaultActionDescription = "Sort";
			this.cellcolumnManagerRow2column16.AccessibleDescription = "Change the sort direction for this column";
			this.cellcolumnManagerRow2column16.AccessibleName = "column16";
			this.cellcolumnManagerRow2column16.BackColor = System.Drawing.SystemColors.Control;
			this.cellcolumnManagerRow2column16.Tag = "cellcolumnManagerRow2column16";
			this.cellcolumnManagerRow2column16.Initialize( "column16" );
			// 
			// valueRow2
			// 
			this.valueRow2.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow2.AccessibleDescription = "";
			this.valueRow2.AccessibleName = "Value row 1 in header";
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
			this.valueRow2.Cells.Add(this.cellPressureValue);
			this.valueRow2.Cells.Add(this.cellPressureUnit);
			this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow2.Height = 22;
			this.cellvalueRow2Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow2Fieldname.AccessibleDescription = "";
			this.cellvalueRow2Fieldname.AccessibleName = "Field name";
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.ReadOnly = true;
			this.cellvalueRow2Fieldname.Tag = "cellvalueRow2Fieldname";
			this.cellvalueRow2Fieldname.Value = "Pressure";
			this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldname.Initialize( "Field name" );
			this.cellPressureValue.AccessibleDefaultActionDescription = "Edit";
			this.cellPressureValue.AccessibleDescription = "";
			this.cellPressureValue.AccessibleName = "Field value";
			this.cellPressureValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellPressureValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellPressureValue, regularExpressionCriterion1);
			this.cellPressureValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPressureValue.Initialize( "Field value" );
			this.cellPressureUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellPressureUnit.AccessibleDescription = "";
			this.cellPressureUnit.AccessibleName = "column16";
			this.cellPressureUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPressureUnit.Initialize( "column16" );
			// 
			// valueRow39
			// 
			this.valueRow39.Cells.Add(this.cellvalueRow39Fieldname);
			this.valueRow39.Cells.Add(this.cellPressureAbsValue);
			this.valueRow39.Cells.Add(this.cellPressureAbsUnit);
			this.valueRow39.Height = 22;
			this.valueRow39.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow39Fieldname.CanBeCurrent = false;
			this.cellvalueRow39Fieldname.Tag = "cellvalueRow39Fieldname";
			this.cellvalueRow39Fieldname.Value = "Pressure, abs";
			this.cellvalueRow39Fieldname.Initialize( "Field name" );
			this.cellPressureAbsValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			validationProvider1.SetValidationExpression((object)this.cellPressureAbsValue, regularExpressionCriterion22);
			this.cellPressureAbsValue.Initialize( "Field value" );
			this.cellPressureAbsUnit.Initialize( "column16" );
			// 
			// valueRow1
			// 
			this.valueRow1.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow1.AccessibleDescription = "";
			this.valueRow1.AccessibleName = "Value row 2 in header";
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellDynamicPressureValue);
			this.valueRow1.Cells.Add(this.cellDynamicPressureUnit);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			this.cellvalueRow1Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow1Fieldname.AccessibleDescription = "";
			this.cellvalueRow1Fieldname.AccessibleName = "Field name";
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.ReadOnly = true;
			this.cellvalueRow1Fieldname.Tag = "cellvalueRow1Fieldname";
			this.cellvalueRow1Fieldname.Value = "Energy";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize( "Field name" );
			this.cellDynamicPressureValue.AccessibleDefaultActionDescription = "Edit";
			this.cellDynamicPressureValue.AccessibleDescription = "";
			this.cellDynamicPressureValue.AccessibleName = "Field value";
			this.cellDynamicPressureValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellDynamicPressureValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellDynamicPressureValue, regularExpressionCriterion17);
			this.cellDynamicPressureValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDynamicPressureValue.Initialize( "Field value" );
			this.cellDynamicPressureUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellDynamicPressureUnit.AccessibleDescription = "";
			this.cellDynamicPressureUnit.AccessibleName = "column16";
			this.cellDynamicPressureUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDynamicPressureUnit.Initialize( "column16" );
			// 
			// valueRow45
			// 
			this.valueRow45.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow45.AccessibleDescription = "";
			this.valueRow45.AccessibleName = "Value row 3 in header";
			this.valueRow45.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow45.Cells.Add(this.cellvalueRow45Fieldname);
			this.valueRow45.Cells.Add(this.cellAvailableEnergyValue);
			this.valueRow45.Cells.Add(this.cellAvailableEnergyUnit);
			this.valueRow45.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow45.Height = 22;
			this.cellvalueRow45Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow45Fieldname.AccessibleDescription = "";
			this.cellvalueRow45Fieldname.AccessibleName = "Field name";
			this.cellvalueRow45Fieldname.CanBeCurrent = false;
			this.cellvalueRow45Fieldname.ReadOnly = true;
			this.cellvalueRow45Fieldname.Tag = "cellvalueRow45Fieldname";
			this.cellvalueRow45Fieldname.Value = "Available energy";
			this.cellvalueRow45Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow45Fieldname.Initialize( "Field name" );
			this.cellAvailableEnergyValue.AccessibleDefaultActionDescription = "Edit";
			this.cellAvailableEnergyValue.AccessibleDescription = "";
			this.cellAvailableEnergyValue.AccessibleName = "Field value";
			this.cellAvailableEnergyValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellAvailableEnergyValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellAvailableEnergyValue, regularExpressionCriterion20);
			this.cellAvailableEnergyValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellAvailableEnergyValue.Initialize( "Field value" );
			this.cellAvailableEnergyUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellAvailableEnergyUnit.AccessibleDescription = "";
			this.cellAvailableEnergyUnit.AccessibleName = "column16";
			this.cellAvailableEnergyUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellAvailableEnergyUnit.Initialize( "column16" );
			// 
			// valueRow46
			// 
			this.valueRow46.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow46.AccessibleDescription = "";
			this.valueRow46.AccessibleName = "Value row 4 in header";
			this.valueRow46.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow46.Cells.Add(this.cellvalueRow46Fieldname);
			this.valueRow46.Cells.Add(this.cellHeatFlowRateValue);
			this.valueRow46.Cells.Add(this.cellHeatFlowRateUnit);
			this.valueRow46.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow46.Height = 22;
			this.cellvalueRow46Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow46Fieldname.AccessibleDescription = "";
			this.cellvalueRow46Fieldname.AccessibleName = "Field name";
			this.cellvalueRow46Fieldname.CanBeCurrent = false;
			this.cellvalueRow46Fieldname.ReadOnly = true;
			this.cellvalueRow46Fieldname.Tag = "cellvalueRow46Fieldname";
			this.cellvalueRow46Fieldname.Value = "Heat flow rate";
			this.cellvalueRow46Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow46Fieldname.Initialize( "Field name" );
			this.cellHeatFlowRateValue.AccessibleDefaultActionDescription = "Edit";
			this.cellHeatFlowRateValue.AccessibleDescription = "";
			this.cellHeatFlowRateValue.AccessibleName = "Field value";
			this.cellHeatFlowRateValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellHeatFlowRateValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellHeatFlowRateValue, regularExpressionCriterion15);
			this.cellHeatFlowRateValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellHeatFlowRateValue.Initialize( "Field value" );
			this.cellHeatFlowRateUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellHeatFlowRateUnit.AccessibleDescription = "";
			this.cellHeatFlowRateUnit.AccessibleName = "column16";
			this.cellHeatFlowRateUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellHeatFlowRateUnit.Initialize( "column16" );
			// 
			// valueRow24
			// 
			this.valueRow24.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow24.AccessibleDescription = "";
			this.valueRow24.AccessibleName = "Value row 5 in header";
			this.valueRow24.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow24.Cells.Add(this.valueCell37);
			this.valueRow24.Cells.Add(this.cellLengthValue);
			this.valueRow24.Cells.Add(this.cellLengthUnit);
			this.valueRow24.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow24.Height = 22;
			this.valueCell37.AccessibleDefaultActionDescription = "Edit";
			this.valueCell37.AccessibleDescription = "";
			this.valueCell37.AccessibleName = "Field name";
			this.valueCell37.CanBeCurrent = false;
			this.valueCell37.ReadOnly = true;
			this.valueCell37.Tag = "valueCell37";
			this.valueCell37.Value = "Length (pipes, etc.)";
			this.valueCell37.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell37.Initialize( "Field name" );
			this.cellLengthValue.AccessibleDefaultActionDescription = "Edit";
			this.cellLengthValue.AccessibleDescription = "";
			this.cellLengthValue.AccessibleName = "Field value";
			this.cellLengthValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellLengthValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellLengthValue, regularExpressionCriterion14);
			this.cellLengthValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLengthValue.Initialize( "Field value" );
			this.cellLengthUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellLengthUnit.AccessibleDescription = "";
			this.cellLengthUnit.AccessibleName = "column16";
			this.cellLengthUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLengthUnit.Initialize( "column16" );
			// 
			// valueRow25
			// 
			this.valueRow25.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow25.AccessibleDescription = "";
			this.valueRow25.AccessibleName = "Value row 6 in header";
			this.valueRow25.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow25.Cells.Add(this.valueCell44);
			this.valueRow25.Cells.Add(this.cellDLengthValue);
			this.valueRow25.Cells.Add(this.cellDLengthUnit);
			this.valueRow25.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow25.Height = 22;
			this.valueCell44.AccessibleDefaultActionDescription = "Edit";
			this.valueCell44.AccessibleDescription = "";
			this.valueCell44.AccessibleName = "Field name";
			this.valueCell44.CanBeCurrent = false;
			this.valueCell44.ReadOnly = true;
			this.valueCell44.Tag = "valueCell44";
			this.valueCell44.Value = "Length (diameter)";
			this.valueCell44.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell44.Initialize( "Field name" );
			this.cellDLengthValue.AccessibleDefaultActionDescription = "Edit";
			this.cellDLengthValue.AccessibleDescription = "";
			this.cellDLengthValue.AccessibleName = "Field value";
			this.cellDLengthValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellDLengthValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellDLengthValue, regularExpressionCriterion18);
			this.cellDLengthValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDLengthValue.Initialize( "Field value" );
			this.cellDLengthUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellDLengthUnit.AccessibleDescription = "";
			this.cellDLengthUnit.AccessibleName = "column16";
			this.cellDLengthUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDLengthUnit.Initialize( "column16" );
			// 
			// valueRow26
			// 
			this.valueRow26.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow26.AccessibleDescription = "";
			this.valueRow26.AccessibleName = "Value row 7 in header";
			this.valueRow26.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow26.Cells.Add(this.valueCell51);
			this.valueRow26.Cells.Add(this.cellAreaValue);
			this.valueRow26.Cells.Add(this.cellAreaUnit);
			this.valueRow26.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow26.Height = 22;
			this.valueCell51.AccessibleDefaultActionDescription = "Edit";
			this.valueCell51.AccessibleDescription = "";
			this.valueCell51.AccessibleName = "Field name";
			this.valueCell51.CanBeCurrent = false;
			this.valueCell51.ReadOnly = true;
			this.valueCell51.Tag = "valueCell51";
			this.valueCell51.Value = "Area";
			this.valueCell51.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell51.Initialize( "Field name" );
			this.cellAreaValue.AccessibleDefaultActionDescription = "Edit";
			this.cellAreaValue.AccessibleDescription = "";
			this.cellAreaValue.AccessibleName = "Field value";
			this.cellAreaValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellAreaValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellAreaValue, regularExpressionCriterion21);
			this.cellAreaValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellAreaValue.Initialize( "Field value" );
			this.cellAreaUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellAreaUnit.AccessibleDescription = "";
			this.cellAreaUnit.AccessibleName = "column16";
			this.cellAreaUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellAreaUnit.Initialize( "column16" );
			// 
			// valueRow23
			// 
			this.valueRow23.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow23.AccessibleDescription = "";
			this.valueRow23.AccessibleName = "Value row 8 in header";
			this.valueRow23.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow23.Cells.Add(this.valueCell30);
			this.valueRow23.Cells.Add(this.cellMassflowValue);
			this.valueRow23.Cells.Add(this.cellMassflowUnit);
			this.valueRow23.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow23.Height = 22;
			this.valueCell30.AccessibleDefaultActionDescription = "Edit";
			this.valueCell30.AccessibleDescription = "";
			this.valueCell30.AccessibleName = "Field name";
			this.valueCell30.CanBeCurrent = false;
			this.valueCell30.ReadOnly = true;
			this.valueCell30.Tag = "valueCell30";
			this.valueCell30.Value = "Mass flow";
			this.valueCell30.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell30.Initialize( "Field name" );
			this.cellMassflowValue.AccessibleDefaultActionDescription = "Edit";
			this.cellMassflowValue.AccessibleDescription = "";
			this.cellMassflowValue.AccessibleName = "Field value";
			this.cellMassflowValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellMassflowValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellMassflowValue, regularExpressionCriterion13);
			this.cellMassflowValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellMassflowValue.Initialize( "Field value" );
			this.cellMassflowUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellMassflowUnit.AccessibleDescription = "";
			this.cellMassflowUnit.AccessibleName = "column16";
			this.cellMassflowUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellMassflowUnit.Initialize( "column16" );
			// 
			// valueRow47
			// 
			this.valueRow47.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow47.AccessibleDescription = "";
			this.valueRow47.AccessibleName = "Value row 9 in header";
			this.valueRow47.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow47.Cells.Add(this.cellvalueRow47Fieldname);
			this.valueRow47.Cells.Add(this.cellMassValue);
			this.valueRow47.Cells.Add(this.cellMassUnit);
			this.valueRow47.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow47.Height = 22;
			this.cellvalueRow47Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow47Fieldname.AccessibleDescription = "";
			this.cellvalueRow47Fieldname.AccessibleName = "Field name";
			this.cellvalueRow47Fieldname.CanBeCurrent = false;
			this.cellvalueRow47Fieldname.ReadOnly = true;
			this.cellvalueRow47Fieldname.Tag = "cellvalueRow47Fieldname";
			this.cellvalueRow47Fieldname.Value = "Mass";
			this.cellvalueRow47Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow47Fieldname.Initialize( "Field name" );
			this.cellMassValue.AccessibleDefaultActionDescription = "Edit";
			this.cellMassValue.AccessibleDescription = "";
			this.cellMassValue.AccessibleName = "Field value";
			this.cellMassValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellMassValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellMassValue, regularExpressionCriterion12);
			this.cellMassValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellMassValue.Initialize( "Field value" );
			this.cellMassUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellMassUnit.AccessibleDescription = "";
			this.cellMassUnit.AccessibleName = "column16";
			this.cellMassUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellMassUnit.Initialize( "column16" );
			// 
			// valueRow48
			// 
			this.valueRow48.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow48.AccessibleDescription = "";
			this.valueRow48.AccessibleName = "Value row 10 in header";
			this.valueRow48.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow48.Cells.Add(this.cellvalueRow48Fieldname);
			this.valueRow48.Cells.Add(this.cellNoiseValue);
			this.valueRow48.Cells.Add(this.cellNoiseUnit);
			this.valueRow48.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow48.Height = 22;
			this.cellvalueRow48Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow48Fieldname.AccessibleDescription = "";
			this.cellvalueRow48Fieldname.AccessibleName = "Field name";
			this.cellvalueRow48Fieldname.CanBeCurrent = false;
			this.cellvalueRow48Fieldname.ReadOnly = true;
			this.cellvalueRow48Fieldname.Tag = "cellvalueRow48Fieldname";
			this.cellvalueRow48Fieldname.Value = "Noise";
			this.cellvalueRow48Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow48Fieldname.Initialize( "Field name" );
			this.cellNoiseValue.AccessibleDefaultActionDescription = "Edit";
			this.cellNoiseValue.AccessibleDescription = "";
			this.cellNoiseValue.AccessibleName = "Field value";
			this.cellNoiseValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellNoiseValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellNoiseValue, regularExpressionCriterion11);
			this.cellNoiseValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellNoiseValue.Initialize( "Field value" );
			this.cellNoiseUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellNoiseUnit.AccessibleDescription = "";
			this.cellNoiseUnit.AccessibleName = "column16";
			this.cellNoiseUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellNoiseUnit.Initialize( "column16" );
			// 
			// valueRow49
			// 
			this.valueRow49.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow49.AccessibleDescription = "";
			this.valueRow49.AccessibleName = "Value row 11 in header";
			this.valueRow49.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow49.Cells.Add(this.cellvalueRow49Fieldname);
			this.valueRow49.Cells.Add(this.cellPowerValue);
			this.valueRow49.Cells.Add(this.cellPowerUnit);
			this.valueRow49.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow49.Height = 22;
			this.cellvalueRow49Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow49Fieldname.AccessibleDescription = "";
			this.cellvalueRow49Fieldname.AccessibleName = "Field name";
			this.cellvalueRow49Fieldname.CanBeCurrent = false;
			this.cellvalueRow49Fieldname.ReadOnly = true;
			this.cellvalueRow49Fieldname.Tag = "cellvalueRow49Fieldname";
			this.cellvalueRow49Fieldname.Value = "Power";
			this.cellvalueRow49Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow49Fieldname.Initialize( "Field name" );
			this.cellPowerValue.AccessibleDefaultActionDescription = "Edit";
			this.cellPowerValue.AccessibleDescription = "";
			this.cellPowerValue.AccessibleName = "Field value";
			this.cellPowerValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellPowerValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellPowerValue, regularExpressionCriterion10);
			this.cellPowerValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPowerValue.Initialize( "Field value" );
			this.cellPowerUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellPowerUnit.AccessibleDescription = "";
			this.cellPowerUnit.AccessibleName = "column16";
			this.cellPowerUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellPowerUnit.Initialize( "column16" );
			// 
			// valueRow55
			// 
			this.valueRow55.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow55.AccessibleDescription = "";
			this.valueRow55.AccessibleName = "Value row 12 in header";
			this.valueRow55.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow55.Cells.Add(this.cellvalueRow55Fieldname);
			this.valueRow55.Cells.Add(this.cellTimeValue);
			this.valueRow55.Cells.Add(this.cellTimeUnit);
			this.valueRow55.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow55.Height = 22;
			this.cellvalueRow55Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow55Fieldname.AccessibleDescription = "";
			this.cellvalueRow55Fieldname.AccessibleName = "Field name";
			this.cellvalueRow55Fieldname.CanBeCurrent = false;
			this.cellvalueRow55Fieldname.ReadOnly = true;
			this.cellvalueRow55Fieldname.Tag = "cellvalueRow55Fieldname";
			this.cellvalueRow55Fieldname.Value = "Time";
			this.cellvalueRow55Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow55Fieldname.Initialize( "Field name" );
			this.cellTimeValue.AccessibleDefaultActionDescription = "Edit";
			this.cellTimeValue.AccessibleDescription = "";
			this.cellTimeValue.AccessibleName = "Field value";
			this.cellTimeValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellTimeValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellTimeValue, regularExpressionCriterion5);
			this.cellTimeValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellTimeValue.Initialize( "Field value" );
			this.cellTimeUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellTimeUnit.AccessibleDescription = "";
			this.cellTimeUnit.AccessibleName = "column16";
			this.cellTimeUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellTimeUnit.Initialize( "column16" );
			// 
			// valueRow56
			// 
			this.valueRow56.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow56.AccessibleDescription = "";
			this.valueRow56.AccessibleName = "Value row 13 in header";
			this.valueRow56.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow56.Cells.Add(this.cellvalueRow56Fieldname);
			this.valueRow56.Cells.Add(this.cellVelocityValue);
			this.valueRow56.Cells.Add(this.cellVelocityUnit);
			this.valueRow56.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow56.Height = 22;
			this.cellvalueRow56Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow56Fieldname.AccessibleDescription = "";
			this.cellvalueRow56Fieldname.AccessibleName = "Field name";
			this.cellvalueRow56Fieldname.CanBeCurrent = false;
			this.cellvalueRow56Fieldname.ReadOnly = true;
			this.cellvalueRow56Fieldname.Tag = "cellvalueRow56Fieldname";
			this.cellvalueRow56Fieldname.Value = "Velocity";
			this.cellvalueRow56Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow56Fieldname.Initialize( "Field name" );
			this.cellVelocityValue.AccessibleDefaultActionDescription = "Edit";
			this.cellVelocityValue.AccessibleDescription = "";
			this.cellVelocityValue.AccessibleName = "Field value";
			this.cellVelocityValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVelocityValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellVelocityValue, regularExpressionCriterion6);
			this.cellVelocityValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVelocityValue.Initialize( "Field value" );
			this.cellVelocityUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellVelocityUnit.AccessibleDescription = "";
			this.cellVelocityUnit.AccessibleName = "column16";
			this.cellVelocityUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVelocityUnit.Initialize( "column16" );
			// 
			// valueRow50
			// 
			this.valueRow50.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow50.AccessibleDescription = "";
			this.valueRow50.AccessibleName = "Value row 14 in header";
			this.valueRow50.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow50.Cells.Add(this.cellvalueRow50Fieldname);
			this.valueRow50.Cells.Add(this.cellSpecificHeatCapacityValue);
			this.valueRow50.Cells.Add(this.cellSpecificHeatCapacityUnit);
			this.valueRow50.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow50.Height = 22;
			this.cellvalueRow50Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow50Fieldname.AccessibleDescription = "";
			this.cellvalueRow50Fieldname.AccessibleName = "Field name";
			this.cellvalueRow50Fieldname.CanBeCurrent = false;
			this.cellvalueRow50Fieldname.ReadOnly = true;
			this.cellvalueRow50Fieldname.Tag = "cellvalueRow50Fieldname";
			this.cellvalueRow50Fieldname.Value = "Specific heat capacity";
			this.cellvalueRow50Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow50Fieldname.Initialize( "Field name" );
			this.cellSpecificHeatCapacityValue.AccessibleDefaultActionDescription = "Edit";
			this.cellSpecificHeatCapacityValue.AccessibleDescription = "";
			this.cellSpecificHeatCapacityValue.AccessibleName = "Field value";
			this.cellSpecificHeatCapacityValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellSpecificHeatCapacityValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellSpecificHeatCapacityValue, regularExpressionCriterion2);
			this.cellSpecificHeatCapacityValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellSpecificHeatCapacityValue.Initialize( "Field value" );
			this.cellSpecificHeatCapacityUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellSpecificHeatCapacityUnit.AccessibleDescription = "";
			this.cellSpecificHeatCapacityUnit.AccessibleName = "column16";
			this.cellSpecificHeatCapacityUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellSpecificHeatCapacityUnit.Initialize( "column16" );
			// 
			// valueRow54
			// 
			this.valueRow54.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow54.AccessibleDescription = "";
			this.valueRow54.AccessibleName = "Value row 15 in header";
			this.valueRow54.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow54.Cells.Add(this.cellvalueRow54Fieldname);
			this.valueRow54.Cells.Add(this.cellSpecificVolumeValue);
			this.valueRow54.Cells.Add(this.cellSpecificVolumeUnit);
			this.valueRow54.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow54.Height = 22;
			this.cellvalueRow54Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow54Fieldname.AccessibleDescription = "";
			this.cellvalueRow54Fieldname.AccessibleName = "Field name";
			this.cellvalueRow54Fieldname.CanBeCurrent = false;
			this.cellvalueRow54Fieldname.ReadOnly = true;
			this.cellvalueRow54Fieldname.Tag = "cellvalueRow54Fieldname";
			this.cellvalueRow54Fieldname.Value = "Specific volume";
			this.cellvalueRow54Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow54Fieldname.Initialize( "Field name" );
			this.cellSpecificVolumeValue.AccessibleDefaultActionDescription = "Edit";
			this.cellSpecificVolumeValue.AccessibleDescription = "";
			this.cellSpecificVolumeValue.AccessibleName = "Field value";
			this.cellSpecificVolumeValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellSpecificVolumeValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellSpecificVolumeValue, regularExpressionCriterion3);
			this.cellSpecificVolumeValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellSpecificVolumeValue.Initialize( "Field value" );
			this.cellSpecificVolumeUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellSpecificVolumeUnit.AccessibleDescription = "";
			this.cellSpecificVolumeUnit.AccessibleName = "column16";
			this.cellSpecificVolumeUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellSpecificVolumeUnit.Initialize( "column16" );
			// 
			// valueRow8
			// 
			this.valueRow8.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow8.AccessibleDescription = "";
			this.valueRow8.AccessibleName = "Value row 16 in header";
			this.valueRow8.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow8.Cells.Add(this.cellvalueRow8Fieldname);
			this.valueRow8.Cells.Add(this.cellVolumeflowValue);
			this.valueRow8.Cells.Add(this.cellVolumeflowUnit);
			this.valueRow8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow8.Height = 22;
			this.cellvalueRow8Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow8Fieldname.AccessibleDescription = "";
			this.cellvalueRow8Fieldname.AccessibleName = "Field name";
			this.cellvalueRow8Fieldname.CanBeCurrent = false;
			this.cellvalueRow8Fieldname.ReadOnly = true;
			this.cellvalueRow8Fieldname.Tag = "cellvalueRow8Fieldname";
			this.cellvalueRow8Fieldname.Value = "Volume flow";
			this.cellvalueRow8Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow8Fieldname.Initialize( "Field name" );
			this.cellVolumeflowValue.AccessibleDefaultActionDescription = "Edit";
			this.cellVolumeflowValue.AccessibleDescription = "";
			this.cellVolumeflowValue.AccessibleName = "Field value";
			this.cellVolumeflowValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellVolumeflowValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellVolumeflowValue, regularExpressionCriterion8);
			this.cellVolumeflowValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVolumeflowValue.Initialize( "Field value" );
			this.cellVolumeflowUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellVolumeflowUnit.AccessibleDescription = "";
			this.cellVolumeflowUnit.AccessibleName = "column16";
			this.cellVolumeflowUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVolumeflowUnit.Initialize( "column16" );
			// 
			// valueRow14
			// 
			this.valueRow14.AccessibleDefaultActionDescription = "Double Click";
			this.valueRow14.AccessibleDescription = "";
			this.valueRow14.AccessibleName = "Value row 17 in header";
			this.valueRow14.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow14.Cells.Add(this.cellvalueRow14Fieldname);
			this.valueRow14.Cells.Add(this.cellForceValue);
			this.valueRow14.Cells.Add(this.cellForceUnit);
			this.valueRow14.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow14.Height = 22;
			this.cellvalueRow14Fieldname.AccessibleDefaultActionDescription = "Edit";
			this.cellvalueRow14Fieldname.AccessibleDescription = "";
			this.cellvalueRow14Fieldname.AccessibleName = "Field name";
			this.cellvalueRow14Fieldname.CanBeCurrent = false;
			this.cellvalueRow14Fieldname.ReadOnly = true;
			this.cellvalueRow14Fieldname.Tag = "cellvalueRow14Fieldname";
			this.cellvalueRow14Fieldname.Value = "Force";
			this.cellvalueRow14Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow14Fieldname.Initialize( "Field name" );
			this.cellForceValue.AccessibleDefaultActionDescription = "Edit";
			this.cellForceValue.AccessibleDescription = "";
			this.cellForceValue.AccessibleName = "Field value";
			this.cellForceValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellForceValue.ReadOnly = false;
			validationProvider1.SetValidationExpression((object)this.cellForceValue, regularExpressionCriterion16);
			this.cellForceValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellForceValue.Initialize( "Field value" );
			this.cellForceUnit.AccessibleDefaultActionDescription = "Edit";
			this.cellForceUnit.AccessibleDescription = "";
			this.cellForceUnit.AccessibleName = "column16";
			this.cellForceUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellForceUnit.Initialize( "column16" );
			// 
			// valueRow35
			// 
			this.valueRow35.AccessibleDefaultActionDescription = "Double Click";
		}
	
	#endregion

	}
}
