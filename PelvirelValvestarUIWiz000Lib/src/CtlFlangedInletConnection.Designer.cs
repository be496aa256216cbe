namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    partial class CtlFlangedInletConnection
    {
        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridUpper;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.ValueRow rowUpperType;
        private Xceed.Grid.ValueRow rowUpperDesignation;
        private Xceed.Grid.ValueRow rowUpperDN;
        private Xceed.Grid.ValueRow rowUpperPN;
        private Xceed.Grid.ValueRow rowUpperFlangeFacing;
        private Xceed.Grid.Column columnUpperLineNumber;
        private Xceed.Grid.Column columnUpperPrompt;
        private Xceed.Grid.Column columnUpperValue;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn1;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn2;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn3;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn2;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn3;
        private Xceed.Grid.ValueCell cellUpperType_LineNumber;
        private Xceed.Grid.ValueCell cellUpperType_Prompt;
        private Xceed.Grid.ValueCell cellUpperType_Value;
        private Xceed.Grid.ValueCell cellUpperDesignation_LineNumber;
        private Xceed.Grid.ValueCell cellUpperDesignation_Prompt;
        private Xceed.Grid.ValueCell cellUpperDesignation_Value;
        private Xceed.Grid.ValueCell cellUpperDnNps_LineNumber;
        private Xceed.Grid.ValueCell cellUpperDnNps_Prompt;
        private Xceed.Grid.ValueCell cellUpperDnNps_Value;
        private Xceed.Grid.ValueCell cellUpperPnPr_LineNumber;
        private Xceed.Grid.ValueCell cellUpperPnPr_Prompt;
        private Xceed.Grid.ValueCell cellUpperPnPr_Value;
        private Xceed.Grid.ValueCell cellUpperFacing_LineNumber;
        private Xceed.Grid.ValueCell cellUpperFacing_Prompt;
        private Xceed.Grid.ValueCell cellUpperFacing_Value;
        private System.Windows.Forms.Panel panelSelectButton;
        private System.Windows.Forms.Button buttonCustom;
        private System.Windows.Forms.Panel panelActualConnection;
        private System.Windows.Forms.Button buttonFlangeGuide;
        private System.Windows.Forms.Label labelSelectedInletConnection;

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
            gridUpper = new Xceed.Grid.GridControl();
            columnUpperLineNumber = new Xceed.Grid.Column();
            columnUpperPrompt = new Xceed.Grid.Column();
            columnUpperValue = new Xceed.Grid.Column();
            rowDataTemplate = new Xceed.Grid.DataRow();
            cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
            cellrowDataTemplatecolumn3 = new Xceed.Grid.DataCell();
            rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            cellrowColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
            cellrowColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell();
            rowUpperType = new Xceed.Grid.ValueRow();
            cellUpperType_LineNumber = new Xceed.Grid.ValueCell();
            cellUpperType_Prompt = new Xceed.Grid.ValueCell();
            cellUpperType_Value = new Xceed.Grid.ValueCell();
            rowUpperDesignation = new Xceed.Grid.ValueRow();
            cellUpperDesignation_LineNumber = new Xceed.Grid.ValueCell();
            cellUpperDesignation_Prompt = new Xceed.Grid.ValueCell();
            cellUpperDesignation_Value = new Xceed.Grid.ValueCell();
            rowUpperDN = new Xceed.Grid.ValueRow();
            cellUpperDnNps_LineNumber = new Xceed.Grid.ValueCell();
            cellUpperDnNps_Prompt = new Xceed.Grid.ValueCell();
            cellUpperDnNps_Value = new Xceed.Grid.ValueCell();
            rowUpperPN = new Xceed.Grid.ValueRow();
            cellUpperPnPr_LineNumber = new Xceed.Grid.ValueCell();
            cellUpperPnPr_Prompt = new Xceed.Grid.ValueCell();
            cellUpperPnPr_Value = new Xceed.Grid.ValueCell();
            rowUpperFlangeFacing = new Xceed.Grid.ValueRow();
            cellUpperFacing_LineNumber = new Xceed.Grid.ValueCell();
            cellUpperFacing_Prompt = new Xceed.Grid.ValueCell();
            cellUpperFacing_Value = new Xceed.Grid.ValueCell();
            panelSelectButton = new System.Windows.Forms.Panel();
            buttonFlangeGuide = new System.Windows.Forms.Button();
            buttonCustom = new System.Windows.Forms.Button();
            panelActualConnection = new System.Windows.Forms.Panel();
            labelSelectedInletConnection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(gridUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperDesignation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperFlangeFacing)).BeginInit();
            panelSelectButton.SuspendLayout();
            panelActualConnection.SuspendLayout();
            SuspendLayout();
            // 
            // gridUpper
            // 
            gridUpper.BackColor = System.Drawing.SystemColors.Control;
            gridUpper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            gridUpper.Columns.Add(columnUpperLineNumber);
            gridUpper.Columns.Add(columnUpperPrompt);
            gridUpper.Columns.Add(columnUpperValue);
            gridUpper.DataRowTemplate = rowDataTemplate;
            gridUpper.Dock = System.Windows.Forms.DockStyle.Top;
            gridUpper.FixedHeaderRows.Add(rowColumnManager);
            gridUpper.FooterRows.Add(rowUpperType);
            gridUpper.FooterRows.Add(rowUpperDesignation);
            gridUpper.FooterRows.Add(rowUpperDN);
            gridUpper.FooterRows.Add(rowUpperPN);
            gridUpper.FooterRows.Add(rowUpperFlangeFacing);
            gridUpper.Location = new System.Drawing.Point(0, 0);
            gridUpper.Margin = new System.Windows.Forms.Padding(0);
            gridUpper.MinimumSize = new System.Drawing.Size(200, 100);
            gridUpper.Name = "gridUpper";
            gridUpper.RowSelectorPane.Visible = false;
            gridUpper.RowSelectorPane.Width = 10;
            gridUpper.SingleClickEdit = true;
            gridUpper.Size = new System.Drawing.Size(429, 106);
            gridUpper.TabIndex = 0;
            gridUpper.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            gridUpper.Resize += new System.EventHandler(gridUpper_Resize);
            gridUpper.ClientSizeChanged += new System.EventHandler(gridUpper_Resize);
            gridUpper.SizeChanged += new System.EventHandler(gridUpper_Resize);
            // 
            // columnUpperLineNumber
            // 
            columnUpperLineNumber.VisibleIndex = 0;
            columnUpperLineNumber.Width = 35;
            columnUpperLineNumber.Initialize("column1", typeof(string));
            // 
            // columnUpperPrompt
            // 
            columnUpperPrompt.VisibleIndex = 1;
            columnUpperPrompt.Width = 100;
            columnUpperPrompt.Initialize("column2", typeof(string));
            // 
            // columnUpperValue
            // 
            columnUpperValue.VisibleIndex = 2;
            columnUpperValue.Width = 203;
            columnUpperValue.Initialize("column3", typeof(string));
            // 
            // rowDataTemplate
            // 
            rowDataTemplate.Cells.Add(cellrowDataTemplatecolumn1);
            rowDataTemplate.Cells.Add(cellrowDataTemplatecolumn2);
            rowDataTemplate.Cells.Add(cellrowDataTemplatecolumn3);
            rowDataTemplate.Height = 0;
            cellrowDataTemplatecolumn1.Initialize("column1");
            cellrowDataTemplatecolumn2.Initialize("column2");
            cellrowDataTemplatecolumn3.Initialize("column3");
            // 
            // rowColumnManager
            // 
            rowColumnManager.Cells.Add(cellrowColumnManagercolumn1);
            rowColumnManager.Cells.Add(cellrowColumnManagercolumn2);
            rowColumnManager.Cells.Add(cellrowColumnManagercolumn3);
            rowColumnManager.Height = 0;
            rowColumnManager.Visible = false;
            cellrowColumnManagercolumn1.Initialize("column1");
            cellrowColumnManagercolumn2.Initialize("column2");
            cellrowColumnManagercolumn3.Initialize("column3");
            // 
            // rowUpperType
            // 
            rowUpperType.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            rowUpperType.BackColor = System.Drawing.SystemColors.Window;
            rowUpperType.Cells.Add(cellUpperType_LineNumber);
            rowUpperType.Cells.Add(cellUpperType_Prompt);
            rowUpperType.Cells.Add(cellUpperType_Value);
            rowUpperType.MinHeight = 21;
            cellUpperType_LineNumber.CanBeCurrent = false;
            cellUpperType_LineNumber.ReadOnly = true;
            cellUpperType_LineNumber.Initialize("column1");
            cellUpperType_Prompt.CanBeCurrent = false;
            cellUpperType_Prompt.ReadOnly = true;
            cellUpperType_Prompt.Value = "Type";
            cellUpperType_Prompt.Initialize("column2");
            cellUpperType_Value.Initialize("column3");
            // 
            // rowUpperDesignation
            // 
            rowUpperDesignation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            rowUpperDesignation.BackColor = System.Drawing.SystemColors.Window;
            rowUpperDesignation.Cells.Add(cellUpperDesignation_LineNumber);
            rowUpperDesignation.Cells.Add(cellUpperDesignation_Prompt);
            rowUpperDesignation.Cells.Add(cellUpperDesignation_Value);
            rowUpperDesignation.MinHeight = 21;
            cellUpperDesignation_LineNumber.CanBeCurrent = false;
            cellUpperDesignation_LineNumber.ReadOnly = true;
            cellUpperDesignation_LineNumber.Initialize("column1");
            cellUpperDesignation_Prompt.CanBeCurrent = false;
            cellUpperDesignation_Prompt.ReadOnly = true;
            cellUpperDesignation_Prompt.Value = "Designation";
            cellUpperDesignation_Prompt.Initialize("column2");
            cellUpperDesignation_Value.Initialize("column3");
            // 
            // rowUpperDN
            // 
            rowUpperDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            rowUpperDN.BackColor = System.Drawing.SystemColors.Window;
            rowUpperDN.Cells.Add(cellUpperDnNps_LineNumber);
            rowUpperDN.Cells.Add(cellUpperDnNps_Prompt);
            rowUpperDN.Cells.Add(cellUpperDnNps_Value);
            rowUpperDN.MinHeight = 21;
            cellUpperDnNps_LineNumber.CanBeCurrent = false;
            cellUpperDnNps_LineNumber.ReadOnly = true;
            cellUpperDnNps_LineNumber.Initialize("column1");
            cellUpperDnNps_Prompt.CanBeCurrent = false;
            cellUpperDnNps_Prompt.ReadOnly = true;
            cellUpperDnNps_Prompt.Value = "DN / NPS";
            cellUpperDnNps_Prompt.Initialize("column2");
            cellUpperDnNps_Value.Initialize("column3");
            // 
            // rowUpperPN
            // 
            rowUpperPN.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            rowUpperPN.BackColor = System.Drawing.SystemColors.Window;
            rowUpperPN.Cells.Add(cellUpperPnPr_LineNumber);
            rowUpperPN.Cells.Add(cellUpperPnPr_Prompt);
            rowUpperPN.Cells.Add(cellUpperPnPr_Value);
            rowUpperPN.MinHeight = 21;
            cellUpperPnPr_LineNumber.CanBeCurrent = false;
            cellUpperPnPr_LineNumber.ReadOnly = true;
            cellUpperPnPr_LineNumber.Initialize("column1");
            cellUpperPnPr_Prompt.CanBeCurrent = false;
            cellUpperPnPr_Prompt.ReadOnly = true;
            cellUpperPnPr_Prompt.Value = "PN / PR";
            cellUpperPnPr_Prompt.Initialize("column2");
            cellUpperPnPr_Value.Initialize("column3");
            // 
            // rowUpperFlangeFacing
            // 
            rowUpperFlangeFacing.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            rowUpperFlangeFacing.BackColor = System.Drawing.SystemColors.Window;
            rowUpperFlangeFacing.Cells.Add(cellUpperFacing_LineNumber);
            rowUpperFlangeFacing.Cells.Add(cellUpperFacing_Prompt);
            rowUpperFlangeFacing.Cells.Add(cellUpperFacing_Value);
            rowUpperFlangeFacing.MinHeight = 21;
            cellUpperFacing_LineNumber.CanBeCurrent = false;
            cellUpperFacing_LineNumber.ReadOnly = true;
            cellUpperFacing_LineNumber.Initialize("column1");
            cellUpperFacing_Prompt.CanBeCurrent = false;
            cellUpperFacing_Prompt.ReadOnly = true;
            cellUpperFacing_Prompt.Value = "Flange facing";
            cellUpperFacing_Prompt.Initialize("column2");
            cellUpperFacing_Value.Initialize("column3");
            // 
            // panelSelectButton
            // 
            panelSelectButton.Controls.Add(buttonFlangeGuide);
            panelSelectButton.Controls.Add(buttonCustom);
            panelSelectButton.Dock = System.Windows.Forms.DockStyle.Top;
            panelSelectButton.Location = new System.Drawing.Point(0, 106);
            panelSelectButton.Margin = new System.Windows.Forms.Padding(0);
            panelSelectButton.Name = "panelSelectButton";
            panelSelectButton.Size = new System.Drawing.Size(429, 30);
            panelSelectButton.TabIndex = 1;
            // 
            // buttonFlangeGuide
            // 
            buttonFlangeGuide.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonFlangeGuide.Location = new System.Drawing.Point(5, 5);
            buttonFlangeGuide.Margin = new System.Windows.Forms.Padding(0);
            buttonFlangeGuide.Name = "buttonFlangeGuide";
            buttonFlangeGuide.Size = new System.Drawing.Size(150, 21);
            buttonFlangeGuide.TabIndex = 0;
            buttonFlangeGuide.Text = "Flange guide...";
            buttonFlangeGuide.UseVisualStyleBackColor = true;
            buttonFlangeGuide.Click += new System.EventHandler(buttonFlangeGuide_Click);
            // 
            // buttonCustom
            // 
            buttonCustom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            buttonCustom.Location = new System.Drawing.Point(349, 5);
            buttonCustom.Margin = new System.Windows.Forms.Padding(0);
            buttonCustom.Name = "buttonCustom";
            buttonCustom.Size = new System.Drawing.Size(75, 21);
            buttonCustom.TabIndex = 0;
            buttonCustom.Text = "Select";
            buttonCustom.UseVisualStyleBackColor = true;
            buttonCustom.Click += new System.EventHandler(buttonCustom_Click);
            // 
            // panelActualConnection
            // 
            panelActualConnection.Controls.Add(labelSelectedInletConnection);
            panelActualConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            panelActualConnection.Location = new System.Drawing.Point(0, 136);
            panelActualConnection.Margin = new System.Windows.Forms.Padding(0);
            panelActualConnection.Name = "panelActualConnection";
            panelActualConnection.Size = new System.Drawing.Size(429, 271);
            panelActualConnection.TabIndex = 2;
            // 
            // labelSelectedInletConnection
            // 
            labelSelectedInletConnection.Dock = System.Windows.Forms.DockStyle.Top;
            labelSelectedInletConnection.Location = new System.Drawing.Point(0, 0);
            labelSelectedInletConnection.Name = "labelSelectedInletConnection";
            labelSelectedInletConnection.Padding = new System.Windows.Forms.Padding(10, 0, 0, 2);
            labelSelectedInletConnection.Size = new System.Drawing.Size(429, 20);
            labelSelectedInletConnection.TabIndex = 0;
            labelSelectedInletConnection.Text = "Selected inlet connection";
            labelSelectedInletConnection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CtlFlangedInletConnection
            // 
            Controls.Add(panelActualConnection);
            Controls.Add(panelSelectButton);
            Controls.Add(gridUpper);
            Name = "CtlFlangedInletConnection";
            Size = new System.Drawing.Size(429, 407);
            ((System.ComponentModel.ISupportInitialize)(gridUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperDesignation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rowUpperFlangeFacing)).EndInit();
            panelSelectButton.ResumeLayout(false);
            panelActualConnection.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
