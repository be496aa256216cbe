namespace Pelvirel.Valvestar.UI
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Resources;
    
    /// <summary>
    /// Panel that draws the Dimensions of the valve.
    /// </summary>
    partial class UserControlValveDimensions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Xceed.Grid.GridControl gridControlDimensions;
        private Xceed.Grid.Column column3;
        private Xceed.Grid.Column columnValues;
        private Xceed.Grid.Column column5;
        private Xceed.Grid.Column column1;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.DataCell celldataRow1Fieldname;
        private Xceed.Grid.DataCell celldataRow1Fieldvalue;
        private Xceed.Grid.DataCell celldataRow1column5;
        private Xceed.Grid.DataCell celldataRow1column1;
        private Xceed.Grid.ValueRow valueRow5;
        private Xceed.Grid.ValueCell cellvalueRow10Fieldname;
        private Xceed.Grid.ValueCell cellvalueRow5column1;
        private Xceed.Grid.ValueRow valueRow7;
        private Xceed.Grid.ValueCell cellLabelOverpressure;
        private Xceed.Grid.ValueCell cellvalueRow7column1;
        private Xceed.Grid.ValueCell cellValueA0;
        private Xceed.Grid.ValueCell cellUnitA0;
        private Xceed.Grid.ValueCell cellValueD0;
        private Xceed.Grid.ValueCell cellUnitD0;
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
        private Xceed.Grid.ValueCell cellValueA;
        private Xceed.Grid.ValueCell cellUnitA;
        private Xceed.Grid.ValueCell cellvalueRow1column1;
        private Xceed.Grid.ValueRow valueRow2;
        private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
        private Xceed.Grid.ValueCell cellValueB;
        private Xceed.Grid.ValueCell cellUnitB;
        private Xceed.Grid.ValueCell cellvalueRow2column1;
        private Xceed.Grid.ValueRow valueRow3;
        private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
        private Xceed.Grid.ValueCell cellValueH;
        private Xceed.Grid.ValueCell cellUnitH;
        private Xceed.Grid.ValueCell cellvalueRow3column1;
        private Xceed.Grid.ValueRow valueRow4;
        private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
        private Xceed.Grid.ValueCell cellValueM;
        private Xceed.Grid.ValueCell cellUnitM;
        private Xceed.Grid.ValueCell cellvalueRow4column1;
        private Xceed.Grid.Column column2;
        private Xceed.Grid.DataCell celldataRow1column2;
        private Xceed.Grid.ValueCell cellvalueRow5column2;
        private Xceed.Grid.ValueCell cellvalueRow7column2;
        private Xceed.Grid.ValueCell cellvalueRow1column2;
        private Xceed.Grid.ValueCell cellvalueRow2column2;
        private Xceed.Grid.ValueCell cellvalueRow3column2;
        private Xceed.Grid.ValueCell cellvalueRow4column2;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ValueRow row_S2;
        private Xceed.Grid.ValueCell cellvalueRow8Fieldname;
        private Xceed.Grid.ValueCell cellValueS2;
        private Xceed.Grid.ValueCell cellUnitS2;
        private Xceed.Grid.ValueCell cellvalueRow8column1;
        private Xceed.Grid.ValueCell cellvalueRow8column2;
        private Xceed.Grid.ValueRow row_S1;
        private Xceed.Grid.ValueCell cellvalueRow6Fieldname;
        private Xceed.Grid.ValueCell cellValueS1;
        private Xceed.Grid.ValueCell cellUnitS1;
        private Xceed.Grid.ValueCell cellvalueRow6column1;
        private Xceed.Grid.ValueCell cellvalueRow6column2;
        private Xceed.Grid.ValueRow row_C;
        private Xceed.Grid.ValueCell cellvalueRow9Fieldname;
        private Xceed.Grid.ValueCell cellValueC;
        private Xceed.Grid.ValueCell cellUnitC;
        private Xceed.Grid.ValueCell cellvalueRow9column1;
        private Xceed.Grid.ValueCell cellvalueRow9column2;
        private System.ComponentModel.Container components = null;
        private Xceed.Grid.ValueRow row_D;
        private Xceed.Grid.ValueCell cell_D_Prompt;
        private Xceed.Grid.ValueCell cell_D_Value;
        private Xceed.Grid.ValueCell cell_D_Unit;
        private Xceed.Grid.ValueCell cell_D_Label;
        private Xceed.Grid.ValueCell cell_D_LineNumber;
        private Xceed.Grid.ValueRow row_E;
        private Xceed.Grid.ValueCell cell_E_Prompt;
        private Xceed.Grid.ValueCell cell_E_Value;
        private Xceed.Grid.ValueCell cell_E_Unit;
        private Xceed.Grid.ValueCell cell_E_Label;
        private Xceed.Grid.ValueCell cell_E_LineNumber;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlDimensions = new Xceed.Grid.GridControl();
            this.column3 = new Xceed.Grid.Column();
            this.columnValues = new Xceed.Grid.Column();
            this.column5 = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
            this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
            this.celldataRow1column5 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow5 = new Xceed.Grid.ValueRow();
            this.cellvalueRow10Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueA0 = new Xceed.Grid.ValueCell();
            this.cellUnitA0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow5column2 = new Xceed.Grid.ValueCell();
            this.valueRow7 = new Xceed.Grid.ValueRow();
            this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
            this.cellValueD0 = new Xceed.Grid.ValueCell();
            this.cellUnitD0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueA = new Xceed.Grid.ValueCell();
            this.cellUnitA = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueB = new Xceed.Grid.ValueCell();
            this.cellUnitB = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueH = new Xceed.Grid.ValueCell();
            this.cellUnitH = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueM = new Xceed.Grid.ValueCell();
            this.cellUnitM = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
            this.row_S1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow6Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueS1 = new Xceed.Grid.ValueCell();
            this.cellUnitS1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
            this.row_S2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow8Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueS2 = new Xceed.Grid.ValueCell();
            this.cellUnitS2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow8column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow8column2 = new Xceed.Grid.ValueCell();
            this.row_C = new Xceed.Grid.ValueRow();
            this.cellvalueRow9Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueC = new Xceed.Grid.ValueCell();
            this.cellUnitC = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column2 = new Xceed.Grid.ValueCell();
            this.row_D = new Xceed.Grid.ValueRow();
            this.cell_D_Prompt = new Xceed.Grid.ValueCell();
            this.cell_D_Value = new Xceed.Grid.ValueCell();
            this.cell_D_Unit = new Xceed.Grid.ValueCell();
            this.cell_D_Label = new Xceed.Grid.ValueCell();
            this.cell_D_LineNumber = new Xceed.Grid.ValueCell();
            this.row_E = new Xceed.Grid.ValueRow();
            this.cell_E_Prompt = new Xceed.Grid.ValueCell();
            this.cell_E_Value = new Xceed.Grid.ValueCell();
            this.cell_E_Unit = new Xceed.Grid.ValueCell();
            this.cell_E_Label = new Xceed.Grid.ValueCell();
            this.cell_E_LineNumber = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDimensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_E)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlDimensions
            // 
            this.gridControlDimensions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlDimensions.Columns.Add(this.column3);
            this.gridControlDimensions.Columns.Add(this.columnValues);
            this.gridControlDimensions.Columns.Add(this.column5);
            this.gridControlDimensions.Columns.Add(this.column1);
            this.gridControlDimensions.Columns.Add(this.column2);
            this.gridControlDimensions.DataRowTemplate = this.dataRow1;
            this.gridControlDimensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDimensions.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlDimensions.HeaderRows.Add(this.valueRow5);
            this.gridControlDimensions.HeaderRows.Add(this.valueRow7);
            this.gridControlDimensions.HeaderRows.Add(this.valueRow1);
            this.gridControlDimensions.HeaderRows.Add(this.valueRow2);
            this.gridControlDimensions.HeaderRows.Add(this.valueRow3);
            this.gridControlDimensions.HeaderRows.Add(this.valueRow4);
            this.gridControlDimensions.HeaderRows.Add(this.row_S1);
            this.gridControlDimensions.HeaderRows.Add(this.row_S2);
            this.gridControlDimensions.HeaderRows.Add(this.row_C);
            this.gridControlDimensions.HeaderRows.Add(this.row_D);
            this.gridControlDimensions.HeaderRows.Add(this.row_E);
            this.gridControlDimensions.Location = new System.Drawing.Point(0, 0);
            this.gridControlDimensions.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlDimensions.Name = "gridControlDimensions";
            this.gridControlDimensions.RowSelectorPane.Visible = false;
            this.gridControlDimensions.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlDimensions.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlDimensions.ShowTreeLines = false;
            this.gridControlDimensions.Size = new System.Drawing.Size(640, 264);
            this.gridControlDimensions.TabIndex = 80;
            this.gridControlDimensions.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.gridControlDimensions.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
            // 
            // column3
            // 
            this.column3.BackColor = System.Drawing.SystemColors.Window;
            this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column3.ReadOnly = true;
            this.column3.SortDirection = Xceed.Grid.SortDirection.None;
            this.column3.Title = "Designation";
            this.column3.VisibleIndex = 1;
            this.column3.Width = 282;
            this.column3.Initialize("Field name", typeof(string));
            // 
            // columnValues
            // 
            this.columnValues.BackColor = System.Drawing.SystemColors.Window;
            this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
            this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnValues.Title = "Value";
            this.columnValues.VisibleIndex = 3;
            this.columnValues.Width = 90;
            this.columnValues.Initialize("Field value", typeof(string));
            // 
            // column5
            // 
            this.column5.SortDirection = Xceed.Grid.SortDirection.None;
            this.column5.Title = "Units";
            this.column5.VisibleIndex = 4;
            this.column5.Width = 90;
            this.column5.Initialize("column5", typeof(string));
            // 
            // column1
            // 
            this.column1.SortDirection = Xceed.Grid.SortDirection.None;
            this.column1.Title = "Letter";
            this.column1.VisibleIndex = 2;
            this.column1.Width = 50;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.SortDirection = Xceed.Grid.SortDirection.None;
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
            this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
            this.dataRow1.Cells.Add(this.celldataRow1column5);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1column2);
            // 
            // celldataRow1Fieldname
            // 
            this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.celldataRow1Fieldname.Initialize("Field name");
            // 
            // celldataRow1Fieldvalue
            // 
            this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.celldataRow1Fieldvalue.Initialize("Field value");
            // 
            // celldataRow1column5
            // 
            this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.celldataRow1column5.Initialize("column5");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("column1");
            // 
            // celldataRow1column2
            // 
            this.celldataRow1column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Dimensions";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow5
            // 
            this.valueRow5.Cells.Add(this.cellvalueRow10Fieldname);
            this.valueRow5.Cells.Add(this.cellValueA0);
            this.valueRow5.Cells.Add(this.cellUnitA0);
            this.valueRow5.Cells.Add(this.cellvalueRow5column1);
            this.valueRow5.Cells.Add(this.cellvalueRow5column2);
            this.valueRow5.Height = 22;
            // 
            // cellvalueRow10Fieldname
            // 
            this.cellvalueRow10Fieldname.CanBeCurrent = false;
            this.cellvalueRow10Fieldname.ReadOnly = true;
            this.cellvalueRow10Fieldname.Value = "Discharge area";
            this.cellvalueRow10Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow10Fieldname.Initialize("Field name");
            // 
            // cellValueA0
            // 
            this.cellValueA0.CanBeCurrent = true;
            this.cellValueA0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueA0.ReadOnly = true;
            this.cellValueA0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueA0.Initialize("Field value");
            // 
            // cellUnitA0
            // 
            this.cellUnitA0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitA0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitA0.Initialize("column5");
            // 
            // cellvalueRow5column1
            // 
            this.cellvalueRow5column1.CanBeCurrent = false;
            this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column1.ReadOnly = true;
            this.cellvalueRow5column1.Value = "A0";
            this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow5column1.Initialize("column1");
            // 
            // cellvalueRow5column2
            // 
            this.cellvalueRow5column2.CanBeCurrent = false;
            this.cellvalueRow5column2.ReadOnly = true;
            this.cellvalueRow5column2.Initialize("column2");
            // 
            // valueRow7
            // 
            this.valueRow7.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow7.Cells.Add(this.cellLabelOverpressure);
            this.valueRow7.Cells.Add(this.cellValueD0);
            this.valueRow7.Cells.Add(this.cellUnitD0);
            this.valueRow7.Cells.Add(this.cellvalueRow7column1);
            this.valueRow7.Cells.Add(this.cellvalueRow7column2);
            this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow7.Height = 22;
            // 
            // cellLabelOverpressure
            // 
            this.cellLabelOverpressure.CanBeCurrent = false;
            this.cellLabelOverpressure.ReadOnly = true;
            this.cellLabelOverpressure.Value = "Discharge diameter";
            this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellLabelOverpressure.Initialize("Field name");
            // 
            // cellValueD0
            // 
            this.cellValueD0.CanBeCurrent = true;
            this.cellValueD0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueD0.ReadOnly = true;
            this.cellValueD0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueD0.Initialize("Field value");
            // 
            // cellUnitD0
            // 
            this.cellUnitD0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitD0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitD0.Initialize("column5");
            // 
            // cellvalueRow7column1
            // 
            this.cellvalueRow7column1.CanBeCurrent = false;
            this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow7column1.ReadOnly = true;
            this.cellvalueRow7column1.Value = "d0";
            this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow7column1.Initialize("column1");
            // 
            // cellvalueRow7column2
            // 
            this.cellvalueRow7column2.CanBeCurrent = false;
            this.cellvalueRow7column2.ReadOnly = true;
            this.cellvalueRow7column2.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellValueA);
            this.valueRow1.Cells.Add(this.cellUnitA);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellvalueRow1column2);
            this.valueRow1.Height = 22;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.ReadOnly = true;
            this.cellvalueRow1Fieldname.Value = "Centre to Face dimensions";
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellValueA
            // 
            this.cellValueA.CanBeCurrent = true;
            this.cellValueA.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueA.ReadOnly = true;
            this.cellValueA.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueA.Initialize("Field value");
            // 
            // cellUnitA
            // 
            this.cellUnitA.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitA.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitA.Initialize("column5");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow1column1.ReadOnly = true;
            this.cellvalueRow1column1.Value = "A";
            this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellvalueRow1column2
            // 
            this.cellvalueRow1column2.CanBeCurrent = false;
            this.cellvalueRow1column2.ReadOnly = true;
            this.cellvalueRow1column2.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellValueB);
            this.valueRow2.Cells.Add(this.cellUnitB);
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellvalueRow2column2);
            this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow2.Height = 22;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.ReadOnly = true;
            this.cellvalueRow2Fieldname.Value = "Centre to Face dimensions";
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellValueB
            // 
            this.cellValueB.CanBeCurrent = true;
            this.cellValueB.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueB.ReadOnly = true;
            this.cellValueB.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueB.Initialize("Field value");
            // 
            // cellUnitB
            // 
            this.cellUnitB.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitB.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitB.Initialize("column5");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column1.ReadOnly = true;
            this.cellvalueRow2column1.Value = "B";
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.ReadOnly = true;
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValueH);
            this.valueRow3.Cells.Add(this.cellUnitH);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Cells.Add(this.cellvalueRow3column2);
            this.valueRow3.Height = 22;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = true;
            this.cellvalueRow3Fieldname.Value = "Height";
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellValueH
            // 
            this.cellValueH.CanBeCurrent = true;
            this.cellValueH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueH.ReadOnly = true;
            this.cellValueH.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueH.Initialize("Field value");
            // 
            // cellUnitH
            // 
            this.cellUnitH.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitH.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitH.Initialize("column5");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow3column1.ReadOnly = true;
            this.cellvalueRow3column1.Value = "H";
            this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // cellvalueRow3column2
            // 
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.ReadOnly = true;
            this.cellvalueRow3column2.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
            this.valueRow4.Cells.Add(this.cellValueM);
            this.valueRow4.Cells.Add(this.cellUnitM);
            this.valueRow4.Cells.Add(this.cellvalueRow4column1);
            this.valueRow4.Cells.Add(this.cellvalueRow4column2);
            this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow4.Height = 22;
            // 
            // cellvalueRow4Fieldname
            // 
            this.cellvalueRow4Fieldname.CanBeCurrent = false;
            this.cellvalueRow4Fieldname.ReadOnly = true;
            this.cellvalueRow4Fieldname.Value = "Weight";
            this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow4Fieldname.Initialize("Field name");
            // 
            // cellValueM
            // 
            this.cellValueM.CanBeCurrent = true;
            this.cellValueM.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueM.ReadOnly = true;
            this.cellValueM.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueM.Initialize("Field value");
            // 
            // cellUnitM
            // 
            this.cellUnitM.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitM.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitM.Initialize("column5");
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow4column1.ReadOnly = true;
            this.cellvalueRow4column1.Value = "M";
            this.cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // cellvalueRow4column2
            // 
            this.cellvalueRow4column2.CanBeCurrent = false;
            this.cellvalueRow4column2.ReadOnly = true;
            this.cellvalueRow4column2.Initialize("column2");
            // 
            // row_S1
            // 
            this.row_S1.Cells.Add(this.cellvalueRow6Fieldname);
            this.row_S1.Cells.Add(this.cellValueS1);
            this.row_S1.Cells.Add(this.cellUnitS1);
            this.row_S1.Cells.Add(this.cellvalueRow6column1);
            this.row_S1.Cells.Add(this.cellvalueRow6column2);
            this.row_S1.Height = 22;
            // 
            // cellvalueRow6Fieldname
            // 
            this.cellvalueRow6Fieldname.CanBeCurrent = false;
            this.cellvalueRow6Fieldname.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Stretch;
            this.cellvalueRow6Fieldname.Value = "Centre to Face dimensions";
            this.cellvalueRow6Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow6Fieldname.Initialize("Field name");
            // 
            // cellValueS1
            // 
            this.cellValueS1.CanBeCurrent = true;
            this.cellValueS1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueS1.ReadOnly = true;
            this.cellValueS1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueS1.Initialize("Field value");
            // 
            // cellUnitS1
            // 
            this.cellUnitS1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitS1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitS1.Initialize("column5");
            // 
            // cellvalueRow6column1
            // 
            this.cellvalueRow6column1.CanBeCurrent = false;
            this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column1.ReadOnly = true;
            this.cellvalueRow6column1.Value = "S1";
            this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow6column1.Initialize("column1");
            // 
            // cellvalueRow6column2
            // 
            this.cellvalueRow6column2.CanBeCurrent = false;
            this.cellvalueRow6column2.ReadOnly = true;
            this.cellvalueRow6column2.Initialize("column2");
            // 
            // row_S2
            // 
            this.row_S2.Cells.Add(this.cellvalueRow8Fieldname);
            this.row_S2.Cells.Add(this.cellValueS2);
            this.row_S2.Cells.Add(this.cellUnitS2);
            this.row_S2.Cells.Add(this.cellvalueRow8column1);
            this.row_S2.Cells.Add(this.cellvalueRow8column2);
            this.row_S2.Height = 22;
            // 
            // cellvalueRow8Fieldname
            // 
            this.cellvalueRow8Fieldname.CanBeCurrent = false;
            this.cellvalueRow8Fieldname.ReadOnly = true;
            this.cellvalueRow8Fieldname.Value = "Centre to Face dimensions";
            this.cellvalueRow8Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow8Fieldname.Initialize("Field name");
            // 
            // cellValueS2
            // 
            this.cellValueS2.CanBeCurrent = true;
            this.cellValueS2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueS2.ReadOnly = true;
            this.cellValueS2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueS2.Initialize("Field value");
            // 
            // cellUnitS2
            // 
            this.cellUnitS2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitS2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitS2.Initialize("column5");
            // 
            // cellvalueRow8column1
            // 
            this.cellvalueRow8column1.CanBeCurrent = false;
            this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow8column1.ReadOnly = true;
            this.cellvalueRow8column1.Value = "S2";
            this.cellvalueRow8column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow8column1.Initialize("column1");
            // 
            // cellvalueRow8column2
            // 
            this.cellvalueRow8column2.CanBeCurrent = false;
            this.cellvalueRow8column2.ReadOnly = true;
            this.cellvalueRow8column2.Initialize("column2");
            // 
            // row_C
            // 
            this.row_C.Cells.Add(this.cellvalueRow9Fieldname);
            this.row_C.Cells.Add(this.cellValueC);
            this.row_C.Cells.Add(this.cellUnitC);
            this.row_C.Cells.Add(this.cellvalueRow9column1);
            this.row_C.Cells.Add(this.cellvalueRow9column2);
            this.row_C.Height = 22;
            // 
            // cellvalueRow9Fieldname
            // 
            this.cellvalueRow9Fieldname.CanBeCurrent = false;
            this.cellvalueRow9Fieldname.ReadOnly = true;
            this.cellvalueRow9Fieldname.Value = "Centre to Face dimensions";
            this.cellvalueRow9Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow9Fieldname.Initialize("Field name");
            // 
            // cellValueC
            // 
            this.cellValueC.CanBeCurrent = true;
            this.cellValueC.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueC.ReadOnly = true;
            this.cellValueC.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueC.Initialize("Field value");
            // 
            // cellUnitC
            // 
            this.cellUnitC.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitC.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitC.Initialize("column5");
            // 
            // cellvalueRow9column1
            // 
            this.cellvalueRow9column1.CanBeCurrent = false;
            this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow9column1.ReadOnly = true;
            this.cellvalueRow9column1.Value = "C";
            this.cellvalueRow9column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow9column1.Initialize("column1");
            // 
            // cellvalueRow9column2
            // 
            this.cellvalueRow9column2.CanBeCurrent = false;
            this.cellvalueRow9column2.ReadOnly = true;
            this.cellvalueRow9column2.Initialize("column2");
            // 
            // row_D
            // 
            this.row_D.Cells.Add(this.cell_D_Prompt);
            this.row_D.Cells.Add(this.cell_D_Value);
            this.row_D.Cells.Add(this.cell_D_Unit);
            this.row_D.Cells.Add(this.cell_D_Label);
            this.row_D.Cells.Add(this.cell_D_LineNumber);
            this.row_D.MinHeight = 22;
            this.row_D.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cell_D_Prompt
            // 
            this.cell_D_Prompt.CanBeCurrent = false;
            this.cell_D_Prompt.ReadOnly = true;
            this.cell_D_Prompt.Value = "Total width";
            this.cell_D_Prompt.Initialize("Field name");
            // 
            // cell_D_Value
            // 
            this.cell_D_Value.CanBeCurrent = false;
            this.cell_D_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cell_D_Value.ReadOnly = true;
            this.cell_D_Value.Initialize("Field value");
            // 
            // cell_D_Unit
            // 
            this.cell_D_Unit.Initialize("column5");
            // 
            // cell_D_Label
            // 
            this.cell_D_Label.CanBeCurrent = false;
            this.cell_D_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cell_D_Label.ReadOnly = true;
            this.cell_D_Label.Value = "D";
            this.cell_D_Label.Initialize("column1");
            // 
            // cell_D_LineNumber
            // 
            this.cell_D_LineNumber.CanBeCurrent = false;
            this.cell_D_LineNumber.ReadOnly = true;
            this.cell_D_LineNumber.Initialize("column2");
            // 
            // row_E
            // 
            this.row_E.Cells.Add(this.cell_E_Prompt);
            this.row_E.Cells.Add(this.cell_E_Value);
            this.row_E.Cells.Add(this.cell_E_Unit);
            this.row_E.Cells.Add(this.cell_E_Label);
            this.row_E.Cells.Add(this.cell_E_LineNumber);
            this.row_E.MinHeight = 22;
            this.row_E.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cell_E_Prompt
            // 
            this.cell_E_Prompt.CanBeCurrent = false;
            this.cell_E_Prompt.ReadOnly = true;
            this.cell_E_Prompt.Value = "Total length";
            this.cell_E_Prompt.Initialize("Field name");
            // 
            // cell_E_Value
            // 
            this.cell_E_Value.CanBeCurrent = false;
            this.cell_E_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cell_E_Value.ReadOnly = true;
            this.cell_E_Value.Initialize("Field value");
            // 
            // cell_E_Unit
            // 
            this.cell_E_Unit.Initialize("column5");
            // 
            // cell_E_Label
            // 
            this.cell_E_Label.CanBeCurrent = false;
            this.cell_E_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cell_E_Label.ReadOnly = true;
            this.cell_E_Label.Value = "E";
            this.cell_E_Label.Initialize("column1");
            // 
            // cell_E_LineNumber
            // 
            this.cell_E_LineNumber.CanBeCurrent = false;
            this.cell_E_LineNumber.ReadOnly = true;
            this.cell_E_LineNumber.Initialize("column2");
            // 
            // UserControlValveDimensions
            // 
            this.Controls.Add(this.gridControlDimensions);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlValveDimensions";
            this.Size = new System.Drawing.Size(640, 264);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDimensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_S2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.row_E)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
