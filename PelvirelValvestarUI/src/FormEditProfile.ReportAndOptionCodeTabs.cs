namespace Pelvirel.Valvestar.UI
{
    partial class FormEditProfile
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditProfile));
            // 
            // valueRow5
            // 
            this.valueRow5.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow5.Cells.Add(this.cellvalueRow5Fieldname);
            this.valueRow5.Cells.Add(this.cellvalueRow5Fieldvalue);
            this.valueRow5.Cells.Add(this.cellvalueRow5column1);
            this.valueRow5.Cells.Add(this.cellvalueRow5column2);
            this.valueRow5.Cells.Add(this.cellvalueRow5column3);
            this.valueRow5.Cells.Add(this.cellvalueRow5column4);
            this.valueRow5.Cells.Add(this.cellvalueRow5column5);
            this.valueRow5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow5.Height = 22;
            // 
            // cellvalueRow5Fieldname
            // 
            this.cellvalueRow5Fieldname.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5Fieldname.AccessibleDescription = "";
            this.cellvalueRow5Fieldname.AccessibleName = "Field name";
            this.cellvalueRow5Fieldname.CanBeCurrent = false;
            this.cellvalueRow5Fieldname.ReadOnly = true;
            this.cellvalueRow5Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5Fieldname.Initialize("Field name");
            // 
            // cellvalueRow5Fieldvalue
            // 
            this.cellvalueRow5Fieldvalue.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5Fieldvalue.AccessibleDescription = "";
            this.cellvalueRow5Fieldvalue.AccessibleName = "Field value";
            this.cellvalueRow5Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow5Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5Fieldvalue.Initialize("Field value");
            // 
            // cellvalueRow5column1
            // 
            this.cellvalueRow5column1.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5column1.AccessibleDescription = "";
            this.cellvalueRow5column1.AccessibleName = "column1";
            this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column1.Initialize("column1");
            // 
            // cellvalueRow5column2
            // 
            this.cellvalueRow5column2.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5column2.AccessibleDescription = "";
            this.cellvalueRow5column2.AccessibleName = "column2";
            this.cellvalueRow5column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column2.Initialize("column2");
            // 
            // cellvalueRow5column3
            // 
            this.cellvalueRow5column3.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5column3.AccessibleDescription = "";
            this.cellvalueRow5column3.AccessibleName = "column3";
            this.cellvalueRow5column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column3.Initialize("column3");
            // 
            // cellvalueRow5column4
            // 
            this.cellvalueRow5column4.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5column4.AccessibleDescription = "";
            this.cellvalueRow5column4.AccessibleName = "column4";
            this.cellvalueRow5column4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column4.Initialize("column4");
            // 
            // cellvalueRow5column5
            // 
            this.cellvalueRow5column5.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow5column5.AccessibleDescription = "";
            this.cellvalueRow5column5.AccessibleName = "column5";
            this.cellvalueRow5column5.CanBeCurrent = false;
            this.cellvalueRow5column5.Initialize("column5");
            // 
            // valueRow7
            // 
            this.valueRow7.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow7.AccessibleDescription = "";
            this.valueRow7.AccessibleName = "Value row 9 in header";
            this.valueRow7.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow7.Cells.Add(this.cellvalueRow7Fieldname);
            this.valueRow7.Cells.Add(this.cellvalueRow7Fieldvalue);
            this.valueRow7.Cells.Add(this.cellvalueRow7column1);
            this.valueRow7.Cells.Add(this.cellvalueRow7column2);
            this.valueRow7.Cells.Add(this.cellvalueRow7column3);
            this.valueRow7.Cells.Add(this.cellvalueRow7column4);
            this.valueRow7.Cells.Add(this.cellvalueRow7column5);
            this.valueRow7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow7.Height = 22;
            // 
            // cellvalueRow7Fieldname
            // 
            this.cellvalueRow7Fieldname.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7Fieldname.AccessibleDescription = "";
            this.cellvalueRow7Fieldname.AccessibleName = "Field name";
            this.cellvalueRow7Fieldname.CanBeCurrent = false;
            this.cellvalueRow7Fieldname.ReadOnly = true;
            this.cellvalueRow7Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7Fieldname.Initialize("Field name");
            // 
            // cellvalueRow7Fieldvalue
            // 
            this.cellvalueRow7Fieldvalue.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7Fieldvalue.AccessibleDescription = "";
            this.cellvalueRow7Fieldvalue.AccessibleName = "Field value";
            this.cellvalueRow7Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow7Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7Fieldvalue.Initialize("Field value");
            // 
            // cellvalueRow7column1
            // 
            this.cellvalueRow7column1.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7column1.AccessibleDescription = "";
            this.cellvalueRow7column1.AccessibleName = "column1";
            this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column1.Initialize("column1");
            // 
            // cellvalueRow7column2
            // 
            this.cellvalueRow7column2.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7column2.AccessibleDescription = "";
            this.cellvalueRow7column2.AccessibleName = "column2";
            this.cellvalueRow7column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column2.Initialize("column2");
            // 
            // cellvalueRow7column3
            // 
            this.cellvalueRow7column3.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7column3.AccessibleDescription = "";
            this.cellvalueRow7column3.AccessibleName = "column3";
            this.cellvalueRow7column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column3.Initialize("column3");
            // 
            // cellvalueRow7column4
            // 
            this.cellvalueRow7column4.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7column4.AccessibleDescription = "";
            this.cellvalueRow7column4.AccessibleName = "column4";
            this.cellvalueRow7column4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column4.Initialize("column4");
            // 
            // cellvalueRow7column5
            // 
            this.cellvalueRow7column5.AccessibleDefaultActionDescription = "Edit";
            this.cellvalueRow7column5.AccessibleDescription = "";
            this.cellvalueRow7column5.AccessibleName = "column5";
            this.cellvalueRow7column5.CanBeCurrent = false;
            this.cellvalueRow7column5.Initialize("column5");
            // 
            // tabPageReportPreferences
            // 
            this.tabPageReportPreferences.Controls.Add(this.panel6);
            this.tabPageReportPreferences.Location = new System.Drawing.Point(4, 22);
            this.tabPageReportPreferences.Name = "tabPageReportPreferences";
            this.tabPageReportPreferences.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReportPreferences.Size = new System.Drawing.Size(740, 468);
            this.tabPageReportPreferences.TabIndex = 6;
            this.tabPageReportPreferences.Text = "Preferences for report";
            this.tabPageReportPreferences.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.checkBoxAdditionalSections);
            this.panel6.Controls.Add(this.checkBoxMainSections);
            this.panel6.Controls.Add(this.gridReportSectAddit);
            this.panel6.Controls.Add(this.gridReportSectMain);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(734, 462);
            this.panel6.TabIndex = 42;
            // 
            // checkBoxAdditionalSections
            // 
            this.checkBoxAdditionalSections.Checked = true;
            this.checkBoxAdditionalSections.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAdditionalSections.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxAdditionalSections.Location = new System.Drawing.Point(4, 219);
            this.checkBoxAdditionalSections.Name = "checkBoxAdditionalSections";
            this.checkBoxAdditionalSections.Size = new System.Drawing.Size(12, 12);
            this.checkBoxAdditionalSections.TabIndex = 74;
            this.checkBoxAdditionalSections.UseVisualStyleBackColor = true;
            this.checkBoxAdditionalSections.CheckedChanged += new System.EventHandler(this.checkBoxMainSections_CheckedChanged);
            // 
            // checkBoxMainSections
            // 
            this.checkBoxMainSections.Checked = true;
            this.checkBoxMainSections.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMainSections.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxMainSections.Location = new System.Drawing.Point(4, 6);
            this.checkBoxMainSections.Name = "checkBoxMainSections";
            this.checkBoxMainSections.Size = new System.Drawing.Size(12, 12);
            this.checkBoxMainSections.TabIndex = 0;
            this.checkBoxMainSections.UseVisualStyleBackColor = true;
            this.checkBoxMainSections.CheckedChanged += new System.EventHandler(this.checkBoxMainSections_CheckedChanged);
            // 
            // gridReportSectAddit
            // 
            this.gridReportSectAddit.Columns.Add(this.colReportSectAddit_Text);
            this.gridReportSectAddit.Columns.Add(this.column14);
            this.gridReportSectAddit.Columns.Add(this.column15);
            this.gridReportSectAddit.DataRowTemplate = this.dataRow7;
            this.gridReportSectAddit.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridReportSectAddit.FixedColumnSplitter.Visible = false;
            this.gridReportSectAddit.FixedHeaderRows.Add(this.groupByRow4);
            this.gridReportSectAddit.Location = new System.Drawing.Point(0, 213);
            this.gridReportSectAddit.Margin = new System.Windows.Forms.Padding(0);
            this.gridReportSectAddit.Name = "gridReportSectAddit";
            this.gridReportSectAddit.RowSelectorPane.Visible = true;
            this.gridReportSectAddit.RowSelectorPane.Width = 17;
            this.gridReportSectAddit.ScrollBars = Xceed.Grid.GridScrollBars.None;
            this.gridReportSectAddit.SingleClickEdit = true;
            this.gridReportSectAddit.Size = new System.Drawing.Size(734, 250);
            this.gridReportSectAddit.TabIndex = 41;
            this.gridReportSectAddit.Resize += new System.EventHandler(this.gridReportSectAddit_Resize);
            this.gridReportSectAddit.Layout += new System.Windows.Forms.LayoutEventHandler(this.gridReportSectAddit_Layout);
            // 
            // colReportSectAddit_Text
            // 
            this.colReportSectAddit_Text.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colReportSectAddit_Text.VisibleIndex = 1;
            this.colReportSectAddit_Text.Width = 200;
            this.colReportSectAddit_Text.Initialize("column1", typeof(string));
            // 
            // column14
            // 
            this.column14.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.column14.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column14.VisibleIndex = 0;
            this.column14.Width = 40;
            this.column14.Initialize("column2", typeof(string));
            // 
            // column15
            // 
            this.column15.Visible = false;
            this.column15.VisibleIndex = 2;
            this.column15.Initialize("column5", typeof(string));
            // 
            // dataRow7
            // 
            this.dataRow7.Cells.Add(this.dataCell13);
            this.dataRow7.Cells.Add(this.dataCell14);
            this.dataRow7.Cells.Add(this.dataCell17);
            this.dataRow7.Height = 22;
            this.dataRow7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell13
            // 
            this.dataCell13.Initialize("column1");
            // 
            // dataCell14
            // 
            this.dataCell14.Initialize("column2");
            // 
            // dataCell17
            // 
            this.dataCell17.Initialize("column5");
            // 
            // groupByRow4
            // 
            this.groupByRow4.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow4.Height = 22;
            this.groupByRow4.Indented = true;
            this.groupByRow4.NoGroupText = "Additional sections";
            this.groupByRow4.RowSelector.Visible = false;
            this.groupByRow4.Tag = "groupByRow2";
            // 
            // gridReportSectMain
            // 
            this.gridReportSectMain.Columns.Add(this.colReportSectMain_Text);
            this.gridReportSectMain.Columns.Add(this.column27);
            this.gridReportSectMain.Columns.Add(this.column28);
            this.gridReportSectMain.DataRowTemplate = this.dataRow9;
            this.gridReportSectMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridReportSectMain.FixedColumnSplitter.Visible = false;
            this.gridReportSectMain.FixedHeaderRows.Add(this.groupByRow2);
            this.gridReportSectMain.HideSelection = true;
            this.gridReportSectMain.Location = new System.Drawing.Point(0, 0);
            this.gridReportSectMain.Margin = new System.Windows.Forms.Padding(0);
            this.gridReportSectMain.Name = "gridReportSectMain";
            this.gridReportSectMain.Padding = new System.Windows.Forms.Padding(100, 0, 0, 0);
            this.gridReportSectMain.RowSelectorPane.Visible = true;
            this.gridReportSectMain.RowSelectorPane.Width = 17;
            this.gridReportSectMain.ScrollBars = Xceed.Grid.GridScrollBars.None;
            this.gridReportSectMain.SingleClickEdit = true;
            this.gridReportSectMain.Size = new System.Drawing.Size(734, 213);
            this.gridReportSectMain.TabIndex = 40;
            this.gridReportSectMain.Resize += new System.EventHandler(this.gridReportSectMain_Resize);
            this.gridReportSectMain.Layout += new System.Windows.Forms.LayoutEventHandler(this.gridReportSectMain_Layout);
            // 
            // colReportSectMain_Text
            // 
            this.colReportSectMain_Text.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colReportSectMain_Text.VisibleIndex = 1;
            this.colReportSectMain_Text.Width = 200;
            this.colReportSectMain_Text.Initialize("column1", typeof(string));
            // 
            // column27
            // 
            this.column27.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.column27.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column27.VisibleIndex = 0;
            this.column27.Width = 40;
            this.column27.Initialize("column2", typeof(string));
            // 
            // column28
            // 
            this.column28.Visible = false;
            this.column28.VisibleIndex = 2;
            this.column28.Initialize("column5", typeof(string));
            // 
            // dataRow9
            // 
            this.dataRow9.Cells.Add(this.dataCell18);
            this.dataRow9.Cells.Add(this.dataCell19);
            this.dataRow9.Cells.Add(this.celldataRow1column5);
            this.dataRow9.Height = 22;
            this.dataRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell18
            // 
            this.dataCell18.Initialize("column1");
            // 
            // dataCell19
            // 
            this.dataCell19.Initialize("column2");
            // 
            // celldataRow1column5
            // 
            this.celldataRow1column5.Initialize("column5");
            // 
            // groupByRow2
            // 
            this.groupByRow2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow2.CellLayout = Xceed.Grid.GroupByCellLayout.Normal;
            this.groupByRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow2.Height = 22;
            this.groupByRow2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.groupByRow2.Indented = true;
            this.groupByRow2.NoGroupText = "Main sections";
            this.groupByRow2.RowSelector.Visible = false;
            this.groupByRow2.ShowTreeLine = true;
            this.groupByRow2.Tag = "groupByRow2";
            // 
            // tabPageOptionCodes
            // 
            this.tabPageOptionCodes.Controls.Add(this.gridCertificates);
            this.tabPageOptionCodes.Controls.Add(this.panelAccessoriesLabel);
            this.tabPageOptionCodes.Controls.Add(this.gridInspections);
            this.tabPageOptionCodes.Controls.Add(this.panelInspectionsLabelLayout);
            this.tabPageOptionCodes.Location = new System.Drawing.Point(4, 22);
            this.tabPageOptionCodes.Name = "tabPageOptionCodes";
            this.tabPageOptionCodes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOptionCodes.Size = new System.Drawing.Size(740, 468);
            this.tabPageOptionCodes.TabIndex = 7;
            this.tabPageOptionCodes.Text = "Preferences for optioncode";
            this.tabPageOptionCodes.UseVisualStyleBackColor = true;
            // 
            // gridCertificates
            // 
            this.gridCertificates.BackColor = System.Drawing.SystemColors.Control;
            this.gridCertificates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridCertificates.Columns.Add(this.colCustom1);
            this.gridCertificates.Columns.Add(this.colCode);
            this.gridCertificates.Columns.Add(this.colInspections_Text);
            this.gridCertificates.Columns.Add(this.colSelected);
            this.gridCertificates.DataRowTemplate = this.dataRow10;
            this.gridCertificates.DataSource = this.bindingSourceCertificates;
            this.gridCertificates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCertificates.FixedColumnSplitter.Visible = false;
            this.gridCertificates.FixedHeaderRows.Add(this.groupByRow1);
            this.gridCertificates.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridCertificates.Location = new System.Drawing.Point(3, 201);
            this.gridCertificates.Margin = new System.Windows.Forms.Padding(0);
            this.gridCertificates.Name = "gridCertificates";
            this.gridCertificates.ReadOnly = false;
            this.gridCertificates.RowSelectorPane.Width = 0;
            this.gridCertificates.ScrollBars = Xceed.Grid.GridScrollBars.None;
            this.gridCertificates.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridCertificates.SingleClickEdit = true;
            this.gridCertificates.Size = new System.Drawing.Size(734, 264);
            this.gridCertificates.TabIndex = 14;
            this.gridCertificates.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridCertificates.Resize += new System.EventHandler(this.gridCertificates_Resize);
            this.gridCertificates.Layout += new System.Windows.Forms.LayoutEventHandler(this.gridCertificates_Layout);
            // 
            // colCustom1
            // 
            this.colCustom1.Title = "Custom";
            this.colCustom1.Visible = false;
            this.colCustom1.VisibleIndex = 0;
            this.colCustom1.Initialize("Custom");
            // 
            // colCode
            // 
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 1;
            this.colCode.Initialize("Code");
            // 
            // colInspections_Text
            // 
            this.colInspections_Text.Title = "Text";
            this.colInspections_Text.VisibleIndex = 2;
            this.colInspections_Text.Initialize("Text");
            // 
            // colSelected
            // 
            this.colSelected.Title = "Selected";
            this.colSelected.VisibleIndex = 3;
            this.colSelected.Initialize("Selected");
            // 
            // dataRow10
            // 
            this.dataRow10.BackColor = System.Drawing.SystemColors.Window;
            this.dataRow10.Cells.Add(this.celldataRow10Custom);
            this.dataRow10.Cells.Add(this.celldataRow10Code);
            this.dataRow10.Cells.Add(this.celldataRow10Text);
            this.dataRow10.Cells.Add(this.celldataRow10Selected);
            this.dataRow10.Height = 21;
            this.dataRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRow10Custom
            // 
            this.celldataRow10Custom.Initialize("Custom");
            // 
            // celldataRow10Code
            // 
            this.celldataRow10Code.Initialize("Code");
            // 
            // celldataRow10Text
            // 
            this.celldataRow10Text.Initialize("Text");
            // 
            // celldataRow10Selected
            // 
            this.celldataRow10Selected.Initialize("Selected");
            // 
            // bindingSourceCertificates
            // 
            this.bindingSourceCertificates.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.AccessoryList);
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Material certificates";
            this.groupByRow1.Tag = "groupByRow2";
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Custom);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Code);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Text);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Selected);
            this.columnManagerRow1.Height = 17;
            this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnManagerRow1.Visible = false;
            // 
            // cellcolumnManagerRow1Custom
            // 
            this.cellcolumnManagerRow1Custom.Initialize("Custom");
            // 
            // cellcolumnManagerRow1Code
            // 
            this.cellcolumnManagerRow1Code.Initialize("Code");
            // 
            // cellcolumnManagerRow1Text
            // 
            this.cellcolumnManagerRow1Text.Initialize("Text");
            // 
            // cellcolumnManagerRow1Selected
            // 
            this.cellcolumnManagerRow1Selected.Initialize("Selected");
            // 
            // panelAccessoriesLabel
            // 
            this.panelAccessoriesLabel.ColumnCount = 2;
            this.panelAccessoriesLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelAccessoriesLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.panelAccessoriesLabel.Controls.Add(this.buttonEditCustomAccesories, 1, 1);
            this.panelAccessoriesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccessoriesLabel.Location = new System.Drawing.Point(3, 166);
            this.panelAccessoriesLabel.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccessoriesLabel.MinimumSize = new System.Drawing.Size(0, 35);
            this.panelAccessoriesLabel.Name = "panelAccessoriesLabel";
            this.panelAccessoriesLabel.RowCount = 3;
            this.panelAccessoriesLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelAccessoriesLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.panelAccessoriesLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.panelAccessoriesLabel.Size = new System.Drawing.Size(734, 35);
            this.panelAccessoriesLabel.TabIndex = 12;
            // 
            // buttonEditCustomAccesories
            // 
            this.buttonEditCustomAccesories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEditCustomAccesories.Location = new System.Drawing.Point(484, 6);
            this.buttonEditCustomAccesories.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEditCustomAccesories.Name = "buttonEditCustomAccesories";
            this.buttonEditCustomAccesories.Size = new System.Drawing.Size(250, 22);
            this.buttonEditCustomAccesories.TabIndex = 7;
            this.buttonEditCustomAccesories.Text = "Edit custom...";
            this.buttonEditCustomAccesories.UseVisualStyleBackColor = true;
            this.buttonEditCustomAccesories.Click += new System.EventHandler(this.buttonEditCustomAccesories_Click);
            // 
            // gridInspections
            // 
            this.gridInspections.BackColor = System.Drawing.SystemColors.Control;
            this.gridInspections.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridInspections.Columns.Add(this.colCode1);
            this.gridInspections.Columns.Add(this.colCustom);
            this.gridInspections.Columns.Add(this.colCertificates_Text);
            this.gridInspections.Columns.Add(this.colSelected1);
            this.gridInspections.DataRowTemplate = this.rowDataTemplate;
            this.gridInspections.DataSource = this.bindingSourceInspections;
            this.gridInspections.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridInspections.FixedColumnSplitter.Visible = false;
            this.gridInspections.FixedHeaderRows.Add(this.groupByRow3);
            this.gridInspections.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridInspections.Location = new System.Drawing.Point(3, 40);
            this.gridInspections.Margin = new System.Windows.Forms.Padding(0);
            this.gridInspections.Name = "gridInspections";
            this.gridInspections.ReadOnly = false;
            this.gridInspections.RowSelectorPane.Width = 0;
            this.gridInspections.ScrollBars = Xceed.Grid.GridScrollBars.None;
            this.gridInspections.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInspections.SingleClickEdit = true;
            this.gridInspections.Size = new System.Drawing.Size(734, 126);
            this.gridInspections.TabIndex = 13;
            this.gridInspections.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridInspections.Resize += new System.EventHandler(this.gridInspections_Resize);
            this.gridInspections.Layout += new System.Windows.Forms.LayoutEventHandler(this.gridInspections_Layout);
            // 
            // colCode1
            // 
            this.colCode1.Title = "Code";
            this.colCode1.VisibleIndex = 0;
            this.colCode1.Initialize("Code");
            // 
            // colCustom
            // 
            this.colCustom.Title = "Custom";
            this.colCustom.Visible = false;
            this.colCustom.VisibleIndex = 1;
            this.colCustom.Initialize("Custom");
            // 
            // colCertificates_Text
            // 
            this.colCertificates_Text.Title = "Text";
            this.colCertificates_Text.VisibleIndex = 2;
            this.colCertificates_Text.Initialize("Text");
            // 
            // colSelected1
            // 
            this.colSelected1.Title = "Selected";
            this.colSelected1.VisibleIndex = 3;
            this.colSelected1.Initialize("Selected");
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCustom);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
            this.rowDataTemplate.Height = 21;
            this.rowDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellrowDataTemplateCode
            // 
            this.cellrowDataTemplateCode.Initialize("Code");
            // 
            // cellrowDataTemplateCustom
            // 
            this.cellrowDataTemplateCustom.Initialize("Custom");
            // 
            // cellrowDataTemplateText
            // 
            this.cellrowDataTemplateText.Initialize("Text");
            // 
            // cellrowDataTemplateSelected
            // 
            this.cellrowDataTemplateSelected.Initialize("Selected");
            // 
            // bindingSourceInspections
            // 
            this.bindingSourceInspections.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.InspectionList);
            // 
            // groupByRow3
            // 
            this.groupByRow3.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow3.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow3.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow3.Height = 22;
            this.groupByRow3.NoGroupText = "Inspections";
            this.groupByRow3.Tag = "groupByRow1";
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCode);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCustom);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerSelected);
            this.rowColumnManager.Height = 17;
            this.rowColumnManager.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.rowColumnManager.Visible = false;
            // 
            // cellrowColumnManagerCode
            // 
            this.cellrowColumnManagerCode.Initialize("Code");
            // 
            // cellrowColumnManagerCustom
            // 
            this.cellrowColumnManagerCustom.Initialize("Custom");
            // 
            // cellrowColumnManagerText
            // 
            this.cellrowColumnManagerText.Initialize("Text");
            // 
            // cellrowColumnManagerSelected
            // 
            this.cellrowColumnManagerSelected.Initialize("Selected");
            // 
            // panelInspectionsLabelLayout
            // 
            this.panelInspectionsLabelLayout.ColumnCount = 2;
            this.panelInspectionsLabelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelInspectionsLabelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.panelInspectionsLabelLayout.Controls.Add(this.buttonEditCustomInspections, 1, 1);
            this.panelInspectionsLabelLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInspectionsLabelLayout.Location = new System.Drawing.Point(3, 3);
            this.panelInspectionsLabelLayout.Margin = new System.Windows.Forms.Padding(0);
            this.panelInspectionsLabelLayout.MinimumSize = new System.Drawing.Size(0, 35);
            this.panelInspectionsLabelLayout.Name = "panelInspectionsLabelLayout";
            this.panelInspectionsLabelLayout.RowCount = 3;
            this.panelInspectionsLabelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelInspectionsLabelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.panelInspectionsLabelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            this.panelInspectionsLabelLayout.Size = new System.Drawing.Size(734, 37);
            this.panelInspectionsLabelLayout.TabIndex = 10;
            // 
            // buttonEditCustomInspections
            // 
            this.buttonEditCustomInspections.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEditCustomInspections.Location = new System.Drawing.Point(484, 8);
            this.buttonEditCustomInspections.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEditCustomInspections.Name = "buttonEditCustomInspections";
            this.buttonEditCustomInspections.Size = new System.Drawing.Size(250, 22);
            this.buttonEditCustomInspections.TabIndex = 7;
            this.buttonEditCustomInspections.Text = "Edit custom...";
            this.buttonEditCustomInspections.UseVisualStyleBackColor = true;
            this.buttonEditCustomInspections.Click += new System.EventHandler(this.buttonEditCustomInspections_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(763, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(11, 553);
            this.panel3.TabIndex = 30;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tabControlProfile);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(11, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(752, 498);
            this.panel2.TabIndex = 33;
            // 
            // column3
            // 
            this.column3.BackColor = System.Drawing.SystemColors.Window;
            this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column3.ReadOnly = true;
            this.column3.SortDirection = Xceed.Grid.SortDirection.None;
            this.column3.Title = "ID";
            this.column3.VisibleIndex = 0;
            this.column3.Width = 218;
            this.column3.Initialize("column3", typeof(string));
            // 
            // column4
            // 
            this.column4.BackColor = System.Drawing.SystemColors.Window;
            this.column4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column4.SortDirection = Xceed.Grid.SortDirection.None;
            this.column4.Title = "Computer";
            this.column4.VisibleIndex = 1;
            this.column4.Width = 396;
            this.column4.Initialize("column4", typeof(string));
            // 
            // dataRow2
            // 
            this.dataRow2.AccessibleDefaultActionDescription = "Double Click";
            this.dataRow2.AccessibleDescription = "";
            this.dataRow2.AccessibleName = "Data row 1 in data row template";
            // 
            // dataCell3
            // 
            this.dataCell3.AccessibleDefaultActionDescription = "Edit";
            this.dataCell3.AccessibleDescription = "";
            this.dataCell3.AccessibleName = "column3";
            this.dataCell3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell4
            // 
            this.dataCell4.AccessibleDefaultActionDescription = "Edit";
            this.dataCell4.AccessibleDescription = "";
            this.dataCell4.AccessibleName = "column4";
            this.dataCell4.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.dataCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueRow9
            // 
            this.valueRow9.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow9.AccessibleDescription = "";
            this.valueRow9.AccessibleName = "Value row 1 in header";
            this.valueRow9.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow9.Height = 22;
            // 
            // valueCell13
            // 
            this.valueCell13.AccessibleDefaultActionDescription = "Edit";
            this.valueCell13.AccessibleDescription = "";
            this.valueCell13.AccessibleName = "column3";
            this.valueCell13.CanBeCurrent = false;
            this.valueCell13.ReadOnly = true;
            this.valueCell13.Value = "Projects storage";
            this.valueCell13.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // column10
            // 
            this.column10.BackColor = System.Drawing.SystemColors.Window;
            this.column10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column10.ReadOnly = true;
            this.column10.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.column10.Title = "ID";
            this.column10.VisibleIndex = 0;
            this.column10.Width = 218;
            this.column10.Initialize("Field name", typeof(string));
            // 
            // column11
            // 
            this.column11.BackColor = System.Drawing.SystemColors.Window;
            this.column11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column11.SortDirection = Xceed.Grid.SortDirection.None;
            this.column11.Title = "Computer";
            this.column11.VisibleIndex = 1;
            this.column11.Width = 396;
            this.column11.Initialize("Field value", typeof(string));
            // 
            // dataRow6
            // 
            this.dataRow6.AccessibleDefaultActionDescription = "Double Click";
            this.dataRow6.AccessibleDescription = "";
            this.dataRow6.AccessibleName = "Data row 0 in none";
            // 
            // dataCell9
            // 
            this.dataCell9.AccessibleDefaultActionDescription = "Edit";
            this.dataCell9.AccessibleDescription = "";
            this.dataCell9.AccessibleName = "";
            this.dataCell9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell12
            // 
            this.dataCell12.AccessibleDefaultActionDescription = "Edit";
            this.dataCell12.AccessibleDescription = "";
            this.dataCell12.AccessibleName = "";
            this.dataCell12.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.dataCell12.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueRow6
            // 
            this.valueRow6.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow6.AccessibleDescription = "";
            this.valueRow6.AccessibleName = "Value row 0 in none";
            this.valueRow6.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow6.Height = 22;
            // 
            // valueCell7
            // 
            this.valueCell7.AccessibleDefaultActionDescription = "Edit";
            this.valueCell7.AccessibleDescription = "";
            this.valueCell7.AccessibleName = "";
            this.valueCell7.CanBeCurrent = false;
            this.valueCell7.ReadOnly = true;
            this.valueCell7.Value = "Default sizing standard";
            this.valueCell7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // column1
            // 
            this.column1.BackColor = System.Drawing.SystemColors.Window;
            this.column1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column1.ReadOnly = true;
            this.column1.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.column1.Title = "ID";
            this.column1.VisibleIndex = 0;
            this.column1.Width = 218;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.BackColor = System.Drawing.SystemColors.Window;
            this.column2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column2.SortDirection = Xceed.Grid.SortDirection.None;
            this.column2.Title = "Computer";
            this.column2.VisibleIndex = 1;
            this.column2.Width = 94;
            this.column2.Initialize("column2", typeof(string));
            // 
            // column9
            // 
            this.column9.VisibleIndex = 2;
            this.column9.Initialize("column9", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.AccessibleDefaultActionDescription = "Double Click";
            this.dataRow1.AccessibleDescription = "";
            this.dataRow1.AccessibleName = "Data row 0 in none";
            // 
            // dataCell1
            // 
            this.dataCell1.AccessibleDefaultActionDescription = "Edit";
            this.dataCell1.AccessibleDescription = "";
            this.dataCell1.AccessibleName = "";
            this.dataCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // dataCell2
            // 
            this.dataCell2.AccessibleDefaultActionDescription = "Edit";
            this.dataCell2.AccessibleDescription = "";
            this.dataCell2.AccessibleName = "";
            this.dataCell2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.dataCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRow1column9
            // 
            this.celldataRow1column9.AccessibleDefaultActionDescription = "Edit";
            this.celldataRow1column9.AccessibleDescription = "";
            this.celldataRow1column9.AccessibleName = "";
            // 
            // valueRow3
            // 
            this.valueRow3.AccessibleDefaultActionDescription = "Double Click";
            this.valueRow3.AccessibleDescription = "";
            this.valueRow3.AccessibleName = "Value row 0 in none";
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            // 
            // validationProvider1
            // 
            this.validationProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider1.Icon")));
            // 
            // regularExpressionCriterion1
            // 
            this.regularExpressionCriterion1.CaseSensitive = false;
            this.regularExpressionCriterion1.CriterionName = "cellPressureValue Criterion";
            this.regularExpressionCriterion1.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion1.Trim = false;
            // 
            // regularExpressionCriterion22
            // 
            this.regularExpressionCriterion22.CaseSensitive = false;
            this.regularExpressionCriterion22.CriterionName = "cellPressureAbsValue Criterion";
            this.regularExpressionCriterion22.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion22.Trim = false;
            // 
            // regularExpressionCriterion17
            // 
            this.regularExpressionCriterion17.CaseSensitive = false;
            this.regularExpressionCriterion17.CriterionName = "cellDynamicPressureValue Criterion";
            this.regularExpressionCriterion17.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion17.Trim = false;
            // 
            // regularExpressionCriterion20
            // 
            this.regularExpressionCriterion20.CaseSensitive = false;
            this.regularExpressionCriterion20.CriterionName = "cellAvailableEnergyValue Criterion";
            this.regularExpressionCriterion20.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion20.Trim = false;
            // 
            // regularExpressionCriterion15
            // 
            this.regularExpressionCriterion15.CaseSensitive = false;
            this.regularExpressionCriterion15.CriterionName = "cellHeatFlowRateValue Criterion";
            this.regularExpressionCriterion15.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion15.Trim = false;
            // 
            // regularExpressionCriterion14
            // 
            this.regularExpressionCriterion14.CaseSensitive = false;
            this.regularExpressionCriterion14.CriterionName = "cellLengthValue Criterion";
            this.regularExpressionCriterion14.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion14.Trim = false;
            // 
            // regularExpressionCriterion18
            // 
            this.regularExpressionCriterion18.CaseSensitive = false;
            this.regularExpressionCriterion18.CriterionName = "cellDLengthValue Criterion";
            this.regularExpressionCriterion18.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion18.Trim = false;
            // 
            // regularExpressionCriterion21
            // 
            this.regularExpressionCriterion21.CaseSensitive = false;
            this.regularExpressionCriterion21.CriterionName = "cellAreaValue Criterion";
            this.regularExpressionCriterion21.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion21.Trim = false;
            // 
            // regularExpressionCriterion13
            // 
            this.regularExpressionCriterion13.CaseSensitive = false;
            this.regularExpressionCriterion13.CriterionName = "cellMassflowValue Criterion";
            this.regularExpressionCriterion13.RegularExpression = "^([0\\#\\.\\,]){1,}$";
            this.regularExpressionCriterion13.Trim = false;
            // 
            // regularExpressionCriterion12
            // 
            this.regularExpressionCriterion12.CaseSensitive = false;
            this.regularExpressionCriterion12.CriterionName = "cellMassValue Criterion";
        }
    }
}
