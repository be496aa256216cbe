using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.UI.Pipeline
{
	partial class PipelineControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Required Designer code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelLayout = new System.Windows.Forms.TableLayoutPanel();
			this.columnValue = new Xceed.Grid.Column();
			this.columnUnit = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.rowActive = new Xceed.Grid.ValueRow();
			this.cellActive_Value = new Xceed.Grid.ValueCell();
			this.cellActive_Unit = new Xceed.Grid.ValueCell();
			this.rowDN = new Xceed.Grid.ValueRow();
			this.cellDN_Value = new Xceed.Grid.ValueCell();
			this.cellDN_Unit = new Xceed.Grid.ValueCell();
			this.rowLength = new Xceed.Grid.ValueRow();
			this.cellLength_Value = new Xceed.Grid.ValueCell();
			this.rowPipeEdit = new Xceed.Grid.ValueRow();
			this.cellPipeEdit_Value = new Xceed.Grid.ValueCell();
			this.pipelineTopInfoControl1 = new Pelvirel.Valvestar.UI.Pipeline.PipelineTopInfoControl();
			this.pipelineSummaryControl = new Pelvirel.Valvestar.UI.Pipeline.PipelineSummaryControl();
			this.pipeControl0 = new Pelvirel.Valvestar.UI.Pipeline.PipeControl();
			this.pipeControl1 = new Pelvirel.Valvestar.UI.Pipeline.PipeControl();
			this.pipeControl2 = new Pelvirel.Valvestar.UI.Pipeline.PipeControl();
			this.pipeControl3 = new Pelvirel.Valvestar.UI.Pipeline.PipeControl();
			this.valvePipeControl1 = new Pelvirel.Valvestar.UI.Pipeline.ValvePipeControl();
			this.panelLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowActive)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowPipeEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// panelLayout
			// 
			this.panelLayout.ColumnCount = 5;
			this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.panelLayout.Controls.Add(this.pipelineTopInfoControl1, 0, 0);
			this.panelLayout.Controls.Add(this.pipelineSummaryControl, 0, 2);
			this.panelLayout.Controls.Add(this.pipeControl0, 1, 1);
			this.panelLayout.Controls.Add(this.pipeControl1, 2, 1);
			this.panelLayout.Controls.Add(this.pipeControl2, 3, 1);
			this.panelLayout.Controls.Add(this.pipeControl3, 4, 1);
			this.panelLayout.Controls.Add(this.valvePipeControl1, 0, 1);
			this.panelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLayout.Location = new System.Drawing.Point(0, 0);
			this.panelLayout.Margin = new System.Windows.Forms.Padding(0);
			this.panelLayout.Name = "panelLayout";
			this.panelLayout.RowCount = 3;
			this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 137F));
			this.panelLayout.Size = new System.Drawing.Size(738, 535);
			this.panelLayout.TabIndex = 0;
			// 
			// columnValue
			// 
			this.columnValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.columnValue.VisibleIndex = 0;
			this.columnValue.Width = 75;
			this.columnValue.Initialize("column2", typeof(string));
			// 
			// columnUnit
			// 
			this.columnUnit.VisibleIndex = 1;
			this.columnUnit.Width = 50;
			this.columnUnit.Initialize("column3", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.MaxHeight = 0;
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Visible = false;
			// 
			// rowActive
			// 
			this.rowActive.AutoHeightMode = Xceed.Grid.AutoHeightMode.Word;
			this.rowActive.BackColor = System.Drawing.SystemColors.Window;
			this.rowActive.MaxHeight = 100;
			this.rowActive.MinHeight = 21;
			// 
			// rowDN
			// 
			this.rowDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.Word;
			this.rowDN.BackColor = System.Drawing.SystemColors.Window;
			this.rowDN.MaxHeight = 100;
			this.rowDN.MinHeight = 21;
			// 
			// rowLength
			// 
			this.rowLength.AutoHeightMode = Xceed.Grid.AutoHeightMode.Word;
			this.rowLength.BackColor = System.Drawing.SystemColors.Window;
			this.rowLength.MaxHeight = 100;
			this.rowLength.MinHeight = 21;
			// 
			// rowPipeEdit
			// 
			this.rowPipeEdit.AutoHeightMode = Xceed.Grid.AutoHeightMode.Word;
			this.rowPipeEdit.BackColor = System.Drawing.SystemColors.Window;
			this.rowPipeEdit.MaxHeight = 100;
			this.rowPipeEdit.MinHeight = 21;
			// 
			// pipelineTopInfoControl1
			// 
			this.pipelineTopInfoControl1.BackColor = System.Drawing.SystemColors.Window;
			this.panelLayout.SetColumnSpan(this.pipelineTopInfoControl1, 5);
			this.pipelineTopInfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pipelineTopInfoControl1.Location = new System.Drawing.Point(0, 0);
			this.pipelineTopInfoControl1.Margin = new System.Windows.Forms.Padding(0);
			this.pipelineTopInfoControl1.Name = "pipelineTopInfoControl1";
			this.pipelineTopInfoControl1.Size = new System.Drawing.Size(738, 10);
			this.pipelineTopInfoControl1.TabIndex = 0;
			// 
			// pipelineSummaryControl
			// 
			this.pipelineSummaryControl.BackColor = System.Drawing.SystemColors.Window;
			this.panelLayout.SetColumnSpan(this.pipelineSummaryControl, 5);
			this.pipelineSummaryControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pipelineSummaryControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pipelineSummaryControl.Location = new System.Drawing.Point(0, 398);
			this.pipelineSummaryControl.Margin = new System.Windows.Forms.Padding(0);
			this.pipelineSummaryControl.Name = "pipelineSummaryControl";
			this.pipelineSummaryControl.Size = new System.Drawing.Size(738, 137);
			this.pipelineSummaryControl.TabIndex = 1;
			// 
			// pipeControl0
			// 
			this.pipeControl0.BackColor = System.Drawing.SystemColors.Window;
			this.pipeControl0.Diameter = null;
			this.pipeControl0.DnSelected = "";
			this.pipeControl0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pipeControl0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pipeControl0.Length = null;
			this.pipeControl0.Location = new System.Drawing.Point(138, 10);
			this.pipeControl0.Margin = new System.Windows.Forms.Padding(0);
			this.pipeControl0.Name = "pipeControl0";
			this.pipeControl0.PipeEnabled = false;
			this.pipeControl0.PipeKind = Pelvirel.Valvestar.UI.Pipeline.PipeKindEnum.Pipe1;
			this.pipeControl0.Roughness = null;
			this.pipeControl0.Size = new System.Drawing.Size(150, 388);
			this.pipeControl0.TabIndex = 2;
			// 
			// pipeControl1
			// 
			this.pipeControl1.BackColor = System.Drawing.SystemColors.Window;
			this.pipeControl1.Diameter = null;
			this.pipeControl1.DnSelected = "";
			this.pipeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pipeControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pipeControl1.Length = null;
			this.pipeControl1.Location = new System.Drawing.Point(288, 10);
			this.pipeControl1.Margin = new System.Windows.Forms.Padding(0);
			this.pipeControl1.Name = "pipeControl1";
			this.pipeControl1.PipeEnabled = false;
			this.pipeControl1.PipeKind = Pelvirel.Valvestar.UI.Pipeline.PipeKindEnum.Pipe2;
			this.pipeControl1.Roughness = null;
			this.pipeControl1.Size = new System.Drawing.Size(150, 388);
			this.pipeControl1.TabIndex = 3;
			// 
			// pipeControl2
			// 
			this.pipeControl2.BackColor = System.Drawing.SystemColors.Window;
			this.pipeControl2.Diameter = null;
			this.pipeControl2.DnSelected = "";
			this.pipeControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pipeControl2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pipeControl2.Length = null;
			this.pipeControl2.Location = new System.Drawing.Point(438, 10);
			this.pipeControl2.Margin = new System.Windows.Forms.Padding(0);
			this.pipeControl2.Name = "pipeControl2";
			this.pipeControl2.PipeEnabled = false;
			this.pipeControl2.PipeKind = Pelvirel.Valvestar.UI.Pipeline.PipeKindEnum.Pipe3;
			this.pipeControl2.Roughness = null;
			this.pipeControl2.Size = new System.Drawing.Size(150, 388);
			this.pipeControl2.TabIndex = 4;
			// 
			// pipeControl3
			// 
			this.pipeControl3.BackColor = System.Drawing.SystemColors.Window;
			this.pipeControl3.Diameter = null;
			this.pipeControl3.DnSelected = "";
			this.pipeControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pipeControl3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pipeControl3.Length = null;
			this.pipeControl3.Location = new System.Drawing.Point(588, 10);
			this.pipeControl3.Margin = new System.Windows.Forms.Padding(0);
			this.pipeControl3.Name = "pipeControl3";
			this.pipeControl3.PipeEnabled = false;
			this.pipeControl3.PipeKind = Pelvirel.Valvestar.UI.Pipeline.PipeKindEnum.Pipe4;
			this.pipeControl3.Roughness = null;
			this.pipeControl3.Size = new System.Drawing.Size(150, 388);
			this.pipeControl3.TabIndex = 5;
			// 
			// valvePipeControl1
			// 
			this.valvePipeControl1.BackColor = System.Drawing.SystemColors.Window;
			this.valvePipeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.valvePipeControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.valvePipeControl1.Location = new System.Drawing.Point(0, 10);
			this.valvePipeControl1.Margin = new System.Windows.Forms.Padding(0);
			this.valvePipeControl1.Name = "valvePipeControl1";
			this.valvePipeControl1.PipeKind = ((System.Nullable<Pelvirel.Valvestar.UI.Pipeline.PipeKindEnum>)(Pelvirel.Valvestar.UI.Pipeline.PipeKindEnum.Pipe0));
			this.valvePipeControl1.Size = new System.Drawing.Size(138, 388);
			this.valvePipeControl1.TabIndex = 6;
			// 
			// PipelineControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panelLayout);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "PipelineControl";
			this.Size = new System.Drawing.Size(738, 535);
			this.panelLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowActive)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowDN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowPipeEdit)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Xceed.Grid.Column columnValue;
		private Xceed.Grid.Column columnUnit;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.ValueRow rowActive;
		private Xceed.Grid.ValueCell cellActive_Value;
		private Xceed.Grid.ValueCell cellActive_Unit;
		private Xceed.Grid.ValueRow rowDN;
		private Xceed.Grid.ValueCell cellDN_Value;
		private Xceed.Grid.ValueCell cellDN_Unit;
		private Xceed.Grid.ValueRow rowLength;
		private Xceed.Grid.ValueCell cellLength_Value;
		private Xceed.Grid.ValueRow rowPipeEdit;
		private Xceed.Grid.ValueCell cellPipeEdit_Value;
		private System.Windows.Forms.TableLayoutPanel panelLayout;
		private Pelvirel.Valvestar.UI.Pipeline.PipelineTopInfoControl pipelineTopInfoControl1;
		private Pelvirel.Valvestar.UI.Pipeline.PipeControl pipeControl0;
		private Pelvirel.Valvestar.UI.Pipeline.PipeControl pipeControl1;
		private Pelvirel.Valvestar.UI.Pipeline.PipeControl pipeControl2;
		private Pelvirel.Valvestar.UI.Pipeline.PipeControl pipeControl3;
		private Pelvirel.Valvestar.UI.Pipeline.ValvePipeControl valvePipeControl1;
        private Pelvirel.Valvestar.UI.Pipeline.PipelineSummaryControl pipelineSummaryControl;




	}
}
