using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    partial class CtlActualThreadedOutletConnection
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

        #region Component Designer generated code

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
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellBottomThreadStandard_LineNumber = new Xceed.Grid.ValueCell();
            this.cellBottomThreadStandard_Prompt = new Xceed.Grid.ValueCell();
            this.cellBottomThreadStandard_Value = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellBottomDn_LineNumber = new Xceed.Grid.ValueCell();
            this.cellBottomDn_Prompt = new Xceed.Grid.ValueCell();
            this.cellBottomDn_Value = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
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
            this.gridBottom.FooterRows.Add(this.valueRow2);
            this.gridBottom.FooterRows.Add(this.valueRow3);
            this.gridBottom.Location = new System.Drawing.Point(0, 0);
            this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
            this.gridBottom.Name = "gridBottom";
            this.gridBottom.RowSelectorPane.Visible = false;
            this.gridBottom.RowSelectorPane.Width = 10;
            this.gridBottom.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridBottom.SingleClickEdit = true;
            this.gridBottom.Size = new System.Drawing.Size(356, 196);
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
            // valueRow2
            // 
            this.valueRow2.AutoHeightMode = Xceed.Grid.AutoHeightMode.Always;
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellBottomThreadStandard_LineNumber);
            this.valueRow2.Cells.Add(this.cellBottomThreadStandard_Prompt);
            this.valueRow2.Cells.Add(this.cellBottomThreadStandard_Value);
            this.valueRow2.MinHeight = 21;
            this.cellBottomThreadStandard_LineNumber.CanBeCurrent = false;
            this.cellBottomThreadStandard_LineNumber.ReadOnly = true;
            this.cellBottomThreadStandard_LineNumber.Initialize("column1");
            this.cellBottomThreadStandard_Prompt.CanBeCurrent = false;
            this.cellBottomThreadStandard_Prompt.ReadOnly = true;
            this.cellBottomThreadStandard_Prompt.Value = "Thread standard";
            this.cellBottomThreadStandard_Prompt.Initialize("column2");
            this.cellBottomThreadStandard_Value.Initialize("column3");
            // 
            // valueRow3
            // 
            this.valueRow3.AutoHeightMode = Xceed.Grid.AutoHeightMode.Always;
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellBottomDn_LineNumber);
            this.valueRow3.Cells.Add(this.cellBottomDn_Prompt);
            this.valueRow3.Cells.Add(this.cellBottomDn_Value);
            this.valueRow3.MinHeight = 21;
            this.cellBottomDn_LineNumber.CanBeCurrent = false;
            this.cellBottomDn_LineNumber.ReadOnly = true;
            this.cellBottomDn_LineNumber.Initialize("column1");
            this.cellBottomDn_Prompt.CanBeCurrent = false;
            this.cellBottomDn_Prompt.ReadOnly = true;
            this.cellBottomDn_Prompt.Value = "DN";
            this.cellBottomDn_Prompt.Initialize("column2");
            this.cellBottomDn_Value.Initialize("column3");
            // 
            // CtlActualThreadedOutletConnection
            // 
            this.Controls.Add(this.gridBottom);
            this.Name = "CtlActualThreadedOutletConnection";
            this.Size = new System.Drawing.Size(356, 196);
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GridControl gridBottom;
        private Column columnBottomLineNumber;
        private Column columnBottomPrompt;
        private Column columnBottomValue;
        private DataRow dataRow1;
        private DataCell dataCell1;
        private DataCell dataCell2;
        private DataCell dataCell3;
        private ColumnManagerRow columnManagerRow1;
        private ColumnManagerCell columnManagerCell1;
        private ColumnManagerCell columnManagerCell2;
        private ColumnManagerCell columnManagerCell3;
        private ValueRow valueRow2;
        private ValueCell cellBottomThreadStandard_LineNumber;
        private ValueCell cellBottomThreadStandard_Prompt;
        private ValueCell cellBottomThreadStandard_Value;
        private ValueRow valueRow3;
        private ValueCell cellBottomDn_LineNumber;
        private ValueCell cellBottomDn_Prompt;
        private ValueCell cellBottomDn_Value;
    }
}
