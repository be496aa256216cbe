using Pelvirel.Valvestar.UI.Wizard;
namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	partial class CtlActualCSOutletConnection : Pelvirel.Valvestar.UI.Wizard.CtlWithProcessWizardData
	{	
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.GridControl gridBottom;
		private Xceed.Grid.Column columnBottomLineNumber;
		private Xceed.Grid.Column columnBottomPrompt;
		private Xceed.Grid.Column columnBottomValue;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell dataCell1;
		private Xceed.Grid.DataCell dataCell2;
		private Xceed.Grid.DataCell dataCell3;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell1;
		private Xceed.Grid.ColumnManagerCell columnManagerCell2;
		private Xceed.Grid.ColumnManagerCell columnManagerCell3;
		private Xceed.Grid.ValueRow rowBottomPipeStandard;
		private Xceed.Grid.ValueCell cellBottomPipeStandard_LineNumber;
		private Xceed.Grid.ValueCell cellBottomPipeStandard_Prompt;
		private Xceed.Grid.ValueCell cellBottomPipeStandard_Value;
		private Xceed.Grid.ValueRow rowBottomDesignation;
		private Xceed.Grid.ValueCell cellBottomDesignation_LineNumber;
		private Xceed.Grid.ValueCell cellBottomDesignation_Prompt;
		private Xceed.Grid.ValueCell cellBottomDesignation_Value;
		private Xceed.Grid.ValueRow rowBottomDN;
		private Xceed.Grid.ValueCell cellBottomDnNps_LineNumber;
		private Xceed.Grid.ValueCell cellBottomDnNps_Prompt;
		private Xceed.Grid.ValueCell cellBottomDnNps_Value;
		private Xceed.Grid.ValueRow rowBottomPn;
		private Xceed.Grid.ValueCell cellBottomPnPr_LineNumber;
		private Xceed.Grid.ValueCell cellBottomPnPr_Prompt;
		private Xceed.Grid.ValueCell cellBottomPnPr_Value;
		private Xceed.Grid.GroupByRow rowInformation;
		private Xceed.Grid.ValueCell valueCell1;
		private Xceed.Grid.ValueCell valueCell2;
		private Xceed.Grid.ValueCell valueCell3;
		private Xceed.Grid.ValueRow rowCode;
		private Xceed.Grid.ValueCell cellCode_LineNumber;
		private Xceed.Grid.ValueCell cellCode_Prompt;
		private Xceed.Grid.ValueCell cellCode_Value;
		
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridBottom = new Xceed.Grid.GridControl();
			this.columnBottomLineNumber = new Xceed.Grid.Column();
			this.columnBottomPrompt = new Xceed.Grid.Column();
			this.columnBottomValue = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.dataCell1 = new Xceed.Grid.DataCell();
			this.dataCell2 = new Xceed.Grid.DataCell();
			this.dataCell3 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
			this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
			this.rowBottomPipeStandard = new Xceed.Grid.ValueRow();
			this.cellBottomPipeStandard_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomPipeStandard_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomPipeStandard_Value = new Xceed.Grid.ValueCell();
			this.rowBottomDesignation = new Xceed.Grid.ValueRow();
			this.cellBottomDesignation_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomDesignation_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomDesignation_Value = new Xceed.Grid.ValueCell();
			this.rowBottomDN = new Xceed.Grid.ValueRow();
			this.cellBottomDnNps_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomDnNps_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomDnNps_Value = new Xceed.Grid.ValueCell();
			this.rowCode = new Xceed.Grid.ValueRow();
			this.cellCode_LineNumber = new Xceed.Grid.ValueCell();
			this.cellCode_Prompt = new Xceed.Grid.ValueCell();
			this.cellCode_Value = new Xceed.Grid.ValueCell();
			this.rowBottomPn = new Xceed.Grid.ValueRow();
			this.cellBottomPnPr_LineNumber = new Xceed.Grid.ValueCell();
			this.cellBottomPnPr_Prompt = new Xceed.Grid.ValueCell();
			this.cellBottomPnPr_Value = new Xceed.Grid.ValueCell();
			this.rowInformation = new Xceed.Grid.GroupByRow();
			this.valueCell1 = new Xceed.Grid.ValueCell();
			this.valueCell2 = new Xceed.Grid.ValueCell();
			this.valueCell3 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)this.gridBottom).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dataRow1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.columnManagerRow1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.rowBottomPipeStandard).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.rowBottomDesignation).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.rowBottomDN).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.rowCode).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.rowBottomPn).BeginInit();
			this.SuspendLayout();
			// 
			// gridBottom
			// 
			this.gridBottom.BackColor = System.Drawing.SystemColors.Control;
			this.gridBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridBottom.Columns.Add(this.columnBottomLineNumber);
			this.gridBottom.Columns.Add(this.columnBottomPrompt);
			this.gridBottom.Columns.Add(this.columnBottomValue);
			this.gridBottom.DataRowTemplate = this.dataRow1;
			this.gridBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridBottom.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridBottom.FooterRows.Add(this.rowBottomPipeStandard);
			this.gridBottom.FooterRows.Add(this.rowBottomDesignation);
			this.gridBottom.FooterRows.Add(this.rowBottomDN);
			this.gridBottom.FooterRows.Add(this.rowCode);
			this.gridBottom.FooterRows.Add(this.rowBottomPn);
			this.gridBottom.FooterRows.Add(this.rowInformation);
			this.gridBottom.Location = new System.Drawing.Point(0, 0);
			this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
			this.gridBottom.MinimumSize = new System.Drawing.Size(200, 100);
			this.gridBottom.Name = "gridBottom";
			this.gridBottom.RowSelectorPane.Visible = false;
			this.gridBottom.RowSelectorPane.Width = 10;
			this.gridBottom.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridBottom.SingleClickEdit = true;
			this.gridBottom.Size = new System.Drawing.Size(389, 256);
			this.gridBottom.TabIndex = 4;
			this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.gridBottom.Resize += new System.EventHandler(this.gridBottom_Resize);
			this.gridBottom.ClientSizeChanged += new System.EventHandler(this.gridBottom_Resize);
			// 
			// columnBottomLineNumber
			// 
			this.columnBottomLineNumber.VisibleIndex = 0;
			this.columnBottomLineNumber.Width = 35;
			this.columnBottomLineNumber.Initialize("column1", typeof(string));
			// 
			// columnBottomPrompt
			// 
			this.columnBottomPrompt.VisibleIndex = 1;
			this.columnBottomPrompt.Width = 90;
			this.columnBottomPrompt.Initialize("column2", typeof(string));
			// 
			// columnBottomValue
			// 
			this.columnBottomValue.VisibleIndex = 2;
			this.columnBottomValue.Width = 203;
			this.columnBottomValue.Initialize("column3", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.Cells.Add(this.dataCell1);
			this.dataRow1.Cells.Add(this.dataCell2);
			this.dataRow1.Cells.Add(this.dataCell3);
			this.dataRow1.Height = 0;
			this.dataRow1.MinHeight = 0;
			this.dataCell1.Initialize("column1");
			this.dataCell2.Initialize("column2");
			this.dataCell3.Initialize("column3");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.columnManagerCell1);
			this.columnManagerRow1.Cells.Add(this.columnManagerCell2);
			this.columnManagerRow1.Cells.Add(this.columnManagerCell3);
			this.columnManagerRow1.Height = 0;
			this.columnManagerRow1.Visible = false;
			this.columnManagerCell1.Initialize("column1");
			this.columnManagerCell2.Initialize("column2");
			this.columnManagerCell3.Initialize("column3");
			// 
			// rowBottomPipeStandard
			// 
			this.rowBottomPipeStandard.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowBottomPipeStandard.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomPipeStandard.Cells.Add(this.cellBottomPipeStandard_LineNumber);
			this.rowBottomPipeStandard.Cells.Add(this.cellBottomPipeStandard_Prompt);
			this.rowBottomPipeStandard.Cells.Add(this.cellBottomPipeStandard_Value);
			this.rowBottomPipeStandard.MinHeight = 21;
			this.cellBottomPipeStandard_LineNumber.CanBeCurrent = false;
			this.cellBottomPipeStandard_LineNumber.ReadOnly = true;
			this.cellBottomPipeStandard_LineNumber.Initialize("column1");
			this.cellBottomPipeStandard_Prompt.CanBeCurrent = false;
			this.cellBottomPipeStandard_Prompt.ReadOnly = true;
			this.cellBottomPipeStandard_Prompt.Value = "Pipe standard";
			this.cellBottomPipeStandard_Prompt.Initialize("column2");
			this.cellBottomPipeStandard_Value.Initialize("column3");
			// 
			// rowBottomDesignation
			// 
			this.rowBottomDesignation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowBottomDesignation.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomDesignation.Cells.Add(this.cellBottomDesignation_LineNumber);
			this.rowBottomDesignation.Cells.Add(this.cellBottomDesignation_Prompt);
			this.rowBottomDesignation.Cells.Add(this.cellBottomDesignation_Value);
			this.rowBottomDesignation.MinHeight = 21;
			this.cellBottomDesignation_LineNumber.CanBeCurrent = false;
			this.cellBottomDesignation_LineNumber.ReadOnly = true;
			this.cellBottomDesignation_LineNumber.Initialize("column1");
			this.cellBottomDesignation_Prompt.CanBeCurrent = false;
			this.cellBottomDesignation_Prompt.ReadOnly = true;
			this.cellBottomDesignation_Prompt.Value = "Designation";
			this.cellBottomDesignation_Prompt.Initialize("column2");
			this.cellBottomDesignation_Value.Initialize("column3");
			// 
			// rowBottomDN
			// 
			this.rowBottomDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowBottomDN.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomDN.Cells.Add(this.cellBottomDnNps_LineNumber);
			this.rowBottomDN.Cells.Add(this.cellBottomDnNps_Prompt);
			this.rowBottomDN.Cells.Add(this.cellBottomDnNps_Value);
			this.rowBottomDN.MinHeight = 21;
			this.cellBottomDnNps_LineNumber.CanBeCurrent = false;
			this.cellBottomDnNps_LineNumber.ReadOnly = true;
			this.cellBottomDnNps_LineNumber.Initialize("column1");
			this.cellBottomDnNps_Prompt.CanBeCurrent = false;
			this.cellBottomDnNps_Prompt.ReadOnly = true;
			this.cellBottomDnNps_Prompt.Value = "DN / NPS";
			this.cellBottomDnNps_Prompt.Initialize("column2");
			this.cellBottomDnNps_Value.Initialize("column3");
			// 
			// rowCode
			// 
			this.rowCode.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowCode.BackColor = System.Drawing.SystemColors.Window;
			this.rowCode.Cells.Add(this.cellCode_LineNumber);
			this.rowCode.Cells.Add(this.cellCode_Prompt);
			this.rowCode.Cells.Add(this.cellCode_Value);
			this.rowCode.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.rowCode.MinHeight = 21;
			this.cellCode_LineNumber.CanBeCurrent = false;
			this.cellCode_LineNumber.ReadOnly = true;
			this.cellCode_LineNumber.Initialize("column1");
			this.cellCode_Prompt.CanBeCurrent = false;
			this.cellCode_Prompt.ReadOnly = true;
			this.cellCode_Prompt.Value = "code";
			this.cellCode_Prompt.Initialize("column2");
			this.cellCode_Value.Initialize("column3");
			// 
			// rowBottomPn
			// 
			this.rowBottomPn.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowBottomPn.BackColor = System.Drawing.SystemColors.Window;
			this.rowBottomPn.Cells.Add(this.cellBottomPnPr_LineNumber);
			this.rowBottomPn.Cells.Add(this.cellBottomPnPr_Prompt);
			this.rowBottomPn.Cells.Add(this.cellBottomPnPr_Value);
			this.rowBottomPn.MinHeight = 21;
			this.cellBottomPnPr_LineNumber.CanBeCurrent = false;
			this.cellBottomPnPr_LineNumber.ReadOnly = true;
			this.cellBottomPnPr_LineNumber.Initialize("column1");
			this.cellBottomPnPr_Prompt.CanBeCurrent = false;
			this.cellBottomPnPr_Prompt.ReadOnly = true;
			this.cellBottomPnPr_Prompt.Value = "PN / PR";
			this.cellBottomPnPr_Prompt.Initialize("column2");
			this.cellBottomPnPr_Value.Initialize("column3");
			// 
			// rowInformation
			// 
			this.rowInformation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowInformation.BackColor = System.Drawing.SystemColors.Window;
			this.rowInformation.CellBackColor = System.Drawing.SystemColors.Window;
			this.rowInformation.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.rowInformation.MaxHeight = 100;
			this.rowInformation.MinHeight = 21;
			this.rowInformation.NoGroupText = "-";
			this.rowInformation.ReadOnly = true;
			this.rowInformation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// valueCell1
			// 
			this.valueCell1.CanBeCurrent = false;
			this.valueCell1.ReadOnly = true;
			// 
			// valueCell2
			// 
			this.valueCell2.CanBeCurrent = false;
			this.valueCell2.ReadOnly = true;
			this.valueCell2.Value = "PN / PR";
			// 
			// CtlActualCSOutletConnection
			// 
			this.Controls.Add(this.gridBottom);
			this.Name = "CtlActualCSOutletConnection";
			this.Size = new System.Drawing.Size(389, 256);
			((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomPipeStandard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomDesignation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomDN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBottomPn)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
