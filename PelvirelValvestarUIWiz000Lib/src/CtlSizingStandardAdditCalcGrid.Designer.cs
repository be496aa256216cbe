namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Diagnostics.CodeAnalysis;    

    partial class CtlSizingStandardAdditCalcGrid {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Xceed.Grid.GridControl gridAdditionalCalculations;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow rowAdditCalcManager;
        private Xceed.Grid.Column columnCodeName;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.ColumnManagerCell cellrowAdditCalcManager_Code;
        private Xceed.Grid.Column columnStandard01;
        private Xceed.Grid.Column columnStandard02;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.ColumnManagerCell cellrowAdditCalcManager_Standard01;
        private Xceed.Grid.ColumnManagerCell cellrowAdditCalcManager_Standard02;
        private Xceed.Grid.ValueRow rowRF;
        private Xceed.Grid.ValueCell cellRF_Name;
        private Xceed.Grid.ValueCell cellRF_ADA2;
        private Xceed.Grid.ValueCell cellRF_API;
        private Xceed.Grid.ValueRow rowNoise;
        private Xceed.Grid.ValueCell cellNoise_Name;
        private Xceed.Grid.ValueCell cellNoise_ADA2;
        private Xceed.Grid.ValueCell cellNoise_API;
        private Xceed.Grid.Column columnStandard03;
        private Xceed.Grid.DataCell celldataRowTemplate1column4;
        private Xceed.Grid.ColumnManagerCell cellrowAdditCalcManager_Standard03;
        private Xceed.Grid.ValueCell cellRF_ISO;
        private Xceed.Grid.ValueCell cellNoise_ISO;
        private Xceed.Grid.ValueRow rowFirecase;
        private Xceed.Grid.ValueCell cellFirecase_Name;
        private Xceed.Grid.ValueCell cellFirecase_API;
        private Xceed.Grid.ValueRow rowInlet;
        private Xceed.Grid.ValueCell cellInlet_Name;
        private Xceed.Grid.ValueCell cellInlet_ADA2;
        private Xceed.Grid.ValueCell cellInlet_ISO;
        private Xceed.Grid.ValueRow rowOutlet;
        private Xceed.Grid.ValueCell cellOutlet_Name;
        private Xceed.Grid.ValueCell cellOutlet_ADA2;
        private Xceed.Grid.ValueCell cellOutlet_ISO;
        private Xceed.Grid.ValueCell cellvalueRow2column2;
        private Xceed.Grid.ValueCell cellvalueRow2column4;
        private Xceed.Grid.ValueCell cellvalueRow2column31;
        private Xceed.Grid.ValueCell cellvalueRow3column3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column4 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column31 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column3 = new Xceed.Grid.ValueCell();
            this.gridAdditionalCalculations = new Xceed.Grid.GridControl();
            this.columnCodeName = new Xceed.Grid.Column();
            this.columnStandard01 = new Xceed.Grid.Column();
            this.columnStandard02 = new Xceed.Grid.Column();
            this.columnStandard03 = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
            this.rowAdditCalcManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowAdditCalcManager_Code = new Xceed.Grid.ColumnManagerCell();
            this.cellrowAdditCalcManager_Standard01 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowAdditCalcManager_Standard02 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowAdditCalcManager_Standard03 = new Xceed.Grid.ColumnManagerCell();
            this.rowRF = new Xceed.Grid.ValueRow();
            this.cellRF_Name = new Xceed.Grid.ValueCell();
            this.cellRF_ADA2 = new Xceed.Grid.ValueCell();
            this.cellRF_API = new Xceed.Grid.ValueCell();
            this.cellRF_ISO = new Xceed.Grid.ValueCell();
            this.rowNoise = new Xceed.Grid.ValueRow();
            this.cellNoise_Name = new Xceed.Grid.ValueCell();
            this.cellNoise_ADA2 = new Xceed.Grid.ValueCell();
            this.cellNoise_API = new Xceed.Grid.ValueCell();
            this.cellNoise_ISO = new Xceed.Grid.ValueCell();
            this.rowFirecase = new Xceed.Grid.ValueRow();
            this.cellFirecase_Name = new Xceed.Grid.ValueCell();
            this.cellFirecase_API = new Xceed.Grid.ValueCell();
            this.rowInlet = new Xceed.Grid.ValueRow();
            this.cellInlet_Name = new Xceed.Grid.ValueCell();
            this.cellInlet_ADA2 = new Xceed.Grid.ValueCell();
            this.cellInlet_ISO = new Xceed.Grid.ValueCell();
            this.rowOutlet = new Xceed.Grid.ValueRow();
            this.cellOutlet_Name = new Xceed.Grid.ValueCell();
            this.cellOutlet_ADA2 = new Xceed.Grid.ValueCell();
            this.cellOutlet_ISO = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdditionalCalculations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowAdditCalcManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNoise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowFirecase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInlet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOutlet)).BeginInit();
            this.SuspendLayout();
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.BackColor = System.Drawing.SystemColors.Control;
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column2.ReadOnly = true;
            this.cellvalueRow2column2.Value = "false";
            this.cellvalueRow2column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column2.Paint += new Xceed.Grid.GridPaintEventHandler(this.EmptyCell_Paint);
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // cellvalueRow2column4
            // 
            this.cellvalueRow2column4.BackColor = System.Drawing.SystemColors.Control;
            this.cellvalueRow2column4.CanBeCurrent = false;
            this.cellvalueRow2column4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column4.ReadOnly = true;
            this.cellvalueRow2column4.Value = "false";
            this.cellvalueRow2column4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column4.Paint += new Xceed.Grid.GridPaintEventHandler(this.EmptyCell_Paint);
            this.cellvalueRow2column4.Initialize("column4");
            // 
            // cellvalueRow2column31
            // 
            this.cellvalueRow2column31.BackColor = System.Drawing.SystemColors.Control;
            this.cellvalueRow2column31.CanBeCurrent = false;
            this.cellvalueRow2column31.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column31.ReadOnly = true;
            this.cellvalueRow2column31.Value = "false";
            this.cellvalueRow2column31.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2column31.Paint += new Xceed.Grid.GridPaintEventHandler(this.EmptyCell_Paint);
            this.cellvalueRow2column31.Initialize("column3");
            // 
            // cellvalueRow3column3
            // 
            this.cellvalueRow3column3.BackColor = System.Drawing.SystemColors.Control;
            this.cellvalueRow3column3.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cellvalueRow3column3.CanBeCurrent = false;
            this.cellvalueRow3column3.Font = new System.Drawing.Font("Tahoma", 2.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cellvalueRow3column3.ForeColor = System.Drawing.SystemColors.Control;
            this.cellvalueRow3column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow3column3.ReadOnly = true;
            this.cellvalueRow3column3.Value = "false";
            this.cellvalueRow3column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3column3.Paint += new Xceed.Grid.GridPaintEventHandler(this.EmptyCell_Paint);
            this.cellvalueRow3column3.Initialize("column3");
            // 
            // gridAdditionalCalculations
            // 
            this.gridAdditionalCalculations.BackColor = System.Drawing.SystemColors.Control;
            this.gridAdditionalCalculations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAdditionalCalculations.ClipPartialLine = false;
            this.gridAdditionalCalculations.Columns.Add(this.columnCodeName);
            this.gridAdditionalCalculations.Columns.Add(this.columnStandard01);
            this.gridAdditionalCalculations.Columns.Add(this.columnStandard02);
            this.gridAdditionalCalculations.Columns.Add(this.columnStandard03);
            this.gridAdditionalCalculations.DataRowTemplate = this.dataRowTemplate1;
            this.gridAdditionalCalculations.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridAdditionalCalculations.FixedColumnSplitter.Visible = false;
            this.gridAdditionalCalculations.FixedHeaderRows.Add(this.rowAdditCalcManager);
            this.gridAdditionalCalculations.FooterRows.Add(this.rowRF);
            this.gridAdditionalCalculations.FooterRows.Add(this.rowNoise);
            this.gridAdditionalCalculations.FooterRows.Add(this.rowFirecase);
            this.gridAdditionalCalculations.FooterRows.Add(this.rowInlet);
            this.gridAdditionalCalculations.FooterRows.Add(this.rowOutlet);
            this.gridAdditionalCalculations.HideSelection = true;
            this.gridAdditionalCalculations.Location = new System.Drawing.Point(0, 0);
            this.gridAdditionalCalculations.Margin = new System.Windows.Forms.Padding(0);
            this.gridAdditionalCalculations.Name = "gridAdditionalCalculations";
            this.gridAdditionalCalculations.RowSelectorPane.HotTracking = false;
            this.gridAdditionalCalculations.RowSelectorPane.Visible = false;
            this.gridAdditionalCalculations.RowSelectorPane.Width = 17;
            this.gridAdditionalCalculations.ScrollBars = ((Xceed.Grid.GridScrollBars)((Xceed.Grid.GridScrollBars.Horizontal | Xceed.Grid.GridScrollBars.Vertical)));
            this.gridAdditionalCalculations.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridAdditionalCalculations.SingleClickEdit = true;
            this.gridAdditionalCalculations.Size = new System.Drawing.Size(298, 174);
            this.gridAdditionalCalculations.TabIndex = 0;
            this.gridAdditionalCalculations.Trimming = System.Drawing.StringTrimming.None;
            this.gridAdditionalCalculations.Resize += new System.EventHandler(this.gridAdditionalCalculations_Resize);
            this.gridAdditionalCalculations.ClientSizeChanged += new System.EventHandler(this.gridAdditionalCalculations_Resize);
            // 
            // columnCodeName
            // 
            this.columnCodeName.CanBeGrouped = false;
            this.columnCodeName.CanBeSorted = false;
            this.columnCodeName.ClipPartialLine = false;
            this.columnCodeName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.columnCodeName.ReadOnly = true;
            this.columnCodeName.Title = " ";
            this.columnCodeName.Trimming = System.Drawing.StringTrimming.None;
            this.columnCodeName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnCodeName.VisibleIndex = 0;
            this.columnCodeName.Width = 205;
            this.columnCodeName.WordWrap = false;
            this.columnCodeName.Initialize("column1", typeof(string));
            // 
            // columnStandard01
            // 
            this.columnStandard01.CanBeGrouped = false;
            this.columnStandard01.CanBeSorted = false;
            this.columnStandard01.NullText = "false";
            this.columnStandard01.Title = "AD2000:A2";
            this.columnStandard01.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnStandard01.VisibleIndex = 1;
            this.columnStandard01.Width = 81;
            this.columnStandard01.Initialize("column2", typeof(bool));
            // 
            // columnStandard02
            // 
            this.columnStandard02.CanBeGrouped = false;
            this.columnStandard02.CanBeSorted = false;
            this.columnStandard02.NullText = "false";
            this.columnStandard02.Title = "API 520";
            this.columnStandard02.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnStandard02.VisibleIndex = 2;
            this.columnStandard02.Width = 70;
            this.columnStandard02.Initialize("column3", typeof(bool));
            // 
            // columnStandard03
            // 
            this.columnStandard03.CanBeGrouped = false;
            this.columnStandard03.CanBeSorted = false;
            this.columnStandard03.NullText = "false";
            this.columnStandard03.Title = "ISO 4126-9";
            this.columnStandard03.VisibleIndex = 3;
            this.columnStandard03.Width = 90;
            this.columnStandard03.Initialize("column4", typeof(bool));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.CanBeSelected = false;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.Height = 22;
            this.dataRowTemplate1.Indented = false;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.CanBeCurrent = false;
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
            // rowAdditCalcManager
            // 
            this.rowAdditCalcManager.AllowColumnReorder = false;
            this.rowAdditCalcManager.AllowSort = false;
            this.rowAdditCalcManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.NextNeighbor;
            this.rowAdditCalcManager.Cells.Add(this.cellrowAdditCalcManager_Code);
            this.rowAdditCalcManager.Cells.Add(this.cellrowAdditCalcManager_Standard01);
            this.rowAdditCalcManager.Cells.Add(this.cellrowAdditCalcManager_Standard02);
            this.rowAdditCalcManager.Cells.Add(this.cellrowAdditCalcManager_Standard03);
            this.rowAdditCalcManager.Height = 24;
            this.rowAdditCalcManager.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.rowAdditCalcManager.HotTracking = false;
            this.rowAdditCalcManager.Indented = true;
            this.rowAdditCalcManager.RowSelector.Visible = false;
            this.rowAdditCalcManager.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellrowAdditCalcManager_Code
            // 
            this.cellrowAdditCalcManager_Code.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellrowAdditCalcManager_Code.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellrowAdditCalcManager_Code.Initialize("column1");
            // 
            // cellrowAdditCalcManager_Standard01
            // 
            this.cellrowAdditCalcManager_Standard01.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellrowAdditCalcManager_Standard01.Initialize("column2");
            // 
            // cellrowAdditCalcManager_Standard02
            // 
            this.cellrowAdditCalcManager_Standard02.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellrowAdditCalcManager_Standard02.Initialize("column3");
            // 
            // cellrowAdditCalcManager_Standard03
            // 
            this.cellrowAdditCalcManager_Standard03.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellrowAdditCalcManager_Standard03.Initialize("column4");
            // 
            // rowRF
            // 
            this.rowRF.AutoHeightMode = Xceed.Grid.AutoHeightMode.NextNeighbor;
            this.rowRF.BackColor = System.Drawing.SystemColors.Window;
            this.rowRF.CanBeCurrent = true;
            this.rowRF.CanBeSelected = false;
            this.rowRF.Cells.Add(this.cellRF_Name);
            this.rowRF.Cells.Add(this.cellRF_ADA2);
            this.rowRF.Cells.Add(this.cellRF_API);
            this.rowRF.Cells.Add(this.cellRF_ISO);
            this.rowRF.Height = 22;
            this.rowRF.Indented = true;
            this.rowRF.RowSelector.Visible = false;
            this.cellRF_Name.CanBeCurrent = false;
            this.cellRF_Name.Value = "Reaction force";
            this.cellRF_Name.Initialize("column1");
            this.cellRF_ADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellRF_ADA2.Value = "false";
            this.cellRF_ADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellRF_ADA2.Initialize("column2");
            this.cellRF_API.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellRF_API.Value = "false";
            this.cellRF_API.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellRF_API.Initialize("column3");
            this.cellRF_ISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellRF_ISO.NullText = "false";
            this.cellRF_ISO.Value = "false";
            this.cellRF_ISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellRF_ISO.Initialize("column4");
            // 
            // rowNoise
            // 
            this.rowNoise.BackColor = System.Drawing.SystemColors.Window;
            this.rowNoise.CanBeSelected = false;
            this.rowNoise.Cells.Add(this.cellNoise_Name);
            this.rowNoise.Cells.Add(this.cellNoise_ADA2);
            this.rowNoise.Cells.Add(this.cellNoise_API);
            this.rowNoise.Cells.Add(this.cellNoise_ISO);
            this.rowNoise.Height = 22;
            this.rowNoise.Indented = false;
            this.cellNoise_Name.CanBeCurrent = false;
            this.cellNoise_Name.Value = "Noise";
            this.cellNoise_Name.Initialize("column1");
            this.cellNoise_ADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellNoise_ADA2.Value = "false";
            this.cellNoise_ADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNoise_ADA2.Initialize("column2");
            this.cellNoise_API.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellNoise_API.Value = "false";
            this.cellNoise_API.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNoise_API.Initialize("column3");
            this.cellNoise_ISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellNoise_ISO.NullText = "false";
            this.cellNoise_ISO.Value = "false";
            this.cellNoise_ISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellNoise_ISO.Initialize("column4");
            // 
            // rowFirecase
            // 
            this.rowFirecase.BackColor = System.Drawing.SystemColors.Window;
            this.rowFirecase.CanBeCurrent = true;
            this.rowFirecase.Cells.Add(this.cellFirecase_Name);
            this.rowFirecase.Cells.Add(this.cellvalueRow2column2);
            this.rowFirecase.Cells.Add(this.cellFirecase_API);
            this.rowFirecase.Cells.Add(this.cellvalueRow2column4);
            this.rowFirecase.Height = 22;
            this.cellFirecase_Name.CanBeCurrent = false;
            this.cellFirecase_Name.Value = "Firecase";
            this.cellFirecase_Name.Initialize("column1");
            this.cellFirecase_API.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellFirecase_API.Value = "false";
            this.cellFirecase_API.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellFirecase_API.Initialize("column3");
            // 
            // rowInlet
            // 
            this.rowInlet.BackColor = System.Drawing.SystemColors.Window;
            this.rowInlet.Cells.Add(this.cellInlet_Name);
            this.rowInlet.Cells.Add(this.cellInlet_ADA2);
            this.rowInlet.Cells.Add(this.cellvalueRow2column31);
            this.rowInlet.Cells.Add(this.cellInlet_ISO);
            this.rowInlet.Height = 22;
            this.cellInlet_Name.CanBeCurrent = false;
            this.cellInlet_Name.Value = "Pressure drop inlet line";
            this.cellInlet_Name.Initialize("column1");
            this.cellInlet_ADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellInlet_ADA2.Value = "false";
            this.cellInlet_ADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellInlet_ADA2.Initialize("column2");
            this.cellInlet_ISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellInlet_ISO.Value = "false";
            this.cellInlet_ISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellInlet_ISO.Initialize("column4");
            // 
            // rowOutlet
            // 
            this.rowOutlet.BackColor = System.Drawing.SystemColors.Window;
            this.rowOutlet.Cells.Add(this.cellOutlet_Name);
            this.rowOutlet.Cells.Add(this.cellOutlet_ADA2);
            this.rowOutlet.Cells.Add(this.cellvalueRow3column3);
            this.rowOutlet.Cells.Add(this.cellOutlet_ISO);
            this.rowOutlet.Height = 22;
            this.cellOutlet_Name.CanBeCurrent = false;
            this.cellOutlet_Name.Value = "Built up back pressure outlet line";
            this.cellOutlet_Name.Initialize("column1");
            this.cellOutlet_ADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellOutlet_ADA2.Value = "false";
            this.cellOutlet_ADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellOutlet_ADA2.Initialize("column2");
            this.cellOutlet_ISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellOutlet_ISO.Value = "false";
            this.cellOutlet_ISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellOutlet_ISO.Initialize("column4");
            // 
            // CtlSizingStandardAdditCalcGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gridAdditionalCalculations);
            this.MinimumSize = new System.Drawing.Size(300, 70);
            this.Name = "CtlSizingStandardAdditCalcGrid";
            this.Size = new System.Drawing.Size(298, 174);
            this.Load += new System.EventHandler(this.gridAdditionalCalculations_Resize);
            this.Resize += new System.EventHandler(this.gridAdditionalCalculations_Resize);
            this.SizeChanged += new System.EventHandler(this.gridAdditionalCalculations_Resize);
            this.ClientSizeChanged += new System.EventHandler(this.gridAdditionalCalculations_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridAdditionalCalculations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowAdditCalcManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNoise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowFirecase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInlet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOutlet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
