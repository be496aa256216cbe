namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    partial class CtlThreadedInletConnection
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridUpper = new Xceed.Grid.GridControl();
            this.columnUpperLineNumber = new Xceed.Grid.Column();
            this.columnUpperPrompt = new Xceed.Grid.Column();
            this.columnUpperValue = new Xceed.Grid.Column();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn3 = new Xceed.Grid.DataCell();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell();
            this.rowUpperType = new Xceed.Grid.ValueRow();
            this.cellUpperType_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperType_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperType_Value = new Xceed.Grid.ValueCell();
            this.rowUpperThreadStandard = new Xceed.Grid.ValueRow();
            this.cellUpperThreadStandard_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperThreadStandard_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperThreadStandard_Value = new Xceed.Grid.ValueCell();
            this.rowUpperDN = new Xceed.Grid.ValueRow();
            this.cellUpperDn_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperDn_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperDn_Value = new Xceed.Grid.ValueCell();
            this.panelSelectButton = new System.Windows.Forms.Panel();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.panelActualConnection = new System.Windows.Forms.Panel();
            this.labelSelectedInletConnection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperThreadStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).BeginInit();
            this.panelSelectButton.SuspendLayout();
            this.panelActualConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridUpper
            // 
            this.gridUpper.BackColor = System.Drawing.SystemColors.Control;
            this.gridUpper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridUpper.Columns.Add(this.columnUpperLineNumber);
            this.gridUpper.Columns.Add(this.columnUpperPrompt);
            this.gridUpper.Columns.Add(this.columnUpperValue);
            this.gridUpper.DataRowTemplate = this.rowDataTemplate;
            this.gridUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridUpper.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridUpper.FooterRows.Add(this.rowUpperType);
            this.gridUpper.FooterRows.Add(this.rowUpperThreadStandard);
            this.gridUpper.FooterRows.Add(this.rowUpperDN);
            this.gridUpper.Location = new System.Drawing.Point(0, 0);
            this.gridUpper.Margin = new System.Windows.Forms.Padding(0);
            this.gridUpper.Name = "gridUpper";
            this.gridUpper.RowSelectorPane.Visible = false;
            this.gridUpper.RowSelectorPane.Width = 10;
            this.gridUpper.SingleClickEdit = true;
            this.gridUpper.Size = new System.Drawing.Size(445, 64);
            this.gridUpper.TabIndex = 1;
            this.gridUpper.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridUpper.Resize += new System.EventHandler(this.gridUpper_Resize);
            this.gridUpper.ClientSizeChanged += new System.EventHandler(this.gridUpper_Resize);
            this.gridUpper.SizeChanged += new System.EventHandler(this.gridUpper_Resize); 
            // 
            // columnUpperLineNumber
            // 
            this.columnUpperLineNumber.VisibleIndex = 0;
            this.columnUpperLineNumber.Width = 35;
            this.columnUpperLineNumber.Initialize("column1", typeof(string));
            // 
            // columnUpperPrompt
            // 
            this.columnUpperPrompt.VisibleIndex = 1;
            this.columnUpperPrompt.Width = 90;
            this.columnUpperPrompt.Initialize("column2", typeof(string));
            // 
            // columnUpperValue
            // 
            this.columnUpperValue.VisibleIndex = 2;
            this.columnUpperValue.Width = 203;
            this.columnUpperValue.Initialize("column3", typeof(string));
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn2);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn3);
            this.rowDataTemplate.Height = 0;
            // 
            // cellrowDataTemplatecolumn1
            // 
            this.cellrowDataTemplatecolumn1.Initialize("column1");
            // 
            // cellrowDataTemplatecolumn2
            // 
            this.cellrowDataTemplatecolumn2.Initialize("column2");
            // 
            // cellrowDataTemplatecolumn3
            // 
            this.cellrowDataTemplatecolumn3.Initialize("column3");
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn2);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn3);
            this.rowColumnManager.Height = 0;
            this.rowColumnManager.Visible = false;
            // 
            // cellrowColumnManagercolumn1
            // 
            this.cellrowColumnManagercolumn1.Initialize("column1");
            // 
            // cellrowColumnManagercolumn2
            // 
            this.cellrowColumnManagercolumn2.Initialize("column2");
            // 
            // cellrowColumnManagercolumn3
            // 
            this.cellrowColumnManagercolumn3.Initialize("column3");
            // 
            // rowUpperType
            // 
            this.rowUpperType.AutoHeightMode = Xceed.Grid.AutoHeightMode.CellValues;
            this.rowUpperType.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperType.Cells.Add(this.cellUpperType_LineNumber);
            this.rowUpperType.Cells.Add(this.cellUpperType_Prompt);
            this.rowUpperType.Cells.Add(this.cellUpperType_Value);
            this.rowUpperType.MinHeight = 21;
            // 
            // cellUpperType_LineNumber
            // 
            this.cellUpperType_LineNumber.CanBeCurrent = false;
            this.cellUpperType_LineNumber.ReadOnly = true;
            this.cellUpperType_LineNumber.Initialize("column1");
            // 
            // cellUpperType_Prompt
            // 
            this.cellUpperType_Prompt.CanBeCurrent = false;
            this.cellUpperType_Prompt.ReadOnly = true;
            this.cellUpperType_Prompt.Value = "Type";
            this.cellUpperType_Prompt.Initialize("column2");
            // 
            // cellUpperType_Value
            // 
            this.cellUpperType_Value.Initialize("column3");
            // 
            // rowUpperThreadStandard
            // 
            this.rowUpperThreadStandard.AutoHeightMode = Xceed.Grid.AutoHeightMode.CellValues;
            this.rowUpperThreadStandard.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperThreadStandard.Cells.Add(this.cellUpperThreadStandard_LineNumber);
            this.rowUpperThreadStandard.Cells.Add(this.cellUpperThreadStandard_Prompt);
            this.rowUpperThreadStandard.Cells.Add(this.cellUpperThreadStandard_Value);
            this.rowUpperThreadStandard.MinHeight = 21;
            // 
            // cellUpperThreadStandard_LineNumber
            // 
            this.cellUpperThreadStandard_LineNumber.CanBeCurrent = false;
            this.cellUpperThreadStandard_LineNumber.ReadOnly = true;
            this.cellUpperThreadStandard_LineNumber.Initialize("column1");
            // 
            // cellUpperThreadStandard_Prompt
            // 
            this.cellUpperThreadStandard_Prompt.CanBeCurrent = false;
            this.cellUpperThreadStandard_Prompt.ReadOnly = true;
            this.cellUpperThreadStandard_Prompt.Value = "Thread standard";
            this.cellUpperThreadStandard_Prompt.Initialize("column2");
            // 
            // cellUpperThreadStandard_Value
            // 
            this.cellUpperThreadStandard_Value.Initialize("column3");
            // 
            // rowUpperDN
            // 
            this.rowUpperDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.CellValues;
            this.rowUpperDN.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperDN.Cells.Add(this.cellUpperDn_LineNumber);
            this.rowUpperDN.Cells.Add(this.cellUpperDn_Prompt);
            this.rowUpperDN.Cells.Add(this.cellUpperDn_Value);
            this.rowUpperDN.MinHeight = 21;
            // 
            // cellUpperDn_LineNumber
            // 
            this.cellUpperDn_LineNumber.CanBeCurrent = false;
            this.cellUpperDn_LineNumber.ReadOnly = true;
            this.cellUpperDn_LineNumber.Initialize("column1");
            // 
            // cellUpperDn_Prompt
            // 
            this.cellUpperDn_Prompt.CanBeCurrent = false;
            this.cellUpperDn_Prompt.ReadOnly = true;
            this.cellUpperDn_Prompt.Value = "DN";
            this.cellUpperDn_Prompt.Initialize("column2");
            // 
            // cellUpperDn_Value
            // 
            this.cellUpperDn_Value.Initialize("column3");
            // 
            // panelSelectButton
            // 
            this.panelSelectButton.Controls.Add(this.buttonCustom);
            this.panelSelectButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelectButton.Location = new System.Drawing.Point(0, 64);
            this.panelSelectButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectButton.Name = "panelSelectButton";
            this.panelSelectButton.Size = new System.Drawing.Size(445, 30);
            this.panelSelectButton.TabIndex = 2;
            // 
            // buttonCustom
            // 
            this.buttonCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCustom.Location = new System.Drawing.Point(365, 5);
            this.buttonCustom.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.Size = new System.Drawing.Size(75, 21);
            this.buttonCustom.TabIndex = 0;
            this.buttonCustom.Text = "Select";
            this.buttonCustom.UseVisualStyleBackColor = true;
            this.buttonCustom.Click += new System.EventHandler(this.buttonCustom_Click);
            // 
            // panelActualConnection
            // 
            this.panelActualConnection.Controls.Add(this.labelSelectedInletConnection);
            this.panelActualConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActualConnection.Location = new System.Drawing.Point(0, 94);
            this.panelActualConnection.Margin = new System.Windows.Forms.Padding(0);
            this.panelActualConnection.Name = "panelActualConnection";
            this.panelActualConnection.Size = new System.Drawing.Size(445, 185);
            this.panelActualConnection.TabIndex = 3;
            // 
            // labelSelectedInletConnection
            // 
            this.labelSelectedInletConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectedInletConnection.Location = new System.Drawing.Point(0, 0);
            this.labelSelectedInletConnection.Name = "labelSelectedInletConnection";
            this.labelSelectedInletConnection.Padding = new System.Windows.Forms.Padding(10, 0, 0, 2);
            this.labelSelectedInletConnection.Size = new System.Drawing.Size(445, 20);
            this.labelSelectedInletConnection.TabIndex = 1;
            this.labelSelectedInletConnection.Text = "Selected inlet connection";
            this.labelSelectedInletConnection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CtlThreadedInletConnection
            // 
            this.Controls.Add(this.panelActualConnection);
            this.Controls.Add(this.panelSelectButton);
            this.Controls.Add(this.gridUpper);
            this.Name = "CtlThreadedInletConnection";
            this.Size = new System.Drawing.Size(445, 279);
            this.Load += new System.EventHandler(this.gridUpper_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperThreadStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).EndInit();
            this.panelSelectButton.ResumeLayout(false);
            this.panelActualConnection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Xceed.Grid.GridControl gridUpper;
        private Xceed.Grid.Column columnUpperLineNumber;
        private Xceed.Grid.Column columnUpperPrompt;
        private Xceed.Grid.Column columnUpperValue;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn1;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn2;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn3;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn2;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn3;
        private Xceed.Grid.ValueRow rowUpperType;
        private Xceed.Grid.ValueCell cellUpperType_LineNumber;
        private Xceed.Grid.ValueCell cellUpperType_Prompt;
        private Xceed.Grid.ValueCell cellUpperType_Value;
        private Xceed.Grid.ValueRow rowUpperThreadStandard;
        private Xceed.Grid.ValueCell cellUpperThreadStandard_LineNumber;
        private Xceed.Grid.ValueCell cellUpperThreadStandard_Prompt;
        private Xceed.Grid.ValueCell cellUpperThreadStandard_Value;
        private Xceed.Grid.ValueRow rowUpperDN;
        private Xceed.Grid.ValueCell cellUpperDn_LineNumber;
        private Xceed.Grid.ValueCell cellUpperDn_Prompt;
        private Xceed.Grid.ValueCell cellUpperDn_Value;
        private System.Windows.Forms.Panel panelSelectButton;
        private System.Windows.Forms.Button buttonCustom;
        private System.Windows.Forms.Panel panelActualConnection;
        private System.Windows.Forms.Label labelSelectedInletConnection;
    }
}
