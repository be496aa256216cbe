namespace Pelvirel.Valvestar.UI.Pipeline {
    partial class ValvePipeControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellActive_Value = new Xceed.Grid.ValueCell();
            this.cellDN_Value = new Xceed.Grid.ValueCell();
            this.cellLength_Value = new Xceed.Grid.ValueCell();
            this.cellPipeEdit_Value = new Xceed.Grid.ValueCell();
            this.panelGridContainer = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.valueCell1 = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellDN_Prompt = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellDiameter_Prompt = new Xceed.Grid.ValueCell();
            this.valueRow6 = new Xceed.Grid.ValueRow();
            this.cellRoughness_Prompt = new Xceed.Grid.ValueCell();
            this.valueRow4 = new Xceed.Grid.ValueRow();
            this.cellLength_Prompt = new Xceed.Grid.ValueCell();
            this.valueRow5 = new Xceed.Grid.ValueRow();
            this.cellMaxLength_Prompt = new Xceed.Grid.ValueCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.cellActive_Unit = new Xceed.Grid.ValueCell();
            this.cellDN_Unit = new Xceed.Grid.ValueCell();
            this.cellLength_Unit = new Xceed.Grid.ValueCell();
            this.cellPipeEdit_Unit = new Xceed.Grid.ValueCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.panelBottomGrid = new System.Windows.Forms.Panel();
            this.gridBottom = new Xceed.Grid.GridControl();
            this.columnPipeResistance_Prompt = new Xceed.Grid.Column();
            this.columnPipeResistance_Label = new Xceed.Grid.Column();
            this.dataRowTemplate2 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate2column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column3 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column21 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column31 = new Xceed.Grid.ColumnManagerCell();
            this.rowPipeResistance = new Xceed.Grid.ValueRow();
            this.cellEffPipeResistance_Prompt = new Xceed.Grid.ValueCell();
            this.cellEffPipeResistance_Label = new Xceed.Grid.ValueCell();
            this.pipeImageControl = new PipeImageControl();
            this.panelGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).BeginInit();
            this.panelBottomGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPipeResistance)).BeginInit();
            this.SuspendLayout();
            // 
            // panelGridContainer
            // 
            this.panelGridContainer.AutoSize = true;
            this.panelGridContainer.Controls.Add(this.gridControl);
            this.panelGridContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGridContainer.Location = new System.Drawing.Point(0, 0);
            this.panelGridContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelGridContainer.Name = "panelGridContainer";
            this.panelGridContainer.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panelGridContainer.Size = new System.Drawing.Size(285, 80);
            this.panelGridContainer.TabIndex = 1;
            // 
            // gridControl
            // 
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControl.CanSelect = false;
            this.gridControl.Columns.Add(this.columnPrompt);
            this.gridControl.DataRowTemplate = this.dataRow1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridControl.FooterRows.Add(this.valueRow1);
            this.gridControl.FooterRows.Add(this.valueRow2);
            this.gridControl.FooterRows.Add(this.valueRow3);
            this.gridControl.FooterRows.Add(this.valueRow6);
            this.gridControl.FooterRows.Add(this.valueRow4);
            this.gridControl.FooterRows.Add(this.valueRow5);
            this.gridControl.GridLineBackColor = System.Drawing.SystemColors.Window;
            this.gridControl.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.gridControl.MinimumSize = new System.Drawing.Size(0, 80);
            this.gridControl.Name = "gridControl";
            this.gridControl.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.gridControl.RowSelectorPane.Visible = false;
            this.gridControl.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridControl.ShowTreeLines = false;
            this.gridControl.Size = new System.Drawing.Size(280, 80);
            this.gridControl.TabIndex = 1;
            this.gridControl.TreeLineColor = System.Drawing.SystemColors.Control;
            this.gridControl.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridControl.Resize += new System.EventHandler(this.gridLayout_Resize);
            this.gridControl.ClientSizeChanged += new System.EventHandler(this.gridLayout_ClientSizeChanged);
            // 
            // columnPrompt
            // 
            this.columnPrompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 75;
            this.columnPrompt.Initialize("column2", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.dataCell1);
            this.dataRow1.MaxHeight = 0;
            this.dataCell1.Initialize("column2");
            // 
            // columnManagerRow2
            // 
            this.columnManagerRow2.Cells.Add(this.columnManagerCell1);
            this.columnManagerRow2.Visible = false;
            this.columnManagerCell1.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.valueCell1);
            this.valueRow1.MaxHeight = 100;
            this.valueRow1.MinHeight = 21;
            this.valueRow1.HeightChanged += new System.EventHandler(this.rowGridLayout_HeightChanged);
            this.valueCell1.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellDN_Prompt);
            this.valueRow2.MaxHeight = 100;
            this.valueRow2.MinHeight = 21;
            this.valueRow2.HeightChanged += new System.EventHandler(this.rowGridLayout_HeightChanged);
            this.cellDN_Prompt.Value = "DN";
            this.cellDN_Prompt.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellDiameter_Prompt);
            this.valueRow3.MaxHeight = 100;
            this.valueRow3.MinHeight = 21;
            this.valueRow3.HeightChanged += new System.EventHandler(this.rowGridLayout_HeightChanged);
            this.cellDiameter_Prompt.Value = "Diameter";
            this.cellDiameter_Prompt.Initialize("column2");
            // 
            // valueRow6
            // 
            this.valueRow6.Cells.Add(this.cellRoughness_Prompt);
            this.valueRow6.Height = 21;
            this.cellRoughness_Prompt.Value = "Roughness";
            this.cellRoughness_Prompt.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow4.Cells.Add(this.cellLength_Prompt);
            this.valueRow4.MaxHeight = 100;
            this.valueRow4.MinHeight = 21;
            this.valueRow4.HeightChanged += new System.EventHandler(this.rowGridLayout_HeightChanged);
            this.cellLength_Prompt.Value = "Length";
            this.cellLength_Prompt.Initialize("column2");
            // 
            // valueRow5
            // 
            this.valueRow5.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow5.Cells.Add(this.cellMaxLength_Prompt);
            this.valueRow5.MaxHeight = 100;
            this.valueRow5.MinHeight = 21;
            this.cellMaxLength_Prompt.Value = "Max. Length";
            this.cellMaxLength_Prompt.Initialize("column2");
            // 
            // panelBottomGrid
            // 
            this.panelBottomGrid.AutoSize = true;
            this.panelBottomGrid.Controls.Add(this.gridBottom);
            this.panelBottomGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomGrid.Location = new System.Drawing.Point(0, 370);
            this.panelBottomGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomGrid.Name = "panelBottomGrid";
            this.panelBottomGrid.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panelBottomGrid.Size = new System.Drawing.Size(285, 26);
            this.panelBottomGrid.TabIndex = 6;
            // 
            // gridBottom
            // 
            this.gridBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBottom.CanSelect = false;
            this.gridBottom.Columns.Add(this.columnPipeResistance_Prompt);
            this.gridBottom.Columns.Add(this.columnPipeResistance_Label);
            this.gridBottom.DataRowTemplate = this.dataRowTemplate2;
            this.gridBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridBottom.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridBottom.FooterRows.Add(this.rowPipeResistance);
            this.gridBottom.GridLineBackColor = System.Drawing.SystemColors.Window;
            this.gridBottom.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridBottom.Location = new System.Drawing.Point(0, 5);
            this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
            this.gridBottom.MinimumSize = new System.Drawing.Size(0, 21);
            this.gridBottom.Name = "gridBottom";
            this.gridBottom.ReadOnly = true;
            this.gridBottom.RowSelectorPane.Visible = false;
            this.gridBottom.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridBottom.ShowFocusRectangle = false;
            this.gridBottom.ShowTreeLines = false;
            this.gridBottom.SideMargin.Visible = false;
            this.gridBottom.Size = new System.Drawing.Size(285, 21);
            this.gridBottom.TabIndex = 0;
            this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridBottom.Resize += new System.EventHandler(this.gridBottom_Resize);
            this.gridBottom.ClientSizeChanged += new System.EventHandler(this.gridBottom_ClientSizeChanged);
            // 
            // columnPipeResistance_Prompt
            // 
            this.columnPipeResistance_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.columnPipeResistance_Prompt.VisibleIndex = 0;
            this.columnPipeResistance_Prompt.Initialize("column2", typeof(string));
            // 
            // columnPipeResistance_Label
            // 
            this.columnPipeResistance_Label.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnPipeResistance_Label.VisibleIndex = 1;
            this.columnPipeResistance_Label.Width = 35;
            this.columnPipeResistance_Label.Initialize("column3", typeof(string));
            // 
            // dataRowTemplate2
            // 
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column2);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column3);
            this.dataRowTemplate2.MaxHeight = 0;
            this.celldataRowTemplate2column2.Initialize("column2");
            this.celldataRowTemplate2column3.Initialize("column3");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column21);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column31);
            this.columnManagerRow1.MaxHeight = 10;
            this.columnManagerRow1.Visible = false;
            this.cellcolumnManagerRow1column21.Initialize("column2");
            this.cellcolumnManagerRow1column31.Initialize("column3");
            // 
            // rowPipeResistance
            // 
            this.rowPipeResistance.BackColor = System.Drawing.SystemColors.Window;
            this.rowPipeResistance.Cells.Add(this.cellEffPipeResistance_Prompt);
            this.rowPipeResistance.Cells.Add(this.cellEffPipeResistance_Label);
            this.rowPipeResistance.MinHeight = 42;
            this.cellEffPipeResistance_Prompt.Value = "Effective pipe resistance";
            this.cellEffPipeResistance_Prompt.Initialize("column2");
            this.cellEffPipeResistance_Label.Value = "ζz";
            this.cellEffPipeResistance_Label.Initialize("column3");
            // 
            // pipeImageControl
            // 
            this.pipeImageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pipeImageControl.Location = new System.Drawing.Point(0, 80);
            this.pipeImageControl.Margin = new System.Windows.Forms.Padding(0);
            this.pipeImageControl.Name = "pipeImageControl";
            this.pipeImageControl.PipeEnabled = false;
            this.pipeImageControl.PipeKind = PipeKindEnum.Pipe0;
            this.pipeImageControl.Size = new System.Drawing.Size(285, 290);
            this.pipeImageControl.TabIndex = 2;
            // 
            // ValvePipeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pipeImageControl);
            this.Controls.Add(this.panelGridContainer);
            this.Controls.Add(this.panelBottomGrid);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ValvePipeControl";
            this.Size = new System.Drawing.Size(285, 396);
            this.panelGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow5)).EndInit();
            this.panelBottomGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPipeResistance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ValueCell cellActive_Value;
        private Xceed.Grid.ValueCell cellDN_Value;
        private Xceed.Grid.ValueCell cellLength_Value;
        private Xceed.Grid.ValueCell cellPipeEdit_Value;
        private System.Windows.Forms.Panel panelGridContainer;
        private PipeImageControl pipeImageControl;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.ValueCell cellActive_Unit;
        private Xceed.Grid.ValueCell cellDN_Unit;
        private Xceed.Grid.ValueCell cellLength_Unit;
        private Xceed.Grid.ValueCell cellPipeEdit_Unit;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.DataCell dataCell1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow2;
        private Xceed.Grid.ColumnManagerCell columnManagerCell1;
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueCell valueCell1;
        private Xceed.Grid.ValueRow valueRow2;
        private Xceed.Grid.ValueCell cellDN_Prompt;
        private Xceed.Grid.ValueRow valueRow3;
        private Xceed.Grid.ValueCell cellDiameter_Prompt;
        private Xceed.Grid.ValueRow valueRow4;
        private Xceed.Grid.ValueCell cellLength_Prompt;
        private Xceed.Grid.ValueRow valueRow5;
        private Xceed.Grid.ValueCell cellMaxLength_Prompt;
        private System.Windows.Forms.Panel panelBottomGrid;
        private Xceed.Grid.GridControl gridBottom;
        private Xceed.Grid.DataRow dataRowTemplate2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ValueRow rowPipeResistance;
        private Xceed.Grid.Column columnPipeResistance_Prompt;
        private Xceed.Grid.Column columnPipeResistance_Label;
        private Xceed.Grid.DataCell celldataRowTemplate2column2;
        private Xceed.Grid.DataCell celldataRowTemplate2column3;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column21;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column31;
        private Xceed.Grid.ValueCell cellEffPipeResistance_Prompt;
        private Xceed.Grid.ValueCell cellEffPipeResistance_Label;
        private Xceed.Grid.ValueRow valueRow6;
        private Xceed.Grid.ValueCell cellRoughness_Prompt;
    }
}
