using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.UI;

namespace Pelvirel.Valvestar.UI
{
	public partial class FormEditProfile : Form
	{
		private void InitializeComponentPart4()
		{
			((Xceed.Grid.Row)this.valueRow35).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow35).AccessibleName = "Value row 18 in header";
			((Xceed.Grid.GridElement)this.valueRow35).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow35).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow35Fieldname);
			((Xceed.Grid.CellRow)this.valueRow35).Cells.Add((Xceed.Grid.Cell)this.cellDensityValue);
			((Xceed.Grid.CellRow)this.valueRow35).Cells.Add((Xceed.Grid.Cell)this.cellDensityUnit);
			((Xceed.Grid.GridElement)this.valueRow35).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow35).Height = 22;
			
			((Xceed.Grid.Cell)this.cellvalueRow35Fieldname).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow35Fieldname).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow35Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.cellvalueRow35Fieldname).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.cellvalueRow35Fieldname).ReadOnly = true;
			((Xceed.Grid.GridElement)this.cellvalueRow35Fieldname).Tag = "cellvalueRow35Fieldname";
			((Xceed.Grid.Cell)this.cellvalueRow35Fieldname).Value = "Density";
			((Xceed.Grid.GridElement)this.cellvalueRow35Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow35Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellDensityValue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellDensityValue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellDensityValue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellDensityValue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellDensityValue).ReadOnly = false;
			this.validationProvider1.SetValidationExpression(this.cellDensityValue, this.regularExpressionCriterion19);
			((Xceed.Grid.GridElement)this.cellDensityValue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDensityValue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellDensityUnit).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellDensityUnit).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellDensityUnit).AccessibleName = "column16";
			((Xceed.Grid.GridElement)this.cellDensityUnit).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDensityUnit.Initialize("column16");
			
			((Xceed.Grid.Row)this.valueRow37).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow37).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow37).AccessibleName = "Value row 19 in header";
			((Xceed.Grid.GridElement)this.valueRow37).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow37).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow37Fieldname);
			((Xceed.Grid.CellRow)this.valueRow37).Cells.Add((Xceed.Grid.Cell)this.cellTemperatureValue);
			((Xceed.Grid.CellRow)this.valueRow37).Cells.Add((Xceed.Grid.Cell)this.cellTemperatureUnit);
			((Xceed.Grid.GridElement)this.valueRow37).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow37).Height = 22;
			
			((Xceed.Grid.Cell)this.cellvalueRow37Fieldname).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow37Fieldname).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow37Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.cellvalueRow37Fieldname).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.cellvalueRow37Fieldname).ReadOnly = true;
			((Xceed.Grid.GridElement)this.cellvalueRow37Fieldname).Tag = "cellvalueRow37Fieldname";
			((Xceed.Grid.Cell)this.cellvalueRow37Fieldname).Value = "Temperature";
			((Xceed.Grid.GridElement)this.cellvalueRow37Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow37Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellTemperatureValue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellTemperatureValue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellTemperatureValue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellTemperatureValue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellTemperatureValue).ReadOnly = false;
			this.validationProvider1.SetValidationExpression(this.cellTemperatureValue, this.regularExpressionCriterion4);
			((Xceed.Grid.GridElement)this.cellTemperatureValue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellTemperatureValue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellTemperatureUnit).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellTemperatureUnit).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellTemperatureUnit).AccessibleName = "column16";
			((Xceed.Grid.GridElement)this.cellTemperatureUnit).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellTemperatureUnit.Initialize("column16");
			
			((Xceed.Grid.Row)this.valueRow57).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow57).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow57).AccessibleName = "Value row 20 in header";
			((Xceed.Grid.GridElement)this.valueRow57).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow57).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow57Fieldname);
			((Xceed.Grid.CellRow)this.valueRow57).Cells.Add((Xceed.Grid.Cell)this.cellVolumeValue);
			((Xceed.Grid.CellRow)this.valueRow57).Cells.Add((Xceed.Grid.Cell)this.cellVolumeUnit);
			((Xceed.Grid.GridElement)this.valueRow57).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow57).Height = 22;
			
			((Xceed.Grid.Cell)this.cellvalueRow57Fieldname).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow57Fieldname).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow57Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.cellvalueRow57Fieldname).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.cellvalueRow57Fieldname).ReadOnly = true;
			((Xceed.Grid.GridElement)this.cellvalueRow57Fieldname).Tag = "cellvalueRow57Fieldname";
			((Xceed.Grid.Cell)this.cellvalueRow57Fieldname).Value = "Volume";
			((Xceed.Grid.GridElement)this.cellvalueRow57Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow57Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellVolumeValue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellVolumeValue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellVolumeValue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellVolumeValue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellVolumeValue).ReadOnly = false;
			this.validationProvider1.SetValidationExpression(this.cellVolumeValue, this.regularExpressionCriterion9);
			((Xceed.Grid.GridElement)this.cellVolumeValue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVolumeValue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellVolumeUnit).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellVolumeUnit).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellVolumeUnit).AccessibleName = "column16";
			((Xceed.Grid.GridElement)this.cellVolumeUnit).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellVolumeUnit.Initialize("column16");
			
			((Xceed.Grid.Row)this.valueRow40).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow40).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow40).AccessibleName = "Value row 22 in header";
			((Xceed.Grid.GridElement)this.valueRow40).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow40).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow40Fieldname);
			((Xceed.Grid.CellRow)this.valueRow40).Cells.Add((Xceed.Grid.Cell)this.cellViscosityValue);
			((Xceed.Grid.CellRow)this.valueRow40).Cells.Add((Xceed.Grid.Cell)this.cellViscosityUnit);
			((Xceed.Grid.GridElement)this.valueRow40).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow40).Height = 22;
			
			((Xceed.Grid.Cell)this.cellvalueRow40Fieldname).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow40Fieldname).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow40Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.cellvalueRow40Fieldname).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.cellvalueRow40Fieldname).ReadOnly = true;
			((Xceed.Grid.GridElement)this.cellvalueRow40Fieldname).Tag = "cellvalueRow40Fieldname";
			((Xceed.Grid.Cell)this.cellvalueRow40Fieldname).Value = "Viscosity";
			((Xceed.Grid.GridElement)this.cellvalueRow40Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow40Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellViscosityValue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellViscosityValue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellViscosityValue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellViscosityValue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellViscosityValue).ReadOnly = false;
			this.validationProvider1.SetValidationExpression(this.cellViscosityValue, this.regularExpressionCriterion7);
			((Xceed.Grid.GridElement)this.cellViscosityValue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellViscosityValue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellViscosityUnit).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellViscosityUnit).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellViscosityUnit).AccessibleName = "column16";
			((Xceed.Grid.GridElement)this.cellViscosityUnit).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellViscosityUnit.Initialize("column16");
			
			this.groupBoxResetUnits.Controls.Add(this.comboBoxUnitsPresets);
			this.groupBoxResetUnits.Controls.Add(this.label1);
			this.groupBoxResetUnits.Dock = DockStyle.Top;
			this.groupBoxResetUnits.Location = new Point(3, 3);
			this.groupBoxResetUnits.Name = "groupBoxResetUnits";
			this.groupBoxResetUnits.Size = new Size(734, 41);
			this.groupBoxResetUnits.TabIndex = 12;
			this.groupBoxResetUnits.TabStop = false;
			
			this.comboBoxUnitsPresets.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxUnitsPresets.FormattingEnabled = true;
			this.comboBoxUnitsPresets.ItemHeight = 13;
			this.comboBoxUnitsPresets.Location = new Point(241, 13);
			this.comboBoxUnitsPresets.Margin = new Padding(0);
			this.comboBoxUnitsPresets.Name = "comboBoxUnitsPresets";
			this.comboBoxUnitsPresets.Size = new Size(491, 21);
			this.comboBoxUnitsPresets.TabIndex = 1;
			
			this.label1.ImeMode = ImeMode.NoControl;
			this.label1.Location = new Point(11, 13);
			this.label1.Name = "label1";
			this.label1.Size = new Size(220, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Units preset";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			
			this.tabPageValveTypes.Location = new Point(4, 22);
			this.tabPageValveTypes.Name = "tabPageValveTypes";
			this.tabPageValveTypes.Padding = new Padding(3);
			this.tabPageValveTypes.Size = new Size(740, 468);
			this.tabPageValveTypes.TabIndex = 4;
			this.tabPageValveTypes.Text = "Valve types";
			
			this.tabPageVolumeFlowStandards.Controls.Add(this.gridControlVolumeFlow);
			this.tabPageVolumeFlowStandards.Location = new Point(4, 22);
			this.tabPageVolumeFlowStandards.Name = "tabPageVolumeFlowStandards";
			this.tabPageVolumeFlowStandards.Padding = new Padding(3);
			this.tabPageVolumeFlowStandards.Size = new Size(740, 468);
			this.tabPageVolumeFlowStandards.TabIndex = 5;
			this.tabPageVolumeFlowStandards.Text = "Volume flow standards";
			
			this.gridControlVolumeFlow.Columns.Add(this.column49);
			this.gridControlVolumeFlow.Columns.Add(this.column50);
			this.gridControlVolumeFlow.Columns.Add(this.column19);
			this.gridControlVolumeFlow.Columns.Add(this.column22);
			this.gridControlVolumeFlow.Columns.Add(this.column23);
			this.gridControlVolumeFlow.Columns.Add(this.column24);
			this.gridControlVolumeFlow.Columns.Add(this.column25);
			this.gridControlVolumeFlow.DataRowTemplate = this.dataRow12;
			this.gridControlVolumeFlow.Dock = DockStyle.Fill;
			((Xceed.Grid.GridElement)this.gridControlVolumeFlow.FixedColumnSplitter).Visible = false;
			this.gridControlVolumeFlow.FixedHeaderRows.Add(this.columnManagerRow5);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow51);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow52);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow53);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow41);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow42);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow43);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow4);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow5);
			this.gridControlVolumeFlow.HeaderRows.Add(this.valueRow7);
			this.gridControlVolumeFlow.Location = new Point(3, 3);
			this.gridControlVolumeFlow.Margin = new Padding(0);
			this.gridControlVolumeFlow.Name = "gridControlVolumeFlow";
			((Xceed.Grid.GridElement)this.gridControlVolumeFlow.RowSelectorPane).Visible = false;
			this.gridControlVolumeFlow.ScrollBars = Xceed.Grid.GridScrollBars.None;
			this.gridControlVolumeFlow.SelectionMode = SelectionMode.One;
			this.gridControlVolumeFlow.ShowTreeLines = false;
			this.gridControlVolumeFlow.SingleClickEdit = true;
			this.gridControlVolumeFlow.Size = new Size(734, 462);
			this.gridControlVolumeFlow.TabIndex = 3;
			this.gridControlVolumeFlow.UIStyle = UIStyle.WindowsClassic;
			this.gridControlVolumeFlow.Resize += new EventHandler(this.gridControlGeneral_Resize);
			
			((Xceed.Grid.GridElement)this.column49).BackColor = SystemColors.Window;
			((Xceed.Grid.GridElement)this.column49).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.GridElement)this.column49).ReadOnly = false;
			this.column49.SortDirection = Xceed.Grid.SortDirection.None;
			this.column49.Title = "Denomination";
			this.column49.VisibleIndex = 0;
			this.column49.Width = 84;
			this.column49.Initialize("Field name", typeof(string));
			
			((Xceed.Grid.GridElement)this.column50).BackColor = SystemColors.Window;
			((Xceed.Grid.GridElement)this.column50).ForeColor = SystemColors.WindowText;
			this.column50.SortDirection = Xceed.Grid.SortDirection.None;
			this.column50.Title = "Temperature";
			this.column50.VisibleIndex = 2;
			this.column50.Width = 81;
			this.column50.Initialize("Field value", typeof(string));
			
			((Xceed.Grid.GridElement)this.column19).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.column19.SortDirection = Xceed.Grid.SortDirection.None;
			this.column19.Title = "Pressure";
			this.column19.VisibleIndex = 4;
			this.column19.Width = 63;
			this.column19.Initialize("column1", typeof(string));
			
			this.column22.SortDirection = Xceed.Grid.SortDirection.None;
			this.column22.Title = "Unit";
			this.column22.VisibleIndex = 3;
			this.column22.Width = 53;
			this.column22.Initialize("column2", typeof(string));
			
			this.column23.SortDirection = Xceed.Grid.SortDirection.None;
			this.column23.Title = "Unit";
			this.column23.VisibleIndex = 5;
			this.column23.Width = 75;
			this.column23.Initialize("column3", typeof(string));
			
			this.column24.SortDirection = Xceed.Grid.SortDirection.None;
			this.column24.Title = "Volume flow unit";
			this.column24.VisibleIndex = 6;
			this.column24.Width = 104;
			this.column24.Initialize("column4", typeof(string));
			
			this.column25.SortDirection = Xceed.Grid.SortDirection.None;
			this.column25.Title = "Abbreviation";
			this.column25.VisibleIndex = 1;
			this.column25.Width = 88;
			this.column25.Initialize("column5", typeof(string));
			
			((Xceed.Grid.Row)this.dataRow12).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.dataRow12).AccessibleDescription = "";
			((Xceed.Grid.Row)this.dataRow12).AccessibleName = "Data row 1 in data row template";
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.dataCell38);
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.dataCell39);
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.celldataRow12column1);
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.celldataRow12column2);
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.celldataRow12column3);
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.celldataRow12column4);
			((Xceed.Grid.CellRow)this.dataRow12).Cells.Add((Xceed.Grid.Cell)this.celldataRow12column5);
			((Xceed.Grid.Row)this.dataRow12).Height = 22;
			((Xceed.Grid.GridElement)this.dataRow12).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			
			((Xceed.Grid.Cell)this.dataCell38).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.dataCell38).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.dataCell38).AccessibleName = "Field name";
			((Xceed.Grid.GridElement)this.dataCell38).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell38.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.dataCell39).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.dataCell39).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.dataCell39).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.dataCell39).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.dataCell39).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell39.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.celldataRow12column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.celldataRow12column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.celldataRow12column1).AccessibleName = "column1";
			this.celldataRow12column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.celldataRow12column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.celldataRow12column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.celldataRow12column2).AccessibleName = "column2";
			this.celldataRow12column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.celldataRow12column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.celldataRow12column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.celldataRow12column3).AccessibleName = "column3";
			this.celldataRow12column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.celldataRow12column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.celldataRow12column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.celldataRow12column4).AccessibleName = "column4";
			this.celldataRow12column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.celldataRow12column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.celldataRow12column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.celldataRow12column5).AccessibleName = "column5";
			this.celldataRow12column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.columnManagerRow5).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.columnManagerRow5).AccessibleDescription = "";
			((Xceed.Grid.Row)this.columnManagerRow5).AccessibleName = "Column manager row 1 in fixed header";
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldname);
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldvalue);
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5column1);
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5column2);
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5column3);
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5column4);
			((Xceed.Grid.CellRow)this.columnManagerRow5).Cells.Add((Xceed.Grid.Cell)this.cellcolumnManagerRow5column5);
			((Xceed.Grid.GridElement)this.columnManagerRow5).Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
			((Xceed.Grid.Row)this.columnManagerRow5).Height = 22;
			((Xceed.Grid.GridElement)this.columnManagerRow5).ReadOnly = true;
			((Xceed.Grid.GridElement)this.columnManagerRow5).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldname).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldname).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5Fieldname).BackColor = SystemColors.Control;
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5Fieldname).Tag = "cellcolumnManagerRow5Fieldname";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldvalue).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldvalue).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5Fieldvalue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5Fieldvalue).BackColor = SystemColors.Control;
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5Fieldvalue).Tag = "cellcolumnManagerRow5Fieldvalue";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5Fieldvalue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5Fieldvalue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column1).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column1).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column1).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column1).Tag = "cellcolumnManagerRow5column1";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column2).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column2).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column2).Tag = "cellcolumnManagerRow5column2";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column3).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column3).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column3).Tag = "cellcolumnManagerRow5column3";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column4).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column4).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column4).Tag = "cellcolumnManagerRow5column4";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column5).AccessibleDefaultActionDescription = "Sort";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column5).AccessibleDescription = "Change the sort direction for this column";
			((Xceed.Grid.Cell)this.cellcolumnManagerRow5column5).AccessibleName = "column5";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column5).Tag = "cellcolumnManagerRow5column5";
			((Xceed.Grid.GridElement)this.cellcolumnManagerRow5column5).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow5column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow51).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow51).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow51).AccessibleName = "Value row 1 in header";
			((Xceed.Grid.GridElement)this.valueRow51).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.valueCell137);
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.valueCell138);
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow51column1);
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow51column2);
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow51column3);
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow51column4);
			((Xceed.Grid.CellRow)this.valueRow51).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow51column5);
			((Xceed.Grid.GridElement)this.valueRow51).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow51).Height = 22;
			
			((Xceed.Grid.Cell)this.valueCell137).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell137).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell137).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.valueCell137).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.valueCell137).ReadOnly = true;
			((Xceed.Grid.GridElement)this.valueCell137).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell137.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.valueCell138).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell138).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell138).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.valueCell138).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.valueCell138).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell138.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow51column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow51column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow51column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow51column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow51column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow51column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow51column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow51column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow51column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow51column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow51column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow51column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow51column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow51column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow51column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow51column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow51column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow51column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow51column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow51column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow51column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow51column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow51column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow51column5).CanBeCurrent = false;
			this.cellvalueRow51column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow52).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow52).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow52).AccessibleName = "Value row 2 in header";
			((Xceed.Grid.GridElement)this.valueRow52).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.valueCell139);
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.valueCell140);
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow52column1);
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow52column2);
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow52column3);
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow52column4);
			((Xceed.Grid.CellRow)this.valueRow52).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow52column5);
			((Xceed.Grid.GridElement)this.valueRow52).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow52).Height = 22;
			
			((Xceed.Grid.Cell)this.valueCell139).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell139).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell139).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.valueCell139).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.valueCell139).ReadOnly = true;
			((Xceed.Grid.GridElement)this.valueCell139).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell139.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.valueCell140).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell140).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell140).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.valueCell140).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.valueCell140).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell140.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow52column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow52column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow52column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow52column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow52column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow52column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow52column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow52column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow52column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow52column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow52column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow52column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow52column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow52column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow52column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow52column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow52column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow52column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow52column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow52column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow52column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow52column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow52column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow52column5).CanBeCurrent = false;
			this.cellvalueRow52column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow53).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow53).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow53).AccessibleName = "Value row 3 in header";
			((Xceed.Grid.GridElement)this.valueRow53).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.valueCell141);
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.valueCell142);
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow53column1);
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow53column2);
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow53column3);
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow53column4);
			((Xceed.Grid.CellRow)this.valueRow53).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow53column5);
			((Xceed.Grid.GridElement)this.valueRow53).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow53).Height = 22;
			
			((Xceed.Grid.Cell)this.valueCell141).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell141).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell141).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.valueCell141).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.valueCell141).ReadOnly = true;
			((Xceed.Grid.GridElement)this.valueCell141).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell141.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.valueCell142).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell142).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell142).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.valueCell142).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.valueCell142).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell142.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow53column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow53column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow53column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow53column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow53column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow53column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow53column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow53column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow53column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow53column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow53column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow53column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow53column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow53column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow53column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow53column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow53column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow53column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow53column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow53column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow53column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow53column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow53column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow53column5).CanBeCurrent = false;
			this.cellvalueRow53column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow41).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow41).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow41).AccessibleName = "Value row 4 in header";
			((Xceed.Grid.GridElement)this.valueRow41).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23Fieldname);
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23Fieldvalue);
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23column1);
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23column2);
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23column3);
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23column4);
			((Xceed.Grid.CellRow)this.valueRow41).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow23column5);
			((Xceed.Grid.GridElement)this.valueRow41).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow41).Height = 22;
			
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldname).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldname).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldname).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.cellvalueRow23Fieldname).ReadOnly = true;
			((Xceed.Grid.GridElement)this.cellvalueRow23Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow23Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldvalue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldvalue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23Fieldvalue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellvalueRow23Fieldvalue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellvalueRow23Fieldvalue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow23Fieldvalue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow23column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow23column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow23column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow23column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow23column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow23column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow23column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow23column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow23column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow23column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow23column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow23column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow23column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow23column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow23column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow23column5).CanBeCurrent = false;
			this.cellvalueRow23column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow42).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow42).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow42).AccessibleName = "Value row 5 in header";
			((Xceed.Grid.GridElement)this.valueRow42).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.valueCell2);
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow1Fieldvalue);
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow1column1);
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow1column2);
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow1column3);
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow1column4);
			((Xceed.Grid.CellRow)this.valueRow42).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow1column5);
			((Xceed.Grid.GridElement)this.valueRow42).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow42).Height = 22;
			
			((Xceed.Grid.Cell)this.valueCell2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell2).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.valueCell2).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.valueCell2).ReadOnly = true;
			((Xceed.Grid.GridElement)this.valueCell2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell2.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellvalueRow1Fieldvalue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow1Fieldvalue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow1Fieldvalue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellvalueRow1Fieldvalue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellvalueRow1Fieldvalue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldvalue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow1column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow1column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow1column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow1column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow1column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow1column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow1column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow1column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow1column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow1column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow1column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow1column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow1column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow1column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow1column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow1column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow1column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow1column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow1column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow1column5).CanBeCurrent = false;
			this.cellvalueRow1column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow43).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow43).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow43).AccessibleName = "Value row 6 in header";
			((Xceed.Grid.GridElement)this.valueRow43).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.valueCell8);
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow2Fieldvalue);
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow2column1);
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow2column2);
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow2column3);
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow2column4);
			((Xceed.Grid.CellRow)this.valueRow43).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow2column5);
			((Xceed.Grid.GridElement)this.valueRow43).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow43).Height = 22;
			
			((Xceed.Grid.Cell)this.valueCell8).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.valueCell8).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.valueCell8).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.valueCell8).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.valueCell8).ReadOnly = true;
			((Xceed.Grid.GridElement)this.valueCell8).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell8.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellvalueRow2Fieldvalue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow2Fieldvalue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow2Fieldvalue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellvalueRow2Fieldvalue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellvalueRow2Fieldvalue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2Fieldvalue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow2column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow2column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow2column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow2column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow2column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow2column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow2column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow2column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow2column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow2column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow2column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow2column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow2column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow2column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow2column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow2column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow2column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow2column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow2column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow2column5).CanBeCurrent = false;
			this.cellvalueRow2column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow4).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow4).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow4).AccessibleName = "Value row 7 in header";
			((Xceed.Grid.GridElement)this.valueRow4).BackColor = SystemColors.Window;
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4Fieldname);
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4Fieldvalue);
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4column1);
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4column2);
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4column3);
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4column4);
			((Xceed.Grid.CellRow)this.valueRow4).Cells.Add((Xceed.Grid.Cell)this.cellvalueRow4column5);
			((Xceed.Grid.GridElement)this.valueRow4).ForeColor = SystemColors.WindowText;
			((Xceed.Grid.Row)this.valueRow4).Height = 22;
			
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldname).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldname).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldname).AccessibleName = "Field name";
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldname).CanBeCurrent = false;
			((Xceed.Grid.GridElement)this.cellvalueRow4Fieldname).ReadOnly = true;
			((Xceed.Grid.GridElement)this.cellvalueRow4Fieldname).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4Fieldname.Initialize("Field name");
			
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldvalue).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldvalue).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4Fieldvalue).AccessibleName = "Field value";
			((Xceed.Grid.GridElement)this.cellvalueRow4Fieldvalue).HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			((Xceed.Grid.GridElement)this.cellvalueRow4Fieldvalue).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4Fieldvalue.Initialize("Field value");
			
			((Xceed.Grid.Cell)this.cellvalueRow4column1).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4column1).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4column1).AccessibleName = "column1";
			((Xceed.Grid.GridElement)this.cellvalueRow4column1).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column1.Initialize("column1");
			
			((Xceed.Grid.Cell)this.cellvalueRow4column2).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4column2).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4column2).AccessibleName = "column2";
			((Xceed.Grid.GridElement)this.cellvalueRow4column2).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column2.Initialize("column2");
			
			((Xceed.Grid.Cell)this.cellvalueRow4column3).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4column3).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4column3).AccessibleName = "column3";
			((Xceed.Grid.GridElement)this.cellvalueRow4column3).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column3.Initialize("column3");
			
			((Xceed.Grid.Cell)this.cellvalueRow4column4).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4column4).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4column4).AccessibleName = "column4";
			((Xceed.Grid.GridElement)this.cellvalueRow4column4).VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow4column4.Initialize("column4");
			
			((Xceed.Grid.Cell)this.cellvalueRow4column5).AccessibleDefaultActionDescription = "Edit";
			((Xceed.Grid.Cell)this.cellvalueRow4column5).AccessibleDescription = "";
			((Xceed.Grid.Cell)this.cellvalueRow4column5).AccessibleName = "column5";
			((Xceed.Grid.Cell)this.cellvalueRow4column5).CanBeCurrent = false;
			this.cellvalueRow4column5.Initialize("column5");
			
			((Xceed.Grid.Row)this.valueRow5).AccessibleDefaultActionDescription = "Double Click";
			((Xceed.Grid.Row)this.valueRow5).AccessibleDescription = "";
			((Xceed.Grid.Row)this.valueRow5).AccessibleName = "Value row 8 in header";
		}
	}
}
