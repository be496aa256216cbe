namespace Pelvirel.Valvestar.UI
{
	partial class UserControlDNEditor
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gridControlDNEdit = new Xceed.Grid.GridControl();
			this.column2 = new Xceed.Grid.Column();
			this.column3 = new Xceed.Grid.Column();
			this.column4 = new Xceed.Grid.Column();
			this.columnDNOut = new Xceed.Grid.Column();
			this.column6 = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.celldataRow1column4 = new Xceed.Grid.DataCell();
			this.celldataRow1column5 = new Xceed.Grid.DataCell();
			this.celldataRow1column6 = new Xceed.Grid.DataCell();
			this.valueRow2 = new Xceed.Grid.ValueRow();
			this.valueCell1 = new Xceed.Grid.ValueCell();
			this.cellDNValue = new Xceed.Grid.ValueCell();
			this.cellvalueRow2column4 = new Xceed.Grid.ValueCell();
			this.cellDNOut = new Xceed.Grid.ValueCell();
			this.cellDNUnit = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDNEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlDNEdit
			// 
			this.gridControlDNEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlDNEdit.Columns.Add(this.column2);
			this.gridControlDNEdit.Columns.Add(this.column3);
			this.gridControlDNEdit.Columns.Add(this.column4);
			this.gridControlDNEdit.Columns.Add(this.columnDNOut);
			this.gridControlDNEdit.Columns.Add(this.column6);
			this.gridControlDNEdit.DataRowTemplate = this.dataRow1;
			this.gridControlDNEdit.HeaderRows.Add(this.valueRow2);
			this.gridControlDNEdit.Location = new System.Drawing.Point(0, 0);
			this.gridControlDNEdit.Margin = new System.Windows.Forms.Padding(0);
			this.gridControlDNEdit.Name = "gridControlDNEdit";
			this.gridControlDNEdit.RowSelectorPane.Visible = false;
			this.gridControlDNEdit.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			this.gridControlDNEdit.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlDNEdit.ShowTreeLines = false;
			this.gridControlDNEdit.SideMargin.Visible = false;
			this.gridControlDNEdit.SingleClickEdit = true;
			this.gridControlDNEdit.Size = new System.Drawing.Size(245, 22);
			this.gridControlDNEdit.TabIndex = 68;
			this.gridControlDNEdit.UIStyle = Xceed.UI.UIStyle.System;
			this.gridControlDNEdit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridControlDNEdit.Resize += new System.EventHandler(this.gridControlDNEdit_Resize);
			// 
			// column2
			// 
			this.column2.BackColor = System.Drawing.SystemColors.Window;
			this.column2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column2.ReadOnly = true;
			this.column2.SortDirection = Xceed.Grid.SortDirection.None;
			this.column2.VisibleIndex = 0;
			this.column2.Width = 30;
			this.column2.Initialize("Field name", typeof(string));
			// 
			// column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.VisibleIndex = 1;
			this.column3.Width = 35;
			this.column3.Initialize("Field value", typeof(string));
			// 
			// column4
			// 
			this.column4.VisibleIndex = 3;
			this.column4.Width = 50;
			this.column4.Initialize("column4", typeof(string));
			// 
			// columnDNOut
			// 
			this.columnDNOut.VisibleIndex = 4;
			this.columnDNOut.Width = 50;
			this.columnDNOut.WordWrap = false;
			this.columnDNOut.Initialize("column5", typeof(string));
			// 
			// column6
			// 
			this.column6.VisibleIndex = 2;
			this.column6.Width = 40;
			this.column6.Initialize("column6", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.dataCell1);
			this.dataRow1.Cells.Add(this.dataCell2);
			this.dataRow1.Cells.Add(this.celldataRow1column4);
			this.dataRow1.Cells.Add(this.celldataRow1column5);
			this.dataRow1.Cells.Add(this.celldataRow1column6);
			// 
			// dataCell1
			// 
			this.dataCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell1.Initialize("Field name");
			// 
			// dataCell2
			// 
			this.dataCell2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.dataCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell2.Initialize("Field value");
			// 
			// celldataRow1column4
			// 
			this.celldataRow1column4.Initialize("column4");
			// 
			// celldataRow1column5
			// 
			this.celldataRow1column5.Initialize("column5");
			// 
			// celldataRow1column6
			// 
			this.celldataRow1column6.Initialize("column6");
			// 
			// valueRow2
			// 
			this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow2.Cells.Add(this.valueCell1);
			this.valueRow2.Cells.Add(this.cellDNValue);
			this.valueRow2.Cells.Add(this.cellvalueRow2column4);
			this.valueRow2.Cells.Add(this.cellDNOut);
			this.valueRow2.Cells.Add(this.cellDNUnit);
			this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow2.Height = 22;
			// 
			// valueCell1
			// 
			this.valueCell1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.valueCell1.CanBeCurrent = false;
			this.valueCell1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.valueCell1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.valueCell1.ReadOnly = false;
			this.valueCell1.Tag = "valueCell1";
			this.valueCell1.Value = "DN:";
			this.valueCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell1.Initialize("Field name");
			// 
			// cellDNValue
			// 
			this.cellDNValue.CanBeCurrent = true;
			this.cellDNValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellDNValue.ReadOnly = false;
			this.cellDNValue.Trimming = System.Drawing.StringTrimming.None;
			this.cellDNValue.Value = "50";
			this.cellDNValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDNValue.Initialize("Field value");
			// 
			// cellvalueRow2column4
			// 
			this.cellvalueRow2column4.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.cellvalueRow2column4.CanBeCurrent = false;
			this.cellvalueRow2column4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.cellvalueRow2column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellvalueRow2column4.Tag = "cellvalueRow2column4";
			this.cellvalueRow2column4.Value = "DNOut:";
			this.cellvalueRow2column4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow2column4.Initialize("column4");
			// 
			// cellDNOut
			// 
			this.cellDNOut.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellDNOut.Value = "12 1/2 \"\"";
			this.cellDNOut.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDNOut.WordWrap = true;
			this.cellDNOut.Initialize("column5");
			// 
			// cellDNUnit
			// 
			this.cellDNUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellDNUnit.Initialize("column6");
			// 
			// UserControlDNEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControlDNEdit);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UserControlDNEditor";
			this.Size = new System.Drawing.Size(264, 38);
			this.Load += new System.EventHandler(this.UserControlDNEditor_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlDNEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
			this.ResumeLayout(false);
		}

		private Xceed.Grid.GridControl gridControlDNEdit;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column column4;
		private Xceed.Grid.Column columnDNOut;
		private Xceed.Grid.Column column6;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell celldataRow1column4;
		private Xceed.Grid.DataCell celldataRow1column5;
		private Xceed.Grid.DataCell celldataRow1column6;
		private Xceed.Grid.ValueRow valueRow2;
		private Xceed.Grid.ValueCell valueCell1;
		private Xceed.Grid.ValueCell cellDNValue;
		private Xceed.Grid.ValueCell cellvalueRow2column4;
		private Xceed.Grid.ValueCell cellDNOut;
		private Xceed.Grid.ValueCell cellDNUnit;
	}
}
